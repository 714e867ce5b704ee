-- The Sanad table of the external database that FinTempTransactions reads (an MS Access file in the original; here a
-- SQLite file reached through ODBC, named by the ConnectionStringToAccess setting). One row per voucher row: the
-- voucher's number and date (yy/mm/dd, solar), the account's codes per level, the amounts, the cost center codes
-- (CodeItem1/2), the document number and date (Param1/2), and ExpStatus: '0' waiting, '2' transferred, '1' deleted.
CREATE TABLE Sanad (
    SanadNum TEXT NOT NULL,
    Row INTEGER NOT NULL,
    SanadDate TEXT NOT NULL,
    KolCode TEXT,
    MoeenCode TEXT,
    TafziliCode TEXT,
    SanadDescription TEXT,
    SanadCondition TEXT,
    BedehAmount REAL,
    BestanAmount REAL,
    "From" TEXT,
    CodeItem1 TEXT,
    CodeItem2 TEXT,
    Param1 TEXT,
    Param2 TEXT,
    ExpStatus TEXT NOT NULL DEFAULT '0'
);
