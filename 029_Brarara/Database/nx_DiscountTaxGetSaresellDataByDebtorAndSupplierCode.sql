-- nx_DiscountTaxGetSaresellDataByDebtorAndSupplierCode: the reseller link of a debtor and a stock item's
-- preferred supplier (009 clsDiscountTax.GetSaresell, for ResellerRebatePrice). Column 0 is the saresell
-- RECNUM; no row (or 0) means no link, and the reseller price code is not used. @StockCode is passed for
-- the line being priced; a link is per debtor and supplier.
CREATE PROCEDURE dbo.nx_DiscountTaxGetSaresellDataByDebtorAndSupplierCode
    @DebtorCode varchar(10),
    @SupplierCode varchar(10),
    @StockCode varchar(25)
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP 1 RECNUM
    FROM dbo.saresell
    WHERE DEBTOR_CODE = @DebtorCode AND SUPPLIER_CODE = @SupplierCode
    ORDER BY RECNUM
END
GO
