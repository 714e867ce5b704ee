-- What the program needs to start: its first fiscal period (solar year 1405).
INSERT INTO FinPeriodInfo (FinPeriodStartDate, FinPeriodEndDate, FinPeriodDesc, FinPeriodStatus, FinPeriodYear)
VALUES ('2026-03-21', '2027-03-20', 'سال مالی 1405', 1, 1405);

-- The ledger settings (read by FinAccSystemInfo): the account code levels (keys 101…, value = digits, description =
-- level name), the features the ledger keeps (1 = yes), the cost center code length, the calendar (1 = solar,
-- 2 = Gregorian) and the number formats.
INSERT INTO GeneralSystemInfo (SystemInfoKey, SystemInfoValue, SystemInfoDesc) VALUES
    (101, '2', 'کل'),
    (102, '2', 'معین'),
    (103, '3', 'تفصیلی'),
    (10, '1', 'مرکز هزینه'),
    (11, '3', 'طول کد مرکز هزینه'),
    (12, '1', 'اطلاعات مدرک'),
    (13, '1', 'حساب مستقل'),
    (14, '1', 'مقدار'),
    (15, '1', 'چند ارزی'),
    (16, '1', 'تقویم'),
    (17, '#,##0', 'قالب مبلغ'),
    (18, '#,##0.##', 'قالب ارز');

-- The program's own code lists (GeneralTable: GeneralType, GeneralCode, GeneralName), which no screen defines:
-- 1 voucher states, 3 account natures, 4/5 solar/Gregorian months, 6 account states, 700 treasury operations,
-- 701 deposit kinds, 702 voucher (document) types, 703 document subjects.
INSERT INTO GeneralTable (GeneralID, GeneralType, GeneralCode, GeneralName)
SELECT row_number() OVER (), t, c, n FROM (VALUES
    (1, 0, 'موقت'), (1, 1, 'قطعی'), (1, 2, 'ثبت شده'),
    (3, 1, 'بدهکار'), (3, 2, 'بستانکار'), (3, 3, 'بدهکار - بستانکار'),
    (4, 1, 'فروردین'), (4, 2, 'اردیبهشت'), (4, 3, 'خرداد'), (4, 4, 'تیر'), (4, 5, 'مرداد'), (4, 6, 'شهریور'),
    (4, 7, 'مهر'), (4, 8, 'آبان'), (4, 9, 'آذر'), (4, 10, 'دی'), (4, 11, 'بهمن'), (4, 12, 'اسفند'),
    (5, 1, 'ژانویه'), (5, 2, 'فوریه'), (5, 3, 'مارس'), (5, 4, 'آوریل'), (5, 5, 'مه'), (5, 6, 'ژوئن'),
    (5, 7, 'ژوئیه'), (5, 8, 'اوت'), (5, 9, 'سپتامبر'), (5, 10, 'اکتبر'), (5, 11, 'نوامبر'), (5, 12, 'دسامبر'),
    (6, 0, 'فعال'), (6, 1, 'مسدود'),
    (700, 1, 'نزد صندوق'), (700, 2, 'نقدی صندوق'), (700, 3, 'در جریان وصول'), (700, 4, 'برگشت صندوق'),
    (700, 5, 'برگشت از بانک'), (700, 6, 'برگشت مشتری'), (700, 7, 'پرداخت نقدی'), (700, 8, 'اسناد پرداختنی'),
    (700, 9, 'اسناد برگشتی'), (700, 10, 'وصولی بانک'), (700, 11, 'کسر از حساب'), (700, 12, 'برگشت اسناد پرداختنی به مشتری'),
    (701, 1, 'حواله'), (701, 2, 'چک'),
    (702, 1, 'عادی'), (702, 2, 'افتتاحیه'), (702, 3, 'اختتامیه'),
    (703, 1, 'دریافت'), (703, 2, 'پرداخت')
) AS v(t, c, n);

-- The account states are picked by their description, which is the FinAccIsBlock value they stand for.
UPDATE GeneralTable SET GeneralDesc = CASE GeneralCode WHEN 0 THEN 'False' ELSE 'True' END WHERE GeneralType = 6;

-- The currencies (no screen of the program defines them): the national currency.
INSERT INTO GeneralCurrencyInfo (CurrencyPersianName, CurrencyEnglishName, CurrencyDefineBySystem) VALUES ('ریال', 'Rial', true);

-- The kinds of cost centre (no screen of the program defines them).
INSERT INTO FinAccCenterType (FinAccCenterTypeDesc) VALUES ('مرکز هزینه'), ('پروژه');
