-- nx_DiscountTaxGetPriceSoProdGroupS: the quantity discounts of a stock item for a debtor (009
-- clsDiscountTax.GetDiscount through DiscountGetSoProdGroupS, when syscont SO_PROD_GROUP is S or B): sysdisct
-- rows of RECORD_TYPE DS (KEY_FIELD the debtor), CS (CUST_CATEGORY the debtor's category, @GDDrCateg) and AS,
-- for STOCK_CODE; with @Multi_Warehouse 1 the row's WAREHOUSE is @Warehouse or blank (every warehouse),
-- the warehouse's own first.
-- Rows are read by position: [0] DR_DISC (Y: the customer discount still applies), [1] the band's quantity
-- break, [2] its value break, [3] RECORD_TYPE, [4] the product group, [5] the band's TYPE, [6] its DISCOUNT
-- (a percent, an amount, a price or a price code, as 009 CalculateDiscountAmount reads TYPE). A band counts
-- when its TYPE is set, the quantity lies from QTY_FROM to QTY_TO (QTY_TO 0: no upper limit) and the order
-- date from DATE_FROM to DATE_TO (DATE_TO 1900-01-01: open). Rows come most particular first: the debtor's
-- own (D), then its customer category's (C), then everyone's (A); 009 takes the first under price type F.
CREATE PROCEDURE dbo.nx_DiscountTaxGetPriceSoProdGroupS
    @Debtor varchar(10),
    @StockCode varchar(25),
    @Warehouse varchar(5),
    @PROD_GROUP varchar(5),
    @OrderDate datetime,
    @Multi_Warehouse int,
    @GDDrCateg varchar(5),
    @DiscountQuantity decimal(19,6)
AS
BEGIN
    SET NOCOUNT ON
    SET @OrderDate = DATEADD(day, DATEDIFF(day, 0, @OrderDate), 0);
    WITH bands AS (
        SELECT RECNUM, 1 AS BAND, QTY_FROM1 AS QTY_FROM, QTY_TO1 AS QTY_TO, DATE_FROM1 AS DATE_FROM, DATE_TO1 AS DATE_TO, TYPE1 AS [TYPE], DISCOUNT1 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 2 AS BAND, QTY_FROM2 AS QTY_FROM, QTY_TO2 AS QTY_TO, DATE_FROM2 AS DATE_FROM, DATE_TO2 AS DATE_TO, TYPE2 AS [TYPE], DISCOUNT2 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 3 AS BAND, QTY_FROM3 AS QTY_FROM, QTY_TO3 AS QTY_TO, DATE_FROM3 AS DATE_FROM, DATE_TO3 AS DATE_TO, TYPE3 AS [TYPE], DISCOUNT3 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 4 AS BAND, QTY_FROM4 AS QTY_FROM, QTY_TO4 AS QTY_TO, DATE_FROM4 AS DATE_FROM, DATE_TO4 AS DATE_TO, TYPE4 AS [TYPE], DISCOUNT4 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 5 AS BAND, QTY_FROM5 AS QTY_FROM, QTY_TO5 AS QTY_TO, DATE_FROM5 AS DATE_FROM, DATE_TO5 AS DATE_TO, TYPE5 AS [TYPE], DISCOUNT5 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 6 AS BAND, QTY_FROM6 AS QTY_FROM, QTY_TO6 AS QTY_TO, DATE_FROM6 AS DATE_FROM, DATE_TO6 AS DATE_TO, TYPE6 AS [TYPE], DISCOUNT6 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 7 AS BAND, QTY_FROM7 AS QTY_FROM, QTY_TO7 AS QTY_TO, DATE_FROM7 AS DATE_FROM, DATE_TO7 AS DATE_TO, TYPE7 AS [TYPE], DISCOUNT7 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 8 AS BAND, QTY_FROM8 AS QTY_FROM, QTY_TO8 AS QTY_TO, DATE_FROM8 AS DATE_FROM, DATE_TO8 AS DATE_TO, TYPE8 AS [TYPE], DISCOUNT8 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 9 AS BAND, QTY_FROM9 AS QTY_FROM, QTY_TO9 AS QTY_TO, DATE_FROM9 AS DATE_FROM, DATE_TO9 AS DATE_TO, TYPE9 AS [TYPE], DISCOUNT9 AS DISCOUNT FROM dbo.sysdisct
        UNION ALL SELECT RECNUM, 10 AS BAND, QTY_FROM10 AS QTY_FROM, QTY_TO10 AS QTY_TO, DATE_FROM10 AS DATE_FROM, DATE_TO10 AS DATE_TO, TYPE10 AS [TYPE], DISCOUNT10 AS DISCOUNT FROM dbo.sysdisct
    )
    SELECT d.DR_DISC, b.QTY_FROM AS Quantity, CAST(0 AS decimal(19,6)) AS [Value], d.RECORD_TYPE AS Lcode, @PROD_GROUP AS ProductGroup,
        b.[TYPE] AS Fcode, b.DISCOUNT
    FROM dbo.sysdisct d
    JOIN bands b ON b.RECNUM = d.RECNUM
    WHERE d.STOCK_CODE = @StockCode
        AND ((d.RECORD_TYPE = 'DS' AND d.KEY_FIELD = @Debtor AND RTRIM(@Debtor) <> '')
            OR (d.RECORD_TYPE = 'CS' AND d.CUST_CATEGORY = @GDDrCateg AND RTRIM(@GDDrCateg) <> '')
            OR d.RECORD_TYPE = 'AS')
        AND (@Multi_Warehouse = 0 OR d.WAREHOUSE = @Warehouse OR RTRIM(d.WAREHOUSE) = '')
        AND RTRIM(b.[TYPE]) <> ''
        AND @DiscountQuantity >= b.QTY_FROM AND (b.QTY_TO = 0 OR @DiscountQuantity <= b.QTY_TO)
        AND b.DATE_FROM <= @OrderDate AND (b.DATE_TO >= @OrderDate OR b.DATE_TO <= '19000101')
    ORDER BY CASE LEFT(d.RECORD_TYPE, 1) WHEN 'D' THEN 1 WHEN 'C' THEN 2 ELSE 3 END,
        CASE WHEN RTRIM(d.WAREHOUSE) = '' THEN 1 ELSE 0 END, d.RECNUM, b.BAND
END
GO
