-- nx_DiscountTaxGetSamasterByWarehouseAndCode: a stock item's pricing data (009 clsDiscountTax.GetSamaster).
-- The reader takes the columns by position: WAREHOUSE, CODE, PROD_GROUP, PREF_SUPPLIER, BOX_DISCOUNT,
-- COSTING_UNIT, PRICING_UNIT, STANDARD_COST, AVERAGE_COST, LAST_COST, PRICE1 to 15, UNITS_PER_OUTER and the
-- product group's GROUP_CATEGORY ('' without a saprdgrp row). With @Multi_Warehouse 1 the item is looked up
-- in @WarehouseCode; a blank warehouse picks one (the default branch's warehouse, else the first holding the
-- item), which the caller remembers. With @Multi_Warehouse 0 the warehouse is not part of the key.
-- No row: the caller answers "Stock Code '...' does not exist".
CREATE PROCEDURE dbo.nx_DiscountTaxGetSamasterByWarehouseAndCode
    @WarehouseCode varchar(5),
    @StockCode varchar(25),
    @Multi_Warehouse int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @DefaultWarehouse varchar(5)
    SELECT @DefaultWarehouse = b.DEFAULT_WAREHSE
    FROM dbo.syscont c JOIN dbo.sysbrnch b ON b.BRANCH = c.DEFAULT_BRANCH
    SELECT TOP 1 m.WAREHOUSE, m.CODE, m.PROD_GROUP, m.PREF_SUPPLIER, m.BOX_DISCOUNT, m.COSTING_UNIT, m.PRICING_UNIT,
        m.STANDARD_COST, m.AVERAGE_COST, m.LAST_COST,
        m.PRICE1, m.PRICE2, m.PRICE3, m.PRICE4, m.PRICE5, m.PRICE6, m.PRICE7, m.PRICE8, m.PRICE9, m.PRICE10,
        m.PRICE11, m.PRICE12, m.PRICE13, m.PRICE14, m.PRICE15,
        m.UNITS_PER_OUTER, ISNULL(g.GROUP_CATEGORY, '') AS GROUP_CATEGORY
    FROM dbo.samaster m
    LEFT JOIN dbo.saprdgrp g ON g.CODE = m.PROD_GROUP
    WHERE m.CODE = @StockCode
        AND (@Multi_Warehouse = 0 OR RTRIM(@WarehouseCode) = '' OR m.WAREHOUSE = @WarehouseCode)
    ORDER BY CASE WHEN m.WAREHOUSE = @DefaultWarehouse THEN 0 ELSE 1 END, m.WAREHOUSE, m.RECNUM
END
GO
