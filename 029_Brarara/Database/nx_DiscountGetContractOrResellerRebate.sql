-- nx_DiscountGetContractOrResellerRebate: the rebate price of a stock item for a debtor on a date (009
-- clsDiscountTax.GetResellerOrContractRebate, which reads one row by column name into a Rebate). A contract
-- price first (sacntrct, chosen as nx_DiscountTaxGetPriceRebate does from the debtor's armaster categories);
-- else, when syscont RM_INSTALL is Y and reseller rebates are on (S6 position 8 Y, the reseller price code in
-- positions 9-10), a reseller rebate: the debtor has a saresell link to the item's preferred supplier, the
-- selling price is the item's price of the reseller price code, and sarebate gives the item's rebate basis,
-- list price, percent and amount. RebatePriceFound 1 when either applies; one row always.
CREATE PROCEDURE dbo.nx_DiscountGetContractOrResellerRebate
    @Debtor varchar(10),
    @StockCode varchar(25),
    @Warehouse varchar(5),
    @OrderDate datetime
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @CustCategory varchar(5), @Cat1 varchar(5), @Cat2 varchar(5), @Cat3 varchar(5), @Cat4 varchar(5), @Cat5 varchar(5), @Cat6 varchar(5)
    DECLARE @DiscountPrice decimal(22,4), @DiscountPercent decimal(22,4), @RebatePriceFound int, @Error int
    DECLARE @ResellerFound int, @Basis varchar(1), @ListPrice decimal(19,6), @Percent decimal(19,6), @Amount decimal(19,6)
    DECLARE @SellingPrice decimal(19,6), @PriceCode varchar(2), @Supplier varchar(10)
    SELECT @CustCategory = '', @Cat1 = '', @Cat2 = '', @Cat3 = '', @Cat4 = '', @Cat5 = '', @Cat6 = ''
    SELECT @ResellerFound = 0, @Basis = '', @ListPrice = 0, @Percent = 0, @Amount = 0, @SellingPrice = 0, @PriceCode = ''
    SELECT TOP 1 @CustCategory = CUST_CATEGORY, @Cat1 = USER_CATEGORY_1, @Cat2 = USER_CATEGORY_2, @Cat3 = USER_CATEGORY_3,
        @Cat4 = USER_CATEGORY_4, @Cat5 = USER_CATEGORY_5, @Cat6 = USER_CATEGORY_6
    FROM dbo.armaster WHERE CODE = @Debtor ORDER BY RECNUM
    CREATE TABLE #ErrorCode (ErrorCode int)
    INSERT INTO #ErrorCode
    EXEC dbo.nx_DiscountTaxGetPriceRebate @Debtor, @StockCode, @OrderDate, @CustCategory, @Cat1, @Cat2, @Cat3, @Cat4, @Cat5, @Cat6,
        @DiscountPrice OUTPUT, @DiscountPercent OUTPUT, @RebatePriceFound OUTPUT
    DROP TABLE #ErrorCode
    IF @RebatePriceFound = 0
        AND EXISTS (SELECT 1 FROM dbo.syscont WHERE RM_INSTALL = 'Y' AND SUBSTRING(S6, 8, 1) = 'Y' AND SUBSTRING(S6, 9, 2) IN
            ('1', '2', '3', '4', '5', '6', '7', '8', '9', '01', '02', '03', '04', '05', '06', '07', '08', '09', '10', '11', '12', '13', '14', '15'))
    BEGIN
        SELECT TOP 1 @PriceCode = RTRIM(SUBSTRING(S6, 9, 2)) FROM dbo.syscont ORDER BY RECNUM
        SELECT TOP 1 @Supplier = m.PREF_SUPPLIER,
            @SellingPrice = CASE CAST(@PriceCode AS int)
                WHEN 1 THEN m.PRICE1 WHEN 2 THEN m.PRICE2 WHEN 3 THEN m.PRICE3 WHEN 4 THEN m.PRICE4 WHEN 5 THEN m.PRICE5
                WHEN 6 THEN m.PRICE6 WHEN 7 THEN m.PRICE7 WHEN 8 THEN m.PRICE8 WHEN 9 THEN m.PRICE9 WHEN 10 THEN m.PRICE10
                WHEN 11 THEN m.PRICE11 WHEN 12 THEN m.PRICE12 WHEN 13 THEN m.PRICE13 WHEN 14 THEN m.PRICE14 ELSE m.PRICE15 END
        FROM dbo.samaster m
        WHERE m.CODE = @StockCode AND (RTRIM(@Warehouse) = '' OR m.WAREHOUSE = @Warehouse)
        ORDER BY m.WAREHOUSE, m.RECNUM
        IF EXISTS (SELECT 1 FROM dbo.saresell WHERE DEBTOR_CODE = @Debtor AND SUPPLIER_CODE = @Supplier)
        BEGIN
            SELECT @ResellerFound = 1, @RebatePriceFound = 1, @DiscountPrice = @SellingPrice
            SELECT TOP 1 @Basis = BASIS, @ListPrice = LIST_PRICE, @Percent = [PERCENT], @Amount = AMOUNT
            FROM dbo.sarebate WHERE STOCK_CODE = @StockCode ORDER BY RECNUM
        END
    END
    SELECT @DiscountPrice AS DiscountPrice, @DiscountPercent AS DiscountPercent, @RebatePriceFound AS RebatePriceFound,
        @ResellerFound AS ResellerRebateFound, @Basis AS ResellerBasis, @ListPrice AS ResellerListPrice, @Percent AS ResellerPercent,
        @Amount AS ResellerAmount, @SellingPrice AS ResellerSellingPrice, @PriceCode AS ResellerPriceCode
END
GO
