-- ETARFIXMAS_DELETE_BLANK_ARTRANS: removes blank AR transactions, rows of artrans that carry no transaction
-- number (a record saved before its number was given), so that they count in no debtor's balance. Checked
-- for by 028 SYCLDMOD.CLNDR_SPROCS_EXIST for the AR module; run by ETEopAR_Fix_Balances.
CREATE PROCEDURE dbo.ETARFIXMAS_DELETE_BLANK_ARTRANS
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM dbo.artrans WHERE RTRIM(TRAN_NO) = ''
END
GO
