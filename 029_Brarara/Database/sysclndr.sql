-- sysclndr: table class Brarara.Sysclndr (029_Brarara/src/Sysclndr.cs).
CREATE TABLE dbo.sysclndr (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FIN_YEAR] decimal(19,6) NOT NULL DEFAULT 0,
    [FIN_PERIOD] decimal(19,6) NOT NULL DEFAULT 0,
    [PERIOD_DESC] varchar(50) NOT NULL DEFAULT '',
    [START_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [END_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (193, 'sysclndr', 226, 0, 12, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(193, 'RECNUM', 0, 1, 0, 4, 4),
(193, 'FIN_YEAR', 1, 1, 4, 8, 8),
(193, 'FIN_PERIOD', 2, 1, 12, 8, 8),
(193, 'PERIOD_DESC', 3, 0, 20, 50, 50),
(193, 'START_DATE', 4, 2, 70, 8, 8),
(193, 'END_DATE', 5, 2, 78, 8, 8),
(193, 'EDIT_STATUS', 6, 1, 86, 8, 8),
(193, 'SPARE_NUM_1', 7, 1, 94, 8, 8),
(193, 'SPARE_NUM_2', 8, 1, 102, 8, 8),
(193, 'SPARE_NUM_3', 9, 1, 110, 8, 8),
(193, 'SPARE_DATE', 10, 2, 118, 8, 8),
(193, 'SPARE_STR', 11, 0, 126, 100, 100)
GO
CREATE PROCEDURE dbo.et_sysclndrSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysclndr WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysclndrSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysclndr WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysclndrSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysclndr WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysclndrSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysclndr WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysclndrSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysclndr WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysclndrSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysclndr WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysclndrRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysclndr WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysclndr_Insert
    @FIN_YEAR decimal(19,6),
    @FIN_PERIOD decimal(19,6),
    @PERIOD_DESC varchar(50),
    @START_DATE datetime,
    @END_DATE datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sysclndr ([FIN_YEAR], [FIN_PERIOD], [PERIOD_DESC], [START_DATE], [END_DATE], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE], [SPARE_STR])
VALUES (@FIN_YEAR, @FIN_PERIOD, @PERIOD_DESC, @START_DATE, @END_DATE, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysclndr_Update
    @RECNUM int,
    @FIN_YEAR decimal(19,6),
    @FIN_PERIOD decimal(19,6),
    @PERIOD_DESC varchar(50),
    @START_DATE datetime,
    @END_DATE datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sysclndr SET [FIN_YEAR] = @FIN_YEAR, [FIN_PERIOD] = @FIN_PERIOD, [PERIOD_DESC] = @PERIOD_DESC, [START_DATE] = @START_DATE, [END_DATE] = @END_DATE, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE] = @SPARE_DATE, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysclndr_Delete @RECNUM int AS
DELETE FROM dbo.sysclndr WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysclndr_Truncate AS
DELETE FROM dbo.sysclndr
RETURN 0
GO
