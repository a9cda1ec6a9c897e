-- satrans: table class Brarara.Satrans (029_Brarara/src/Satrans.cs).
CREATE TABLE dbo.satrans (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WAREHOUSE] varchar(5) NOT NULL DEFAULT '',
    [CODE] varchar(25) NOT NULL DEFAULT '',
    [TYPE] varchar(2) NOT NULL DEFAULT '',
    [EXTDET] varchar(1) NOT NULL DEFAULT '',
    [DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [QTY] decimal(19,6) NOT NULL DEFAULT 0,
    [COST] decimal(19,6) NOT NULL DEFAULT 0,
    [LANDED_PORTION] decimal(19,6) NOT NULL DEFAULT 0,
    [OS_COST] decimal(19,6) NOT NULL DEFAULT 0,
    [EXCHANGE_CODE] varchar(3) NOT NULL DEFAULT '',
    [EXCHANGE_RATE] decimal(19,6) NOT NULL DEFAULT 0,
    [REFERENCE] varchar(22) NOT NULL DEFAULT '',
    [REFERENCE_2] varchar(22) NOT NULL DEFAULT '',
    [TRAN_NO] varchar(20) NOT NULL DEFAULT '',
    [LINE_NO] decimal(19,6) NOT NULL DEFAULT 0,
    [FROM_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [TO_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [AUDITED] varchar(1) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(100) NOT NULL DEFAULT '',
    [YEAR] decimal(19,6) NOT NULL DEFAULT 0,
    [PERIOD] decimal(19,6) NOT NULL DEFAULT 0
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (165, 'satrans', 301, 0, 23, 1)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(165, 'RECNUM', 0, 1, 0, 4, 4),
(165, 'WAREHOUSE', 1, 0, 4, 5, 5),
(165, 'CODE', 2, 0, 9, 25, 25),
(165, 'WH_AND_STKCODE', 3, 3, 34, 0, 0),
(165, 'TYPE', 4, 0, 34, 2, 2),
(165, 'EXTDET', 5, 0, 36, 1, 1),
(165, 'DATE', 6, 2, 37, 8, 8),
(165, 'QTY', 7, 1, 45, 8, 8),
(165, 'COST', 8, 1, 53, 8, 8),
(165, 'LANDED_PORTION', 9, 1, 61, 8, 8),
(165, 'OS_COST', 10, 1, 69, 8, 8),
(165, 'EXCHANGE_CODE', 11, 0, 77, 3, 3),
(165, 'EXCHANGE_RATE', 12, 1, 80, 8, 8),
(165, 'REFERENCE', 13, 0, 88, 22, 22),
(165, 'REFERENCE_2', 14, 0, 110, 22, 22),
(165, 'TRAN_NO', 15, 0, 132, 20, 20),
(165, 'LINE_NO', 16, 1, 152, 8, 8),
(165, 'FROM_STATUS', 17, 1, 160, 8, 8),
(165, 'TO_STATUS', 18, 1, 168, 8, 8),
(165, 'AUDITED', 19, 0, 176, 1, 1),
(165, 'EDIT_STATUS', 20, 1, 177, 8, 8),
(165, 'SPARE_STR', 21, 0, 185, 100, 100),
(165, 'YEAR', 22, 1, 285, 8, 8),
(165, 'PERIOD', 23, 1, 293, 8, 8)
GO
CREATE PROCEDURE dbo.et_satransSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.satrans WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_satransSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.satrans WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_satransSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.satrans WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_satransSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.satrans WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_satransSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.satrans WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_satransSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.satrans WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_satransRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.satrans WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_satrans_Insert
    @WAREHOUSE varchar(5),
    @CODE varchar(25),
    @TYPE varchar(2),
    @EXTDET varchar(1),
    @DATE datetime,
    @QTY decimal(19,6),
    @COST decimal(19,6),
    @LANDED_PORTION decimal(19,6),
    @OS_COST decimal(19,6),
    @EXCHANGE_CODE varchar(3),
    @EXCHANGE_RATE decimal(19,6),
    @REFERENCE varchar(22),
    @REFERENCE_2 varchar(22),
    @TRAN_NO varchar(20),
    @LINE_NO decimal(19,6),
    @FROM_STATUS decimal(19,6),
    @TO_STATUS decimal(19,6),
    @AUDITED varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_STR varchar(100),
    @YEAR decimal(19,6),
    @PERIOD decimal(19,6)
AS
INSERT INTO dbo.satrans ([WAREHOUSE], [CODE], [TYPE], [EXTDET], [DATE], [QTY], [COST], [LANDED_PORTION], [OS_COST], [EXCHANGE_CODE], [EXCHANGE_RATE], [REFERENCE], [REFERENCE_2], [TRAN_NO], [LINE_NO], [FROM_STATUS], [TO_STATUS], [AUDITED], [EDIT_STATUS], [SPARE_STR], [YEAR], [PERIOD])
VALUES (@WAREHOUSE, @CODE, @TYPE, @EXTDET, @DATE, @QTY, @COST, @LANDED_PORTION, @OS_COST, @EXCHANGE_CODE, @EXCHANGE_RATE, @REFERENCE, @REFERENCE_2, @TRAN_NO, @LINE_NO, @FROM_STATUS, @TO_STATUS, @AUDITED, @EDIT_STATUS, @SPARE_STR, @YEAR, @PERIOD)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_satrans_Update
    @RECNUM int,
    @WAREHOUSE varchar(5),
    @CODE varchar(25),
    @TYPE varchar(2),
    @EXTDET varchar(1),
    @DATE datetime,
    @QTY decimal(19,6),
    @COST decimal(19,6),
    @LANDED_PORTION decimal(19,6),
    @OS_COST decimal(19,6),
    @EXCHANGE_CODE varchar(3),
    @EXCHANGE_RATE decimal(19,6),
    @REFERENCE varchar(22),
    @REFERENCE_2 varchar(22),
    @TRAN_NO varchar(20),
    @LINE_NO decimal(19,6),
    @FROM_STATUS decimal(19,6),
    @TO_STATUS decimal(19,6),
    @AUDITED varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_STR varchar(100),
    @YEAR decimal(19,6),
    @PERIOD decimal(19,6)
AS
UPDATE dbo.satrans SET [WAREHOUSE] = @WAREHOUSE, [CODE] = @CODE, [TYPE] = @TYPE, [EXTDET] = @EXTDET, [DATE] = @DATE, [QTY] = @QTY, [COST] = @COST, [LANDED_PORTION] = @LANDED_PORTION, [OS_COST] = @OS_COST, [EXCHANGE_CODE] = @EXCHANGE_CODE, [EXCHANGE_RATE] = @EXCHANGE_RATE, [REFERENCE] = @REFERENCE, [REFERENCE_2] = @REFERENCE_2, [TRAN_NO] = @TRAN_NO, [LINE_NO] = @LINE_NO, [FROM_STATUS] = @FROM_STATUS, [TO_STATUS] = @TO_STATUS, [AUDITED] = @AUDITED, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_STR] = @SPARE_STR, [YEAR] = @YEAR, [PERIOD] = @PERIOD
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_satrans_Delete @RECNUM int AS
DELETE FROM dbo.satrans WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_satrans_Truncate AS
DELETE FROM dbo.satrans
RETURN 0
GO
