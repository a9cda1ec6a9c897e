-- ETNextBranchNumber: the next number of a document type for a branch (017 TranNum.IncBrnchNum, 007,
-- 018/019 Release), used where syscont.SYSTEM_WIDE_NOS is 'N'. The number is the sales (or expense)
-- branch's own: where sysbrnch.OWN_TRAN_NUMS is 'Y', the branch's TRANS_PREFIX followed by its counter
-- of that type (the counter holds the next number and moves on by one, as 017 DecBrnchNum expects);
-- otherwise the system-wide number (ETSysnumsNextNumber). A blank sales branch falls back to the home
-- branch; the retail module's branch, when given, comes first.
CREATE PROCEDURE dbo.ETNextBranchNumber
    @DocumentType varchar(50),
    @DebtorCreditorHomeBranch varchar(5),
    @DebtorSalesBranch#CreditorExpenseBranch varchar(5),
    @RetailModuleBranch varchar(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Branch varchar(5), @Column sysname, @Sql nvarchar(400), @Number decimal(19,0), @Prefix varchar(2)
    SET @Branch = COALESCE(NULLIF(RTRIM(@RetailModuleBranch), ''), NULLIF(RTRIM(@DebtorSalesBranch#CreditorExpenseBranch), ''), @DebtorCreditorHomeBranch)
    SET @Column = CASE WHEN RIGHT(RTRIM(@DocumentType), 3) = '_NO' THEN RTRIM(@DocumentType) ELSE RTRIM(@DocumentType) + '_NO' END
    IF NOT EXISTS (SELECT 1 FROM dbo.sysbrnch WHERE BRANCH = @Branch AND OWN_TRAN_NUMS = 'Y') OR NOT EXISTS (SELECT 1 FROM sys.columns WHERE object_id = OBJECT_ID('dbo.sysbrnch') AND name = @Column)
    BEGIN
        EXEC dbo.ETSysnumsNextNumber @DocumentType
        RETURN 0
    END
    SELECT @Prefix = RTRIM(TRANS_PREFIX) FROM dbo.sysbrnch WHERE BRANCH = @Branch
    SET @Sql = N'UPDATE dbo.sysbrnch SET @Number = [' + @Column + N'], [' + @Column + N'] = [' + @Column + N'] + 1'
        + N' WHERE BRANCH = @Branch'
    EXEC sp_executesql @Sql, N'@Branch varchar(5), @Number decimal(19,0) OUTPUT', @Branch, @Number OUTPUT
    SELECT @Prefix + CONVERT(varchar(20), @Number)
END
GO
