-- sarebate: table class Brarara.Sarebate (029_Brarara/src/Sarebate.cs).
-- Reseller rebate of a stock item (BASIS, LIST_PRICE, PERCENT, AMOUNT), read by nx_DiscountGetContractOrResellerRebate (009).
CREATE TABLE dbo.sarebate (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [STOCK_CODE] varchar(25) NOT NULL DEFAULT '',
    [BASIS] varchar(1) NOT NULL DEFAULT '',
    [LIST_PRICE] decimal(19,6) NOT NULL DEFAULT 0,
    [PERCENT] decimal(19,6) NOT NULL DEFAULT 0,
    [AMOUNT] decimal(19,6) NOT NULL DEFAULT 0,
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE_1] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (159, 'sarebate', 194, 0, 12, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(159, 'RECNUM', 0, 1, 0, 4, 4),
(159, 'STOCK_CODE', 1, 0, 4, 25, 25),
(159, 'BASIS', 2, 0, 29, 1, 1),
(159, 'LIST_PRICE', 3, 1, 30, 8, 8),
(159, 'PERCENT', 4, 1, 38, 8, 8),
(159, 'AMOUNT', 5, 1, 46, 8, 8),
(159, 'EDIT_STATUS', 6, 1, 54, 8, 8),
(159, 'SPARE_NUM_1', 7, 1, 62, 8, 8),
(159, 'SPARE_NUM_2', 8, 1, 70, 8, 8),
(159, 'SPARE_NUM_3', 9, 1, 78, 8, 8),
(159, 'SPARE_DATE_1', 10, 2, 86, 8, 8),
(159, 'SPARE_STR', 11, 0, 94, 100, 100)
GO
CREATE PROCEDURE dbo.et_sarebateSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sarebate WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sarebateSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sarebate WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sarebateSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sarebate WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sarebateSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sarebate WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sarebateSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sarebate WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sarebateSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sarebate WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sarebateRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sarebate WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sarebate_Insert
    @STOCK_CODE varchar(25),
    @BASIS varchar(1),
    @LIST_PRICE decimal(19,6),
    @PERCENT decimal(19,6),
    @AMOUNT decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sarebate ([STOCK_CODE], [BASIS], [LIST_PRICE], [PERCENT], [AMOUNT], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE_1], [SPARE_STR])
VALUES (@STOCK_CODE, @BASIS, @LIST_PRICE, @PERCENT, @AMOUNT, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE_1, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sarebate_Update
    @RECNUM int,
    @STOCK_CODE varchar(25),
    @BASIS varchar(1),
    @LIST_PRICE decimal(19,6),
    @PERCENT decimal(19,6),
    @AMOUNT decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sarebate SET [STOCK_CODE] = @STOCK_CODE, [BASIS] = @BASIS, [LIST_PRICE] = @LIST_PRICE, [PERCENT] = @PERCENT, [AMOUNT] = @AMOUNT, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE_1] = @SPARE_DATE_1, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sarebate_Delete @RECNUM int AS
DELETE FROM dbo.sarebate WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sarebate_Truncate AS
DELETE FROM dbo.sarebate
RETURN 0
GO
