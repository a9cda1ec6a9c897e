-- saasshea: table class Brarara.Saasshea (029_Brarara/src/TableClasses.cs).
-- Index 2: ACTIVE, ASS_CODE (019)
CREATE TABLE dbo.saasshea (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ASS_CODE] varchar(25) NOT NULL DEFAULT '',
    [ASS_BATCH] varchar(20) NOT NULL DEFAULT '',
    [ASS_OCC] decimal(19,6) NOT NULL DEFAULT 0,
    [ACTIVE] varchar(1) NOT NULL DEFAULT '',
    [VER_NUM] varchar(5) NOT NULL DEFAULT '',
    [START_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [END_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE_1] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_DATE_2] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (134, 'saasshea', 227, 0, 15, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(134, 'RECNUM', 0, 1, 0, 4, 4),
(134, 'ASS_CODE', 1, 0, 4, 25, 25),
(134, 'ASS_BATCH', 2, 0, 29, 20, 20),
(134, 'ASS_OCC', 3, 1, 49, 8, 8),
(134, 'ACTIVE', 4, 0, 57, 1, 1),
(134, 'VER_NUM', 5, 0, 58, 5, 5),
(134, 'START_DATE', 6, 2, 63, 8, 8),
(134, 'END_DATE', 7, 2, 71, 8, 8),
(134, 'EDIT_STATUS', 8, 1, 79, 8, 8),
(134, 'SPARE_NUM_1', 9, 1, 87, 8, 8),
(134, 'SPARE_NUM_2', 10, 1, 95, 8, 8),
(134, 'SPARE_NUM_3', 11, 1, 103, 8, 8),
(134, 'SPARE_DATE_1', 12, 2, 111, 8, 8),
(134, 'SPARE_DATE_2', 13, 2, 119, 8, 8),
(134, 'SPARE_STR', 14, 0, 127, 100, 100)
INSERT INTO dbo.NexusIndexes VALUES (134, 2, 3, 30, 0, 53, 1, 4, 0, 0, 25, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_saassheaSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saasshea WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saassheaSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saasshea WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saassheaSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saasshea WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_saassheaSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saasshea WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_saassheaSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saasshea WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saassheaSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saasshea WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saassheaRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.saasshea WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_saassheaSelectEQIndex_2 @SEGMENT1 varchar(1), @SEGMENT2 varchar(25), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.saasshea
WHERE [ACTIVE] = @SEGMENT1 AND [ASS_CODE] = @SEGMENT2
ORDER BY [ACTIVE], [ASS_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_saassheaSelectNEIndex_2 @SEGMENT1 varchar(1), @SEGMENT2 varchar(25), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.saasshea
WHERE NOT ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] = @SEGMENT2)
ORDER BY [ACTIVE], [ASS_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_saassheaSelectLTIndex_2 @SEGMENT1 varchar(1), @SEGMENT2 varchar(25), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.saasshea
WHERE ([ACTIVE] < @SEGMENT1)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] < @SEGMENT2)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] = @SEGMENT2 AND [RECNUM] < @SEGMENT3)
ORDER BY [ACTIVE] DESC, [ASS_CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_saassheaSelectLEIndex_2 @SEGMENT1 varchar(1), @SEGMENT2 varchar(25), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.saasshea
WHERE ([ACTIVE] < @SEGMENT1)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] < @SEGMENT2)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] = @SEGMENT2 AND [RECNUM] <= @SEGMENT3)
ORDER BY [ACTIVE] DESC, [ASS_CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_saassheaSelectGTIndex_2 @SEGMENT1 varchar(1), @SEGMENT2 varchar(25), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.saasshea
WHERE ([ACTIVE] > @SEGMENT1)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] > @SEGMENT2)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] = @SEGMENT2 AND [RECNUM] > @SEGMENT3)
ORDER BY [ACTIVE], [ASS_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_saassheaSelectGEIndex_2 @SEGMENT1 varchar(1), @SEGMENT2 varchar(25), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.saasshea
WHERE ([ACTIVE] > @SEGMENT1)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] > @SEGMENT2)
    OR ([ACTIVE] = @SEGMENT1 AND [ASS_CODE] = @SEGMENT2 AND [RECNUM] >= @SEGMENT3)
ORDER BY [ACTIVE], [ASS_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_saasshea_Insert
    @ASS_CODE varchar(25),
    @ASS_BATCH varchar(20),
    @ASS_OCC decimal(19,6),
    @ACTIVE varchar(1),
    @VER_NUM varchar(5),
    @START_DATE datetime,
    @END_DATE datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_DATE_2 datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.saasshea ([ASS_CODE], [ASS_BATCH], [ASS_OCC], [ACTIVE], [VER_NUM], [START_DATE], [END_DATE], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE_1], [SPARE_DATE_2], [SPARE_STR])
VALUES (@ASS_CODE, @ASS_BATCH, @ASS_OCC, @ACTIVE, @VER_NUM, @START_DATE, @END_DATE, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE_1, @SPARE_DATE_2, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_saasshea_Update
    @RECNUM int,
    @ASS_CODE varchar(25),
    @ASS_BATCH varchar(20),
    @ASS_OCC decimal(19,6),
    @ACTIVE varchar(1),
    @VER_NUM varchar(5),
    @START_DATE datetime,
    @END_DATE datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_DATE_2 datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.saasshea SET [ASS_CODE] = @ASS_CODE, [ASS_BATCH] = @ASS_BATCH, [ASS_OCC] = @ASS_OCC, [ACTIVE] = @ACTIVE, [VER_NUM] = @VER_NUM, [START_DATE] = @START_DATE, [END_DATE] = @END_DATE, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE_1] = @SPARE_DATE_1, [SPARE_DATE_2] = @SPARE_DATE_2, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_saasshea_Delete @RECNUM int AS
DELETE FROM dbo.saasshea WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_saasshea_Truncate AS
DELETE FROM dbo.saasshea
RETURN 0
GO
