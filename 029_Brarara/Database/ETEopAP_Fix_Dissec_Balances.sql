-- ETEopAP_Fix_Dissec_Balances: works an AP dissection's totals in apdissec out again from its GL lines
-- (apglint, as 019 GalriZa posts them) and the period each line's transaction (aptrans, by creditor, type
-- and number) was raised in: MTD_SALES the lines of the AP period @Period/@Year, YTD_SALES those of its
-- financial year up to it, FUTURE_SALES those of later periods. Checked for by 028
-- SYCLDMOD.CLNDR_SPROCS_EXIST for the AP module; run by ETEopAP_Fix_Balances for each dissection its
-- re-aged documents posted to.
CREATE PROCEDURE dbo.ETEopAP_Fix_Dissec_Balances
    @Branch varchar(5),
    @Code varchar(10),
    @Period int,
    @Year int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Lines TABLE (FIN_YEAR int, FIN_PERIOD int, AMOUNT decimal(19,6))
    INSERT INTO @Lines (FIN_YEAR, FIN_PERIOD, AMOUNT)
    SELECT t.YEAR_RAISED, t.PERIOD_RAISED, g.AMOUNT
    FROM dbo.apglint g JOIN dbo.aptrans t ON t.CREDITOR = g.CREDITOR AND t.TYPE = g.TYPE AND t.TRAN_NO = g.TRAN_NO
    WHERE g.BRANCH = @Branch AND g.DISSECTION = @Code

    UPDATE dbo.apdissec
    SET MTD_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR = @Year AND FIN_PERIOD = @Period), 0),
        YTD_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR = @Year AND FIN_PERIOD <= @Period), 0),
        FUTURE_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR * 100 + FIN_PERIOD > @Year * 100 + @Period), 0)
    WHERE BRANCH = @Branch AND CODE = @Code
END
GO
