-- nx_DiscountTaxGetArmasterDataByDebtor: a debtor's pricing and tax data (009 clsDiscountTax.GetArmaster).
-- The reader takes the columns by position: TAX_EXEMPTION1 to 6, DISCOUNT, PRICE_CODE, USER_CATEGORY_1 to 6,
-- CUST_CATEGORY, SALES_BRANCH and the sales branch's DEFAULT_WAREHSE ('' without a sysbrnch row).
-- No row: the caller answers "Debtor Code '...' does not exist".
CREATE PROCEDURE dbo.nx_DiscountTaxGetArmasterDataByDebtor
    @DebtorCode varchar(10)
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP 1 a.TAX_EXEMPTION1, a.TAX_EXEMPTION2, a.TAX_EXEMPTION3, a.TAX_EXEMPTION4, a.TAX_EXEMPTION5, a.TAX_EXEMPTION6,
        a.DISCOUNT, a.PRICE_CODE,
        a.USER_CATEGORY_1, a.USER_CATEGORY_2, a.USER_CATEGORY_3, a.USER_CATEGORY_4, a.USER_CATEGORY_5, a.USER_CATEGORY_6,
        a.CUST_CATEGORY, a.SALES_BRANCH, ISNULL(b.DEFAULT_WAREHSE, '') AS DEFAULT_WAREHSE
    FROM dbo.armaster a
    LEFT JOIN dbo.sysbrnch b ON b.BRANCH = a.SALES_BRANCH
    WHERE a.CODE = @DebtorCode
    ORDER BY a.RECNUM
END
GO
