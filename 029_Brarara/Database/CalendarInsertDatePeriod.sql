-- CalendarInsertDatePeriod: makes the financial calendar (sysclndr) that 028 SYCLDMOD takes its period dates
-- from: a row for each period of @noOfYears financial years from the company's current one (syscont
-- GL_FIN_YEAR), with the year before it as well when @priorPeriod is 1. Periods already in the calendar stay
-- as they are. Each period starts on the day and month syscont.S4 holds for it (characters 15 to 66: DDMM
-- for each of up to 13 periods; 67-68: the first period that falls in the calendar year after the financial
-- year's own, 01 when none does; the layout 008's period check reads) and ends the day before the next one
-- starts; a 29 February start falls on the 28th in other years. Called by 028 (SysClndrRepository) when a
-- period it looks up is missing, and by SYCLDMOD.InsertSysMduleData.
CREATE PROCEDURE dbo.CalendarInsertDatePeriod
    @noOfYears int,
    @priorPeriod bit
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @Periods int, @Starts varchar(54), @NextYearFrom int, @FirstYear int, @LastYear int, @Year int, @Period int,
            @CalendarYear int, @Month int, @Day int, @Start datetime
    DECLARE @Calendar TABLE (FIN_YEAR int, FIN_PERIOD int, START_DATE datetime)

    SELECT TOP 1 @Periods = PERIODS, @Starts = SUBSTRING(S4, 15, 54), @FirstYear = GL_FIN_YEAR
    FROM dbo.syscont ORDER BY RECNUM
    IF @Periods IS NULL OR @Periods < 1 OR @Periods > 13 OR SUBSTRING(@Starts, 1, @Periods * 4) NOT LIKE REPLICATE('[0-9]', @Periods * 4)
        OR SUBSTRING(@Starts, 53, 2) NOT LIKE '[0-9][0-9]'
    BEGIN
        RAISERROR('CalendarInsertDatePeriod: syscont holds no period start dates', 16, 1)
        RETURN 1
    END
    SET @NextYearFrom = CONVERT(int, SUBSTRING(@Starts, 53, 2))
    SET @LastYear = @FirstYear + @noOfYears - 1
    IF @priorPeriod = 1
        SET @FirstYear = @FirstYear - 1

    -- the start of every period of the years asked for, and of the year after them (for the last end date)
    SET @Year = @FirstYear
    WHILE @Year <= @LastYear + 1
    BEGIN
        SET @Period = 1
        WHILE @Period <= @Periods
        BEGIN
            SET @Day = CONVERT(int, SUBSTRING(@Starts, (@Period - 1) * 4 + 1, 2))
            SET @Month = CONVERT(int, SUBSTRING(@Starts, (@Period - 1) * 4 + 3, 2))
            SET @CalendarYear = @Year
            IF @NextYearFrom > 1 AND @Period >= @NextYearFrom
                SET @CalendarYear = @Year + 1
            SET @Start = DATEADD(day, @Day - 1, DATEADD(month, @Month - 1, DATEADD(year, @CalendarYear - 1900, 0)))
            IF MONTH(@Start) <> @Month
                SET @Start = DATEADD(day, -DAY(@Start), @Start)
            INSERT INTO @Calendar (FIN_YEAR, FIN_PERIOD, START_DATE) VALUES (@Year, @Period, @Start)
            SET @Period = @Period + 1
        END
        SET @Year = @Year + 1
    END

    INSERT INTO dbo.sysclndr (FIN_YEAR, FIN_PERIOD, PERIOD_DESC, START_DATE, END_DATE)
    SELECT c.FIN_YEAR, c.FIN_PERIOD, 'Period ' + CONVERT(varchar(2), c.FIN_PERIOD) + ' ' + CONVERT(varchar(4), c.FIN_YEAR),
           c.START_DATE,
           DATEADD(day, -1, (SELECT n.START_DATE FROM @Calendar n
                             WHERE n.FIN_YEAR * 100 + n.FIN_PERIOD = (SELECT MIN(m.FIN_YEAR * 100 + m.FIN_PERIOD) FROM @Calendar m
                                                                      WHERE m.FIN_YEAR * 100 + m.FIN_PERIOD > c.FIN_YEAR * 100 + c.FIN_PERIOD)))
    FROM @Calendar c
    WHERE c.FIN_YEAR <= @LastYear
      AND NOT EXISTS (SELECT 1 FROM dbo.sysclndr s WHERE s.FIN_YEAR = c.FIN_YEAR AND s.FIN_PERIOD = c.FIN_PERIOD)
END
GO
