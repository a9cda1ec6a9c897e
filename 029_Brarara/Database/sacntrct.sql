-- sacntrct: table class Brarara.Sacntrct (029_Brarara/src/Sacntrct.cs).
-- Contract prices, read by nx_DiscountTaxGetPriceRebate and nx_DiscountGetContractOrResellerRebate (009): REBATE_TYPE D (CODE a debtor), U (CODE a user category: its number 1 to 6, then the category) or C (CODE a customer category); AGREED_SELL_PRC from FROM_DATE to TO_DATE.
CREATE TABLE dbo.sacntrct (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [REBATE_TYPE] varchar(1) NOT NULL DEFAULT '',
    [CODE] varchar(10) NOT NULL DEFAULT '',
    [STOCK_CODE] varchar(25) NOT NULL DEFAULT '',
    [CONTRACT_NO] varchar(10) NOT NULL DEFAULT '',
    [AGREED_SELL_PRC] decimal(19,6) NOT NULL DEFAULT 0,
    [MARGIN_PCT] decimal(19,6) NOT NULL DEFAULT 0,
    [MARGIN_DOLLAR] decimal(19,6) NOT NULL DEFAULT 0,
    [BASE_COST] decimal(19,6) NOT NULL DEFAULT 0,
    [COST_DEDUCTIONS] decimal(19,6) NOT NULL DEFAULT 0,
    [EXTAX_SELL_PRC] decimal(19,6) NOT NULL DEFAULT 0,
    [PROFIT_PCT] decimal(19,6) NOT NULL DEFAULT 0,
    [FROM_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [TO_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE_1] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (138, 'sacntrct', 262, 0, 20, 2)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(138, 'RECNUM', 0, 1, 0, 4, 4),
(138, 'REBATE_TYPE', 1, 0, 4, 1, 1),
(138, 'CODE', 2, 0, 5, 10, 10),
(138, 'USR_ATTRB_NUM', 3, 3, 15, 0, 0),
(138, 'USR_ATTRB', 4, 3, 15, 0, 0),
(138, 'STOCK_CODE', 5, 0, 15, 25, 25),
(138, 'CONTRACT_NO', 6, 0, 40, 10, 10),
(138, 'AGREED_SELL_PRC', 7, 1, 50, 8, 8),
(138, 'MARGIN_PCT', 8, 1, 58, 8, 8),
(138, 'MARGIN_DOLLAR', 9, 1, 66, 8, 8),
(138, 'BASE_COST', 10, 1, 74, 8, 8),
(138, 'COST_DEDUCTIONS', 11, 1, 82, 8, 8),
(138, 'EXTAX_SELL_PRC', 12, 1, 90, 8, 8),
(138, 'PROFIT_PCT', 13, 1, 98, 8, 8),
(138, 'FROM_DATE', 14, 2, 106, 8, 8),
(138, 'TO_DATE', 15, 2, 114, 8, 8),
(138, 'EDIT_STATUS', 16, 1, 122, 8, 8),
(138, 'SPARE_NUM_1', 17, 1, 130, 8, 8),
(138, 'SPARE_NUM_2', 18, 1, 138, 8, 8),
(138, 'SPARE_NUM_3', 19, 1, 146, 8, 8),
(138, 'SPARE_DATE_1', 20, 2, 154, 8, 8),
(138, 'SPARE_STR', 21, 0, 162, 100, 100)
GO
CREATE PROCEDURE dbo.et_sacntrctSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacntrct WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacntrctSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacntrct WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacntrctSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacntrct WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sacntrctSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacntrct WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sacntrctSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacntrct WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacntrctSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacntrct WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacntrctRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sacntrct WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sacntrct_Insert
    @REBATE_TYPE varchar(1),
    @CODE varchar(10),
    @STOCK_CODE varchar(25),
    @CONTRACT_NO varchar(10),
    @AGREED_SELL_PRC decimal(19,6),
    @MARGIN_PCT decimal(19,6),
    @MARGIN_DOLLAR decimal(19,6),
    @BASE_COST decimal(19,6),
    @COST_DEDUCTIONS decimal(19,6),
    @EXTAX_SELL_PRC decimal(19,6),
    @PROFIT_PCT decimal(19,6),
    @FROM_DATE datetime,
    @TO_DATE datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sacntrct ([REBATE_TYPE], [CODE], [STOCK_CODE], [CONTRACT_NO], [AGREED_SELL_PRC], [MARGIN_PCT], [MARGIN_DOLLAR], [BASE_COST], [COST_DEDUCTIONS], [EXTAX_SELL_PRC], [PROFIT_PCT], [FROM_DATE], [TO_DATE], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE_1], [SPARE_STR])
VALUES (@REBATE_TYPE, @CODE, @STOCK_CODE, @CONTRACT_NO, @AGREED_SELL_PRC, @MARGIN_PCT, @MARGIN_DOLLAR, @BASE_COST, @COST_DEDUCTIONS, @EXTAX_SELL_PRC, @PROFIT_PCT, @FROM_DATE, @TO_DATE, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE_1, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sacntrct_Update
    @RECNUM int,
    @REBATE_TYPE varchar(1),
    @CODE varchar(10),
    @STOCK_CODE varchar(25),
    @CONTRACT_NO varchar(10),
    @AGREED_SELL_PRC decimal(19,6),
    @MARGIN_PCT decimal(19,6),
    @MARGIN_DOLLAR decimal(19,6),
    @BASE_COST decimal(19,6),
    @COST_DEDUCTIONS decimal(19,6),
    @EXTAX_SELL_PRC decimal(19,6),
    @PROFIT_PCT decimal(19,6),
    @FROM_DATE datetime,
    @TO_DATE datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sacntrct SET [REBATE_TYPE] = @REBATE_TYPE, [CODE] = @CODE, [STOCK_CODE] = @STOCK_CODE, [CONTRACT_NO] = @CONTRACT_NO, [AGREED_SELL_PRC] = @AGREED_SELL_PRC, [MARGIN_PCT] = @MARGIN_PCT, [MARGIN_DOLLAR] = @MARGIN_DOLLAR, [BASE_COST] = @BASE_COST, [COST_DEDUCTIONS] = @COST_DEDUCTIONS, [EXTAX_SELL_PRC] = @EXTAX_SELL_PRC, [PROFIT_PCT] = @PROFIT_PCT, [FROM_DATE] = @FROM_DATE, [TO_DATE] = @TO_DATE, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE_1] = @SPARE_DATE_1, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sacntrct_Delete @RECNUM int AS
DELETE FROM dbo.sacntrct WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sacntrct_Truncate AS
DELETE FROM dbo.sacntrct
RETURN 0
GO
