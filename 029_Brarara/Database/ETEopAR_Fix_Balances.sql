-- ETEopAR_Fix_Balances: re-ages the AR documents a program wrote while the AR period moved on under it (an
-- end of period ran before the program finished). Called by 028 SYCLDMOD.CLNDR_CHECK_AND_REAGE_TRANS as
-- "ETEopAR_Fix_Balances '<created>', '<applied>', <DR_PERIOD>, <DR_FIN_YEAR>" with the new AR period. Each
-- list holds up to 100 comma-separated documents, each the debtor (10 characters), the type (2) and the
-- number. A created document gets the age its period raised now has (-1 a future period, 0 the current one,
-- 1 to 4 periods back, at most 4); a created or applied document that is no longer in a future period has its
-- future applications (FUTURE_APPLY) counted as paid. Then blank transactions are removed
-- (ETARFIXMAS_DELETE_BLANK_ARTRANS) and the balances of the debtors (ETEopAR_Fix_Master_Balances) and of the
-- dissections the created documents posted to (ETEopAR_Fix_Dissec_Balances) are worked out again.
CREATE PROCEDURE dbo.ETEopAR_Fix_Balances
    @DocsCreated varchar(max),
    @DocsApplied varchar(max),
    @Period int,
    @Year int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Periods int, @List varchar(max), @Item varchar(100), @Pos int, @Created int,
            @Debtor varchar(10), @Branch varchar(5), @Code varchar(10)
    DECLARE @Docs TABLE (DEBTOR varchar(10), TYPE varchar(2), TRAN_NO varchar(20), CREATED int)

    SELECT TOP 1 @Periods = PERIODS FROM dbo.syscont ORDER BY RECNUM
    SET @Created = 1
    WHILE @Created >= 0
    BEGIN
        SET @List = CASE WHEN @Created = 1 THEN ISNULL(@DocsCreated, '') ELSE ISNULL(@DocsApplied, '') END
        WHILE LEN(@List) > 0
        BEGIN
            SET @Pos = CHARINDEX(',', @List)
            IF @Pos = 0
                SET @Pos = LEN(@List) + 1
            SET @Item = SUBSTRING(@List, 1, @Pos - 1)
            SET @List = SUBSTRING(@List, @Pos + 1, LEN(@List))
            IF LEN(@Item) > 12
                INSERT INTO @Docs (DEBTOR, TYPE, TRAN_NO, CREATED)
                VALUES (RTRIM(SUBSTRING(@Item, 1, 10)), RTRIM(SUBSTRING(@Item, 11, 2)), RTRIM(SUBSTRING(@Item, 13, 100)), @Created)
        END
        SET @Created = @Created - 1
    END

    UPDATE dbo.artrans
    SET AGE = CASE WHEN (@Year * @Periods + @Period) - (YEAR_RAISED * @Periods + PERIOD_RAISED) < 0 THEN -1
                   WHEN (@Year * @Periods + @Period) - (YEAR_RAISED * @Periods + PERIOD_RAISED) > 4 THEN 4
                   ELSE (@Year * @Periods + @Period) - (YEAR_RAISED * @Periods + PERIOD_RAISED) END
    WHERE EXISTS (SELECT 1 FROM @Docs d WHERE d.CREATED = 1 AND d.DEBTOR = artrans.DEBTOR AND d.TYPE = artrans.TYPE AND d.TRAN_NO = artrans.TRAN_NO)

    UPDATE dbo.artrans
    SET AMOUNT_PAID = AMOUNT_PAID + FUTURE_APPLY, FUTURE_APPLY = 0
    WHERE FUTURE_APPLY <> 0 AND AGE >= 0
      AND EXISTS (SELECT 1 FROM @Docs d WHERE d.DEBTOR = artrans.DEBTOR AND d.TYPE = artrans.TYPE AND d.TRAN_NO = artrans.TRAN_NO)

    EXEC dbo.ETARFIXMAS_DELETE_BLANK_ARTRANS

    SELECT @Debtor = MIN(DEBTOR) FROM @Docs
    WHILE @Debtor IS NOT NULL
    BEGIN
        EXEC dbo.ETEopAR_Fix_Master_Balances @Debtor
        SELECT @Debtor = MIN(DEBTOR) FROM @Docs WHERE DEBTOR > @Debtor
    END

    SELECT @Branch = MIN(g.BRANCH) FROM dbo.arglint g
    WHERE EXISTS (SELECT 1 FROM @Docs d WHERE d.CREATED = 1 AND d.TYPE = g.TYPE AND d.TRAN_NO = g.TRAN_NO)
    WHILE @Branch IS NOT NULL
    BEGIN
        SELECT @Code = MIN(g.DISSECTION) FROM dbo.arglint g
        WHERE g.BRANCH = @Branch AND EXISTS (SELECT 1 FROM @Docs d WHERE d.CREATED = 1 AND d.TYPE = g.TYPE AND d.TRAN_NO = g.TRAN_NO)
        WHILE @Code IS NOT NULL
        BEGIN
            EXEC dbo.ETEopAR_Fix_Dissec_Balances @Branch, @Code, @Period, @Year
            SELECT @Code = MIN(g.DISSECTION) FROM dbo.arglint g
            WHERE g.BRANCH = @Branch AND g.DISSECTION > @Code
              AND EXISTS (SELECT 1 FROM @Docs d WHERE d.CREATED = 1 AND d.TYPE = g.TYPE AND d.TRAN_NO = g.TRAN_NO)
        END
        SELECT @Branch = MIN(g.BRANCH) FROM dbo.arglint g
        WHERE g.BRANCH > @Branch AND EXISTS (SELECT 1 FROM @Docs d WHERE d.CREATED = 1 AND d.TYPE = g.TYPE AND d.TRAN_NO = g.TRAN_NO)
    END
END
GO
