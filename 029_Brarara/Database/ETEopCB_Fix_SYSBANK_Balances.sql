-- ETEopCB_Fix_SYSBANK_Balances: works a bank's period totals in sysbank out again from its cash book
-- (cbhistry: TYPE 'I' income, 'E' expense): MTD_INCOME and MTD_EXPENSE from the entries of the CB period
-- @Period/@Year, FUTURE_INCOME and FUTURE_EXPENSE from those of later periods. What leaves the future
-- totals has come into the current period, so BALANCE takes it up (what comes into them leaves BALANCE),
-- as 007 ETARReceiptsX64 adds a current receipt to MTD_INCOME and BALANCE but a future one to FUTURE_INCOME
-- only. Checked for by 028 SYCLDMOD.CLNDR_SPROCS_EXIST for the CB module; run by ETEopCB_Fix_Balances for
-- each bank its entries went to.
CREATE PROCEDURE dbo.ETEopCB_Fix_SYSBANK_Balances
    @Bank varchar(5),
    @Period int,
    @Year int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Periods int, @FutureIncome decimal(19,6), @FutureExpense decimal(19,6)
    SELECT TOP 1 @Periods = PERIODS FROM dbo.syscont ORDER BY RECNUM
    SELECT @FutureIncome = ISNULL(SUM(AMOUNT), 0) FROM dbo.cbhistry
    WHERE BANK_ACCOUNT = @Bank AND TYPE = 'I' AND YEAR * @Periods + PERIOD > @Year * @Periods + @Period
    SELECT @FutureExpense = ISNULL(SUM(AMOUNT), 0) FROM dbo.cbhistry
    WHERE BANK_ACCOUNT = @Bank AND TYPE = 'E' AND YEAR * @Periods + PERIOD > @Year * @Periods + @Period

    UPDATE dbo.sysbank
    SET BALANCE = BALANCE + (FUTURE_INCOME - FUTURE_EXPENSE) - (@FutureIncome - @FutureExpense),
        MTD_INCOME = ISNULL((SELECT SUM(AMOUNT) FROM dbo.cbhistry WHERE BANK_ACCOUNT = @Bank AND TYPE = 'I' AND YEAR = @Year AND PERIOD = @Period), 0),
        MTD_EXPENSE = ISNULL((SELECT SUM(AMOUNT) FROM dbo.cbhistry WHERE BANK_ACCOUNT = @Bank AND TYPE = 'E' AND YEAR = @Year AND PERIOD = @Period), 0),
        FUTURE_INCOME = @FutureIncome,
        FUTURE_EXPENSE = @FutureExpense
    WHERE BANK_CODE = @Bank
END
GO
