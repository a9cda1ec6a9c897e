-- sysconfg: table class Brarara.Sysconfg (029_Brarara/src/Sysconfg.cs).
CREATE TABLE dbo.sysconfg (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CONFG_NAME] varchar(25) NOT NULL DEFAULT '',
    [CONFG_VALUES] varchar(max) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (201, 'sysconfg', 29, 0, 3, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(201, 'RECNUM', 0, 1, 0, 4, 4),
(201, 'CONFG_NAME', 1, 0, 4, 25, 25),
(201, 'CONFG_VALUES', 2, 0, 29, 0, 0)
GO
CREATE PROCEDURE dbo.et_sysconfgSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysconfg WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysconfgSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysconfg WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysconfgSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysconfg WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysconfgSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysconfg WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysconfgSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysconfg WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysconfgSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysconfg WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysconfgRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysconfg WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysconfg_Insert
    @CONFG_NAME varchar(25),
    @CONFG_VALUES varchar(max)
AS
INSERT INTO dbo.sysconfg ([CONFG_NAME], [CONFG_VALUES])
VALUES (@CONFG_NAME, @CONFG_VALUES)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysconfg_Update
    @RECNUM int,
    @CONFG_NAME varchar(25),
    @CONFG_VALUES varchar(max)
AS
UPDATE dbo.sysconfg SET [CONFG_NAME] = @CONFG_NAME, [CONFG_VALUES] = @CONFG_VALUES
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysconfg_Delete @RECNUM int AS
DELETE FROM dbo.sysconfg WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysconfg_Truncate AS
DELETE FROM dbo.sysconfg
RETURN 0
GO
