-- sysexchn: table class Brarara.Sysexchn (029_Brarara/src/Sysexchn.cs).
-- Index 1: CODE (013/014)
CREATE TABLE dbo.sysexchn (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CODE] varchar(3) NOT NULL DEFAULT '',
    [COUNTRY] varchar(30) NOT NULL DEFAULT '',
    [BUY_DESC1] varchar(10) NOT NULL DEFAULT '',
    [BUY_RATE1] decimal(19,6) NOT NULL DEFAULT 0,
    [BUY_DATE1] datetime NOT NULL DEFAULT '1900-01-01',
    [BUY_DESC2] varchar(10) NOT NULL DEFAULT '',
    [BUY_RATE2] decimal(19,6) NOT NULL DEFAULT 0,
    [BUY_DATE2] datetime NOT NULL DEFAULT '1900-01-01',
    [BUY_DESC3] varchar(10) NOT NULL DEFAULT '',
    [BUY_RATE3] decimal(19,6) NOT NULL DEFAULT 0,
    [BUY_DATE3] datetime NOT NULL DEFAULT '1900-01-01',
    [BUY_DESC4] varchar(10) NOT NULL DEFAULT '',
    [BUY_RATE4] decimal(19,6) NOT NULL DEFAULT 0,
    [BUY_DATE4] datetime NOT NULL DEFAULT '1900-01-01',
    [BUY_DESC5] varchar(10) NOT NULL DEFAULT '',
    [BUY_RATE5] decimal(19,6) NOT NULL DEFAULT 0,
    [BUY_DATE5] datetime NOT NULL DEFAULT '1900-01-01',
    [SELL_DESC1] varchar(10) NOT NULL DEFAULT '',
    [SELL_RATE1] decimal(19,6) NOT NULL DEFAULT 0,
    [SELL_DATE1] datetime NOT NULL DEFAULT '1900-01-01',
    [SELL_DESC2] varchar(10) NOT NULL DEFAULT '',
    [SELL_RATE2] decimal(19,6) NOT NULL DEFAULT 0,
    [SELL_DATE2] datetime NOT NULL DEFAULT '1900-01-01',
    [SELL_DESC3] varchar(10) NOT NULL DEFAULT '',
    [SELL_RATE3] decimal(19,6) NOT NULL DEFAULT 0,
    [SELL_DATE3] datetime NOT NULL DEFAULT '1900-01-01',
    [SELL_DESC4] varchar(10) NOT NULL DEFAULT '',
    [SELL_RATE4] decimal(19,6) NOT NULL DEFAULT 0,
    [SELL_DATE4] datetime NOT NULL DEFAULT '1900-01-01',
    [SELL_DESC5] varchar(10) NOT NULL DEFAULT '',
    [SELL_RATE5] decimal(19,6) NOT NULL DEFAULT 0,
    [SELL_DATE5] datetime NOT NULL DEFAULT '1900-01-01',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE_1] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_DATE_2] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR_1] varchar(14) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (211, 'sysexchn', 351, 0, 39, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(211, 'RECNUM', 0, 1, 0, 4, 4),
(211, 'CODE', 1, 0, 4, 3, 3),
(211, 'COUNTRY', 2, 0, 7, 30, 30),
(211, 'BUY_DESC1', 3, 0, 37, 10, 10),
(211, 'BUY_RATE1', 4, 1, 47, 8, 8),
(211, 'BUY_DATE1', 5, 2, 55, 8, 8),
(211, 'BUY_DESC2', 6, 0, 63, 10, 10),
(211, 'BUY_RATE2', 7, 1, 73, 8, 8),
(211, 'BUY_DATE2', 8, 2, 81, 8, 8),
(211, 'BUY_DESC3', 9, 0, 89, 10, 10),
(211, 'BUY_RATE3', 10, 1, 99, 8, 8),
(211, 'BUY_DATE3', 11, 2, 107, 8, 8),
(211, 'BUY_DESC4', 12, 0, 115, 10, 10),
(211, 'BUY_RATE4', 13, 1, 125, 8, 8),
(211, 'BUY_DATE4', 14, 2, 133, 8, 8),
(211, 'BUY_DESC5', 15, 0, 141, 10, 10),
(211, 'BUY_RATE5', 16, 1, 151, 8, 8),
(211, 'BUY_DATE5', 17, 2, 159, 8, 8),
(211, 'SELL_DESC1', 18, 0, 167, 10, 10),
(211, 'SELL_RATE1', 19, 1, 177, 8, 8),
(211, 'SELL_DATE1', 20, 2, 185, 8, 8),
(211, 'SELL_DESC2', 21, 0, 193, 10, 10),
(211, 'SELL_RATE2', 22, 1, 203, 8, 8),
(211, 'SELL_DATE2', 23, 2, 211, 8, 8),
(211, 'SELL_DESC3', 24, 0, 219, 10, 10),
(211, 'SELL_RATE3', 25, 1, 229, 8, 8),
(211, 'SELL_DATE3', 26, 2, 237, 8, 8),
(211, 'SELL_DESC4', 27, 0, 245, 10, 10),
(211, 'SELL_RATE4', 28, 1, 255, 8, 8),
(211, 'SELL_DATE4', 29, 2, 263, 8, 8),
(211, 'SELL_DESC5', 30, 0, 271, 10, 10),
(211, 'SELL_RATE5', 31, 1, 281, 8, 8),
(211, 'SELL_DATE5', 32, 2, 289, 8, 8),
(211, 'EDIT_STATUS', 33, 1, 297, 8, 8),
(211, 'SPARE_NUM_1', 34, 1, 305, 8, 8),
(211, 'SPARE_NUM_2', 35, 1, 313, 8, 8),
(211, 'SPARE_DATE_1', 36, 2, 321, 8, 8),
(211, 'SPARE_DATE_2', 37, 2, 329, 8, 8),
(211, 'SPARE_STR_1', 38, 0, 337, 14, 14)
INSERT INTO dbo.NexusIndexes VALUES (211, 1, 2, 7, 0, 0, 3, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_sysexchnSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysexchn WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysexchnSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysexchn WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysexchnSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysexchn WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysexchnSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysexchn WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sysexchnSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysexchn WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysexchnSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sysexchn WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sysexchnRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sysexchn WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sysexchnSelectEQIndex_1 @SEGMENT1 varchar(3), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysexchn
WHERE [CODE] = @SEGMENT1
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysexchnSelectNEIndex_1 @SEGMENT1 varchar(3), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysexchn
WHERE NOT ([CODE] = @SEGMENT1)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysexchnSelectLTIndex_1 @SEGMENT1 varchar(3), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysexchn
WHERE ([CODE] < @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sysexchnSelectLEIndex_1 @SEGMENT1 varchar(3), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysexchn
WHERE ([CODE] < @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_sysexchnSelectGTIndex_1 @SEGMENT1 varchar(3), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysexchn
WHERE ([CODE] > @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysexchnSelectGEIndex_1 @SEGMENT1 varchar(3), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.sysexchn
WHERE ([CODE] > @SEGMENT1)
    OR ([CODE] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_sysexchn_Insert
    @CODE varchar(3),
    @COUNTRY varchar(30),
    @BUY_DESC1 varchar(10),
    @BUY_RATE1 decimal(19,6),
    @BUY_DATE1 datetime,
    @BUY_DESC2 varchar(10),
    @BUY_RATE2 decimal(19,6),
    @BUY_DATE2 datetime,
    @BUY_DESC3 varchar(10),
    @BUY_RATE3 decimal(19,6),
    @BUY_DATE3 datetime,
    @BUY_DESC4 varchar(10),
    @BUY_RATE4 decimal(19,6),
    @BUY_DATE4 datetime,
    @BUY_DESC5 varchar(10),
    @BUY_RATE5 decimal(19,6),
    @BUY_DATE5 datetime,
    @SELL_DESC1 varchar(10),
    @SELL_RATE1 decimal(19,6),
    @SELL_DATE1 datetime,
    @SELL_DESC2 varchar(10),
    @SELL_RATE2 decimal(19,6),
    @SELL_DATE2 datetime,
    @SELL_DESC3 varchar(10),
    @SELL_RATE3 decimal(19,6),
    @SELL_DATE3 datetime,
    @SELL_DESC4 varchar(10),
    @SELL_RATE4 decimal(19,6),
    @SELL_DATE4 datetime,
    @SELL_DESC5 varchar(10),
    @SELL_RATE5 decimal(19,6),
    @SELL_DATE5 datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_DATE_2 datetime,
    @SPARE_STR_1 varchar(14)
AS
INSERT INTO dbo.sysexchn ([CODE], [COUNTRY], [BUY_DESC1], [BUY_RATE1], [BUY_DATE1], [BUY_DESC2], [BUY_RATE2], [BUY_DATE2], [BUY_DESC3], [BUY_RATE3], [BUY_DATE3], [BUY_DESC4], [BUY_RATE4], [BUY_DATE4], [BUY_DESC5], [BUY_RATE5], [BUY_DATE5], [SELL_DESC1], [SELL_RATE1], [SELL_DATE1], [SELL_DESC2], [SELL_RATE2], [SELL_DATE2], [SELL_DESC3], [SELL_RATE3], [SELL_DATE3], [SELL_DESC4], [SELL_RATE4], [SELL_DATE4], [SELL_DESC5], [SELL_RATE5], [SELL_DATE5], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_DATE_1], [SPARE_DATE_2], [SPARE_STR_1])
VALUES (@CODE, @COUNTRY, @BUY_DESC1, @BUY_RATE1, @BUY_DATE1, @BUY_DESC2, @BUY_RATE2, @BUY_DATE2, @BUY_DESC3, @BUY_RATE3, @BUY_DATE3, @BUY_DESC4, @BUY_RATE4, @BUY_DATE4, @BUY_DESC5, @BUY_RATE5, @BUY_DATE5, @SELL_DESC1, @SELL_RATE1, @SELL_DATE1, @SELL_DESC2, @SELL_RATE2, @SELL_DATE2, @SELL_DESC3, @SELL_RATE3, @SELL_DATE3, @SELL_DESC4, @SELL_RATE4, @SELL_DATE4, @SELL_DESC5, @SELL_RATE5, @SELL_DATE5, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_DATE_1, @SPARE_DATE_2, @SPARE_STR_1)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sysexchn_Update
    @RECNUM int,
    @CODE varchar(3),
    @COUNTRY varchar(30),
    @BUY_DESC1 varchar(10),
    @BUY_RATE1 decimal(19,6),
    @BUY_DATE1 datetime,
    @BUY_DESC2 varchar(10),
    @BUY_RATE2 decimal(19,6),
    @BUY_DATE2 datetime,
    @BUY_DESC3 varchar(10),
    @BUY_RATE3 decimal(19,6),
    @BUY_DATE3 datetime,
    @BUY_DESC4 varchar(10),
    @BUY_RATE4 decimal(19,6),
    @BUY_DATE4 datetime,
    @BUY_DESC5 varchar(10),
    @BUY_RATE5 decimal(19,6),
    @BUY_DATE5 datetime,
    @SELL_DESC1 varchar(10),
    @SELL_RATE1 decimal(19,6),
    @SELL_DATE1 datetime,
    @SELL_DESC2 varchar(10),
    @SELL_RATE2 decimal(19,6),
    @SELL_DATE2 datetime,
    @SELL_DESC3 varchar(10),
    @SELL_RATE3 decimal(19,6),
    @SELL_DATE3 datetime,
    @SELL_DESC4 varchar(10),
    @SELL_RATE4 decimal(19,6),
    @SELL_DATE4 datetime,
    @SELL_DESC5 varchar(10),
    @SELL_RATE5 decimal(19,6),
    @SELL_DATE5 datetime,
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_DATE_2 datetime,
    @SPARE_STR_1 varchar(14)
AS
UPDATE dbo.sysexchn SET [CODE] = @CODE, [COUNTRY] = @COUNTRY, [BUY_DESC1] = @BUY_DESC1, [BUY_RATE1] = @BUY_RATE1, [BUY_DATE1] = @BUY_DATE1, [BUY_DESC2] = @BUY_DESC2, [BUY_RATE2] = @BUY_RATE2, [BUY_DATE2] = @BUY_DATE2, [BUY_DESC3] = @BUY_DESC3, [BUY_RATE3] = @BUY_RATE3, [BUY_DATE3] = @BUY_DATE3, [BUY_DESC4] = @BUY_DESC4, [BUY_RATE4] = @BUY_RATE4, [BUY_DATE4] = @BUY_DATE4, [BUY_DESC5] = @BUY_DESC5, [BUY_RATE5] = @BUY_RATE5, [BUY_DATE5] = @BUY_DATE5, [SELL_DESC1] = @SELL_DESC1, [SELL_RATE1] = @SELL_RATE1, [SELL_DATE1] = @SELL_DATE1, [SELL_DESC2] = @SELL_DESC2, [SELL_RATE2] = @SELL_RATE2, [SELL_DATE2] = @SELL_DATE2, [SELL_DESC3] = @SELL_DESC3, [SELL_RATE3] = @SELL_RATE3, [SELL_DATE3] = @SELL_DATE3, [SELL_DESC4] = @SELL_DESC4, [SELL_RATE4] = @SELL_RATE4, [SELL_DATE4] = @SELL_DATE4, [SELL_DESC5] = @SELL_DESC5, [SELL_RATE5] = @SELL_RATE5, [SELL_DATE5] = @SELL_DATE5, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_DATE_1] = @SPARE_DATE_1, [SPARE_DATE_2] = @SPARE_DATE_2, [SPARE_STR_1] = @SPARE_STR_1
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sysexchn_Delete @RECNUM int AS
DELETE FROM dbo.sysexchn WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sysexchn_Truncate AS
DELETE FROM dbo.sysexchn
RETURN 0
GO
