-- sacstchg: table class Brarara.Sacstchg (029_Brarara/src/Sacstchg.cs).
CREATE TABLE dbo.sacstchg (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WAREHOUSE] varchar(5) NOT NULL DEFAULT '',
    [STOCK_CODE] varchar(25) NOT NULL DEFAULT '',
    [DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [HOUR] decimal(19,6) NOT NULL DEFAULT 0,
    [MIN] decimal(19,6) NOT NULL DEFAULT 0,
    [SEC] decimal(19,6) NOT NULL DEFAULT 0,
    [PERIOD] decimal(19,6) NOT NULL DEFAULT 0,
    [YEAR] decimal(19,6) NOT NULL DEFAULT 0,
    [OPERATOR] varchar(10) NOT NULL DEFAULT '',
    [AVG_OLD] decimal(19,6) NOT NULL DEFAULT 0,
    [AVG_NEW] decimal(19,6) NOT NULL DEFAULT 0,
    [AVG_CHANGED] varchar(1) NOT NULL DEFAULT '',
    [LST_OLD] decimal(19,6) NOT NULL DEFAULT 0,
    [LST_NEW] decimal(19,6) NOT NULL DEFAULT 0,
    [LST_CHANGED] varchar(1) NOT NULL DEFAULT '',
    [TRAN_TYPE] varchar(2) NOT NULL DEFAULT '',
    [TRAN_REV] varchar(1) NOT NULL DEFAULT '',
    [CHG_TYPE] varchar(1) NOT NULL DEFAULT '',
    [TRAN_NO] varchar(25) NOT NULL DEFAULT '',
    [LINE_NO] decimal(19,6) NOT NULL DEFAULT 0,
    [ON_HAND] decimal(19,6) NOT NULL DEFAULT 0,
    [QUANTITY] decimal(19,6) NOT NULL DEFAULT 0,
    [COST] decimal(19,6) NOT NULL DEFAULT 0,
    [RECEIPT_NO] varchar(10) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (139, 'sacstchg', 329, 0, 30, 1)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(139, 'RECNUM', 0, 1, 0, 4, 4),
(139, 'WAREHOUSE', 1, 0, 4, 5, 5),
(139, 'STOCK_CODE', 2, 0, 9, 25, 25),
(139, 'WH_AND_CODE', 3, 3, 34, 0, 0),
(139, 'DATE', 4, 2, 34, 8, 8),
(139, 'HOUR', 5, 1, 42, 8, 8),
(139, 'MIN', 6, 1, 50, 8, 8),
(139, 'SEC', 7, 1, 58, 8, 8),
(139, 'PERIOD', 8, 1, 66, 8, 8),
(139, 'YEAR', 9, 1, 74, 8, 8),
(139, 'OPERATOR', 10, 0, 82, 10, 10),
(139, 'AVG_OLD', 11, 1, 92, 8, 8),
(139, 'AVG_NEW', 12, 1, 100, 8, 8),
(139, 'AVG_CHANGED', 13, 0, 108, 1, 1),
(139, 'LST_OLD', 14, 1, 109, 8, 8),
(139, 'LST_NEW', 15, 1, 117, 8, 8),
(139, 'LST_CHANGED', 16, 0, 125, 1, 1),
(139, 'TRAN_TYPE', 17, 0, 126, 2, 2),
(139, 'TRAN_REV', 18, 0, 128, 1, 1),
(139, 'CHG_TYPE', 19, 0, 129, 1, 1),
(139, 'TRAN_NO', 20, 0, 130, 25, 25),
(139, 'LINE_NO', 21, 1, 155, 8, 8),
(139, 'ON_HAND', 22, 1, 163, 8, 8),
(139, 'QUANTITY', 23, 1, 171, 8, 8),
(139, 'COST', 24, 1, 179, 8, 8),
(139, 'RECEIPT_NO', 25, 0, 187, 10, 10),
(139, 'EDIT_STATUS', 26, 1, 197, 8, 8),
(139, 'SPARE_NUM_1', 27, 1, 205, 8, 8),
(139, 'SPARE_NUM_2', 28, 1, 213, 8, 8),
(139, 'SPARE_NUM_3', 29, 1, 221, 8, 8),
(139, 'SPARE_STR', 30, 0, 229, 100, 100)
GO
CREATE PROCEDURE dbo.et_sacstchgSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacstchg WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacstchgSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacstchg WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacstchgSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacstchg WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sacstchgSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacstchg WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sacstchgSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacstchg WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacstchgSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sacstchg WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sacstchgRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sacstchg WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sacstchg_Insert
    @WAREHOUSE varchar(5),
    @STOCK_CODE varchar(25),
    @DATE datetime,
    @HOUR decimal(19,6),
    @MIN decimal(19,6),
    @SEC decimal(19,6),
    @PERIOD decimal(19,6),
    @YEAR decimal(19,6),
    @OPERATOR varchar(10),
    @AVG_OLD decimal(19,6),
    @AVG_NEW decimal(19,6),
    @AVG_CHANGED varchar(1),
    @LST_OLD decimal(19,6),
    @LST_NEW decimal(19,6),
    @LST_CHANGED varchar(1),
    @TRAN_TYPE varchar(2),
    @TRAN_REV varchar(1),
    @CHG_TYPE varchar(1),
    @TRAN_NO varchar(25),
    @LINE_NO decimal(19,6),
    @ON_HAND decimal(19,6),
    @QUANTITY decimal(19,6),
    @COST decimal(19,6),
    @RECEIPT_NO varchar(10),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sacstchg ([WAREHOUSE], [STOCK_CODE], [DATE], [HOUR], [MIN], [SEC], [PERIOD], [YEAR], [OPERATOR], [AVG_OLD], [AVG_NEW], [AVG_CHANGED], [LST_OLD], [LST_NEW], [LST_CHANGED], [TRAN_TYPE], [TRAN_REV], [CHG_TYPE], [TRAN_NO], [LINE_NO], [ON_HAND], [QUANTITY], [COST], [RECEIPT_NO], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_STR])
VALUES (@WAREHOUSE, @STOCK_CODE, @DATE, @HOUR, @MIN, @SEC, @PERIOD, @YEAR, @OPERATOR, @AVG_OLD, @AVG_NEW, @AVG_CHANGED, @LST_OLD, @LST_NEW, @LST_CHANGED, @TRAN_TYPE, @TRAN_REV, @CHG_TYPE, @TRAN_NO, @LINE_NO, @ON_HAND, @QUANTITY, @COST, @RECEIPT_NO, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sacstchg_Update
    @RECNUM int,
    @WAREHOUSE varchar(5),
    @STOCK_CODE varchar(25),
    @DATE datetime,
    @HOUR decimal(19,6),
    @MIN decimal(19,6),
    @SEC decimal(19,6),
    @PERIOD decimal(19,6),
    @YEAR decimal(19,6),
    @OPERATOR varchar(10),
    @AVG_OLD decimal(19,6),
    @AVG_NEW decimal(19,6),
    @AVG_CHANGED varchar(1),
    @LST_OLD decimal(19,6),
    @LST_NEW decimal(19,6),
    @LST_CHANGED varchar(1),
    @TRAN_TYPE varchar(2),
    @TRAN_REV varchar(1),
    @CHG_TYPE varchar(1),
    @TRAN_NO varchar(25),
    @LINE_NO decimal(19,6),
    @ON_HAND decimal(19,6),
    @QUANTITY decimal(19,6),
    @COST decimal(19,6),
    @RECEIPT_NO varchar(10),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sacstchg SET [WAREHOUSE] = @WAREHOUSE, [STOCK_CODE] = @STOCK_CODE, [DATE] = @DATE, [HOUR] = @HOUR, [MIN] = @MIN, [SEC] = @SEC, [PERIOD] = @PERIOD, [YEAR] = @YEAR, [OPERATOR] = @OPERATOR, [AVG_OLD] = @AVG_OLD, [AVG_NEW] = @AVG_NEW, [AVG_CHANGED] = @AVG_CHANGED, [LST_OLD] = @LST_OLD, [LST_NEW] = @LST_NEW, [LST_CHANGED] = @LST_CHANGED, [TRAN_TYPE] = @TRAN_TYPE, [TRAN_REV] = @TRAN_REV, [CHG_TYPE] = @CHG_TYPE, [TRAN_NO] = @TRAN_NO, [LINE_NO] = @LINE_NO, [ON_HAND] = @ON_HAND, [QUANTITY] = @QUANTITY, [COST] = @COST, [RECEIPT_NO] = @RECEIPT_NO, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sacstchg_Delete @RECNUM int AS
DELETE FROM dbo.sacstchg WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sacstchg_Truncate AS
DELETE FROM dbo.sacstchg
RETURN 0
GO
