-- sysvars: table class Brarara.Sysvars (029_Brarara/src/Sysvars.cs).
-- Index 1: NAME (008, 010, 013/014 (GT prefix scan on TTERMS-CODE))
CREATE TABLE dbo.sysvars (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NAME] varchar(40) NOT NULL DEFAULT '',
    [VALUE] varchar(255) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (247, 'sysvars', 299, 0, 3, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(247, 'RECNUM', 0, 1, 0, 4, 4),
(247, 'NAME', 1, 0, 4, 40, 40),
(247, 'VALUE', 2, 0, 44, 255, 255)
INSERT INTO dbo.NexusIndexes VALUES (247, 1, 2, 44, 0, 0, 40, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_sysvarsSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysvars WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysvarsSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysvars WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysvarsSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysvars WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysvarsSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysvars WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysvarsSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysvars WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysvarsSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysvars WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysvarsRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysvars WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysvarsSelectEQIndex_1 @SEGMENT1 varchar(40), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysvars
WHERE [NAME] = @SEGMENT1
ORDER BY [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysvarsSelectNEIndex_1 @SEGMENT1 varchar(40), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysvars
WHERE NOT ([NAME] = @SEGMENT1)
ORDER BY [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysvarsSelectLTIndex_1 @SEGMENT1 varchar(40), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysvars
WHERE ([NAME] < @SEGMENT1)
    OR ([NAME] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [NAME] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sysvarsSelectLEIndex_1 @SEGMENT1 varchar(40), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysvars
WHERE ([NAME] < @SEGMENT1)
    OR ([NAME] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [NAME] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sysvarsSelectGTIndex_1 @SEGMENT1 varchar(40), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysvars
WHERE ([NAME] > @SEGMENT1)
    OR ([NAME] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysvarsSelectGEIndex_1 @SEGMENT1 varchar(40), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysvars
WHERE ([NAME] > @SEGMENT1)
    OR ([NAME] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [NAME], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysvars_Insert
    @NAME varchar(40),
    @VALUE varchar(255)
AS
INSERT INTO dbo.sysvars ([NAME], [VALUE])
VALUES (@NAME, @VALUE)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysvars_Update
    @RECNUM int,
    @NAME varchar(40),
    @VALUE varchar(255)
AS
UPDATE dbo.sysvars SET [NAME] = @NAME, [VALUE] = @VALUE
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysvars_Delete @RECNUM int AS
DELETE FROM dbo.sysvars WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysvars_Truncate AS
DELETE FROM dbo.sysvars
RETURN 0
GO
