-- nx_DiscountTaxGetPriceRebate: a debtor's contract price for a stock item on a date (009
-- clsDiscountTax.GetDiscountRebate, through ContractRebatePrice, when syscont RM_INSTALL is Y). The caller
-- passes the debtor's customer category and six user categories and reads back, by position, @DiscountPrice
-- (the price), @DiscountPercent and @RebatePriceFound (1: found); the result set's first column is an error
-- code (0). sacntrct rows for @StockCode in force on the date (FROM_DATE to TO_DATE, TO_DATE 1900-01-01:
-- open): REBATE_TYPE D (CODE the debtor) first, then U (CODE a user category: its number, then the
-- category), then C (CODE the customer category); the latest FROM_DATE first.
CREATE PROCEDURE dbo.nx_DiscountTaxGetPriceRebate
    @Debtor varchar(10),
    @StockCode varchar(25),
    @OrderDate datetime,
    @ArmasterCUST_CATEGORY varchar(5),
    @ArmasterUSER_CATEGORY_1 varchar(5),
    @ArmasterUSER_CATEGORY_2 varchar(5),
    @ArmasterUSER_CATEGORY_3 varchar(5),
    @ArmasterUSER_CATEGORY_4 varchar(5),
    @ArmasterUSER_CATEGORY_5 varchar(5),
    @ArmasterUSER_CATEGORY_6 varchar(5),
    @DiscountPrice decimal(22,4) OUTPUT,
    @DiscountPercent decimal(22,4) OUTPUT,
    @RebatePriceFound int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @OrderDate = DATEADD(day, DATEDIFF(day, 0, @OrderDate), 0)
    SET @DiscountPrice = 0
    SET @DiscountPercent = 0
    SET @RebatePriceFound = 0
    SELECT TOP 1 @DiscountPrice = AGREED_SELL_PRC, @RebatePriceFound = 1
    FROM dbo.sacntrct
    WHERE STOCK_CODE = @StockCode
        AND FROM_DATE <= @OrderDate AND (TO_DATE >= @OrderDate OR TO_DATE <= '19000101')
        AND ((REBATE_TYPE = 'D' AND CODE = @Debtor AND RTRIM(@Debtor) <> '')
            OR (REBATE_TYPE = 'U' AND RTRIM(SUBSTRING(CODE, 2, 9)) <> ''
                AND CODE IN ('1' + @ArmasterUSER_CATEGORY_1, '2' + @ArmasterUSER_CATEGORY_2, '3' + @ArmasterUSER_CATEGORY_3,
                    '4' + @ArmasterUSER_CATEGORY_4, '5' + @ArmasterUSER_CATEGORY_5, '6' + @ArmasterUSER_CATEGORY_6))
            OR (REBATE_TYPE = 'C' AND CODE = @ArmasterCUST_CATEGORY AND RTRIM(@ArmasterCUST_CATEGORY) <> ''))
    ORDER BY CASE REBATE_TYPE WHEN 'D' THEN 1 WHEN 'U' THEN 2 ELSE 3 END, FROM_DATE DESC, RECNUM
    SELECT 0 AS ErrorCode
END
GO
