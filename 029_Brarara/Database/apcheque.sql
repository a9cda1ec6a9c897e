-- apcheque: table class Brarara.Apcheque (029_Brarara/src/Apcheque.cs).
CREATE TABLE dbo.apcheque (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BANK_ACCOUNT] varchar(5) NOT NULL DEFAULT '',
    [BRANCH] varchar(5) NOT NULL DEFAULT '',
    [CREDITOR] varchar(10) NOT NULL DEFAULT '',
    [NAME] varchar(35) NOT NULL DEFAULT '',
    [STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [CHEQUE_NO] varchar(20) NOT NULL DEFAULT '',
    [FUTURE_FLAG] varchar(1) NOT NULL DEFAULT '',
    [SOURCE] varchar(1) NOT NULL DEFAULT '',
    [TRAN_NO] varchar(20) NOT NULL DEFAULT '',
    [AMOUNT] decimal(19,6) NOT NULL DEFAULT 0,
    [EXCHANGE_CODE] varchar(3) NOT NULL DEFAULT '',
    [EXCHANGE_RATE] decimal(19,6) NOT NULL DEFAULT 0,
    [OS_AMOUNT] decimal(19,6) NOT NULL DEFAULT 0,
    [EFT_PAYMENT] varchar(1) NOT NULL DEFAULT '',
    [ATO_EFT_CODE] varchar(18) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (1, 'apcheque', 263, 0, 18, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(1, 'RECNUM', 0, 1, 0, 4, 4),
(1, 'BANK_ACCOUNT', 1, 0, 4, 5, 5),
(1, 'BRANCH', 2, 0, 9, 5, 5),
(1, 'CREDITOR', 3, 0, 14, 10, 10),
(1, 'NAME', 4, 0, 24, 35, 35),
(1, 'STATUS', 5, 1, 59, 8, 8),
(1, 'CHEQUE_NO', 6, 0, 67, 20, 20),
(1, 'FUTURE_FLAG', 7, 0, 87, 1, 1),
(1, 'SOURCE', 8, 0, 88, 1, 1),
(1, 'TRAN_NO', 9, 0, 89, 20, 20),
(1, 'AMOUNT', 10, 1, 109, 8, 8),
(1, 'EXCHANGE_CODE', 11, 0, 117, 3, 3),
(1, 'EXCHANGE_RATE', 12, 1, 120, 8, 8),
(1, 'OS_AMOUNT', 13, 1, 128, 8, 8),
(1, 'EFT_PAYMENT', 14, 0, 136, 1, 1),
(1, 'ATO_EFT_CODE', 15, 0, 137, 18, 18),
(1, 'EDIT_STATUS', 16, 1, 155, 8, 8),
(1, 'SPARE_STR', 17, 0, 163, 100, 100)
GO
CREATE PROCEDURE dbo.et_apchequeSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.apcheque WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_apchequeSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.apcheque WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_apchequeSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.apcheque WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_apchequeSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.apcheque WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_apchequeSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.apcheque WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_apchequeSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.apcheque WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_apchequeRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.apcheque WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_apcheque_Insert
    @BANK_ACCOUNT varchar(5),
    @BRANCH varchar(5),
    @CREDITOR varchar(10),
    @NAME varchar(35),
    @STATUS decimal(19,6),
    @CHEQUE_NO varchar(20),
    @FUTURE_FLAG varchar(1),
    @SOURCE varchar(1),
    @TRAN_NO varchar(20),
    @AMOUNT decimal(19,6),
    @EXCHANGE_CODE varchar(3),
    @EXCHANGE_RATE decimal(19,6),
    @OS_AMOUNT decimal(19,6),
    @EFT_PAYMENT varchar(1),
    @ATO_EFT_CODE varchar(18),
    @EDIT_STATUS decimal(19,6),
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.apcheque ([BANK_ACCOUNT], [BRANCH], [CREDITOR], [NAME], [STATUS], [CHEQUE_NO], [FUTURE_FLAG], [SOURCE], [TRAN_NO], [AMOUNT], [EXCHANGE_CODE], [EXCHANGE_RATE], [OS_AMOUNT], [EFT_PAYMENT], [ATO_EFT_CODE], [EDIT_STATUS], [SPARE_STR])
VALUES (@BANK_ACCOUNT, @BRANCH, @CREDITOR, @NAME, @STATUS, @CHEQUE_NO, @FUTURE_FLAG, @SOURCE, @TRAN_NO, @AMOUNT, @EXCHANGE_CODE, @EXCHANGE_RATE, @OS_AMOUNT, @EFT_PAYMENT, @ATO_EFT_CODE, @EDIT_STATUS, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_apcheque_Update
    @RECNUM int,
    @BANK_ACCOUNT varchar(5),
    @BRANCH varchar(5),
    @CREDITOR varchar(10),
    @NAME varchar(35),
    @STATUS decimal(19,6),
    @CHEQUE_NO varchar(20),
    @FUTURE_FLAG varchar(1),
    @SOURCE varchar(1),
    @TRAN_NO varchar(20),
    @AMOUNT decimal(19,6),
    @EXCHANGE_CODE varchar(3),
    @EXCHANGE_RATE decimal(19,6),
    @OS_AMOUNT decimal(19,6),
    @EFT_PAYMENT varchar(1),
    @ATO_EFT_CODE varchar(18),
    @EDIT_STATUS decimal(19,6),
    @SPARE_STR varchar(100)
AS
UPDATE dbo.apcheque SET [BANK_ACCOUNT] = @BANK_ACCOUNT, [BRANCH] = @BRANCH, [CREDITOR] = @CREDITOR, [NAME] = @NAME, [STATUS] = @STATUS, [CHEQUE_NO] = @CHEQUE_NO, [FUTURE_FLAG] = @FUTURE_FLAG, [SOURCE] = @SOURCE, [TRAN_NO] = @TRAN_NO, [AMOUNT] = @AMOUNT, [EXCHANGE_CODE] = @EXCHANGE_CODE, [EXCHANGE_RATE] = @EXCHANGE_RATE, [OS_AMOUNT] = @OS_AMOUNT, [EFT_PAYMENT] = @EFT_PAYMENT, [ATO_EFT_CODE] = @ATO_EFT_CODE, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_apcheque_Delete @RECNUM int AS
DELETE FROM dbo.apcheque WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_apcheque_Truncate AS
DELETE FROM dbo.apcheque
RETURN 0
GO
