-- ETEopCB_Fix_Dissec_Balances: works a cash book dissection's totals in cbdissec (of record type @RecType,
-- 'I' income or 'E' expense, as the cash book entry's TYPE) out again from the cash book entries (cbhistry)
-- posted to it: MTD_SALES those of the CB period @Period/@Year, YTD_SALES those of its financial year up to
-- it, FUTURE_SALES those of later periods. Checked for by 028 SYCLDMOD.CLNDR_SPROCS_EXIST for the CB module;
-- run by ETEopCB_Fix_Balances for each dissection its entries went to.
CREATE PROCEDURE dbo.ETEopCB_Fix_Dissec_Balances
    @RecType varchar(1),
    @Branch varchar(5),
    @Code varchar(10),
    @Period int,
    @Year int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Lines TABLE (FIN_YEAR int, FIN_PERIOD int, AMOUNT decimal(19,6))
    INSERT INTO @Lines (FIN_YEAR, FIN_PERIOD, AMOUNT)
    SELECT YEAR, PERIOD, AMOUNT FROM dbo.cbhistry
    WHERE TYPE = @RecType AND BRANCH = @Branch AND DISSECTION = @Code

    UPDATE dbo.cbdissec
    SET MTD_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR = @Year AND FIN_PERIOD = @Period), 0),
        YTD_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR = @Year AND FIN_PERIOD <= @Period), 0),
        FUTURE_SALES = ISNULL((SELECT SUM(AMOUNT) FROM @Lines WHERE FIN_YEAR * 100 + FIN_PERIOD > @Year * 100 + @Period), 0)
    WHERE REC_TYPE = @RecType AND BRANCH = @Branch AND CODE = @Code
END
GO
