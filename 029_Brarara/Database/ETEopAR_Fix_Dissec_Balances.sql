-- ETEopAR_Fix_Dissec_Balances: works an AR dissection's sales totals in ardissec out again from its GL lines
-- (arglint, as 007 ETARReceiptsX64 posts them) and the period each line's transaction (artrans, by number and
-- type) was raised in: MTD_SALES the lines of the AR period @Period/@Year, YTD_SALES those of its financial
-- year up to it, FUTURE_SALES those of later periods. Checked for by 028 SYCLDMOD.CLNDR_SPROCS_EXIST for the
-- AR module; run by ETEopAR_Fix_Balances for each dissection its re-aged documents posted to.
CREATE PROCEDURE dbo.ETEopAR_Fix_Dissec_Balances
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
    FROM dbo.arglint g JOIN dbo.artrans t ON t.TRAN_NO = g.TRAN_NO AND t.TYPE = g.TYPE
    WHERE g.BRANCH = @Branch AND g.DISSECTION = @Code

    UPDATE dbo.ardissec
    SET MTD_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR = @Year AND FIN_PERIOD = @Period), 0),
        YTD_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR = @Year AND FIN_PERIOD <= @Period), 0),
        FUTURE_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR * 100 + FIN_PERIOD > @Year * 100 + @Period), 0)
    WHERE BRANCH = @Branch AND CODE = @Code
END
GO
