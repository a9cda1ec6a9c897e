-- MidaLix_CHECKTERMSCREDITLIMIT: the trading-terms credit check of a central debtor (013/014 clsDataClass.
-- DoCreditCheckLimit, when syscont's DR_CREDIT_CHK is T or B; nx_CheckDebtorCredit makes the same check). As
-- 013/014 Invoice.CreditStatus reads the terms, a debtor is over its terms when an invoice of the account
-- (artrans, TYPE DI, not fully paid) was raised more than TERMS days ago. @TOTAL_DUE gives back what is owed
-- on such invoices, @LIMIT_EXCEEDED 1 when there is any (else 0); the result is their number, which the
-- caller reads as an int.
CREATE PROCEDURE dbo.MidaLix_CHECKTERMSCREDITLIMIT
    @CENTRAL_DEBTOR varchar(10),
    @TOTAL_DUE decimal(12,4) OUTPUT,
    @LIMIT_EXCEEDED int OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Terms int, @Count int
    SELECT @Terms = CONVERT(int, TERMS) FROM dbo.armaster WHERE CODE = @CENTRAL_DEBTOR
    SELECT @Count = COUNT(*), @TOTAL_DUE = ISNULL(SUM(NETT - AMOUNT_PAID), 0)
    FROM dbo.artrans
    WHERE CENTRAL_DEBTOR = @CENTRAL_DEBTOR AND [TYPE] = 'DI' AND NETT > AMOUNT_PAID
        AND DATEDIFF(day, DATE_RAISED, GETDATE()) > ISNULL(@Terms, 0)
    SET @LIMIT_EXCEEDED = CASE WHEN @Count > 0 THEN 1 ELSE 0 END
    SELECT @Count
END
GO
