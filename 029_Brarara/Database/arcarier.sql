-- arcarier: table class Brarara.Arcarier (029_Brarara/src/Arcarier.cs).
-- Index 1: CODE (013/014)
CREATE TABLE dbo.arcarier (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CODE] varchar(5) NOT NULL DEFAULT '',
    [NAME] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS1] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS2] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS3] varchar(30) NOT NULL DEFAULT '',
    [CONTACT] varchar(20) NOT NULL DEFAULT '',
    [PHONE] varchar(15) NOT NULL DEFAULT '',
    [FAX_NO] varchar(15) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(72) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (14, 'arcarier', 267, 0, 12, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(14, 'RECNUM', 0, 1, 0, 4, 4),
(14, 'CODE', 1, 0, 4, 5, 5),
(14, 'NAME', 2, 0, 9, 30, 30),
(14, 'ADDRESS1', 3, 0, 39, 30, 30),
(14, 'ADDRESS2', 4, 0, 69, 30, 30),
(14, 'ADDRESS3', 5, 0, 99, 30, 30),
(14, 'CONTACT', 6, 0, 129, 20, 20),
(14, 'PHONE', 7, 0, 149, 15, 15),
(14, 'FAX_NO', 8, 0, 164, 15, 15),
(14, 'EDIT_STATUS', 9, 1, 179, 8, 8),
(14, 'SPARE_NUM_1', 10, 1, 187, 8, 8),
(14, 'SPARE_STR', 11, 0, 195, 72, 72)
INSERT INTO dbo.NexusIndexes VALUES (14, 1, 2, 9, 0, 0, 5, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_arcarierSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcarier WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcarierSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcarier WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcarierSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcarier WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_arcarierSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcarier WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_arcarierSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcarier WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcarierSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcarier WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcarierRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.arcarier WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_arcarierSelectEQIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcarier
WHERE [CODE] = @SEGMENT1
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcarierSelectNEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcarier
WHERE NOT ([CODE] = @SEGMENT1)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcarierSelectLTIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcarier
WHERE ([CODE] < @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_arcarierSelectLEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcarier
WHERE ([CODE] < @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_arcarierSelectGTIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcarier
WHERE ([CODE] > @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcarierSelectGEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcarier
WHERE ([CODE] > @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcarier_Insert
    @CODE varchar(5),
    @NAME varchar(30),
    @ADDRESS1 varchar(30),
    @ADDRESS2 varchar(30),
    @ADDRESS3 varchar(30),
    @CONTACT varchar(20),
    @PHONE varchar(15),
    @FAX_NO varchar(15),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_STR varchar(72)
AS
INSERT INTO dbo.arcarier ([CODE], [NAME], [ADDRESS1], [ADDRESS2], [ADDRESS3], [CONTACT], [PHONE], [FAX_NO], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_STR])
VALUES (@CODE, @NAME, @ADDRESS1, @ADDRESS2, @ADDRESS3, @CONTACT, @PHONE, @FAX_NO, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_arcarier_Update
    @RECNUM int,
    @CODE varchar(5),
    @NAME varchar(30),
    @ADDRESS1 varchar(30),
    @ADDRESS2 varchar(30),
    @ADDRESS3 varchar(30),
    @CONTACT varchar(20),
    @PHONE varchar(15),
    @FAX_NO varchar(15),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_STR varchar(72)
AS
UPDATE dbo.arcarier SET [CODE] = @CODE, [NAME] = @NAME, [ADDRESS1] = @ADDRESS1, [ADDRESS2] = @ADDRESS2, [ADDRESS3] = @ADDRESS3, [CONTACT] = @CONTACT, [PHONE] = @PHONE, [FAX_NO] = @FAX_NO, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_arcarier_Delete @RECNUM int AS
DELETE FROM dbo.arcarier WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_arcarier_Truncate AS
DELETE FROM dbo.arcarier
RETURN 0
GO
