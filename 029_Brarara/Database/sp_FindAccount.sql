-- sp_FindAccount: the debtor account lookup of 024's lookup dialog (Brarara.NexusLookup's stored procedure
-- lookups, through Data.StandardNexusStoredProcedureCall, which derives the parameters: @iDef and @iAlt
-- first, then the caller's inputs, here the branch, then @iAltExecuted and the dialog's settings, read back
-- by name after the rows). The rows are armaster's accounts of @Branch (blank: every branch): RECNUM (handed
-- back for the chosen row), the shown columns, and ColourIndex (the row colour of the legend: on hold).
-- @iAlt 1 is the alternate layout, by name; @iAltExecuted tells which layout ran.
CREATE PROCEDURE dbo.sp_FindAccount
    @iDef int,
    @iAlt int,
    @Branch varchar(5),
    @iAltExecuted int OUTPUT,
    @FormTitle varchar(100) OUTPUT,
    @FormLegend varchar(255) OUTPUT,
    @ReturnColumnWidths varchar(100) OUTPUT,
    @ReturnColumnNames varchar(255) OUTPUT,
    @AscendingDescending varchar(4) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    SET @iAltExecuted = CASE WHEN @iAlt = 1 THEN 1 ELSE 0 END
    SET @FormTitle = 'Debtor Accounts'
    SET @FormLegend = 'Open,FFFFFF,On hold,F08080'
    SET @AscendingDescending = 'ASC'
    IF @iAltExecuted = 1
    BEGIN
        SET @ReturnColumnWidths = '35,10,5'
        SET @ReturnColumnNames = 'Name,Code,Branch'
        SELECT RECNUM, NAME, CODE, BRANCH, CASE WHEN HOLD = 'Y' THEN 'F08080' ELSE '' END AS ColourIndex
        FROM dbo.armaster
        WHERE RTRIM(@Branch) = '' OR BRANCH = @Branch
        ORDER BY NAME, CODE
    END
    ELSE
    BEGIN
        SET @ReturnColumnWidths = '10,35,5'
        SET @ReturnColumnNames = 'Code,Name,Branch'
        SELECT RECNUM, CODE, NAME, BRANCH, CASE WHEN HOLD = 'Y' THEN 'F08080' ELSE '' END AS ColourIndex
        FROM dbo.armaster
        WHERE RTRIM(@Branch) = '' OR BRANCH = @Branch
        ORDER BY CODE
    END
END
GO
