-- sysdeflt: table class Brarara.Sysdeflt (029_Brarara/src/sysdeflt.cs).
-- Index 1: TYPE, NAME (013/014, 017, 018/019)
CREATE TABLE dbo.sysdeflt (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TYPE] varchar(10) NOT NULL DEFAULT '',
    [NAME] varchar(30) NOT NULL DEFAULT '',
    [VALUE] varchar(150) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (203, 'sysdeflt', 202, 0, 5, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(203, 'RECNUM', 0, 1, 0, 4, 4),
(203, 'TYPE', 1, 0, 4, 10, 10),
(203, 'NAME', 2, 0, 14, 30, 30),
(203, 'VALUE', 3, 0, 44, 150, 150),
(203, 'EDIT_STATUS', 4, 1, 194, 8, 8)
INSERT INTO dbo.NexusIndexes VALUES (203, 1, 3, 44, 0, 0, 10, 1, 0, 10, 30, 2, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_sysdefltSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysdeflt WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysdefltSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysdeflt WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysdefltSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysdeflt WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysdefltSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysdeflt WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysdefltSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysdeflt WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysdefltSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysdeflt WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysdefltRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysdeflt WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysdefltSelectEQIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 varchar(30), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.sysdeflt
WHERE [TYPE] = @SEGMENT1 AND [NAME] = @SEGMENT2
ORDER BY [TYPE], [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysdefltSelectNEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 varchar(30), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.sysdeflt
WHERE NOT ([TYPE] = @SEGMENT1 AND [NAME] = @SEGMENT2)
ORDER BY [TYPE], [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysdefltSelectLTIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 varchar(30), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.sysdeflt
WHERE ([TYPE] < @SEGMENT1)
    OR ([TYPE] = @SEGMENT1 AND [NAME] < @SEGMENT2)
    OR ([TYPE] = @SEGMENT1 AND [NAME] = @SEGMENT2 AND [RECNUM] < @SEGMENT3)
ORDER BY [TYPE] DESC, [NAME] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sysdefltSelectLEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 varchar(30), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.sysdeflt
WHERE ([TYPE] < @SEGMENT1)
    OR ([TYPE] = @SEGMENT1 AND [NAME] < @SEGMENT2)
    OR ([TYPE] = @SEGMENT1 AND [NAME] = @SEGMENT2 AND [RECNUM] <= @SEGMENT3)
ORDER BY [TYPE] DESC, [NAME] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sysdefltSelectGTIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 varchar(30), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.sysdeflt
WHERE ([TYPE] > @SEGMENT1)
    OR ([TYPE] = @SEGMENT1 AND [NAME] > @SEGMENT2)
    OR ([TYPE] = @SEGMENT1 AND [NAME] = @SEGMENT2 AND [RECNUM] > @SEGMENT3)
ORDER BY [TYPE], [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysdefltSelectGEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 varchar(30), @SEGMENT3 int AS
SELECT TOP 1 * FROM dbo.sysdeflt
WHERE ([TYPE] > @SEGMENT1)
    OR ([TYPE] = @SEGMENT1 AND [NAME] > @SEGMENT2)
    OR ([TYPE] = @SEGMENT1 AND [NAME] = @SEGMENT2 AND [RECNUM] >= @SEGMENT3)
ORDER BY [TYPE], [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysdeflt_Insert
    @TYPE varchar(10),
    @NAME varchar(30),
    @VALUE varchar(150),
    @EDIT_STATUS decimal(19,6)
AS
INSERT INTO dbo.sysdeflt ([TYPE], [NAME], [VALUE], [EDIT_STATUS])
VALUES (@TYPE, @NAME, @VALUE, @EDIT_STATUS)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysdeflt_Update
    @RECNUM int,
    @TYPE varchar(10),
    @NAME varchar(30),
    @VALUE varchar(150),
    @EDIT_STATUS decimal(19,6)
AS
UPDATE dbo.sysdeflt SET [TYPE] = @TYPE, [NAME] = @NAME, [VALUE] = @VALUE, [EDIT_STATUS] = @EDIT_STATUS
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysdeflt_Delete @RECNUM int AS
DELETE FROM dbo.sysdeflt WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysdeflt_Truncate AS
DELETE FROM dbo.sysdeflt
RETURN 0
GO
