-- What the program needs to start: its first fiscal period (solar year 1405).
INSERT INTO FinPeriodInfo (FinPeriodStartDate, FinPeriodEndDate, FinPeriodDesc, FinPeriodStatus, FinPeriodYear)
VALUES ('2026-03-21', '2027-03-20', 'سال مالی 1405', 1, 1405);
