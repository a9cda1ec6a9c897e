-- sawhouse: table class Brarara.Sawhouse (029_Brarara/src/Sawhouse.cs).
-- Index 1: CODE (013/014, 018/019)
CREATE TABLE dbo.sawhouse (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CODE] varchar(5) NOT NULL DEFAULT '',
    [DESCRIPTION] varchar(20) NOT NULL DEFAULT '',
    [BRANCH] varchar(5) NOT NULL DEFAULT '',
    [NAME] varchar(35) NOT NULL DEFAULT '',
    [ADDRESS1] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS2] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS3] varchar(30) NOT NULL DEFAULT '',
    [SUBURB] varchar(15) NOT NULL DEFAULT '',
    [POST_CODE] varchar(10) NOT NULL DEFAULT '',
    [COUNTRY] varchar(20) NOT NULL DEFAULT '',
    [COMMENT] varchar(40) NOT NULL DEFAULT '',
    [ALLOW_NEG] varchar(1) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_4] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (170, 'sawhouse', 385, 0, 19, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(170, 'RECNUM', 0, 1, 0, 4, 4),
(170, 'CODE', 1, 0, 4, 5, 5),
(170, 'DESCRIPTION', 2, 0, 9, 20, 20),
(170, 'BRANCH', 3, 0, 29, 5, 5),
(170, 'NAME', 4, 0, 34, 35, 35),
(170, 'ADDRESS1', 5, 0, 69, 30, 30),
(170, 'ADDRESS2', 6, 0, 99, 30, 30),
(170, 'ADDRESS3', 7, 0, 129, 30, 30),
(170, 'SUBURB', 8, 0, 159, 15, 15),
(170, 'POST_CODE', 9, 0, 174, 10, 10),
(170, 'COUNTRY', 10, 0, 184, 20, 20),
(170, 'COMMENT', 11, 0, 204, 40, 40),
(170, 'ALLOW_NEG', 12, 0, 244, 1, 1),
(170, 'EDIT_STATUS', 13, 1, 245, 8, 8),
(170, 'SPARE_NUM_1', 14, 1, 253, 8, 8),
(170, 'SPARE_NUM_2', 15, 1, 261, 8, 8),
(170, 'SPARE_NUM_3', 16, 1, 269, 8, 8),
(170, 'SPARE_NUM_4', 17, 1, 277, 8, 8),
(170, 'SPARE_STR', 18, 0, 285, 100, 100)
INSERT INTO dbo.NexusIndexes VALUES (170, 1, 2, 9, 0, 0, 5, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_sawhouseSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sawhouse WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sawhouseSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sawhouse WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sawhouseSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sawhouse WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sawhouseSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sawhouse WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sawhouseSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sawhouse WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sawhouseSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sawhouse WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sawhouseRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sawhouse WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sawhouseSelectEQIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sawhouse
WHERE [CODE] = @SEGMENT1
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sawhouseSelectNEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sawhouse
WHERE NOT ([CODE] = @SEGMENT1)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sawhouseSelectLTIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sawhouse
WHERE ([CODE] < @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sawhouseSelectLEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sawhouse
WHERE ([CODE] < @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sawhouseSelectGTIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sawhouse
WHERE ([CODE] > @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sawhouseSelectGEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sawhouse
WHERE ([CODE] > @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sawhouse_Insert
    @CODE varchar(5),
    @DESCRIPTION varchar(20),
    @BRANCH varchar(5),
    @NAME varchar(35),
    @ADDRESS1 varchar(30),
    @ADDRESS2 varchar(30),
    @ADDRESS3 varchar(30),
    @SUBURB varchar(15),
    @POST_CODE varchar(10),
    @COUNTRY varchar(20),
    @COMMENT varchar(40),
    @ALLOW_NEG varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_NUM_4 decimal(19,6),
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sawhouse ([CODE], [DESCRIPTION], [BRANCH], [NAME], [ADDRESS1], [ADDRESS2], [ADDRESS3], [SUBURB], [POST_CODE], [COUNTRY], [COMMENT], [ALLOW_NEG], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_NUM_4], [SPARE_STR])
VALUES (@CODE, @DESCRIPTION, @BRANCH, @NAME, @ADDRESS1, @ADDRESS2, @ADDRESS3, @SUBURB, @POST_CODE, @COUNTRY, @COMMENT, @ALLOW_NEG, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_NUM_4, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sawhouse_Update
    @RECNUM int,
    @CODE varchar(5),
    @DESCRIPTION varchar(20),
    @BRANCH varchar(5),
    @NAME varchar(35),
    @ADDRESS1 varchar(30),
    @ADDRESS2 varchar(30),
    @ADDRESS3 varchar(30),
    @SUBURB varchar(15),
    @POST_CODE varchar(10),
    @COUNTRY varchar(20),
    @COMMENT varchar(40),
    @ALLOW_NEG varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_NUM_4 decimal(19,6),
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sawhouse SET [CODE] = @CODE, [DESCRIPTION] = @DESCRIPTION, [BRANCH] = @BRANCH, [NAME] = @NAME, [ADDRESS1] = @ADDRESS1, [ADDRESS2] = @ADDRESS2, [ADDRESS3] = @ADDRESS3, [SUBURB] = @SUBURB, [POST_CODE] = @POST_CODE, [COUNTRY] = @COUNTRY, [COMMENT] = @COMMENT, [ALLOW_NEG] = @ALLOW_NEG, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_NUM_4] = @SPARE_NUM_4, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sawhouse_Delete @RECNUM int AS
DELETE FROM dbo.sawhouse WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sawhouse_Truncate AS
DELETE FROM dbo.sawhouse
RETURN 0
GO
