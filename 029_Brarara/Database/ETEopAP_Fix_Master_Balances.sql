-- ETEopAP_Fix_Master_Balances: works a creditor's aged balances in apmaster out again from its transactions:
-- what is still owing on each (TOTAL_DUE less AMOUNT_PAID; invoices, type CI, add, the other types subtract)
-- goes to the bucket of its AGE: FUTURE (-1), CURRENT (0), OVER30, OVER60, OVER90, OVER120 (4 and over);
-- TOTAL_DUE is all but FUTURE, as 019 GalriZa posts an AP invoice to TOTAL_DUE and CURRENT, or to FUTURE.
-- Checked for by 028 SYCLDMOD.CLNDR_SPROCS_EXIST for the AP module; run by ETEopAP_Fix_Balances for each
-- creditor it re-ages.
CREATE PROCEDURE dbo.ETEopAP_Fix_Master_Balances
    @Creditor varchar(10)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Owing TABLE (AGE int, AMOUNT decimal(19,6))
    INSERT INTO @Owing (AGE, AMOUNT)
    SELECT CASE WHEN AGE < 0 THEN -1 WHEN AGE > 4 THEN 4 ELSE AGE END,
           CASE WHEN TYPE = 'CI' THEN 1 ELSE -1 END * (TOTAL_DUE - AMOUNT_PAID)
    FROM dbo.aptrans
    WHERE CREDITOR = @Creditor

    UPDATE dbo.apmaster
    SET FUTURE = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = -1), 0),
        [CURRENT] = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 0), 0),
        OVER30 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 1), 0),
        OVER60 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 2), 0),
        OVER90 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 3), 0),
        OVER120 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 4), 0),
        TOTAL_DUE = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE >= 0), 0)
    WHERE CODE = @Creditor
END
GO
