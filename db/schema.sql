-- Dalvonor Treasury general ledger: the database schema for PostgreSQL.
-- One table per entity of 002_SourceCore (names, columns, types, nullability, keys from the *TableBase classes;
-- identity columns draw from a sequence), the views that the entities read through (ViewName), and the routines
-- that the code calls by name. Names are unquoted, so PostgreSQL folds them to lower case; SQL in the code
-- that names them in any case reaches them.

CREATE SEQUENCE TreasuryAccount_seq;
CREATE TABLE TreasuryAccount (
    TreasuryAccountId bigint NOT NULL DEFAULT nextval('TreasuryAccount_seq'),
    TreasuryBranchCode varchar(10),
    TreasuryBankId integer NOT NULL,
    AccountNumber varchar(50) NOT NULL,
    AccountSheba varchar(100),
    FinAccIdBank real NOT NULL,
    FinAccIdPayment real NOT NULL,
    FinAccIdEntezami real,
    FinAccIdSecondEntezami real,
    CashPrice bigint,
    CashPriceFirst bigint,
    FromSerial varchar(50),
    ToSerial varchar(50),
    LastSerial varchar(50),
    TreasuryBranchName varchar(150),
    PRIMARY KEY (TreasuryAccountId)
);

CREATE SEQUENCE TreasuryBank_seq;
CREATE TABLE TreasuryBank (
    TreasuryBankId integer NOT NULL DEFAULT nextval('TreasuryBank_seq'),
    TreasuryBankCode varchar(10) NOT NULL,
    TreasuryBankDesc varchar(150) NOT NULL,
    CashPrice bigint,
    FirstCashPrice bigint,
    ReportName varchar(100),
    PRIMARY KEY (TreasuryBankId)
);

CREATE SEQUENCE TreasuryConfig_seq;
CREATE TABLE TreasuryConfig (
    TreasuryConfigId bigint NOT NULL DEFAULT nextval('TreasuryConfig_seq'),
    TreasuryOprationType integer NOT NULL,
    TreasuryDebitFinAccId real,
    TreasuryCreditFinAccId real,
    TreasuryBankAssignment boolean,
    TreasuryCustomer boolean,
    PRIMARY KEY (TreasuryConfigId)
);

CREATE SEQUENCE TreasuryFund_seq;
CREATE TABLE TreasuryFund (
    FundId integer NOT NULL DEFAULT nextval('TreasuryFund_seq'),
    FundCode varchar(50) NOT NULL,
    FundDesc varchar(150) NOT NULL,
    FundStatus boolean NOT NULL,
    CashPrice bigint,
    FirstCashPrice bigint,
    PRIMARY KEY (FundId)
);

CREATE SEQUENCE FinAccCategory_seq;
CREATE TABLE FinAccCategory (
    FinAccCategoryID real NOT NULL DEFAULT nextval('FinAccCategory_seq'),
    CategoryPersianName varchar(100) NOT NULL,
    CategoryEnglishName varchar(100),
    PRIMARY KEY (FinAccCategoryID)
);

CREATE SEQUENCE FinAccCenterType_seq;
CREATE TABLE FinAccCenterType (
    FinAccCenterTypeID real NOT NULL DEFAULT nextval('FinAccCenterType_seq'),
    FinAccCenterTypeDesc varchar(50) NOT NULL,
    PRIMARY KEY (FinAccCenterTypeID)
);

CREATE SEQUENCE FinAccCenters_seq;
CREATE TABLE FinAccCenters (
    FinAccCenterID real NOT NULL DEFAULT nextval('FinAccCenters_seq'),
    FinAccCenterTypeID real NOT NULL,
    FinAccCenterCode varchar(10) NOT NULL,
    FinAccCenterPersianName varchar(100) NOT NULL,
    FinAccCenterEnglishName varchar(100),
    FinAccCenterIsBlock boolean,
    PRIMARY KEY (FinAccCenterID)
);

CREATE SEQUENCE FinTransactionRow_seq;
CREATE TABLE FinTransactionRow (
    FinTransactionsDID real NOT NULL DEFAULT nextval('FinTransactionRow_seq'),
    FinAccID real NOT NULL,
    FinTransactionsHID real NOT NULL,
    FinAccCenterID real,
    FinTransactionsDRow real NOT NULL,
    FinTransactionsDDesc varchar(512) NOT NULL,
    FinTransactionsDEnglishDesc varchar(512),
    FinTransactionsDDebitPrice real NOT NULL,
    FinTransactionsDCreditPrice real NOT NULL,
    FinTransactionsDQty numeric,
    FinTransactionsDDocNo varchar(20),
    FinTransactionsDDate timestamp,
    FinTransactionsDCurrencyPrice real,
    FinTransactionsDDocAnalyze varchar(255),
    PRIMARY KEY (FinTransactionsDID)
);

CREATE SEQUENCE FinTransactionsAppendix_seq;
CREATE TABLE FinTransactionsAppendix (
    FinTransactionsAppendixID real NOT NULL DEFAULT nextval('FinTransactionsAppendix_seq'),
    FinTransactionsHID real,
    FinTransactionsAppendixDesc varchar(512) NOT NULL,
    FinTransAppendixFileAdd varchar(512) NOT NULL,
    PRIMARY KEY (FinTransactionsAppendixID)
);

CREATE SEQUENCE FinTransactionsH_seq;
CREATE TABLE FinTransactionsH (
    FinTransactionsHID real NOT NULL DEFAULT nextval('FinTransactionsH_seq'),
    FinPeriodID real,
    FinTransactionsNo real NOT NULL,
    FinTransactionsDate timestamp NOT NULL,
    FinTransactionsHTitle varchar(512),
    FinTransactionsHEnglishTitle varchar(512),
    FinTransactionsHReferNo real NOT NULL,
    FinTransactionsHStatus integer NOT NULL,
    FinTransactionType integer NOT NULL,
    PRIMARY KEY (FinTransactionsHID)
);

CREATE SEQUENCE FinTransactionsTempH_seq;
CREATE TABLE FinTransactionsTempH (
    FinTransactionsTempHID real NOT NULL DEFAULT nextval('FinTransactionsTempH_seq'),
    FinPeriodID real,
    FinTransactionsTempHDate timestamp NOT NULL,
    FinTransactionsTempHTitle varchar(512),
    FinTransactionsTempHEnglishTitle varchar(512),
    FinTransactionsTempHReferNo real,
    FinTransactionsTempHType real NOT NULL,
    FinTransactionsTempHSysName varchar(50) NOT NULL,
    FinTransactionsTempHSysDesc varchar(50) NOT NULL,
    FinTransactionsHID integer,
    PRIMARY KEY (FinTransactionsTempHID)
);

CREATE SEQUENCE FinTransactionsTempRow_seq;
CREATE TABLE FinTransactionsTempRow (
    FinTransactionsTempDID real NOT NULL DEFAULT nextval('FinTransactionsTempRow_seq'),
    FinTransactionsTempHID real NOT NULL,
    FinAccCode varchar(50) NOT NULL,
    FinAccCenterCode varchar(50),
    FinTransactionsTempDRow real NOT NULL,
    FinTransactionsTempDDesc varchar(512) NOT NULL,
    FinTransactionsTempDEnglishDesc varchar(512),
    FinTransactionsTempDDebitPrice real NOT NULL,
    FinTransactionsTempDCreditPrice real NOT NULL,
    FinTransactionsTempDQty numeric,
    FinTransactionsTempDDocNo varchar(20),
    FinTransactionsTempDDate timestamp,
    PRIMARY KEY (FinTransactionsTempDID)
);

CREATE TABLE GenCity (
    GenCityID integer NOT NULL,
    GenCountryID integer NOT NULL,
    GenCityCode varchar(20),
    GnCityName varchar(50),
    GenCityPreTel varchar(10),
    PRIMARY KEY (GenCityID)
);

CREATE SEQUENCE GeneralCurrencyInfo_seq;
CREATE TABLE GeneralCurrencyInfo (
    CurrencyID real NOT NULL DEFAULT nextval('GeneralCurrencyInfo_seq'),
    CurrencyPersianName varchar(100) NOT NULL,
    CurrencyEnglishName varchar(100),
    CurrencyDefineBySystem boolean NOT NULL,
    PRIMARY KEY (CurrencyID)
);

CREATE SEQUENCE GeneralCurrencyRate_seq;
CREATE TABLE GeneralCurrencyRate (
    CurrencyRateID real NOT NULL DEFAULT nextval('GeneralCurrencyRate_seq'),
    CurrencyID real,
    CurrencyRateCreationDate timestamp NOT NULL,
    CurrencyRateLastUpdate timestamp NOT NULL,
    CurrencyRatePrice real NOT NULL,
    CueerncyRateDate timestamp NOT NULL,
    PRIMARY KEY (CurrencyRateID)
);

CREATE SEQUENCE FinAccCodeCategory_seq;
CREATE TABLE FinAccCodeCategory (
    FinAccCategoryID real NOT NULL,
    FinAccID real NOT NULL,
    FinAccCodeCategoryID real NOT NULL DEFAULT nextval('FinAccCodeCategory_seq'),
    PRIMARY KEY (FinAccCodeCategoryID)
);

CREATE SEQUENCE FinAccCodes_seq;
CREATE TABLE FinAccCodes (
    FinAccID real NOT NULL DEFAULT nextval('FinAccCodes_seq'),
    FinAccCode varchar(20) NOT NULL,
    CurrencyID real,
    FinAccPersianName varchar(100) NOT NULL,
    FinAccEnglishName varchar(100),
    FinAccEssence real NOT NULL,
    FinAccHaveDocument boolean,
    FinAccHaveQty boolean,
    FinAccHaveTime boolean,
    FinAccHaveCurrency boolean,
    FinAccMinValRow real,
    FinAccMaxValRow real,
    FinAccDebitLimit real,
    FinAccCreditLimit real,
    FinAccIsBlock boolean NOT NULL,
    FinAccLevel integer,
    FinAccHaveCenter boolean,
    FinAccParentID real,
    FinAccMinorCode real,
    FinAccCompleteCode varchar(100),
    FinAccCompleteDesc text,
    PRIMARY KEY (FinAccID)
);

CREATE SEQUENCE FinAccIndependentCodes_seq;
CREATE TABLE FinAccIndependentCodes (
    FinAccIndependentID real NOT NULL DEFAULT nextval('FinAccIndependentCodes_seq'),
    FinInDepCode varchar(15) NOT NULL,
    FinInDepFarsiName varchar(100) NOT NULL,
    FinInDepEnglishName varchar(100),
    FinInDepIsBlock boolean NOT NULL,
    PRIMARY KEY (FinAccIndependentID)
);

CREATE TABLE FinEntityInfoFields (
    FinEntityFieldID bigint NOT NULL,
    FinEntityID real,
    FinEntityItemID real,
    FinEntityFieldName varchar(200) NOT NULL,
    FinEntityFieldDesc varchar(50) NOT NULL,
    FinEntityFieldType integer NOT NULL,
    PRIMARY KEY (FinEntityFieldID)
);

CREATE TABLE FinEntityInfo (
    FinEntityID real NOT NULL,
    FinEntityName varchar(50) NOT NULL,
    FinEntitySysName varchar(50) NOT NULL,
    FinEntitySelect varchar(2000) NOT NULL,
    FinEntityIDField varchar(50) NOT NULL,
    FinEntityDateField varchar(50) NOT NULL,
    FinEntityUpdateBaseTable varchar(2000) NOT NULL,
    FinEntityClearBaseTable varchar(2000) NOT NULL,
    FinEntitySelectBaseTableHeader varchar(2000),
    FinEntityBaseTableName varchar(50),
    FinEntityBaseTableRelatedColumn varchar(50),
    PRIMARY KEY (FinEntityID)
);

CREATE TABLE FinEntityInfoItems (
    FinEntityItemID real NOT NULL,
    FinEntityID real NOT NULL,
    FinEntityItemName varchar(50) NOT NULL,
    FinEntityItemDesc varchar(50) NOT NULL,
    FinEntityItemFkIDField varchar(50) NOT NULL,
    FinEntityItemSelectBaseTableDetails varchar(2000),
    PRIMARY KEY (FinEntityItemID)
);

CREATE SEQUENCE FinEntityInfoTemplateCriteria_seq;
CREATE TABLE FinEntityInfoTemplateCriteria (
    FinEntityInfoTemplateCriteriaID bigint NOT NULL DEFAULT nextval('FinEntityInfoTemplateCriteria_seq'),
    FinEntityInfoTemplateID real NOT NULL,
    FinEntityItemID real,
    FinEntityFieldID bigint NOT NULL,
    FinEntityFieldCriteriaValue varchar(50) NOT NULL,
    FinEntityFieldCriteriaOperation varchar(2) NOT NULL,
    FinEntityFieldCriteriaValueDesc varchar(100),
    PRIMARY KEY (FinEntityInfoTemplateCriteriaID)
);

CREATE TABLE GeneralPrintSetting (
    PrintSettingName varchar(50) NOT NULL,
    PrintSettingOrder integer NOT NULL,
    PrintSettingDesc varchar(50) NOT NULL,
    PrintSettingRdlc varchar(50) NOT NULL,
    PRIMARY KEY (PrintSettingName, PrintSettingOrder)
);

CREATE SEQUENCE GeneralStandardDesc_seq;
CREATE TABLE GeneralStandardDesc (
    GeneralStandardDescID real NOT NULL DEFAULT nextval('GeneralStandardDesc_seq'),
    GeneralStandardDescription varchar(255) NOT NULL,
    GeneralStandardType integer NOT NULL,
    PRIMARY KEY (GeneralStandardDescID)
);

CREATE TABLE GeneralSystemInfo (
    SystemInfoKey real NOT NULL,
    SystemInfoValue varchar(512) NOT NULL,
    SystemInfoDesc varchar(512),
    PRIMARY KEY (SystemInfoKey)
);

CREATE TABLE GeneralTable (
    GeneralID real NOT NULL,
    GeneralType real NOT NULL,
    GeneralCode real NOT NULL,
    GeneralName varchar(50) NOT NULL,
    GeneralDesc varchar(255),
    PRIMARY KEY (GeneralID)
);

CREATE SEQUENCE TblCheque_seq;
CREATE TABLE TblCheque (
    Id bigint NOT NULL DEFAULT nextval('TblCheque_seq'),
    FinePeriodId bigint,
    ChequeNumber varchar(50),
    ChequeReceiver text,
    ChequeDesc text,
    ChequeDate timestamp,
    CheuePrice bigint,
    Status boolean,
    PRIMARY KEY (Id)
);

CREATE SEQUENCE FinPeriodInfo_seq;
CREATE TABLE FinPeriodInfo (
    FinPeriodID real NOT NULL DEFAULT nextval('FinPeriodInfo_seq'),
    FinPeriodStartDate timestamp NOT NULL,
    FinPeriodEndDate timestamp NOT NULL,
    FinPeriodDesc varchar(512) NOT NULL,
    FinPeriodStatus integer NOT NULL,
    FinPeriodYear integer NOT NULL,
    PRIMARY KEY (FinPeriodID)
);

CREATE SEQUENCE FinTempDocItems_seq;
CREATE TABLE FinTempDocItems (
    FinTempDocItemID real NOT NULL DEFAULT nextval('FinTempDocItems_seq'),
    FinTempDocID real NOT NULL,
    FinTempDocItemAccCode varchar(50) NOT NULL,
    FinTempDocItemCenterCode varchar(50),
    FinTempDocItemDesc varchar(200),
    FinTempDocItemPrice real,
    FinTempDocItemType integer NOT NULL,
    PRIMARY KEY (FinTempDocItemID)
);

CREATE SEQUENCE FinTempDocs_seq;
CREATE TABLE FinTempDocs (
    FinTempDocID real NOT NULL DEFAULT nextval('FinTempDocs_seq'),
    FinEntityID real NOT NULL,
    FinTransactionsTempHID real,
    FinTempDocDesc varchar(200),
    FinTempDocDate timestamp NOT NULL,
    FinTempDocGroup1 varchar(200),
    FinTempDocGroup2 varchar(200),
    FinTempDocGroup3 varchar(200),
    FinTempDocGroup4 varchar(200),
    FinTempDocGroup5 varchar(200),
    FinTempDocGroup6 varchar(200),
    FinTempDocGroup7 varchar(200),
    FinTempDocGroup8 varchar(200),
    FinTempDocGroup9 varchar(200),
    FinTempDocGroup10 varchar(200),
    PRIMARY KEY (FinTempDocID)
);

CREATE SEQUENCE FinEntityInfoTemplateItems_seq;
CREATE TABLE FinEntityInfoTemplateItems (
    FinEntityInfoTemplateItemID real NOT NULL DEFAULT nextval('FinEntityInfoTemplateItems_seq'),
    FinEntityInfoTemplateID real NOT NULL,
    FinEntityItemID real,
    FinEntityInfoTemplateItemAccCodeField bigint,
    FinEntityInfoTemplateItemAccCode varchar(50),
    FinEntityInfoTemplateItemCenterField bigint,
    FinEntityInfoTemplateItemCenterCode varchar(50),
    FinEntityInfoTemplateItemPriceFormula varchar(200) NOT NULL,
    FinEntityInfoTemplateItemDescFormula varchar(200) NOT NULL,
    FinEntityInfoTemplateItemMode integer NOT NULL,
    FinEntityInfoTemplateItemDescFormulaDesc varchar(512),
    FinEntityInfoTemplateItemPriceFormulaDesc varchar(512),
    PRIMARY KEY (FinEntityInfoTemplateItemID)
);

CREATE SEQUENCE FinEntityInfoTemplates_seq;
CREATE TABLE FinEntityInfoTemplates (
    FinEntityInfoTemplateID real NOT NULL DEFAULT nextval('FinEntityInfoTemplates_seq'),
    FinEntityID real NOT NULL,
    FinEntityInfoTemplateFormulaDesc varchar(512),
    FinEntityInfoTemplateGroupField1 bigint,
    FinEntityInfoTemplateGroupField2 bigint,
    FinEntityInfoTemplateGroupField3 bigint,
    FinEntityInfoTemplateGroupField4 bigint,
    FinEntityInfoTemplateGroupField5 bigint,
    FinEntityInfoTemplateGroupField6 bigint,
    FinEntityInfoTemplateGroupField7 bigint,
    FinEntityInfoTemplateGroupField8 bigint,
    FinEntityInfoTemplateGroupField9 bigint,
    FinEntityInfoTemplateGroupField10 bigint,
    PRIMARY KEY (FinEntityInfoTemplateID)
);

CREATE SEQUENCE TreasuryPayment_seq;
CREATE TABLE TreasuryPayment (
    TreasuryPaymentId bigint NOT NULL DEFAULT nextval('TreasuryPayment_seq'),
    FinPeriodId real NOT NULL,
    PaymentType integer NOT NULL,
    DocTypeId integer NOT NULL,
    DocDate timestamp NOT NULL,
    DocNo varchar(50) NOT NULL,
    FinAccId real NOT NULL,
    DocDesc varchar(500),
    DocSubject varchar(150) NOT NULL,
    DocPrice bigint NOT NULL,
    ToTheFundStatus boolean,
    ToTheFundId bigint,
    CashFundStatus boolean,
    CashFundDocId bigint,
    ProcessPassStatus boolean,
    ProcessPassDocId bigint,
    ReturnFundStatus boolean,
    ReturnFundDocId bigint,
    ReturnBankStatus boolean,
    ReturnBankDocId bigint,
    ReturnCustomerStatus boolean,
    ReturnCustomerDocId bigint,
    AccountId bigint,
    FundId integer NOT NULL,
    CashPaymentStatus boolean,
    CashPaymentDocId bigint,
    DocPaymentStatus boolean,
    DocPaymentDocId bigint,
    DocPaymentReturnStatus boolean,
    DocPaymentReturnDocId bigint,
    AssignmentAccountId bigint,
    AssignmentDate timestamp,
    AssignmentSecondAccountId bigint,
    AssignmentPayment varchar(250),
    CreateDate timestamp,
    PassDate timestamp,
    IsPass boolean,
    IsReturn boolean,
    PRIMARY KEY (TreasuryPaymentId)
);

CREATE SEQUENCE TreasuryTempDocs_seq;
CREATE TABLE TreasuryTempDocs (
    TreasuryTempDocID bigint NOT NULL DEFAULT nextval('TreasuryTempDocs_seq'),
    TreasuryTempDocNo varchar(50),
    TreasuryTempDocDesc varchar(200),
    TreasuryTempDocDate timestamp NOT NULL,
    FinPeriodId real NOT NULL,
    DocType integer,
    FinTempDocID real,
    PRIMARY KEY (TreasuryTempDocID)
);

CREATE SEQUENCE TreasuryTempDocItems_seq;
CREATE TABLE TreasuryTempDocItems (
    TreasuryTempDocItemID bigint NOT NULL DEFAULT nextval('TreasuryTempDocItems_seq'),
    TreasuryTempDocID bigint NOT NULL,
    FinAccId real NOT NULL,
    TreasuryTempDocItemDesc varchar(200),
    TreasuryTempDocItemType integer NOT NULL,
    TreasuryPaymentId bigint,
    TreasuryTempDocItemCreditPrice real NOT NULL,
    TreasuryTempDocItemDebitPrice real NOT NULL,
    TreasuryTempDocItemAtfNo varchar(50),
    TreasuryTempDocItemAtfDate timestamp,
    PRIMARY KEY (TreasuryTempDocItemID)
);

-- The solar (Persian) date of a Gregorian date, as yyyy/MM/dd.
CREATE FUNCTION to_solar(d timestamp) RETURNS varchar AS $$
DECLARE
    gy int; gm int; gd int; days int; jy int; jm int; jd int; gy2 int;
    g_d_m int[] := ARRAY[0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334];
BEGIN
    IF d IS NULL THEN RETURN NULL; END IF;
    gy := extract(year FROM d); gm := extract(month FROM d); gd := extract(day FROM d);
    gy2 := CASE WHEN gm > 2 THEN gy + 1 ELSE gy END;
    days := 355666 + 365 * gy + (gy2 + 3) / 4 - (gy2 + 99) / 100 + (gy2 + 399) / 400 + gd + g_d_m[gm];
    jy := -1595 + 33 * (days / 12053);
    days := days % 12053;
    jy := jy + 4 * (days / 1461);
    days := days % 1461;
    IF days > 365 THEN
        jy := jy + (days - 1) / 365;
        days := (days - 1) % 365;
    END IF;
    IF days < 186 THEN
        jm := 1 + days / 31; jd := 1 + days % 31;
    ELSE
        jm := 7 + (days - 186) / 30; jd := 1 + (days - 186) % 30;
    END IF;
    RETURN lpad(jy::text, 4, '0') || '/' || lpad(jm::text, 2, '0') || '/' || lpad(jd::text, 2, '0');
END;
$$ LANGUAGE plpgsql IMMUTABLE;

CREATE VIEW v_FinAccCodes AS
SELECT a.*, ('-' || a.FinAccCompleteCode || '-')::varchar(100) AS FinAccCompleteCodeWithDash, cur.CurrencyPersianName,
    essence.GeneralName::varchar(50) AS FinAccEssenceDesc
FROM FinAccCodes a
LEFT JOIN GeneralCurrencyInfo cur ON cur.CurrencyID = a.CurrencyID
LEFT JOIN GeneralTable essence ON essence.GeneralType = 3 AND essence.GeneralCode = a.FinAccEssence;

CREATE VIEW v_FinAccCategory AS
SELECT fc.*, c.CategoryPersianName, c.CategoryEnglishName
FROM FinAccCodeCategory fc JOIN FinAccCategory c ON c.FinAccCategoryID = fc.FinAccCategoryID;

CREATE VIEW V_TreasuryConfig AS
SELECT tc.*, d.FinAccCompleteCode AS FinAccCompleteCodeDebit, c.FinAccCompleteCode AS FinAccCompleteCodeCredit
FROM TreasuryConfig tc
LEFT JOIN v_FinAccCodes d ON d.FinAccID = tc.TreasuryDebitFinAccId
LEFT JOIN v_FinAccCodes c ON c.FinAccID = tc.TreasuryCreditFinAccId;

CREATE VIEW v_TreasuryAccount AS
SELECT ta.*, bank.FinAccCompleteCode AS FinAccCompleteCodeBank, payment.FinAccCompleteCode AS FinAccCompleteCodePayment,
    entezami.FinAccCompleteCode AS FinAccCompleteCodeEntezami, second.FinAccCompleteCode AS FinAccCompleteCodeSecondEntezami,
    b.TreasuryBankCode, b.TreasuryBankDesc
FROM TreasuryAccount ta
LEFT JOIN TreasuryBank b ON b.TreasuryBankId = ta.TreasuryBankId
LEFT JOIN v_FinAccCodes bank ON bank.FinAccID = ta.FinAccIdBank
LEFT JOIN v_FinAccCodes payment ON payment.FinAccID = ta.FinAccIdPayment
LEFT JOIN v_FinAccCodes entezami ON entezami.FinAccID = ta.FinAccIdEntezami
LEFT JOIN v_FinAccCodes second ON second.FinAccID = ta.FinAccIdSecondEntezami;

CREATE VIEW v_FinTransactionsH AS SELECT * FROM FinTransactionsH;

CREATE VIEW v_FinTransactionRow AS
SELECT r.*, a.FinAccPersianName, a.FinAccEnglishName, a.CurrencyPersianName, c.FinAccCenterPersianName, c.FinAccCenterCode,
    a.FinAccCompleteCode, a.CurrencyID
FROM FinTransactionRow r
JOIN v_FinAccCodes a ON a.FinAccID = r.FinAccID
LEFT JOIN FinAccCenters c ON c.FinAccCenterID = r.FinAccCenterID;

CREATE VIEW V_TreasuryTempDocItems AS
SELECT i.*, a.FinAccCompleteCode, d.TreasuryTempDocNo, d.TreasuryTempDocDesc, d.TreasuryTempDocDate, d.FinPeriodId
FROM TreasuryTempDocItems i
JOIN TreasuryTempDocs d ON d.TreasuryTempDocID = i.TreasuryTempDocID
LEFT JOIN v_FinAccCodes a ON a.FinAccID = i.FinAccId;

CREATE VIEW V_TreasuryPayment AS
SELECT p.*, a.FinAccCompleteCode, ta.TreasuryBranchCode, ta.AccountNumber, ta.TreasuryBankId, ta.TreasuryBankDesc, ta.LastSerial,
    ta.TreasuryBranchName, (ta.TreasuryBankDesc || ' - ' || ta.TreasuryBranchName || ' - ' || ta.AccountNumber)::varchar(312) AS AccountFullName,
    a.FinAccPersianName, to_solar(p.DocDate)::varchar(10) AS PersianDocDate, pt.GeneralName::varchar(255) AS PaymentTypeDes,
    dt.GeneralName::varchar(255) AS DocTypeDsc, to_solar(p.AssignmentDate)::varchar(10) AS PersianAssignmentDate,
    to_solar(p.PassDate)::varchar(10) AS PersianPassDate, ta.FinAccCompleteCodeBank, ta.FinAccCompleteCodePayment,
    ta.FinAccIdBank, ta.FinAccIdPayment, aa.FinAccIdBank AS FinAccIdBankAccount, aa.FinAccIdPayment AS FinAccIdPaymentAccount
FROM TreasuryPayment p
LEFT JOIN v_FinAccCodes a ON a.FinAccID = p.FinAccId
LEFT JOIN v_TreasuryAccount ta ON ta.TreasuryAccountId = p.AccountId
LEFT JOIN v_TreasuryAccount aa ON aa.TreasuryAccountId = p.AssignmentAccountId
LEFT JOIN GeneralTable pt ON pt.GeneralType = 702 AND pt.GeneralCode = p.PaymentType
LEFT JOIN GeneralTable dt ON dt.GeneralType = 701 AND dt.GeneralCode = p.DocTypeId;

CREATE VIEW v_FinEntityInfoTemplateItems AS
SELECT ti.*, it.FinEntityID, it.FinEntityItemName, it.FinEntityItemDesc, it.FinEntityItemFkIDField, it.FinEntityItemSelectBaseTableDetails,
    acc.FinEntityFieldName AS AccFinEntityFieldName, acc.FinEntityFieldDesc AS AccFinEntityFieldDesc,
    center.FinEntityFieldName AS CenterFinEntityFieldName, center.FinEntityFieldDesc AS CenterFinEntityFieldDesc,
    (CASE ti.FinEntityInfoTemplateItemMode WHEN 0 THEN 'بدهکار' ELSE 'بستانکار' END)::varchar AS FinEntityInfoTemplateItemModeDesc
FROM FinEntityInfoTemplateItems ti
LEFT JOIN FinEntityInfoItems it ON it.FinEntityItemID = ti.FinEntityItemID
LEFT JOIN FinEntityInfoFields acc ON acc.FinEntityFieldID = ti.FinEntityInfoTemplateItemAccCodeField
LEFT JOIN FinEntityInfoFields center ON center.FinEntityFieldID = ti.FinEntityInfoTemplateItemCenterField;

CREATE VIEW v_FinEntityInfoTemplCriteria AS
SELECT tc.*, f.FinEntityID AS Expr1, f.FinEntityFieldName, f.FinEntityFieldDesc, f.FinEntityFieldType
FROM FinEntityInfoTemplateCriteria tc LEFT JOIN FinEntityInfoFields f ON f.FinEntityFieldID = tc.FinEntityFieldID;

-- The account tree. Each account keeps its complete code (the codes of its path joined by '-', e.g. 1-01-001), its
-- complete description and FinAccLevel (the digits of its complete code); a change reaches the accounts below it.
-- Sibling accounts have distinct codes. An independent (detail) code is linked to an account as a child account whose
-- code is the independent code.
CREATE FUNCTION FinAccCodes_path() RETURNS trigger AS $$
DECLARE
    parent FinAccCodes%ROWTYPE;
BEGIN
    IF NEW.FinAccParentID IS NULL THEN
        NEW.FinAccCompleteCode := NEW.FinAccCode;
        NEW.FinAccCompleteDesc := NEW.FinAccPersianName;
        NEW.FinAccLevel := length(NEW.FinAccCode);
    ELSE
        SELECT * INTO STRICT parent FROM FinAccCodes WHERE FinAccID = NEW.FinAccParentID;
        NEW.FinAccCompleteCode := parent.FinAccCompleteCode || '-' || NEW.FinAccCode;
        NEW.FinAccCompleteDesc := parent.FinAccCompleteDesc || ' - ' || NEW.FinAccPersianName;
        NEW.FinAccLevel := parent.FinAccLevel + length(NEW.FinAccCode);
    END IF;
    RETURN NEW;
END;
$$ LANGUAGE plpgsql;

CREATE FUNCTION FinAccCodes_children() RETURNS trigger AS $$
BEGIN
    IF NEW.FinAccCompleteCode IS DISTINCT FROM OLD.FinAccCompleteCode OR NEW.FinAccCompleteDesc IS DISTINCT FROM OLD.FinAccCompleteDesc THEN
        UPDATE FinAccCodes SET FinAccCode = FinAccCode WHERE FinAccParentID = NEW.FinAccID;
    END IF;
    RETURN NULL;
END;
$$ LANGUAGE plpgsql;

CREATE TRIGGER FinAccCodes_path BEFORE INSERT OR UPDATE ON FinAccCodes FOR EACH ROW EXECUTE FUNCTION FinAccCodes_path();
CREATE TRIGGER FinAccCodes_children AFTER UPDATE ON FinAccCodes FOR EACH ROW EXECUTE FUNCTION FinAccCodes_children();
CREATE UNIQUE INDEX FinAccCodes_sibling_code ON FinAccCodes (FinAccParentID, FinAccCode) NULLS NOT DISTINCT;

-- Vouchers entered as treasury documents. A treasury document becomes a ledger voucher under its own key
-- (TreasuryTempDocs.FinTempDocID = FinTransactionsH.FinTransactionsHID = TreasuryTempDocID) with its rows under theirs
-- (FinTransactionsDID = TreasuryTempDocItemID), so each pair draws from one sequence; a document row keeps its place.
ALTER TABLE TreasuryTempDocs ALTER COLUMN TreasuryTempDocID SET DEFAULT nextval('FinTransactionsH_seq');
ALTER TABLE TreasuryTempDocItems ALTER COLUMN TreasuryTempDocItemID SET DEFAULT nextval('FinTransactionRow_seq');
ALTER TABLE TreasuryTempDocItems ADD COLUMN FinTransactionsDRow real;
-- The ledger details an account may ask for on a document row: cost center, quantity and currency amount (the
-- document number and date are TreasuryTempDocItemAtfNo/AtfDate; the currency is the account's).
ALTER TABLE TreasuryTempDocItems ADD COLUMN FinAccCenterID real, ADD COLUMN FinTransactionsDQty numeric, ADD COLUMN FinTransactionsDCurrencyPrice real;
CREATE INDEX FinTransactionsH_number ON FinTransactionsH (FinPeriodID, FinTransactionsNo);
CREATE INDEX FinTransactionRow_voucher ON FinTransactionRow (FinTransactionsHID);
CREATE INDEX TreasuryTempDocItems_document ON TreasuryTempDocItems (TreasuryTempDocID);

-- The shared ledger's branch data transfer (GeneralExportData, GeneralImportData). Transfer_SysTables lists the tables
-- a system sends; the screens read its rows by column position (ImportExportCommon.SysTablesColumns), and the export
-- screen reads six settings under other names: the last six columns. A log row's key comes last because the import
-- inserts the other eight values in order.
CREATE TABLE Transfer_SysTables (
    Transfer_SysTableName varchar(100) NOT NULL,
    Transfer_SysTableSystem varchar(50) NOT NULL,
    Transfer_SysTableViewName varchar(100) NOT NULL,
    Transfer_SysTableDesc varchar(200) NOT NULL,
    Transfer_SysTableSequence integer NOT NULL DEFAULT 0,
    Transfer_SysTableWriteMode integer NOT NULL DEFAULT 1,
    Transfer_TableSelectQuery text,
    Transfer_TableSelectQueryOrderBy varchar(500),
    Transfer_TableSelectQuerySequence integer NOT NULL DEFAULT 0,
    Transfer_TableIsBase boolean NOT NULL DEFAULT false,
    Transfer_TablePK varchar(100),
    Transfer_TableDetailTableName varchar(100),
    Transfer_TableDetailViewName varchar(100),
    Transfer_TableDetailFK varchar(100),
    Transfer_TableDetailOrderBy varchar(500),
    Transfer_TableExistQuery text,
    Transfer_TableInsertQuery text,
    Transfer_TableUpdateQuery text,
    Transfer_TableMessageQuery text,
    Transfer_SysTableAddLog boolean NOT NULL DEFAULT false,
    Transfer_TableDetailView varchar(100) GENERATED ALWAYS AS (Transfer_TableDetailViewName) STORED,
    Transfer_DetailLinkingColName varchar(100) GENERATED ALWAYS AS (Transfer_TableDetailFK) STORED,
    Transfer_TablePkColumnName varchar(100) GENERATED ALWAYS AS (Transfer_TablePK) STORED,
    Transfer_DetailTableSelectQueryOrderBy varchar(500) GENERATED ALWAYS AS (Transfer_TableDetailOrderBy) STORED,
    Transfer_MustAddLog boolean GENERATED ALWAYS AS (Transfer_SysTableAddLog) STORED,
    Transfer_TableViewName varchar(100) GENERATED ALWAYS AS (Transfer_SysTableViewName) STORED,
    PRIMARY KEY (Transfer_SysTableSystem, Transfer_SysTableName)
);

CREATE TABLE Transfer_RelationInfo (
    Transfer_RelationOwnerTableName varchar(100) NOT NULL,
    Transfer_RalationOwnerColumnName varchar(100) NOT NULL,
    Transfer_RelationSequence integer NOT NULL DEFAULT 0,
    Transfer_RalationReferTableName varchar(100) NOT NULL,
    Transfer_RalationReferColumnName varchar(100) NOT NULL,
    PRIMARY KEY (Transfer_RelationOwnerTableName, Transfer_RalationOwnerColumnName)
);

CREATE TABLE Transfer_Branchs (
    Transfer_BranchID bigint NOT NULL,
    Transfer_BranchDesc varchar(200) NOT NULL,
    PRIMARY KEY (Transfer_BranchID)
);

CREATE SEQUENCE Transfer_Logs_seq;
CREATE TABLE Transfer_Logs (
    Transfer_SysTableSystem varchar(50) NOT NULL,
    Transfer_SysTableName varchar(100) NOT NULL,
    Transfer_LogMode smallint NOT NULL,
    Transfer_BranchID bigint NOT NULL,
    Transfer_LogPkID numeric NOT NULL,
    Transfer_LogPkMatchID numeric,
    Transfer_LogUserDesc varchar(500),
    Transfer_LogDateTime timestamp NOT NULL,
    Transfer_LogID bigint NOT NULL DEFAULT nextval('Transfer_Logs_seq'),
    PRIMARY KEY (Transfer_LogID)
);

-- Groups an entity's temporary documents (FinTempDocs and their items) into temporary vouchers (FinTransactionsTempH
-- and FinTransactionsTempRow), as FinTempDocsManager registers them: the ungrouped documents whose IDs
-- "paramFinTempDocIDs" lists (comma-separated; when empty, those of the date range). With "paramUseDefaultGrouping" the
-- documents of one date and the same group values (FinTempDocGroup1..10, set by the entity's template) make a voucher,
-- with "paramAllItemsInOneDocument" they all make one, otherwise each document makes one. A voucher row adds up the
-- items of one account, center, side (item type 1 debit, 2 credit) and description. The voucher's period is
-- "paramFinPeriodID", or the period of its date when that is 0. "paramTempTransactionsDBName" named another database
-- on the original server; the vouchers are kept in this one.
CREATE FUNCTION CLR_InsertToFinTransactionsTemp_Runner("paramTempTransactionsDBName" text, "paramSysName" text,
    "paramSysDesc" text, "paramFinEntityID" numeric, "paramFinTempDocIDs" text, "paramFinTempDocDateFrom" timestamp,
    "paramFinTempDocDateTo" timestamp, "paramFinPeriodID" numeric, "paramUseDefaultGrouping" boolean,
    "paramAllItemsInOneDocument" boolean) RETURNS void AS $$
DECLARE
    ids numeric[] := string_to_array(nullif(trim("paramFinTempDocIDs"), ''), ',')::numeric[];
    grp record;
    hid real;
BEGIN
    FOR grp IN
        SELECT array_agg(d.FinTempDocID) AS docs, max(d.FinTempDocDate) AS docdate,
            left(string_agg(DISTINCT d.FinTempDocDesc, '، '), 512) AS title
        FROM FinTempDocs d
        WHERE d.FinEntityID = "paramFinEntityID" AND d.FinTransactionsTempHID IS NULL
            AND (ids IS NULL OR d.FinTempDocID::numeric = ANY (ids))
            AND ("paramFinTempDocDateFrom" IS NULL OR d.FinTempDocDate >= "paramFinTempDocDateFrom")
            AND ("paramFinTempDocDateTo" IS NULL OR d.FinTempDocDate < "paramFinTempDocDateTo"::date + 1)
        GROUP BY CASE
            WHEN coalesce("paramUseDefaultGrouping", false) THEN ROW(d.FinTempDocDate::date, d.FinTempDocGroup1,
                d.FinTempDocGroup2, d.FinTempDocGroup3, d.FinTempDocGroup4, d.FinTempDocGroup5, d.FinTempDocGroup6,
                d.FinTempDocGroup7, d.FinTempDocGroup8, d.FinTempDocGroup9, d.FinTempDocGroup10)::text
            WHEN coalesce("paramAllItemsInOneDocument", false) THEN ''
            ELSE d.FinTempDocID::text END
        ORDER BY 2
    LOOP
        INSERT INTO FinTransactionsTempH (FinPeriodID, FinTransactionsTempHDate, FinTransactionsTempHTitle,
            FinTransactionsTempHType, FinTransactionsTempHSysName, FinTransactionsTempHSysDesc)
        VALUES (coalesce(nullif("paramFinPeriodID", 0), (SELECT p.FinPeriodID FROM FinPeriodInfo p
                WHERE grp.docdate::date BETWEEN p.FinPeriodStartDate::date AND p.FinPeriodEndDate::date
                ORDER BY p.FinPeriodStartDate DESC LIMIT 1)),
            grp.docdate, coalesce(grp.title, "paramSysDesc"), 1, coalesce("paramSysName", ''), coalesce("paramSysDesc", ''))
        RETURNING FinTransactionsTempHID INTO hid;

        INSERT INTO FinTransactionsTempRow (FinTransactionsTempHID, FinAccCode, FinAccCenterCode, FinTransactionsTempDRow,
            FinTransactionsTempDDesc, FinTransactionsTempDDebitPrice, FinTransactionsTempDCreditPrice)
        SELECT hid, r.acc, r.center, row_number() OVER (ORDER BY r.side, r.acc, r.center, r.descr), r.descr,
            CASE r.side WHEN 1 THEN r.price ELSE 0 END, CASE r.side WHEN 2 THEN r.price ELSE 0 END
        FROM (SELECT i.FinTempDocItemAccCode AS acc, i.FinTempDocItemCenterCode AS center, i.FinTempDocItemType AS side,
                coalesce(nullif(i.FinTempDocItemDesc, ''), grp.title, '') AS descr, sum(coalesce(i.FinTempDocItemPrice, 0)) AS price
            FROM FinTempDocItems i WHERE i.FinTempDocID = ANY (grp.docs)
            GROUP BY 1, 2, 3, 4) r;

        UPDATE FinTempDocs SET FinTransactionsTempHID = hid WHERE FinTempDocID = ANY (grp.docs);
    END LOOP;
END;
$$ LANGUAGE plpgsql;

-- Deletes an entity's temporary documents that are not grouped into a voucher yet, with their items, and releases
-- the source rows that point at them (the entity's FinEntityBaseTableName.FinEntityBaseTableRelatedColumn).
CREATE FUNCTION CLR_DeleteFromTempDoc_Runner("finEntityID" numeric, "finTempDocIDs" text) RETURNS void AS $$
DECLARE
    docs numeric[];
    entity FinEntityInfo%ROWTYPE;
BEGIN
    SELECT array_agg(FinTempDocID::numeric) INTO docs FROM FinTempDocs
    WHERE FinEntityID = "finEntityID" AND FinTransactionsTempHID IS NULL
        AND FinTempDocID::numeric = ANY (string_to_array(nullif(trim("finTempDocIDs"), ''), ',')::numeric[]);
    IF docs IS NULL THEN
        RETURN;
    END IF;
    SELECT * INTO entity FROM FinEntityInfo WHERE FinEntityID = "finEntityID";
    IF coalesce(entity.FinEntityBaseTableName, '') <> '' AND coalesce(entity.FinEntityBaseTableRelatedColumn, '') <> '' THEN
        EXECUTE format('UPDATE %s SET %s = NULL WHERE %s = ANY ($1)', entity.FinEntityBaseTableName,
            entity.FinEntityBaseTableRelatedColumn, entity.FinEntityBaseTableRelatedColumn) USING docs;
    END IF;
    DELETE FROM FinTempDocItems WHERE FinTempDocID::numeric = ANY (docs);
    DELETE FROM FinTempDocs WHERE FinTempDocID::numeric = ANY (docs);
END;
$$ LANGUAGE plpgsql;
