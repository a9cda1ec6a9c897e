-- sysmdule: table class Brarara.Sysmdule (029_Brarara/src/Sysmdule.cs).
CREATE TABLE dbo.sysmdule (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MODULE] varchar(5) NOT NULL DEFAULT '',
    [FIN_YEAR] decimal(19,6) NOT NULL DEFAULT 0,
    [FIN_PERIOD] decimal(19,6) NOT NULL DEFAULT 0,
    [STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (221, 'sysmdule', 173, 0, 11, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(221, 'RECNUM', 0, 1, 0, 4, 4),
(221, 'MODULE', 1, 0, 4, 5, 5),
(221, 'FIN_YEAR', 2, 1, 9, 8, 8),
(221, 'FIN_PERIOD', 3, 1, 17, 8, 8),
(221, 'STATUS', 4, 1, 25, 8, 8),
(221, 'EDIT_STATUS', 5, 1, 33, 8, 8),
(221, 'SPARE_NUM_1', 6, 1, 41, 8, 8),
(221, 'SPARE_NUM_2', 7, 1, 49, 8, 8),
(221, 'SPARE_NUM_3', 8, 1, 57, 8, 8),
(221, 'SPARE_DATE', 9, 2, 65, 8, 8),
(221, 'SPARE_STR', 10, 0, 73, 100, 100)
GO
CREATE PROCEDURE dbo.et_sysmduleSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdule WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmduleSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdule WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmduleSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdule WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysmduleSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdule WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysmduleSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdule WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmduleSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdule WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmduleRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysmdule WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysmdule_Insert
    @MODULE varchar(5),
    @FIN_YEAR decimal(19,6),
    @FIN_PERIOD decimal(19,6),
    @STATUS decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sysmdule ([MODULE], [FIN_YEAR], [FIN_PERIOD], [STATUS], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE], [SPARE_STR])
VALUES (@MODULE, @FIN_YEAR, @FIN_PERIOD, @STATUS, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysmdule_Update
    @RECNUM int,
    @MODULE varchar(5),
    @FIN_YEAR decimal(19,6),
    @FIN_PERIOD decimal(19,6),
    @STATUS decimal(19,6),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sysmdule SET [MODULE] = @MODULE, [FIN_YEAR] = @FIN_YEAR, [FIN_PERIOD] = @FIN_PERIOD, [STATUS] = @STATUS, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE] = @SPARE_DATE, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdule_Delete @RECNUM int AS
DELETE FROM dbo.sysmdule WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdule_Truncate AS
DELETE FROM dbo.sysmdule
RETURN 0
GO
