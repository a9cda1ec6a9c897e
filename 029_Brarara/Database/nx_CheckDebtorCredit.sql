-- nx_CheckDebtorCredit: whether a debtor's order may be released (014 ZALROTIX.CheckUserCredit, from
-- UpdateCentralDebtorAndUnlock; it replaces clsDataClass.DoCreditCheckLimit). One row: OnHold 'Y' when the
-- debtor or its central debtor is on hold (HOLD Y), and CreditCheckReasonFail, blank when the order passes
-- the checks syscont's DR_CREDIT_CHK (DR_SPARE character 2) asks for on the central debtor's account:
-- D the credit limit, T the trading terms, B both. The credit limit (when above 0) is exceeded when what
-- the account owes, future, unprinted and unreleased, and @orderValue come to more; the terms are
-- exceeded when an invoice not fully paid was raised more than TERMS days ago (as
-- MidaLix_CHECKTERMSCREDITLIMIT). A debtor not found is held.
CREATE PROCEDURE dbo.nx_CheckDebtorCredit
    @debtorCode varchar(10),
    @orderValue decimal(19,4)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Central varchar(10), @Hold varchar(1), @Check varchar(1), @Reason varchar(100)
    SELECT @Central = CENTRAL_DEBTOR, @Hold = HOLD FROM dbo.armaster WHERE CODE = @debtorCode
    IF @Central IS NULL
    BEGIN
        SELECT 'Y' AS OnHold, 'Debtor not found' AS CreditCheckReasonFail
        RETURN
    END
    IF RTRIM(@Central) = '' SET @Central = @debtorCode
    IF EXISTS (SELECT 1 FROM dbo.armaster WHERE CODE = @Central AND HOLD = 'Y') SET @Hold = 'Y'
    SELECT TOP 1 @Check = SUBSTRING(DR_SPARE, 2, 1) FROM dbo.syscont ORDER BY RECNUM
    SET @Reason = ''
    IF @Check IN ('D', 'B') AND EXISTS (SELECT 1 FROM dbo.armaster WHERE CODE = @Central AND CREDIT_LIMIT > 0
        AND CREDIT_LIMIT - (TOTAL_DUE + FUTURE + UNPRINTED_INV + UNRELEASED_ORD + @orderValue) < 0)
        SET @Reason = 'Credit limit exceeded'
    ELSE IF @Check IN ('T', 'B') AND EXISTS (SELECT 1 FROM dbo.artrans t INNER JOIN dbo.armaster a ON a.CODE = t.CENTRAL_DEBTOR
        WHERE t.CENTRAL_DEBTOR = @Central AND t.[TYPE] = 'DI' AND t.NETT > t.AMOUNT_PAID AND DATEDIFF(day, t.DATE_RAISED, GETDATE()) > a.TERMS)
        SET @Reason = 'Trading terms exceeded'
    SELECT CASE WHEN @Hold = 'Y' THEN 'Y' ELSE 'N' END AS OnHold, @Reason AS CreditCheckReasonFail
END
GO
