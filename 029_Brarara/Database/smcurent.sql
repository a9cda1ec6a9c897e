-- smcurent: table class Brarara.Smcurent (029_Brarara/src/Smcurent.cs).
-- Index 1: ID (013/014)
CREATE TABLE dbo.smcurent (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID] varchar(10) NOT NULL DEFAULT '',
    [INITIALTYPE] varchar(1) NOT NULL DEFAULT '',
    [REFERENCE] varchar(20) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (175, 'smcurent', 35, 0, 4, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(175, 'RECNUM', 0, 1, 0, 4, 4),
(175, 'ID', 1, 0, 4, 10, 10),
(175, 'INITIALTYPE', 2, 0, 14, 1, 1),
(175, 'REFERENCE', 3, 0, 15, 20, 20)
INSERT INTO dbo.NexusIndexes VALUES (175, 1, 2, 14, 0, 0, 10, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_smcurentSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smcurent WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smcurentSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smcurent WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smcurentSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smcurent WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_smcurentSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smcurent WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_smcurentSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smcurent WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smcurentSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smcurent WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smcurentRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.smcurent WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_smcurentSelectEQIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smcurent
WHERE [ID] = @SEGMENT1
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smcurentSelectNEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smcurent
WHERE NOT ([ID] = @SEGMENT1)
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smcurentSelectLTIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smcurent
WHERE ([ID] < @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [ID] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_smcurentSelectLEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smcurent
WHERE ([ID] < @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [ID] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_smcurentSelectGTIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smcurent
WHERE ([ID] > @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smcurentSelectGEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smcurent
WHERE ([ID] > @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smcurent_Insert
    @ID varchar(10),
    @INITIALTYPE varchar(1),
    @REFERENCE varchar(20)
AS
INSERT INTO dbo.smcurent ([ID], [INITIALTYPE], [REFERENCE])
VALUES (@ID, @INITIALTYPE, @REFERENCE)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_smcurent_Update
    @RECNUM int,
    @ID varchar(10),
    @INITIALTYPE varchar(1),
    @REFERENCE varchar(20)
AS
UPDATE dbo.smcurent SET [ID] = @ID, [INITIALTYPE] = @INITIALTYPE, [REFERENCE] = @REFERENCE
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_smcurent_Delete @RECNUM int AS
DELETE FROM dbo.smcurent WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_smcurent_Truncate AS
DELETE FROM dbo.smcurent
RETURN 0
GO
