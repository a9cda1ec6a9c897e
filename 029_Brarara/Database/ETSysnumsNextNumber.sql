-- ETSysnumsNextNumber: the next system-wide number of a document type (017 TranNum.IncSysNum, 007, 013/014
-- Invoice, 018/019). @DocumentType names a counter of sysnums, as 017 DecSysNum does ('INVOICE_NO',
-- 'DR_JOURNAL_NO', ...), or its stem ('INVOICE', 'RECEIPT' from 007). The counter holds the next number
-- to give: it is handed back and moved on by one, in the caller's transaction (DecSysNum moves it back
-- while it still stands one past the number given).
CREATE PROCEDURE dbo.ETSysnumsNextNumber
    @DocumentType varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Column sysname, @Sql nvarchar(400), @Number decimal(19,0)
    SET @Column = CASE WHEN RIGHT(RTRIM(@DocumentType), 3) = '_NO' THEN RTRIM(@DocumentType) ELSE RTRIM(@DocumentType) + '_NO' END
    IF NOT EXISTS (SELECT 1 FROM sys.columns WHERE object_id = OBJECT_ID('dbo.sysnums') AND name = @Column)
    BEGIN
        RAISERROR('ETSysnumsNextNumber: unknown document type %s', 16, 1, @DocumentType)
        RETURN 1
    END
    SET @Sql = N'UPDATE dbo.sysnums SET @Number = [' + @Column + N'], [' + @Column + N'] = [' + @Column + N'] + 1'
        + N' WHERE RECNUM = (SELECT MIN(RECNUM) FROM dbo.sysnums)'
    EXEC sp_executesql @Sql, N'@Number decimal(19,0) OUTPUT', @Number OUTPUT
    IF @Number IS NULL
    BEGIN
        RAISERROR('ETSysnumsNextNumber: no sysnums record', 16, 1)
        RETURN 1
    END
    SELECT CONVERT(varchar(20), @Number)
END
GO
