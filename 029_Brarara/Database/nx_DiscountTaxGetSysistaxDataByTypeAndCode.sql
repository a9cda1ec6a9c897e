-- nx_DiscountTaxGetSysistaxDataByTypeAndCode: the item tax override of a stock item (@Type 'S') or a
-- dissection ('R') (009 clsDiscountTax.GetSysistax). The reader takes, by position, TAX_CODE1 to 6,
-- FLAT_VALUE1 to 6 and RECOV_RATE_VAL1 to 6. No row: no override (all zero).
CREATE PROCEDURE dbo.nx_DiscountTaxGetSysistaxDataByTypeAndCode
    @Type varchar(1),
    @Code varchar(25)
AS
BEGIN
    SET NOCOUNT ON
    SELECT TOP 1 TAX_CODE1, TAX_CODE2, TAX_CODE3, TAX_CODE4, TAX_CODE5, TAX_CODE6,
        FLAT_VALUE1, FLAT_VALUE2, FLAT_VALUE3, FLAT_VALUE4, FLAT_VALUE5, FLAT_VALUE6,
        RECOV_RATE_VAL1, RECOV_RATE_VAL2, RECOV_RATE_VAL3, RECOV_RATE_VAL4, RECOV_RATE_VAL5, RECOV_RATE_VAL6
    FROM dbo.sysistax
    WHERE [TYPE] = @Type AND CODE = @Code
    ORDER BY RECNUM
END
GO
