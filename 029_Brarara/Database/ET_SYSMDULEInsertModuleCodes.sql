-- ET_SYSMDULEInsertModuleCodes: gives each module (GL, CB, AR, AP, SA, JC, PR, FA, PC) a row in sysmdule for
-- every period of @noOfYears financial years from the company's current one (syscont GL_FIN_YEAR), with the
-- year before it as well when @priorYear is 1: the same periods CalendarInsertDatePeriod puts in the
-- calendar. A period before the module's current one in syscont (AR is DR_PERIOD/DR_FIN_YEAR, AP is
-- CR_PERIOD/CR_FIN_YEAR, the others their own) has ended (STATUS 3); the current one and those after it are
-- open (STATUS 0), as 028 SYCLDMOD reads the status. Rows already there stay as they are. Called by
-- SYCLDMOD.InsertSysMduleData after the calendar is made.
CREATE PROCEDURE dbo.ET_SYSMDULEInsertModuleCodes
    @noOfYears int,
    @priorYear bit
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Periods int, @FirstYear int, @LastYear int, @Year int, @Period int
    DECLARE @Modules TABLE (MODULE varchar(5), CURRENT_PERIOD int)

    SELECT TOP 1 @Periods = PERIODS, @FirstYear = GL_FIN_YEAR FROM dbo.syscont ORDER BY RECNUM
    IF @Periods IS NULL
    BEGIN
        RAISERROR('ET_SYSMDULEInsertModuleCodes: no syscont record', 16, 1)
        RETURN 1
    END
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'GL', GL_FIN_YEAR * 100 + GL_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'CB', CB_FIN_YEAR * 100 + CB_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'AR', DR_FIN_YEAR * 100 + DR_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'AP', CR_FIN_YEAR * 100 + CR_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'SA', SA_FIN_YEAR * 100 + SA_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'JC', JC_FIN_YEAR * 100 + JC_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'PR', PR_FIN_YEAR * 100 + PR_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'FA', FA_FIN_YEAR * 100 + FA_PERIOD FROM dbo.syscont ORDER BY RECNUM
    INSERT INTO @Modules (MODULE, CURRENT_PERIOD)
    SELECT TOP 1 'PC', PC_FIN_YEAR * 100 + PC_PERIOD FROM dbo.syscont ORDER BY RECNUM

    SET @LastYear = @FirstYear + @noOfYears - 1
    IF @priorYear = 1
        SET @FirstYear = @FirstYear - 1
    SET @Year = @FirstYear
    WHILE @Year <= @LastYear
    BEGIN
        SET @Period = 1
        WHILE @Period <= @Periods
        BEGIN
            INSERT INTO dbo.sysmdule (MODULE, FIN_YEAR, FIN_PERIOD, STATUS)
            SELECT m.MODULE, @Year, @Period, CASE WHEN @Year * 100 + @Period < m.CURRENT_PERIOD THEN 3 ELSE 0 END
            FROM @Modules m
            WHERE NOT EXISTS (SELECT 1 FROM dbo.sysmdule s WHERE s.MODULE = m.MODULE AND s.FIN_YEAR = @Year AND s.FIN_PERIOD = @Period)
            SET @Period = @Period + 1
        END
        SET @Year = @Year + 1
    END
END
GO
