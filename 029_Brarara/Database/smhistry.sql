-- smhistry: table class Brarara.Smhistry (029_Brarara/src/Smhistry.cs).
-- Index 1: ID (013/014)
CREATE TABLE dbo.smhistry (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ID] varchar(10) NOT NULL DEFAULT '',
    [INITIALTYPE] varchar(1) NOT NULL DEFAULT '',
    [REFERENCE] varchar(20) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (178, 'smhistry', 35, 0, 4, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(178, 'RECNUM', 0, 1, 0, 4, 4),
(178, 'ID', 1, 0, 4, 10, 10),
(178, 'INITIALTYPE', 2, 0, 14, 1, 1),
(178, 'REFERENCE', 3, 0, 15, 20, 20)
INSERT INTO dbo.NexusIndexes VALUES (178, 1, 2, 14, 0, 0, 10, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_smhistrySelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smhistry WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smhistrySelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smhistry WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smhistrySelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smhistry WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_smhistrySelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smhistry WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_smhistrySelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smhistry WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smhistrySelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.smhistry WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_smhistryRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.smhistry WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_smhistrySelectEQIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smhistry
WHERE [ID] = @SEGMENT1
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smhistrySelectNEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smhistry
WHERE NOT ([ID] = @SEGMENT1)
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smhistrySelectLTIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smhistry
WHERE ([ID] < @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [ID] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_smhistrySelectLEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smhistry
WHERE ([ID] < @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [ID] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_smhistrySelectGTIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smhistry
WHERE ([ID] > @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smhistrySelectGEIndex_1 @SEGMENT1 varchar(10), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.smhistry
WHERE ([ID] > @SEGMENT1)
    OR ([ID] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [ID], [RECNUM]
GO
CREATE PROCEDURE dbo.et_smhistry_Insert
    @ID varchar(10),
    @INITIALTYPE varchar(1),
    @REFERENCE varchar(20)
AS
INSERT INTO dbo.smhistry ([ID], [INITIALTYPE], [REFERENCE])
VALUES (@ID, @INITIALTYPE, @REFERENCE)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_smhistry_Update
    @RECNUM int,
    @ID varchar(10),
    @INITIALTYPE varchar(1),
    @REFERENCE varchar(20)
AS
UPDATE dbo.smhistry SET [ID] = @ID, [INITIALTYPE] = @INITIALTYPE, [REFERENCE] = @REFERENCE
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_smhistry_Delete @RECNUM int AS
DELETE FROM dbo.smhistry WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_smhistry_Truncate AS
DELETE FROM dbo.smhistry
RETURN 0
GO
