-- cbdissec: table class Brarara.Cbdissec (029_Brarara/src/Cbdissec.cs).
CREATE TABLE dbo.cbdissec (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [REC_TYPE] varchar(1) NOT NULL DEFAULT '',
    [BRANCH] varchar(5) NOT NULL DEFAULT '',
    [CODE] varchar(10) NOT NULL DEFAULT '',
    [SA_ANAL_FLAG] varchar(1) NOT NULL DEFAULT '',
    [DESCRIPTION] varchar(30) NOT NULL DEFAULT '',
    [CREDIT_BRANCH] varchar(5) NOT NULL DEFAULT '',
    [CREDIT_ACCOUNT] varchar(15) NOT NULL DEFAULT '',
    [CREDIT_DESC] varchar(30) NOT NULL DEFAULT '',
    [DEBIT_BRANCH] varchar(5) NOT NULL DEFAULT '',
    [DEBIT_ACCOUNT] varchar(15) NOT NULL DEFAULT '',
    [DEBIT_DESC] varchar(30) NOT NULL DEFAULT '',
    [UPDATE_AMOUNT] decimal(19,6) NOT NULL DEFAULT 0,
    [MTD_SALES] decimal(19,6) NOT NULL DEFAULT 0,
    [YTD_SALES] decimal(19,6) NOT NULL DEFAULT 0,
    [LY_SALES] decimal(19,6) NOT NULL DEFAULT 0,
    [FUTURE_SALES] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH01] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH02] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH03] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH04] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH05] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH06] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH07] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH08] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH09] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH10] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH11] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH12] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH13] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH14] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH15] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH16] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH17] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH18] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH19] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH20] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH21] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH22] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH23] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH24] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH25] decimal(19,6) NOT NULL DEFAULT 0,
    [MONTH26] decimal(19,6) NOT NULL DEFAULT 0,
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(92) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (42, 'cbdissec', 523, 0, 48, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(42, 'RECNUM', 0, 1, 0, 4, 4),
(42, 'REC_TYPE', 1, 0, 4, 1, 1),
(42, 'BRANCH', 2, 0, 5, 5, 5),
(42, 'CODE', 3, 0, 10, 10, 10),
(42, 'SA_ANAL_FLAG', 4, 0, 20, 1, 1),
(42, 'DESCRIPTION', 5, 0, 21, 30, 30),
(42, 'CREDIT_BRANCH', 6, 0, 51, 5, 5),
(42, 'CREDIT_ACCOUNT', 7, 0, 56, 15, 15),
(42, 'CREDIT_DESC', 8, 0, 71, 30, 30),
(42, 'DEBIT_BRANCH', 9, 0, 101, 5, 5),
(42, 'DEBIT_ACCOUNT', 10, 0, 106, 15, 15),
(42, 'DEBIT_DESC', 11, 0, 121, 30, 30),
(42, 'UPDATE_AMOUNT', 12, 1, 151, 8, 8),
(42, 'MTD_SALES', 13, 1, 159, 8, 8),
(42, 'YTD_SALES', 14, 1, 167, 8, 8),
(42, 'LY_SALES', 15, 1, 175, 8, 8),
(42, 'FUTURE_SALES', 16, 1, 183, 8, 8),
(42, 'MONTH01', 17, 1, 191, 8, 8),
(42, 'MONTH02', 18, 1, 199, 8, 8),
(42, 'MONTH03', 19, 1, 207, 8, 8),
(42, 'MONTH04', 20, 1, 215, 8, 8),
(42, 'MONTH05', 21, 1, 223, 8, 8),
(42, 'MONTH06', 22, 1, 231, 8, 8),
(42, 'MONTH07', 23, 1, 239, 8, 8),
(42, 'MONTH08', 24, 1, 247, 8, 8),
(42, 'MONTH09', 25, 1, 255, 8, 8),
(42, 'MONTH10', 26, 1, 263, 8, 8),
(42, 'MONTH11', 27, 1, 271, 8, 8),
(42, 'MONTH12', 28, 1, 279, 8, 8),
(42, 'MONTH13', 29, 1, 287, 8, 8),
(42, 'MONTH14', 30, 1, 295, 8, 8),
(42, 'MONTH15', 31, 1, 303, 8, 8),
(42, 'MONTH16', 32, 1, 311, 8, 8),
(42, 'MONTH17', 33, 1, 319, 8, 8),
(42, 'MONTH18', 34, 1, 327, 8, 8),
(42, 'MONTH19', 35, 1, 335, 8, 8),
(42, 'MONTH20', 36, 1, 343, 8, 8),
(42, 'MONTH21', 37, 1, 351, 8, 8),
(42, 'MONTH22', 38, 1, 359, 8, 8),
(42, 'MONTH23', 39, 1, 367, 8, 8),
(42, 'MONTH24', 40, 1, 375, 8, 8),
(42, 'MONTH25', 41, 1, 383, 8, 8),
(42, 'MONTH26', 42, 1, 391, 8, 8),
(42, 'EDIT_STATUS', 43, 1, 399, 8, 8),
(42, 'SPARE_NUM_1', 44, 1, 407, 8, 8),
(42, 'SPARE_NUM_2', 45, 1, 415, 8, 8),
(42, 'SPARE_NUM_3', 46, 1, 423, 8, 8),
(42, 'SPARE_STR', 47, 0, 431, 92, 92)
GO
CREATE PROCEDURE dbo.et_cbdissecSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.cbdissec WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_cbdissecSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.cbdissec WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_cbdissecSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.cbdissec WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_cbdissecSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.cbdissec WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_cbdissecSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.cbdissec WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_cbdissecSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.cbdissec WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_cbdissecRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.cbdissec WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_cbdissec_Insert
    @REC_TYPE varchar(1),
    @BRANCH varchar(5),
    @CODE varchar(10),
    @SA_ANAL_FLAG varchar(1),
    @DESCRIPTION varchar(30),
    @CREDIT_BRANCH varchar(5),
    @CREDIT_ACCOUNT varchar(15),
    @CREDIT_DESC varchar(30),
    @DEBIT_BRANCH varchar(5),
    @DEBIT_ACCOUNT varchar(15),
    @DEBIT_DESC varchar(30),
    @UPDATE_AMOUNT decimal(19,6),
    @MTD_SALES decimal(19,6),
    @YTD_SALES decimal(19,6),
    @LY_SALES decimal(19,6),
    @FUTURE_SALES decimal(19,6),
    @MONTH01 decimal(19,6),
    @MONTH02 decimal(19,6),
    @MONTH03 decimal(19,6),
    @MONTH04 decimal(19,6),
    @MONTH05 decimal(19,6),
    @MONTH06 decimal(19,6),
    @MONTH07 decimal(19,6),
    @MONTH08 decimal(19,6),
    @MONTH09 decimal(19,6),
    @MONTH10 decimal(19,6),
    @MONTH11 decimal(19,6),
    @MONTH12 decimal(19,6),
    @MONTH13 decimal(19,6),
    @MONTH14 decimal(19,6),
    @MONTH15 decimal(19,6),
    @MONTH16 decimal(19,6),
    @MONTH17 decimal(19,6),
    @MONTH18 decimal(19,6),
    @MONTH19 decimal(19,6),
    @MONTH20 decimal(19,6),
    @MONTH21 decimal(19,6),
    @MONTH22 decimal(19,6),
    @MONTH23 decimal(19,6),
    @MONTH24 decimal(19,6),
    @MONTH25 decimal(19,6),
    @MONTH26 decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_STR varchar(92)
AS
INSERT INTO dbo.cbdissec ([REC_TYPE], [BRANCH], [CODE], [SA_ANAL_FLAG], [DESCRIPTION], [CREDIT_BRANCH], [CREDIT_ACCOUNT], [CREDIT_DESC], [DEBIT_BRANCH], [DEBIT_ACCOUNT], [DEBIT_DESC], [UPDATE_AMOUNT], [MTD_SALES], [YTD_SALES], [LY_SALES], [FUTURE_SALES], [MONTH01], [MONTH02], [MONTH03], [MONTH04], [MONTH05], [MONTH06], [MONTH07], [MONTH08], [MONTH09], [MONTH10], [MONTH11], [MONTH12], [MONTH13], [MONTH14], [MONTH15], [MONTH16], [MONTH17], [MONTH18], [MONTH19], [MONTH20], [MONTH21], [MONTH22], [MONTH23], [MONTH24], [MONTH25], [MONTH26], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_STR])
VALUES (@REC_TYPE, @BRANCH, @CODE, @SA_ANAL_FLAG, @DESCRIPTION, @CREDIT_BRANCH, @CREDIT_ACCOUNT, @CREDIT_DESC, @DEBIT_BRANCH, @DEBIT_ACCOUNT, @DEBIT_DESC, @UPDATE_AMOUNT, @MTD_SALES, @YTD_SALES, @LY_SALES, @FUTURE_SALES, @MONTH01, @MONTH02, @MONTH03, @MONTH04, @MONTH05, @MONTH06, @MONTH07, @MONTH08, @MONTH09, @MONTH10, @MONTH11, @MONTH12, @MONTH13, @MONTH14, @MONTH15, @MONTH16, @MONTH17, @MONTH18, @MONTH19, @MONTH20, @MONTH21, @MONTH22, @MONTH23, @MONTH24, @MONTH25, @MONTH26, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_cbdissec_Update
    @RECNUM int,
    @REC_TYPE varchar(1),
    @BRANCH varchar(5),
    @CODE varchar(10),
    @SA_ANAL_FLAG varchar(1),
    @DESCRIPTION varchar(30),
    @CREDIT_BRANCH varchar(5),
    @CREDIT_ACCOUNT varchar(15),
    @CREDIT_DESC varchar(30),
    @DEBIT_BRANCH varchar(5),
    @DEBIT_ACCOUNT varchar(15),
    @DEBIT_DESC varchar(30),
    @UPDATE_AMOUNT decimal(19,6),
    @MTD_SALES decimal(19,6),
    @YTD_SALES decimal(19,6),
    @LY_SALES decimal(19,6),
    @FUTURE_SALES decimal(19,6),
    @MONTH01 decimal(19,6),
    @MONTH02 decimal(19,6),
    @MONTH03 decimal(19,6),
    @MONTH04 decimal(19,6),
    @MONTH05 decimal(19,6),
    @MONTH06 decimal(19,6),
    @MONTH07 decimal(19,6),
    @MONTH08 decimal(19,6),
    @MONTH09 decimal(19,6),
    @MONTH10 decimal(19,6),
    @MONTH11 decimal(19,6),
    @MONTH12 decimal(19,6),
    @MONTH13 decimal(19,6),
    @MONTH14 decimal(19,6),
    @MONTH15 decimal(19,6),
    @MONTH16 decimal(19,6),
    @MONTH17 decimal(19,6),
    @MONTH18 decimal(19,6),
    @MONTH19 decimal(19,6),
    @MONTH20 decimal(19,6),
    @MONTH21 decimal(19,6),
    @MONTH22 decimal(19,6),
    @MONTH23 decimal(19,6),
    @MONTH24 decimal(19,6),
    @MONTH25 decimal(19,6),
    @MONTH26 decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_STR varchar(92)
AS
UPDATE dbo.cbdissec SET [REC_TYPE] = @REC_TYPE, [BRANCH] = @BRANCH, [CODE] = @CODE, [SA_ANAL_FLAG] = @SA_ANAL_FLAG, [DESCRIPTION] = @DESCRIPTION, [CREDIT_BRANCH] = @CREDIT_BRANCH, [CREDIT_ACCOUNT] = @CREDIT_ACCOUNT, [CREDIT_DESC] = @CREDIT_DESC, [DEBIT_BRANCH] = @DEBIT_BRANCH, [DEBIT_ACCOUNT] = @DEBIT_ACCOUNT, [DEBIT_DESC] = @DEBIT_DESC, [UPDATE_AMOUNT] = @UPDATE_AMOUNT, [MTD_SALES] = @MTD_SALES, [YTD_SALES] = @YTD_SALES, [LY_SALES] = @LY_SALES, [FUTURE_SALES] = @FUTURE_SALES, [MONTH01] = @MONTH01, [MONTH02] = @MONTH02, [MONTH03] = @MONTH03, [MONTH04] = @MONTH04, [MONTH05] = @MONTH05, [MONTH06] = @MONTH06, [MONTH07] = @MONTH07, [MONTH08] = @MONTH08, [MONTH09] = @MONTH09, [MONTH10] = @MONTH10, [MONTH11] = @MONTH11, [MONTH12] = @MONTH12, [MONTH13] = @MONTH13, [MONTH14] = @MONTH14, [MONTH15] = @MONTH15, [MONTH16] = @MONTH16, [MONTH17] = @MONTH17, [MONTH18] = @MONTH18, [MONTH19] = @MONTH19, [MONTH20] = @MONTH20, [MONTH21] = @MONTH21, [MONTH22] = @MONTH22, [MONTH23] = @MONTH23, [MONTH24] = @MONTH24, [MONTH25] = @MONTH25, [MONTH26] = @MONTH26, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_cbdissec_Delete @RECNUM int AS
DELETE FROM dbo.cbdissec WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_cbdissec_Truncate AS
DELETE FROM dbo.cbdissec
RETURN 0
GO
