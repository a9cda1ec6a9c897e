-- ardebtag: table class Brarara.Ardebtag (029_Brarara/src/Ardebtag.cs).
CREATE TABLE dbo.ardebtag (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DEBTOR] varchar(10) NOT NULL DEFAULT '',
    [TAG_CODE] varchar(10) NOT NULL DEFAULT '',
    [DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [NUMBER] decimal(19,6) NOT NULL DEFAULT 0,
    [STRING] varchar(60) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(9) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (19, 'ardebtag', 117, 0, 8, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(19, 'RECNUM', 0, 1, 0, 4, 4),
(19, 'DEBTOR', 1, 0, 4, 10, 10),
(19, 'TAG_CODE', 2, 0, 14, 10, 10),
(19, 'DATE', 3, 2, 24, 8, 8),
(19, 'NUMBER', 4, 1, 32, 8, 8),
(19, 'STRING', 5, 0, 40, 60, 60),
(19, 'EDIT_STATUS', 6, 1, 100, 8, 8),
(19, 'SPARE_STR', 7, 0, 108, 9, 9)
GO
CREATE PROCEDURE dbo.et_ardebtagSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardebtag WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardebtagSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardebtag WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardebtagSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardebtag WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_ardebtagSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardebtag WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_ardebtagSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardebtag WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardebtagSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardebtag WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardebtagRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.ardebtag WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_ardebtag_Insert
    @DEBTOR varchar(10),
    @TAG_CODE varchar(10),
    @DATE datetime,
    @NUMBER decimal(19,6),
    @STRING varchar(60),
    @EDIT_STATUS decimal(19,6),
    @SPARE_STR varchar(9)
AS
INSERT INTO dbo.ardebtag ([DEBTOR], [TAG_CODE], [DATE], [NUMBER], [STRING], [EDIT_STATUS], [SPARE_STR])
VALUES (@DEBTOR, @TAG_CODE, @DATE, @NUMBER, @STRING, @EDIT_STATUS, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_ardebtag_Update
    @RECNUM int,
    @DEBTOR varchar(10),
    @TAG_CODE varchar(10),
    @DATE datetime,
    @NUMBER decimal(19,6),
    @STRING varchar(60),
    @EDIT_STATUS decimal(19,6),
    @SPARE_STR varchar(9)
AS
UPDATE dbo.ardebtag SET [DEBTOR] = @DEBTOR, [TAG_CODE] = @TAG_CODE, [DATE] = @DATE, [NUMBER] = @NUMBER, [STRING] = @STRING, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_ardebtag_Delete @RECNUM int AS
DELETE FROM dbo.ardebtag WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_ardebtag_Truncate AS
DELETE FROM dbo.ardebtag
RETURN 0
GO
