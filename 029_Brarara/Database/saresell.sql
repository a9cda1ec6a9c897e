-- saresell: table class Brarara.Saresell (029_Brarara/src/Saresell.cs).
-- Reseller links of a debtor and a supplier, read by nx_DiscountTaxGetSaresellDataByDebtorAndSupplierCode and nx_DiscountGetContractOrResellerRebate (009).
CREATE TABLE dbo.saresell (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CODE] varchar(10) NOT NULL DEFAULT '',
    [DEBTOR_CODE] varchar(10) NOT NULL DEFAULT '',
    [DEBTOR_NAME] varchar(35) NOT NULL DEFAULT '',
    [SUPPLIER_CODE] varchar(10) NOT NULL DEFAULT '',
    [SUPPLIER_NAME] varchar(35) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE_1] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (162, 'saresell', 244, 0, 12, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(162, 'RECNUM', 0, 1, 0, 4, 4),
(162, 'CODE', 1, 0, 4, 10, 10),
(162, 'DEBTOR_CODE', 2, 0, 14, 10, 10),
(162, 'DEBTOR_NAME', 3, 0, 24, 35, 35),
(162, 'SUPPLIER_CODE', 4, 0, 59, 10, 10),
(162, 'SUPPLIER_NAME', 5, 0, 69, 35, 35),
(162, 'EDIT_STATUS', 6, 1, 104, 8, 8),
(162, 'SPARE_NUM_1', 7, 1, 112, 8, 8),
(162, 'SPARE_NUM_2', 8, 1, 120, 8, 8),
(162, 'SPARE_NUM_3', 9, 1, 128, 8, 8),
(162, 'SPARE_DATE_1', 10, 2, 136, 8, 8),
(162, 'SPARE_STR', 11, 0, 144, 100, 100)
GO
CREATE PROCEDURE dbo.et_saresellSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saresell WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saresellSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saresell WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saresellSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saresell WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_saresellSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saresell WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_saresellSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saresell WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saresellSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.saresell WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_saresellRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.saresell WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_saresell_Insert
    @CODE varchar(10),
    @DEBTOR_CODE varchar(10),
    @DEBTOR_NAME varchar(35),
    @SUPPLIER_CODE varchar(10),
    @SUPPLIER_NAME varchar(35),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.saresell ([CODE], [DEBTOR_CODE], [DEBTOR_NAME], [SUPPLIER_CODE], [SUPPLIER_NAME], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE_1], [SPARE_STR])
VALUES (@CODE, @DEBTOR_CODE, @DEBTOR_NAME, @SUPPLIER_CODE, @SUPPLIER_NAME, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE_1, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_saresell_Update
    @RECNUM int,
    @CODE varchar(10),
    @DEBTOR_CODE varchar(10),
    @DEBTOR_NAME varchar(35),
    @SUPPLIER_CODE varchar(10),
    @SUPPLIER_NAME varchar(35),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.saresell SET [CODE] = @CODE, [DEBTOR_CODE] = @DEBTOR_CODE, [DEBTOR_NAME] = @DEBTOR_NAME, [SUPPLIER_CODE] = @SUPPLIER_CODE, [SUPPLIER_NAME] = @SUPPLIER_NAME, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE_1] = @SPARE_DATE_1, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_saresell_Delete @RECNUM int AS
DELETE FROM dbo.saresell WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_saresell_Truncate AS
DELETE FROM dbo.saresell
RETURN 0
GO
