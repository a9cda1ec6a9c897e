-- sysmdtrk: table class Brarara.Sysmdtrk (029_Brarara/src/Sysmdtrk.cs).
-- 028 (SysModuleTrackRepository) sends FIN_YEAR as decimal(4,0) and FIN_PERIOD as decimal(2,0), also when it writes again a row it has read back.
CREATE TABLE dbo.sysmdtrk (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MODULE] varchar(5) NOT NULL DEFAULT '',
    [FIN_YEAR] decimal(4,0) NOT NULL DEFAULT 0,
    [FIN_PERIOD] decimal(2,0) NOT NULL DEFAULT 0,
    [USER] varchar(10) NOT NULL DEFAULT '',
    [PROGRAM] varchar(50) NOT NULL DEFAULT '',
    [INSTANCE] decimal(19,6) NOT NULL DEFAULT 0,
    [DATE_TIME] varchar(25) NOT NULL DEFAULT '',
    [TYPE] varchar(15) NOT NULL DEFAULT '',
    [MAIN_PROG] varchar(50) NOT NULL DEFAULT '',
    [LAST_CLOCKED_IN] varchar(25) NOT NULL DEFAULT '',
    [SMBKG_UPD_FLG] varchar(1) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (220, 'sysmdtrk', 349, 0, 18, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(220, 'RECNUM', 0, 1, 0, 4, 4),
(220, 'MODULE', 1, 0, 4, 5, 5),
(220, 'FIN_YEAR', 2, 1, 9, 8, 8),
(220, 'FIN_PERIOD', 3, 1, 17, 8, 8),
(220, 'USER', 4, 0, 25, 10, 10),
(220, 'PROGRAM', 5, 0, 35, 50, 50),
(220, 'INSTANCE', 6, 1, 85, 8, 8),
(220, 'DATE_TIME', 7, 0, 93, 25, 25),
(220, 'TYPE', 8, 0, 118, 15, 15),
(220, 'MAIN_PROG', 9, 0, 133, 50, 50),
(220, 'LAST_CLOCKED_IN', 10, 0, 183, 25, 25),
(220, 'SMBKG_UPD_FLG', 11, 0, 208, 1, 1),
(220, 'EDIT_STATUS', 12, 1, 209, 8, 8),
(220, 'SPARE_NUM_1', 13, 1, 217, 8, 8),
(220, 'SPARE_NUM_2', 14, 1, 225, 8, 8),
(220, 'SPARE_NUM_3', 15, 1, 233, 8, 8),
(220, 'SPARE_DATE', 16, 2, 241, 8, 8),
(220, 'SPARE_STR', 17, 0, 249, 100, 100)
GO
CREATE PROCEDURE dbo.et_sysmdtrkSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdtrk WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdtrkSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdtrk WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdtrkSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdtrk WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysmdtrkSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdtrk WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysmdtrkSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdtrk WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdtrkSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysmdtrk WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdtrkRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysmdtrk WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysmdtrk_Insert
    @MODULE varchar(5),
    @FIN_YEAR decimal(4,0),
    @FIN_PERIOD decimal(2,0),
    @USER varchar(10),
    @PROGRAM varchar(50),
    @INSTANCE decimal(19,6),
    @DATE_TIME varchar(25),
    @TYPE varchar(15),
    @MAIN_PROG varchar(50),
    @LAST_CLOCKED_IN varchar(25),
    @SMBKG_UPD_FLG varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sysmdtrk ([MODULE], [FIN_YEAR], [FIN_PERIOD], [USER], [PROGRAM], [INSTANCE], [DATE_TIME], [TYPE], [MAIN_PROG], [LAST_CLOCKED_IN], [SMBKG_UPD_FLG], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE], [SPARE_STR])
VALUES (@MODULE, @FIN_YEAR, @FIN_PERIOD, @USER, @PROGRAM, @INSTANCE, @DATE_TIME, @TYPE, @MAIN_PROG, @LAST_CLOCKED_IN, @SMBKG_UPD_FLG, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysmdtrk_Update
    @RECNUM int,
    @MODULE varchar(5),
    @FIN_YEAR decimal(4,0),
    @FIN_PERIOD decimal(2,0),
    @USER varchar(10),
    @PROGRAM varchar(50),
    @INSTANCE decimal(19,6),
    @DATE_TIME varchar(25),
    @TYPE varchar(15),
    @MAIN_PROG varchar(50),
    @LAST_CLOCKED_IN varchar(25),
    @SMBKG_UPD_FLG varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sysmdtrk SET [MODULE] = @MODULE, [FIN_YEAR] = @FIN_YEAR, [FIN_PERIOD] = @FIN_PERIOD, [USER] = @USER, [PROGRAM] = @PROGRAM, [INSTANCE] = @INSTANCE, [DATE_TIME] = @DATE_TIME, [TYPE] = @TYPE, [MAIN_PROG] = @MAIN_PROG, [LAST_CLOCKED_IN] = @LAST_CLOCKED_IN, [SMBKG_UPD_FLG] = @SMBKG_UPD_FLG, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE] = @SPARE_DATE, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdtrk_Delete @RECNUM int AS
DELETE FROM dbo.sysmdtrk WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysmdtrk_Truncate AS
DELETE FROM dbo.sysmdtrk
RETURN 0
GO
