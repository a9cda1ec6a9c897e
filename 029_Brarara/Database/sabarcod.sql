-- sabarcod: table class Brarara.Sabarcod (029_Brarara/src/TableClasses.cs).
CREATE TABLE dbo.sabarcod (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RECORD_TYPE] varchar(3) NOT NULL DEFAULT '',
    [WAREHOUSE] varchar(5) NOT NULL DEFAULT '',
    [STOCK_CODE] varchar(25) NOT NULL DEFAULT '',
    [BAR_CODE] varchar(50) NOT NULL DEFAULT '',
    [TUN_QTY] decimal(19,6) NOT NULL DEFAULT 0,
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_4] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_5] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (135, 'sabarcod', 243, 0, 13, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(135, 'RECNUM', 0, 1, 0, 4, 4),
(135, 'RECORD_TYPE', 1, 0, 4, 3, 3),
(135, 'WAREHOUSE', 2, 0, 7, 5, 5),
(135, 'STOCK_CODE', 3, 0, 12, 25, 25),
(135, 'BAR_CODE', 4, 0, 37, 50, 50),
(135, 'TUN_QTY', 5, 1, 87, 8, 8),
(135, 'EDIT_STATUS', 6, 1, 95, 8, 8),
(135, 'SPARE_NUM_1', 7, 1, 103, 8, 8),
(135, 'SPARE_NUM_2', 8, 1, 111, 8, 8),
(135, 'SPARE_NUM_3', 9, 1, 119, 8, 8),
(135, 'SPARE_NUM_4', 10, 1, 127, 8, 8),
(135, 'SPARE_NUM_5', 11, 1, 135, 8, 8),
(135, 'SPARE_STR', 12, 0, 143, 100, 100)
GO
CREATE PROCEDURE dbo.et_sabarcodSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sabarcod WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sabarcodSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sabarcod WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sabarcodSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sabarcod WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sabarcodSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sabarcod WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sabarcodSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sabarcod WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sabarcodSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sabarcod WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sabarcodRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sabarcod WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sabarcod_Insert
    @RECORD_TYPE varchar(3),
    @WAREHOUSE varchar(5),
    @STOCK_CODE varchar(25),
    @BAR_CODE varchar(50),
    @TUN_QTY decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_NUM_4 decimal(19,6),
    @SPARE_NUM_5 decimal(19,6),
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sabarcod ([RECORD_TYPE], [WAREHOUSE], [STOCK_CODE], [BAR_CODE], [TUN_QTY], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_NUM_4], [SPARE_NUM_5], [SPARE_STR])
VALUES (@RECORD_TYPE, @WAREHOUSE, @STOCK_CODE, @BAR_CODE, @TUN_QTY, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_NUM_4, @SPARE_NUM_5, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sabarcod_Update
    @RECNUM int,
    @RECORD_TYPE varchar(3),
    @WAREHOUSE varchar(5),
    @STOCK_CODE varchar(25),
    @BAR_CODE varchar(50),
    @TUN_QTY decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_NUM_4 decimal(19,6),
    @SPARE_NUM_5 decimal(19,6),
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sabarcod SET [RECORD_TYPE] = @RECORD_TYPE, [WAREHOUSE] = @WAREHOUSE, [STOCK_CODE] = @STOCK_CODE, [BAR_CODE] = @BAR_CODE, [TUN_QTY] = @TUN_QTY, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_NUM_4] = @SPARE_NUM_4, [SPARE_NUM_5] = @SPARE_NUM_5, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sabarcod_Delete @RECNUM int AS
DELETE FROM dbo.sabarcod WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sabarcod_Truncate AS
DELETE FROM dbo.sabarcod
RETURN 0
GO
