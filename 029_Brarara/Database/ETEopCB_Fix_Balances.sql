-- ETEopCB_Fix_Balances: re-ages the cash book entries a program wrote while the CB period moved on under it
-- (an end of period ran before the program finished). Called by 028 SYCLDMOD.CLNDR_CHECK_AND_REAGE_TRANS as
-- "ETEopCB_Fix_Balances '<created>', <CB_PERIOD>, <CB_FIN_YEAR>" with the new CB period. The list holds up
-- to 50 comma-separated entries of cbhistry, each the bank (5 characters), the source (1), the code (10), the
-- type (1), the dissection (10) and the number. An entry of a period after the new one stays future (AGE
-- 'F'); any other is current ('C'). Then the totals of the banks (ETEopCB_Fix_SYSBANK_Balances) and of the
-- dissections (ETEopCB_Fix_Dissec_Balances) the entries went to are worked out again.
CREATE PROCEDURE dbo.ETEopCB_Fix_Balances
    @DocsCreated varchar(max),
    @Period int,
    @Year int
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Periods int, @List varchar(max), @Item varchar(100), @Pos int,
            @Bank varchar(5), @Type varchar(1), @Branch varchar(5), @Code varchar(10)
    DECLARE @Docs TABLE (BANK_ACCOUNT varchar(5), SOURCE varchar(1), CODE varchar(10), TYPE varchar(1), DISSECTION varchar(10), TRAN_NO varchar(20))
    DECLARE @Entries TABLE (BANK_ACCOUNT varchar(5), TYPE varchar(1), BRANCH varchar(5), DISSECTION varchar(10))

    SELECT TOP 1 @Periods = PERIODS FROM dbo.syscont ORDER BY RECNUM
    SET @List = ISNULL(@DocsCreated, '')
    WHILE LEN(@List) > 0
    BEGIN
        SET @Pos = CHARINDEX(',', @List)
        IF @Pos = 0
            SET @Pos = LEN(@List) + 1
        SET @Item = SUBSTRING(@List, 1, @Pos - 1)
        SET @List = SUBSTRING(@List, @Pos + 1, LEN(@List))
        IF LEN(@Item) > 27
            INSERT INTO @Docs (BANK_ACCOUNT, SOURCE, CODE, TYPE, DISSECTION, TRAN_NO)
            VALUES (RTRIM(SUBSTRING(@Item, 1, 5)), RTRIM(SUBSTRING(@Item, 6, 1)), RTRIM(SUBSTRING(@Item, 7, 10)),
                    RTRIM(SUBSTRING(@Item, 17, 1)), RTRIM(SUBSTRING(@Item, 18, 10)), RTRIM(SUBSTRING(@Item, 28, 100)))
    END

    UPDATE dbo.cbhistry
    SET AGE = CASE WHEN YEAR * @Periods + PERIOD > @Year * @Periods + @Period THEN 'F' ELSE 'C' END
    WHERE EXISTS (SELECT 1 FROM @Docs d WHERE d.BANK_ACCOUNT = cbhistry.BANK_ACCOUNT AND d.SOURCE = cbhistry.SOURCE AND d.CODE = cbhistry.CODE
                  AND d.TYPE = cbhistry.TYPE AND d.DISSECTION = cbhistry.DISSECTION AND d.TRAN_NO = cbhistry.TRAN_NO)

    INSERT INTO @Entries (BANK_ACCOUNT, TYPE, BRANCH, DISSECTION)
    SELECT h.BANK_ACCOUNT, h.TYPE, h.BRANCH, h.DISSECTION FROM dbo.cbhistry h
    WHERE EXISTS (SELECT 1 FROM @Docs d WHERE d.BANK_ACCOUNT = h.BANK_ACCOUNT AND d.SOURCE = h.SOURCE AND d.CODE = h.CODE
                  AND d.TYPE = h.TYPE AND d.DISSECTION = h.DISSECTION AND d.TRAN_NO = h.TRAN_NO)

    SELECT @Bank = MIN(BANK_ACCOUNT) FROM @Entries
    WHILE @Bank IS NOT NULL
    BEGIN
        EXEC dbo.ETEopCB_Fix_SYSBANK_Balances @Bank, @Period, @Year
        SELECT @Bank = MIN(BANK_ACCOUNT) FROM @Entries WHERE BANK_ACCOUNT > @Bank
    END

    WHILE EXISTS (SELECT 1 FROM @Entries)
    BEGIN
        SELECT TOP 1 @Type = TYPE, @Branch = BRANCH, @Code = DISSECTION FROM @Entries
        EXEC dbo.ETEopCB_Fix_Dissec_Balances @Type, @Branch, @Code, @Period, @Year
        DELETE FROM @Entries WHERE TYPE = @Type AND BRANCH = @Branch AND DISSECTION = @Code
    END
END
GO
