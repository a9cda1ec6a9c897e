-- ETEopAR_Fix_Master_Balances: works a debtor's aged balances in armaster out again from its transactions:
-- what is still owing on each (NETT less AMOUNT_PAID; debits DI and DD add, the credits subtract) goes to the
-- bucket of its AGE: FUTURE (-1), CURRENT (0), OVER30, OVER60, OVER90, OVER120 (4 and over); TOTAL_DUE is all
-- but FUTURE. These are the buckets 007 ETARReceiptsX64 moves as it posts and applies. Checked for by 028
-- SYCLDMOD.CLNDR_SPROCS_EXIST for the AR module; run by ETEopAR_Fix_Balances for each debtor it re-ages.
CREATE PROCEDURE dbo.ETEopAR_Fix_Master_Balances
    @Debtor varchar(10)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Owing TABLE (AGE int, AMOUNT decimal(19,6))
    INSERT INTO @Owing (AGE, AMOUNT)
    SELECT CASE WHEN AGE < 0 THEN -1 WHEN AGE > 4 THEN 4 ELSE AGE END,
           CASE WHEN TYPE IN ('DI', 'DD') THEN 1 ELSE -1 END * (NETT - AMOUNT_PAID)
    FROM dbo.artrans
    WHERE DEBTOR = @Debtor

    UPDATE dbo.armaster
    SET FUTURE = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = -1), 0),
        [CURRENT] = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 0), 0),
        OVER30 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 1), 0),
        OVER60 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 2), 0),
        OVER90 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 3), 0),
        OVER120 = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE = 4), 0),
        TOTAL_DUE = ISNULL((SELECT SUM(AMOUNT) FROM @Owing WHERE AGE >= 0), 0)
    WHERE CODE = @Debtor
END
GO
