-- arcrdmas: table class Brarara.Arcrdmas (029_Brarara/src/Arcrdmas.cs).
-- Index 1: CARD_CODE (007, 014)
CREATE TABLE dbo.arcrdmas (
    RECNUM int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CARD_CODE] varchar(5) NOT NULL DEFAULT '',
    [NAME] varchar(35) NOT NULL DEFAULT '',
    [TYPE] varchar(1) NOT NULL DEFAULT '',
    [ELEC_OR_VOUCHER] varchar(1) NOT NULL DEFAULT '',
    [COMM_PERCENTAGE] decimal(19,6) NOT NULL DEFAULT 0,
    [COMM_DISSECTION] varchar(10) NOT NULL DEFAULT '',
    [DEBTOR] varchar(10) NOT NULL DEFAULT '',
    [CREATE_JOURNALS] varchar(1) NOT NULL DEFAULT '',
    [MERCHANT] varchar(35) NOT NULL DEFAULT '',
    [VAL_PHONE] varchar(15) NOT NULL DEFAULT '',
    [ADDRESS1] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS2] varchar(30) NOT NULL DEFAULT '',
    [ADDRESS3] varchar(30) NOT NULL DEFAULT '',
    [SUBURB] varchar(15) NOT NULL DEFAULT '',
    [POST_CODE] varchar(10) NOT NULL DEFAULT '',
    [COUNTRY] varchar(20) NOT NULL DEFAULT '',
    [PHONE] varchar(15) NOT NULL DEFAULT '',
    [CONTACT] varchar(20) NOT NULL DEFAULT '',
    [MTD] decimal(19,6) NOT NULL DEFAULT 0,
    [YTD] decimal(19,6) NOT NULL DEFAULT 0,
    [LY] decimal(19,6) NOT NULL DEFAULT 0,
    [DISP_SEQ] decimal(19,6) NOT NULL DEFAULT 0,
    [SURCHARGE] decimal(19,6) NOT NULL DEFAULT 0,
    [SUR_DISSECTION] varchar(10) NOT NULL DEFAULT '',
    [EDIT_STATUS] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_NUM_1] decimal(19,6) NOT NULL DEFAULT 0,
    [SPARE_STR] varchar(64) NOT NULL DEFAULT ''
)
GO
INSERT INTO dbo.NexusTables (TableNumber, TableName, MemoryRecordLength, SystemTable, NumberOfColumns, NumberOfOverlapColumns)
VALUES (17, 'arcrdmas', 425, 0, 28, 0)
INSERT INTO dbo.NexusFields (TableNumber, FieldName, OrdinalPosition, FieldType, FieldOffset, FieldLength, SqlLength) VALUES
(17, 'RECNUM', 0, 1, 0, 4, 4),
(17, 'CARD_CODE', 1, 0, 4, 5, 5),
(17, 'NAME', 2, 0, 9, 35, 35),
(17, 'TYPE', 3, 0, 44, 1, 1),
(17, 'ELEC_OR_VOUCHER', 4, 0, 45, 1, 1),
(17, 'COMM_PERCENTAGE', 5, 1, 46, 8, 8),
(17, 'COMM_DISSECTION', 6, 0, 54, 10, 10),
(17, 'DEBTOR', 7, 0, 64, 10, 10),
(17, 'CREATE_JOURNALS', 8, 0, 74, 1, 1),
(17, 'MERCHANT', 9, 0, 75, 35, 35),
(17, 'VAL_PHONE', 10, 0, 110, 15, 15),
(17, 'ADDRESS1', 11, 0, 125, 30, 30),
(17, 'ADDRESS2', 12, 0, 155, 30, 30),
(17, 'ADDRESS3', 13, 0, 185, 30, 30),
(17, 'SUBURB', 14, 0, 215, 15, 15),
(17, 'POST_CODE', 15, 0, 230, 10, 10),
(17, 'COUNTRY', 16, 0, 240, 20, 20),
(17, 'PHONE', 17, 0, 260, 15, 15),
(17, 'CONTACT', 18, 0, 275, 20, 20),
(17, 'MTD', 19, 1, 295, 8, 8),
(17, 'YTD', 20, 1, 303, 8, 8),
(17, 'LY', 21, 1, 311, 8, 8),
(17, 'DISP_SEQ', 22, 1, 319, 8, 8),
(17, 'SURCHARGE', 23, 1, 327, 8, 8),
(17, 'SUR_DISSECTION', 24, 0, 335, 10, 10),
(17, 'EDIT_STATUS', 25, 1, 345, 8, 8),
(17, 'SPARE_NUM_1', 26, 1, 353, 8, 8),
(17, 'SPARE_STR', 27, 0, 361, 64, 64)
INSERT INTO dbo.NexusIndexes VALUES (17, 1, 2, 9, 0, 0, 5, 1, 1, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectEQIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcrdmas WHERE RECNUM = @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectNEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcrdmas WHERE RECNUM <> @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectLTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcrdmas WHERE RECNUM < @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectLEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcrdmas WHERE RECNUM <= @INDEXVALUE ORDER BY RECNUM DESC
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectGTIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcrdmas WHERE RECNUM > @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectGEIndex_0 @INDEXVALUE int AS
SELECT TOP 1 * FROM dbo.arcrdmas WHERE RECNUM >= @INDEXVALUE ORDER BY RECNUM
GO
CREATE PROCEDURE dbo.et_arcrdmasRereadEQIndex_0 @INDEXVALUE int AS
SELECT * FROM dbo.arcrdmas WHERE RECNUM = @INDEXVALUE
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectEQIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcrdmas
WHERE [CARD_CODE] = @SEGMENT1
ORDER BY [CARD_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectNEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcrdmas
WHERE NOT ([CARD_CODE] = @SEGMENT1)
ORDER BY [CARD_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectLTIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcrdmas
WHERE ([CARD_CODE] < @SEGMENT1)
    OR ([CARD_CODE] = @SEGMENT1 AND [RECNUM] < @SEGMENT2)
ORDER BY [CARD_CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectLEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcrdmas
WHERE ([CARD_CODE] < @SEGMENT1)
    OR ([CARD_CODE] = @SEGMENT1 AND [RECNUM] <= @SEGMENT2)
ORDER BY [CARD_CODE] DESC, [RECNUM] DESC
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectGTIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcrdmas
WHERE ([CARD_CODE] > @SEGMENT1)
    OR ([CARD_CODE] = @SEGMENT1 AND [RECNUM] > @SEGMENT2)
ORDER BY [CARD_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcrdmasSelectGEIndex_1 @SEGMENT1 varchar(5), @SEGMENT2 int AS
SELECT TOP 1 * FROM dbo.arcrdmas
WHERE ([CARD_CODE] > @SEGMENT1)
    OR ([CARD_CODE] = @SEGMENT1 AND [RECNUM] >= @SEGMENT2)
ORDER BY [CARD_CODE], [RECNUM]
GO
CREATE PROCEDURE dbo.et_arcrdmas_Insert
    @CARD_CODE varchar(5),
    @NAME varchar(35),
    @TYPE varchar(1),
    @ELEC_OR_VOUCHER varchar(1),
    @COMM_PERCENTAGE decimal(19,6),
    @COMM_DISSECTION varchar(10),
    @DEBTOR varchar(10),
    @CREATE_JOURNALS varchar(1),
    @MERCHANT varchar(35),
    @VAL_PHONE varchar(15),
    @ADDRESS1 varchar(30),
    @ADDRESS2 varchar(30),
    @ADDRESS3 varchar(30),
    @SUBURB varchar(15),
    @POST_CODE varchar(10),
    @COUNTRY varchar(20),
    @PHONE varchar(15),
    @CONTACT varchar(20),
    @MTD decimal(19,6),
    @YTD decimal(19,6),
    @LY decimal(19,6),
    @DISP_SEQ decimal(19,6),
    @SURCHARGE decimal(19,6),
    @SUR_DISSECTION varchar(10),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_STR varchar(64)
AS
INSERT INTO dbo.arcrdmas ([CARD_CODE], [NAME], [TYPE], [ELEC_OR_VOUCHER], [COMM_PERCENTAGE], [COMM_DISSECTION], [DEBTOR], [CREATE_JOURNALS], [MERCHANT], [VAL_PHONE], [ADDRESS1], [ADDRESS2], [ADDRESS3], [SUBURB], [POST_CODE], [COUNTRY], [PHONE], [CONTACT], [MTD], [YTD], [LY], [DISP_SEQ], [SURCHARGE], [SUR_DISSECTION], [EDIT_STATUS], [SPARE_NUM_1], [SPARE_STR])
VALUES (@CARD_CODE, @NAME, @TYPE, @ELEC_OR_VOUCHER, @COMM_PERCENTAGE, @COMM_DISSECTION, @DEBTOR, @CREATE_JOURNALS, @MERCHANT, @VAL_PHONE, @ADDRESS1, @ADDRESS2, @ADDRESS3, @SUBURB, @POST_CODE, @COUNTRY, @PHONE, @CONTACT, @MTD, @YTD, @LY, @DISP_SEQ, @SURCHARGE, @SUR_DISSECTION, @EDIT_STATUS, @SPARE_NUM_1, @SPARE_STR)
SELECT CAST(SCOPE_IDENTITY() AS int)
GO
CREATE PROCEDURE dbo.et_arcrdmas_Update
    @RECNUM int,
    @CARD_CODE varchar(5),
    @NAME varchar(35),
    @TYPE varchar(1),
    @ELEC_OR_VOUCHER varchar(1),
    @COMM_PERCENTAGE decimal(19,6),
    @COMM_DISSECTION varchar(10),
    @DEBTOR varchar(10),
    @CREATE_JOURNALS varchar(1),
    @MERCHANT varchar(35),
    @VAL_PHONE varchar(15),
    @ADDRESS1 varchar(30),
    @ADDRESS2 varchar(30),
    @ADDRESS3 varchar(30),
    @SUBURB varchar(15),
    @POST_CODE varchar(10),
    @COUNTRY varchar(20),
    @PHONE varchar(15),
    @CONTACT varchar(20),
    @MTD decimal(19,6),
    @YTD decimal(19,6),
    @LY decimal(19,6),
    @DISP_SEQ decimal(19,6),
    @SURCHARGE decimal(19,6),
    @SUR_DISSECTION varchar(10),
    @EDIT_STATUS decimal(19,6),
    @SPARE_NUM_1 decimal(19,6),
    @SPARE_STR varchar(64)
AS
UPDATE dbo.arcrdmas SET [CARD_CODE] = @CARD_CODE, [NAME] = @NAME, [TYPE] = @TYPE, [ELEC_OR_VOUCHER] = @ELEC_OR_VOUCHER, [COMM_PERCENTAGE] = @COMM_PERCENTAGE, [COMM_DISSECTION] = @COMM_DISSECTION, [DEBTOR] = @DEBTOR, [CREATE_JOURNALS] = @CREATE_JOURNALS, [MERCHANT] = @MERCHANT, [VAL_PHONE] = @VAL_PHONE, [ADDRESS1] = @ADDRESS1, [ADDRESS2] = @ADDRESS2, [ADDRESS3] = @ADDRESS3, [SUBURB] = @SUBURB, [POST_CODE] = @POST_CODE, [COUNTRY] = @COUNTRY, [PHONE] = @PHONE, [CONTACT] = @CONTACT, [MTD] = @MTD, [YTD] = @YTD, [LY] = @LY, [DISP_SEQ] = @DISP_SEQ, [SURCHARGE] = @SURCHARGE, [SUR_DISSECTION] = @SUR_DISSECTION, [EDIT_STATUS] = @EDIT_STATUS, [SPARE_NUM_1] = @SPARE_NUM_1, [SPARE_STR] = @SPARE_STR
WHERE RECNUM = @RECNUM
SELECT @RECNUM
GO
CREATE PROCEDURE dbo.et_arcrdmas_Delete @RECNUM int AS
DELETE FROM dbo.arcrdmas WHERE RECNUM = @RECNUM
GO
CREATE PROCEDURE dbo.et_arcrdmas_Truncate AS
DELETE FROM dbo.arcrdmas
RETURN 0
GO
