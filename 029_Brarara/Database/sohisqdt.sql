-- sohisqdt: table class Brarara.Sohisqdt (029_Brarara/src/Sohisqdt.cs).
CREATE TABLE dbo.sohisqdt (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [QUOTE_NO] varchar(10) NOT NULL DEFAULT '',
    [LINE_NO] decimal(19,6) NOT NULL DEFAULT 0,
    [L_TYPE] varchar(1) NOT NULL DEFAULT '',
    [L_HIST] varchar(1) NOT NULL DEFAULT '',
    [L_PRINT] varchar(1) NOT NULL DEFAULT '',
    [DEBTOR] varchar(10) NOT NULL DEFAULT '',
    [BRANCH] varchar(5) NOT NULL DEFAULT '',
    [WAREHOUSE] varchar(5) NOT NULL DEFAULT '',
    [ITEM] varchar(25) NOT NULL DEFAULT '',
    [DESCRIPTION] varchar(60) NOT NULL DEFAULT '',
    [QUANTITY] decimal(19,6) NOT NULL DEFAULT 0,
    [DELIVERY_DATE] datetime NOT NULL DEFAULT '1900-01-01',
    [DECIMAL_PLACES] decimal(19,6) NOT NULL DEFAULT 0,
    [ALT_QTY] decimal(19,6) NOT NULL DEFAULT 0,
    [CONV_FACTOR] decimal(19,6) NOT NULL DEFAULT 0,
    [PRICE_CODE] decimal(19,6) NOT NULL DEFAULT 0,
    [PRICE] decimal(19,6) NOT NULL DEFAULT 0,
    [GROSS] decimal(19,6) NOT NULL DEFAULT 0,
    [TAX] decimal(19,6) NOT NULL DEFAULT 0,
    [BULK_DISC_PERC] decimal(19,6) NOT NULL DEFAULT 0,
    [DISC_PERCENT] decimal(19,6) NOT NULL DEFAULT 0,
    [DISCOUNT] decimal(19,6) NOT NULL DEFAULT 0,
    [EXTENSION] decimal(19,6) NOT NULL DEFAULT 0,
    [COST] decimal(19,6) NOT NULL DEFAULT 0,
    [CHARGE_TYPE] varchar(1) NOT NULL DEFAULT '',
    [DISSECTION] varchar(10) NOT NULL DEFAULT '',
    [DISSECTION_COS] varchar(10) NOT NULL DEFAULT '',
    [USED_PRICE] varchar(1) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_2] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_3] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_DATE_1] datetime NOT NULL DEFAULT '1900-01-01',
    [SPARE_STR] varchar(100) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (184, 'sohisqdt', 404, 0, 35, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(184, 'RECNUM', 0, 1, 0, 4, 4),
(184, 'QUOTE_NO', 1, 0, 4, 10, 10),
(184, 'LINE_NO', 2, 1, 14, 8, 8),
(184, 'L_TYPE', 3, 0, 22, 1, 1),
(184, 'L_HIST', 4, 0, 23, 1, 1),
(184, 'L_PRINT', 5, 0, 24, 1, 1),
(184, 'DEBTOR', 6, 0, 25, 10, 10),
(184, 'BRANCH', 7, 0, 35, 5, 5),
(184, 'WAREHOUSE', 8, 0, 40, 5, 5),
(184, 'ITEM', 9, 0, 45, 25, 25),
(184, 'DESCRIPTION', 10, 0, 70, 60, 60),
(184, 'QUANTITY', 11, 1, 130, 8, 8),
(184, 'DELIVERY_DATE', 12, 2, 138, 8, 8),
(184, 'DECIMAL_PLACES', 13, 1, 146, 8, 8),
(184, 'ALT_QTY', 14, 1, 154, 8, 8),
(184, 'CONV_FACTOR', 15, 1, 162, 8, 8),
(184, 'PRICE_CODE', 16, 1, 170, 8, 8),
(184, 'PRICE', 17, 1, 178, 8, 8),
(184, 'GROSS', 18, 1, 186, 8, 8),
(184, 'TAX', 19, 1, 194, 8, 8),
(184, 'BULK_DISC_PERC', 20, 1, 202, 8, 8),
(184, 'DISC_PERCENT', 21, 1, 210, 8, 8),
(184, 'DISCOUNT', 22, 1, 218, 8, 8),
(184, 'EXTENSION', 23, 1, 226, 8, 8),
(184, 'COST', 24, 1, 234, 8, 8),
(184, 'CHARGE_TYPE', 25, 0, 242, 1, 1),
(184, 'DISSECTION', 26, 0, 243, 10, 10),
(184, 'DISSECTION_COS', 27, 0, 253, 10, 10),
(184, 'USED_PRICE', 28, 0, 263, 1, 1),
(184, 'EDIT_STATUS', 29, 1, 264, 8, 8),
(184, 'SPARE_NUM_1', 30, 1, 272, 8, 8),
(184, 'SPARE_NUM_2', 31, 1, 280, 8, 8),
(184, 'SPARE_NUM_3', 32, 1, 288, 8, 8),
(184, 'SPARE_DATE_1', 33, 2, 296, 8, 8),
(184, 'SPARE_STR', 34, 0, 304, 100, 100)
GO
CREATE PROCEDURE dbo.et_sohisqdtSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sohisqdt WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sohisqdtSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sohisqdt WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sohisqdtSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sohisqdt WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sohisqdtSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sohisqdt WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_sohisqdtSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sohisqdt WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sohisqdtSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.sohisqdt WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_sohisqdtRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.sohisqdt WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_sohisqdt_Insert
    @QUOTE_NO varchar(10),
    @LINE_NO decimal(19,6),
    @L_TYPE varchar(1),
    @L_HIST varchar(1),
    @L_PRINT varchar(1),
    @DEBTOR varchar(10),
    @BRANCH varchar(5),
    @WAREHOUSE varchar(5),
    @ITEM varchar(25),
    @DESCRIPTION varchar(60),
    @QUANTITY decimal(19,6),
    @DELIVERY_DATE datetime,
    @DECIMAL_PLACES decimal(19,6),
    @ALT_QTY decimal(19,6),
    @CONV_FACTOR decimal(19,6),
    @PRICE_CODE decimal(19,6),
    @PRICE decimal(19,6),
    @GROSS decimal(19,6),
    @TAX decimal(19,6),
    @BULK_DISC_PERC decimal(19,6),
    @DISC_PERCENT decimal(19,6),
    @DISCOUNT decimal(19,6),
    @EXTENSION decimal(19,6),
    @COST decimal(19,6),
    @CHARGE_TYPE varchar(1),
    @DISSECTION varchar(10),
    @DISSECTION_COS varchar(10),
    @USED_PRICE varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
INSERT INTO dbo.sohisqdt ([QUOTE_NO], [LINE_NO], [L_TYPE], [L_HIST], [L_PRINT], [DEBTOR], [BRANCH], [WAREHOUSE], [ITEM], [DESCRIPTION], [QUANTITY], [DELIVERY_DATE], [DECIMAL_PLACES], [ALT_QTY], [CONV_FACTOR], [PRICE_CODE], [PRICE], [GROSS], [TAX], [BULK_DISC_PERC], [DISC_PERCENT], [DISCOUNT], [EXTENSION], [COST], [CHARGE_TYPE], [DISSECTION], [DISSECTION_COS], [USED_PRICE], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_NUM_2], [SPARE_NUM_3], [SPARE_DATE_1], [SPARE_STR])
VALUES (@QUOTE_NO, @LINE_NO, @L_TYPE, @L_HIST, @L_PRINT, @DEBTOR, @BRANCH, @WAREHOUSE, @ITEM, @DESCRIPTION, @QUANTITY, @DELIVERY_DATE, @DECIMAL_PLACES, @ALT_QTY, @CONV_FACTOR, @PRICE_CODE, @PRICE, @GROSS, @TAX, @BULK_DISC_PERC, @DISC_PERCENT, @DISCOUNT, @EXTENSION, @COST, @CHARGE_TYPE, @DISSECTION, @DISSECTION_COS, @USED_PRICE, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_NUM_2, @SPARE_NUM_3, @SPARE_DATE_1, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_sohisqdt_Update
    @RECNUM int,
    @QUOTE_NO varchar(10),
    @LINE_NO decimal(19,6),
    @L_TYPE varchar(1),
    @L_HIST varchar(1),
    @L_PRINT varchar(1),
    @DEBTOR varchar(10),
    @BRANCH varchar(5),
    @WAREHOUSE varchar(5),
    @ITEM varchar(25),
    @DESCRIPTION varchar(60),
    @QUANTITY decimal(19,6),
    @DELIVERY_DATE datetime,
    @DECIMAL_PLACES decimal(19,6),
    @ALT_QTY decimal(19,6),
    @CONV_FACTOR decimal(19,6),
    @PRICE_CODE decimal(19,6),
    @PRICE decimal(19,6),
    @GROSS decimal(19,6),
    @TAX decimal(19,6),
    @BULK_DISC_PERC decimal(19,6),
    @DISC_PERCENT decimal(19,6),
    @DISCOUNT decimal(19,6),
    @EXTENSION decimal(19,6),
    @COST decimal(19,6),
    @CHARGE_TYPE varchar(1),
    @DISSECTION varchar(10),
    @DISSECTION_COS varchar(10),
    @USED_PRICE varchar(1),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_NUM_2 decimal(19,6),
    @SPARE_NUM_3 decimal(19,6),
    @SPARE_DATE_1 datetime,
    @SPARE_STR varchar(100)
AS
UPDATE dbo.sohisqdt SET [QUOTE_NO] = @QUOTE_NO, [LINE_NO] = @LINE_NO, [L_TYPE] = @L_TYPE, [L_HIST] = @L_HIST, [L_PRINT] = @L_PRINT, [DEBTOR] = @DEBTOR, [BRANCH] = @BRANCH, [WAREHOUSE] = @WAREHOUSE, [ITEM] = @ITEM, [DESCRIPTION] = @DESCRIPTION, [QUANTITY] = @QUANTITY, [DELIVERY_DATE] = @DELIVERY_DATE, [DECIMAL_PLACES] = @DECIMAL_PLACES, [ALT_QTY] = @ALT_QTY, [CONV_FACTOR] = @CONV_FACTOR, [PRICE_CODE] = @PRICE_CODE, [PRICE] = @PRICE, [GROSS] = @GROSS, [TAX] = @TAX, [BULK_DISC_PERC] = @BULK_DISC_PERC, [DISC_PERCENT] = @DISC_PERCENT, [DISCOUNT] = @DISCOUNT, [EXTENSION] = @EXTENSION, [COST] = @COST, [CHARGE_TYPE] = @CHARGE_TYPE, [DISSECTION] = @DISSECTION, [DISSECTION_COS] = @DISSECTION_COS, [USED_PRICE] = @USED_PRICE, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_NUM_2] = @SPARE_NUM_2, [SPARE_NUM_3] = @SPARE_NUM_3, [SPARE_DATE_1] = @SPARE_DATE_1, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_sohisqdt_Delete @RECNUM int AS
DELETE FROM dbo.sohisqdt WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_sohisqdt_Truncate AS
DELETE FROM dbo.sohisqdt
RETURN 0
GO
