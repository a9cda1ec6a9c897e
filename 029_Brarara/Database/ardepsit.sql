-- ardepsit: table class Brarara.Ardepsit (029_Brarara/src/Ardepsit.cs).
-- Index 2: TRAN_NO (007 (GE, then TRAN_NO compared))
CREATE TABLE dbo.ardepsit (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BANK_ACCOUNT] varchar(5) NOT NULL DEFAULT '',
    [PAYMENT_TYPE] varchar(1) NOT NULL DEFAULT '',
    [CARD_CODE] varchar(5) NOT NULL DEFAULT '',
    [RECEIPT_NO] varchar(20) NOT NULL DEFAULT '',
    [DRAWER] varchar(35) NOT NULL DEFAULT '',
    [BANK] varchar(10) NOT NULL DEFAULT '',
    [BANK_BRANCH] varchar(15) NOT NULL DEFAULT '',
    [BRANCH_LOCATION] varchar(5) NOT NULL DEFAULT '',
    [CARD_NUM] varchar(20) NOT NULL DEFAULT '',
    [AUTHORIZATION] varchar(10) NOT NULL DEFAULT '',
    [EXPIRY] datetime NOT NULL DEFAULT '1900-01-01',
    [AMOUNT] decimal(19,6) NOT NULL DEFAULT 0,
    [BATCH_NO] decimal(19,6) NOT NULL DEFAULT 0,
    [TRAN_NO] varchar(20) NOT NULL DEFAULT '',
    [OPERATOR] varchar(10) NOT NULL DEFAULT '',
    [EOD_FLAG] varchar(1) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (21, 'ardepsit', 309, 0, 21, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(21, 'RECNUM', 0, 1, 0, 4, 4),
(21, 'BANK_ACCOUNT', 1, 0, 4, 5, 5),
(21, 'PAYMENT_TYPE', 2, 0, 9, 1, 1),
(21, 'CARD_CODE', 3, 0, 10, 5, 5),
(21, 'RECEIPT_NO', 4, 0, 15, 20, 20),
(21, 'DRAWER', 5, 0, 35, 35, 35),
(21, 'BANK', 6, 0, 70, 10, 10),
(21, 'BANK_BRANCH', 7, 0, 80, 15, 15),
(21, 'BRANCH_LOCATION', 8, 0, 95, 5, 5),
(21, 'CARD_NUM', 9, 0, 100, 20, 20),
(21, 'AUTHORIZATION', 10, 0, 120, 10, 10),
(21, 'EXPIRY', 11, 2, 130, 8, 8),
(21, 'AMOUNT', 12, 1, 138, 8, 8),
(21, 'BATCH_NO', 13, 1, 146, 8, 8),
(21, 'TRAN_NO', 14, 0, 154, 20, 20),
(21, 'OPERATOR', 15, 0, 174, 10, 10),
(21, 'EOD_FLAG', 16, 0, 184, 1, 1),
(21, 'EDIT_STATUS', 17, 1, 185, 8, 8),
(21, 'SPARE_NUM_1', 18, 1, 193, 8, 8),
(21, 'SPARE_NUM_2', 19, 1, 201, 8, 8),
(21, 'SPARE_STR', 20, 0, 209, 100, 100)
INSERT INTO dbo.NexusIndexes VALUES (21, 2, 2, 24, 0, 150, 20, 14, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_ardepsitSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardepsit WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardepsitSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardepsit WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardepsitSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardepsit WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_ardepsitSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardepsit WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_ardepsitSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardepsit WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardepsitSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.ardepsit WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_ardepsitRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.ardepsit WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_ardepsitSelectEQIndex_2 @SEGMENT1 varchar(20), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.ardepsit
WHERE [TRAN_NO] = @SEGMENT1
ORDER BY [TRAN_NO], [RECNUM]
GO
CREATE PROCEDURE dbo.et_ardepsitSelectNEIndex_2 @SEGMENT1 varchar(20), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.ardepsit
WHERE NOT ([TRAN_NO] = @SEGMENT1)
ORDER BY [TRAN_NO], [RECNUM]
GO
CREATE PROCEDURE dbo.et_ardepsitSelectLTIndex_2 @SEGMENT1 varchar(20), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.ardepsit
WHERE ([TRAN_NO] < @SEGMENT1)
    OR ([TRAN_NO] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [TRAN_NO] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_ardepsitSelectLEIndex_2 @SEGMENT1 varchar(20), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.ardepsit
WHERE ([TRAN_NO] < @SEGMENT1)
    OR ([TRAN_NO] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [TRAN_NO] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_ardepsitSelectGTIndex_2 @SEGMENT1 varchar(20), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.ardepsit
WHERE ([TRAN_NO] > @SEGMENT1)
    OR ([TRAN_NO] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [TRAN_NO], [RECNUM]
GO
CREATE PROCEDURE dbo.et_ardepsitSelectGEIndex_2 @SEGMENT1 varchar(20), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.ardepsit
WHERE ([TRAN_NO] > @SEGMENT1)
    OR ([TRAN_NO] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [TRAN_NO], [RECNUM]
GO
CREATE PROCEDURE dbo.et_ardepsit_Insert
    @BANK_ACCOUNT varchar(5),
    @PAYMENT_TYPE varchar(1),
    @CARD_CODE varchar(5),
    @RECEIPT_NO varchar(20),
    @DRAWER varchar(35),
    @BANK varchar(10),
    @BANK_BRANCH varchar(15),
    @BRANCH_LOCATION varchar(5),
    @CARD_NUM varchar(20),
    @AUTHORIZATION varchar(10),
    @EXPIRY datetime,
    @AMOUNT decimal(19,6),
    @BATCH_NO decimal(19,6),
    @TRAN_NO varchar(20),
    @OPERATOR varchar(10),
    @EOD_FLAG varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.ardepsit ([BANK_ACCOUNT], [PAYMENT_TYPE], [CARD_CODE], [RECEIPT_NO], [DRAWER], [BANK], [BANK_BRANCH], [BRANCH_LOCATION], [CARD_NUM], [AUTHORIZATION], [EXPIRY], [AMOUNT], [BATCH_NO], [TRAN_NO], [OPERATOR], [EOD_FLAG], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_STR])
VALUES (@BANK_ACCOUNT, @PAYMENT_TYPE, @CARD_CODE, @RECEIPT_NO, @DRAWER, @BANK, @BANK_BRANCH, @BRANCH_LOCATION, @CARD_NUM, @AUTHORIZATION, @EXPIRY, @AMOUNT, @BATCH_NO, @TRAN_NO, @OPERATOR, @EOD_FLAG, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_ardepsit_Update
    @RECNUM int,
    @BANK_ACCOUNT varchar(5),
    @PAYMENT_TYPE varchar(1),
    @CARD_CODE varchar(5),
    @RECEIPT_NO varchar(20),
    @DRAWER varchar(35),
    @BANK varchar(10),
    @BANK_BRANCH varchar(15),
    @BRANCH_LOCATION varchar(5),
    @CARD_NUM varchar(20),
    @AUTHORIZATION varchar(10),
    @EXPIRY datetime,
    @AMOUNT decimal(19,6),
    @BATCH_NO decimal(19,6),
    @TRAN_NO varchar(20),
    @OPERATOR varchar(10),
    @EOD_FLAG varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_STR varchar(100)
AS
UPDATE dbo.ardepsit SET [BANK_ACCOUNT] = @BANK_ACCOUNT, [PAYMENT_TYPE] = @PAYMENT_TYPE, [CARD_CODE] = @CARD_CODE, [RECEIPT_NO] = @RECEIPT_NO, [DRAWER] = @DRAWER, [BANK] = @BANK, [BANK_BRANCH] = @BANK_BRANCH, [BRANCH_LOCATION] = @BRANCH_LOCATION, [CARD_NUM] = @CARD_NUM, [AUTHORIZATION] = @AUTHORIZATION, [EXPIRY] = @EXPIRY, [AMOUNT] = @AMOUNT, [BATCH_NO] = @BATCH_NO, [TRAN_NO] = @TRAN_NO, [OPERATOR] = @OPERATOR, [EOD_FLAG] = @EOD_FLAG, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_ardepsit_Delete @RECNUM int AS
DELETE FROM dbo.ardepsit WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_ardepsit_Truncate AS
DELETE FROM dbo.ardepsit
RETURN 0
GO
