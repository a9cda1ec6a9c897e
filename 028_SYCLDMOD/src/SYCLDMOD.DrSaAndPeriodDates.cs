/*
 * Works out and checks posting dates and periods for the DR and SA modules together (named AR and
 * Stock in messages), and for any single module, against date windows held in shared instance
 * fields. Each entry point first has CLNDR_GET_VALID_DR_SA_DATES or CLNDR_GET_VALID_DATES fill the
 * current-period window (CLNDR_CP_START_DATE/END) and the next-period window
 * (CLNDR_NP_START_DATE/END). It may then stretch or move the current window into the next period,
 * and either accepts dateRaised or replaces it with today clamped into the window. Future flags
 * record that a module posts into its next period; when SA and DR share a period, SA's period is
 * stepped one ahead. Failures return CLNDR_ERR_DATE with texts in CLNDR_RET_MSG0 and
 * CLNDR_RET_MSG, and each call overwrites the fields the previous call left.
 */
using System;
using SYCLDMOD.Models;
using SYCLDMOD.Repositories;

namespace SYCLDMOD;

public partial class SYCLDMOD
{
    /// <summary>
    /// Returns the date that DR and SA postings should default to. If the valid-date lookup reports
    /// a positive error, dateRaised comes back unchanged and no DR/SA date fields are set.
    /// </summary>
    public DateTime? CLNDR_GET_DR_SA_DFLT_DATE(bool refreshSyscont, DateTime dateRaised)
    {
        CLNDR_INIT_PERIOD_DATES();
        if (CLNDR_GET_VALID_DR_SA_DATES(refreshSyscont) > 0)
        {
            return dateRaised;
        }

        // Comparing dateRaised with nullable window dates uses lifted operators, so a null bound
        // makes the range test false and the date counts as outside.
        if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
        {
            // Only when neither module is already future and the date lies after the window is
            // DR's next period loaded and the window end stretched to it, so the window can then
            // span two periods.
            if (!CLNDR_DR_FUT && !CLNDR_SA_FUT)
            {
                if (dateRaised > CLNDR_CP_END_DATE)
                {
                    CLNDR_GET_PERIOD_DATES(true, this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]);
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }
            }
        }
        // Sets DR's future flag when the date falls in the next period; this block only sets the
        // flag, never clears it.
        if (!CLNDR_DR_FUT 
            && dateRaised >= CLNDR_NP_START_DATE 
            && dateRaised <= CLNDR_NP_END_DATE)
        {
            CLNDR_DR_FUT = true;
        }

        // A period difference of 0 means SA and DR are in the same period; only then does SA
        // follow DR forward, with its period/year stepped by one and the window end stretched.
        if (!CLNDR_SA_FUT 
            && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0 
            && dateRaised >= CLNDR_NP_START_DATE 
            && dateRaised <= CLNDR_NP_END_DATE)
        {
            CLNDR_SA_FUT = true;
            CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
            CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
        }

        if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
        {
            CLNDR_DR_DATE = dateRaised;
            CLNDR_SA_DATE = dateRaised;
            return dateRaised;   
        }

        // Otherwise today is clamped into the window, and DR's future flag is recomputed from
        // where that default lands, which can turn a flag set above back off.
        CLNDR_DR_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
        CLNDR_DR_FUT = CLNDR_DR_DATE is { } dt && dt >= CLNDR_NP_START_DATE && dt <= CLNDR_NP_END_DATE;
        // If the default put DR in the next period while SA is level with it, SA's period is first
        // reset from the module arrays, so after the step it sits exactly one past the stored SA
        // period.
        if (this.CLNDR_DR_FUT && !CLNDR_SA_FUT && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0)
        {
            this.CLENDAR_SA_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];
            this.CLENDAR_SA_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE];
            CLNDR_SA_FUT = true;
            CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
        }
        // SA always shares DR's date on this path.
        CLNDR_SA_DATE = CLNDR_DR_DATE;
        return CLNDR_DR_DATE;
    }

    /// <summary>
    /// Returns the lookup error if it is positive, 0 when the date fits, or CLNDR_ERR_DATE with
    /// messages set. Both dates are preset to dateRaised so they keep it on success; on failure
    /// they are replaced by the default.
    /// </summary>
    public int CLNDR_VALIDATE_DR_SA_DATE(bool refreshSyscont, DateTime dateRaised)
    {
        CLNDR_RET_MSG0 = "";
        CLNDR_RET_MSG = "";
        CLNDR_DR_DATE = dateRaised;
        CLNDR_SA_DATE = dateRaised;
        int error = CLNDR_GET_VALID_DR_SA_DATES(refreshSyscont);
        if (error > 0)
            return error;
        
        // Unlike CLNDR_GET_DR_SA_DFLT_DATE, this stretches the window whenever the date is outside
        // it, before or after, and uses DR's working period rather than the module-array period.
        if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE) &&
            !CLNDR_DR_FUT && !CLNDR_SA_FUT)
        {
            CLNDR_GET_PERIOD_DATES(true, this.CLENDAR_DR_PERIOD, this.CLENDAR_DR_FIN_YEAR);
            CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
        }

        if (!CLNDR_DR_FUT 
            && dateRaised >= CLNDR_NP_START_DATE
            && dateRaised <= CLNDR_NP_END_DATE)
        {
            CLNDR_DR_FUT = true;
        }

        if (!CLNDR_SA_FUT 
            && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0 
            && dateRaised >= CLNDR_NP_START_DATE 
            && dateRaised <= CLNDR_NP_END_DATE)
        {
            CLNDR_SA_FUT = true;
            CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
            CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
        }
        if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
        {
            return 0;
        }

        // With both statuses above 0, both periods have closed. Otherwise a positive DR status
        // names AR, then a positive SA status names Stock, then a positive period difference says
        // Stock leads, and the fallback names AR's period. Example: DR status 0 and SA status 2
        // give the Stock-closed text.
        CLNDR_RET_MSG0 = CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] <= 0 || CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] <= 0 
            ? CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 
                ? "AR Period " + CLENDAR_DR_PERIOD + " has closed" 
                : CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0 
                    ? "Stock Period " + CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE] + " has closed" 
                    : this.GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) > 0 
                        ? "Stock Period is 1 ahead of AR Period" 
                        : "AR is in Period " + CLENDAR_DR_PERIOD
            : "AR and Stock Period " + CLENDAR_DR_PERIOD + " have closed";
        // The window bounds are concatenated in DateTime's default string form; a null bound
        // appears as empty text.
        CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
        CLNDR_DR_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
        CLNDR_DR_FUT = CLNDR_DR_DATE >= CLNDR_NP_START_DATE && CLNDR_DR_DATE <= CLNDR_NP_END_DATE;
        if (CLNDR_DR_FUT && !CLNDR_SA_FUT && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0)
        {
            this.CLENDAR_SA_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];
            this.CLENDAR_SA_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE];
            CLNDR_SA_FUT = true;
            CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
        }
        CLNDR_SA_DATE = CLNDR_DR_DATE;
        return CLNDR_ERR_DATE;
    }

    /// <summary>
    /// Same flow as CLNDR_VALIDATE_DR_SA_DATE. But when the date is outside the window and lands in
    /// DR's next period, the window is moved wholly to that period instead of stretched, so
    /// current-period dates no longer fit for this call.
    /// </summary>
    public int CLNDR_SET_DR_SA_DATE_PERIOD(bool refreshSyscont, DateTime dateRaised)
    {
        CLNDR_RET_MSG0 = "";
        CLNDR_RET_MSG = "";
        int error = CLNDR_GET_VALID_DR_SA_DATES(refreshSyscont);
        if (error > 0)
        {
            return error;
        }
        
        WriteToLog($"CLNDR_SET_DR_SA_DATE_PERIOD - CLNDR_DR_FUT: {CLNDR_DR_FUT} ST_DATE: {CLNDR_CP_START_DATE} ED_DATE: {CLNDR_CP_END_DATE}");
        if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE) &&
            !CLNDR_DR_FUT && !CLNDR_SA_FUT)
        {
            CLNDR_GET_PERIOD_DATES(true, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
            if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
            {
                CLNDR_DR_FUT = true;
                CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
            }
            else
            {
                CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
            }
        }

        // The next-period bounds are logged only when DR was not already future on reaching this
        // step.
        if (!CLNDR_DR_FUT)
        {
            if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
            {
                CLNDR_DR_FUT = true;
            }
            WriteToLog($"CLNDR_SET_DR_SA_DATE_PERIOD - CLNDR_DR_FUT: {CLNDR_DR_FUT} ST_DATE: {CLNDR_CP_START_DATE} ED_DATE: {CLNDR_CP_END_DATE}" +
                       $" NP_START: {CLNDR_NP_START_DATE} NP_END: {CLNDR_NP_END_DATE}");
        }

        // Unlike the two methods above, the window end is not stretched here when SA follows DR
        // forward.
        if (!this.CLNDR_SA_FUT 
            && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0 
            && dateRaised >= CLNDR_NP_START_DATE 
            && dateRaised <= CLNDR_NP_END_DATE)
        {
            CLNDR_SA_FUT = true;
            CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
        }
        // error is 0 here, because positive values were returned earlier.
        if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
        {
            CLNDR_DR_DATE = dateRaised;
            CLNDR_SA_DATE = dateRaised;
            return error;
        }

        CLNDR_RET_MSG0 = CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] <= 0 || CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] <= 0 ? 
            CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 
            ? "AR Period " + CLENDAR_DR_PERIOD + " has closed" : CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0 
                ? "Stock Period " + CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE] + " has closed" 
                : this.GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) > 0 
                    ? "Stock Period is 1 ahead of AR Period" 
                    : "AR is in Period " + CLENDAR_DR_PERIOD 
            : "AR and Stock Period " + CLENDAR_DR_PERIOD + " have closed";
        
        CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
        CLNDR_DR_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
        CLNDR_DR_FUT = CLNDR_DR_DATE >= CLNDR_NP_START_DATE && CLNDR_DR_DATE <= CLNDR_NP_END_DATE;
        if (CLNDR_DR_FUT && !CLNDR_SA_FUT && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0)
        {
            CLENDAR_SA_PERIOD = CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];
            CLENDAR_SA_FIN_YEAR = CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE];
            CLNDR_SA_FUT = true;
            CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
        }
        CLNDR_SA_DATE = CLNDR_DR_DATE;
        
        return CLNDR_ERR_DATE;
    }
    
    /// <summary>
    /// Delegates to the internal routine with true as its second argument.
    /// </summary>
    public bool CLNDR_DELETE_DELAY_EOP_RECORD(string moduleCode) => CLNDR_DELETE_DELAY_EOP_RECORD_INT(moduleCode, true);

    /// <summary>
    /// Passes the date, period, year and future fields of the matching module by ref, so
    /// CLNDR_SET_DATE_PERIOD updates them in place. An unmatched code returns 0 and changes
    /// nothing.
    /// </summary>
    public int CLNDR_SET_MD_DATE_PERIOD(
        bool refreshSyscont,
        int moduleCodeNumber,
        bool allowFuture,
        DateTime dateRaised)
    {

        return moduleCodeNumber switch
        {
            CLNDR_GL_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_GL_MDL_CODE, allowFuture, dateRaised, ref CLNDR_GL_DATE, ref CLENDAR_GL_PERIOD, ref CLENDAR_GL_FIN_YEAR, ref CLNDR_GL_FUT),
            CLNDR_CB_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_CB_MDL_CODE, allowFuture, dateRaised, ref CLNDR_CB_DATE, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR, ref CLNDR_CB_FUT),
            CLNDR_DR_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_DR_MDL_CODE, allowFuture, dateRaised, ref CLNDR_DR_DATE, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR, ref CLNDR_DR_FUT),
            CLNDR_CR_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_CR_MDL_CODE, allowFuture, dateRaised, ref CLNDR_CR_DATE, ref CLENDAR_CR_PERIOD, ref CLENDAR_CR_FIN_YEAR, ref CLNDR_CR_FUT),
            CLNDR_SA_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_SA_MDL_CODE, allowFuture, dateRaised, ref CLNDR_SA_DATE, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR, ref CLNDR_SA_FUT),
            CLNDR_JC_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_JC_MDL_CODE, allowFuture, dateRaised, ref CLNDR_JC_DATE, ref CLENDAR_JC_PERIOD, ref CLENDAR_JC_FIN_YEAR, ref CLNDR_JC_FUT),
            CLNDR_PR_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_PR_MDL_CODE, allowFuture, dateRaised, ref CLNDR_PR_DATE, ref CLENDAR_PR_PERIOD, ref CLENDAR_PR_FIN_YEAR, ref CLNDR_PR_FUT),
            CLNDR_FA_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_FA_MDL_CODE, allowFuture, dateRaised, ref CLNDR_FA_DATE, ref CLENDAR_FA_PERIOD, ref CLENDAR_FA_FIN_YEAR, ref CLNDR_FA_FUT),
            CLNDR_PC_MDL_CODE => CLNDR_SET_DATE_PERIOD(refreshSyscont, CLNDR_PC_MDL_CODE, allowFuture, dateRaised, ref CLNDR_PC_DATE, ref CLENDAR_PC_PERIOD, ref CLENDAR_PC_FIN_YEAR, ref CLNDR_PC_FUT),
            _ => 0
        };
    }
    
    /// <summary>
    /// Validates or defaults dateRaised for one module and updates the caller's module fields
    /// through ref. Returns 0 when the date is accepted, otherwise CLNDR_ERR_DATE with messages
    /// set.
    /// </summary>
    public int CLNDR_SET_DATE_PERIOD(
        bool refreshSyscont,
        int moduleCodeNumber,
        bool allowFuture,
        DateTime dateRaised,
        ref DateTime? moduleDate,
        ref int modulePeriod,
        ref int moduleYear,
        ref bool moduleFuture)
    {
        bool stockMovedToNextPeriod = false;
        this.CLNDR_RET_MSG = "";
        this.CLNDR_RET_MSG0 = "";
        int result = 0;
        // Fills the window fields and the module's period, year and future flag; every test below
        // depends on this running first.
        CLNDR_GET_VALID_DATES(refreshSyscont, moduleCodeNumber, ref modulePeriod, ref moduleYear, ref moduleFuture);
        if (allowFuture)
        {
            // Clearing the next-period bounds for a non-future module makes later next-period
            // tests false until CLNDR_GET_PERIOD_DATES reloads them.
            if (!moduleFuture)
            {
                CLNDR_NP_START_DATE = new DateTime?();
                CLNDR_NP_END_DATE = new DateTime?();
            }
            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
            {
                if (!moduleFuture)
                {
                    CLNDR_GET_PERIOD_DATES(true, modulePeriod, moduleYear);
                    // A date in the next period moves the window there. Otherwise the end is
                    // stretched only when a next-period end exists, so a null end leaves the
                    // window as it was.
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    {
                        moduleFuture = true;
                        CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                    }
                    else
                    {
                        if (CLNDR_NP_END_DATE.HasValue)
                        {
                            CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                        }
                    }

                    // Marked for stock so that the period step further down happens only after
                    // this path has loaded the next period.
                    if (moduleCodeNumber == CLNDR_SA_MDL_CODE)
                        stockMovedToNextPeriod = true;
                }
            }
        }

        if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
        {
            // The closed message is set only for dates before the next period's start when the
            // module status is positive; with a null start the test is false and only the range
            // message is given.
            if (dateRaised < CLNDR_NP_START_DATE && this.CLNDR_MDL_STATUS[moduleCodeNumber] > 0)
            {
                CLNDR_RET_MSG0 = $"{GetModuleCode(moduleCodeNumber)} Period has closed";
            }
            this.CLNDR_RET_MSG = System.String.Format("Date must be between {0} and {1}", CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            moduleDate = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            moduleFuture = moduleDate >= CLNDR_NP_START_DATE 
                           && moduleDate <= CLNDR_NP_END_DATE;
            // Stock's period is stepped once when its resulting date is in the next period; the
            // success path below applies the same rule.
            if (moduleFuture & stockMovedToNextPeriod && moduleCodeNumber == CLNDR_SA_MDL_CODE)
                CLNDR_INCREMENT_PERIOD(1, ref modulePeriod, ref moduleYear);
            return CLNDR_ERR_DATE;
        }
        
        if (moduleFuture & stockMovedToNextPeriod && moduleCodeNumber == CLNDR_SA_MDL_CODE)
            CLNDR_INCREMENT_PERIOD(1, ref modulePeriod, ref moduleYear);
        moduleDate = dateRaised;
        return result;
    }
    
    /// <summary>
    /// Uses DateTime.Today, the local clock's current date, as the preferred default.
    /// </summary>
    private DateTime? CLNDR_CALC_DEFLT_DATE(DateTime? startDate, DateTime? endDate)
    {
        return CLNDR_CALC_DEFLT_DATE_INT(startDate, endDate, DateTime.Today);
    }
    
    /// <summary>
    /// Returns currentSystemDate when it lies inside the bounds, else the nearer bound. Example:
    /// window 1st–31st of a month, current date the 15th of the next month, gives the 31st; the
    /// 10th of the prior month gives the 1st. A null start fails both tests and returns endDate,
    /// and a null end with a current date on or after start returns endDate, which is null.
    /// </summary>
    public DateTime? CLNDR_CALC_DEFLT_DATE_INT(
        DateTime? startDate, 
        DateTime? endDate,
        DateTime currentSystemDate)
    {
        if (currentSystemDate >= startDate && currentSystemDate <= endDate)
        {
            return currentSystemDate;
        }

        return currentSystemDate < startDate ? startDate : endDate;
    }
    
    /// <summary>
    /// Steps the period back by periodsAgo through a negative increment and writes that period's
    /// bounds into CLNDR_PA_START_DATE and CLNDR_PA_END_DATE. The next-period outputs go to locals
    /// and are dropped, and the caller's period and year are passed by value.
    /// </summary>
    public void CLNDR_GET_PERIODS_AGO_DATES(int periodsAgo, int period, int year)
    {
        DateTime? startDate = new DateTime?();
        DateTime? endDate = new DateTime?();
        CLNDR_INCREMENT_PERIOD(periodsAgo * -1, ref period, ref year);
        CLNDR_GET_PERIOD_DATES_INT(false, period, year, ref this.CLNDR_PA_START_DATE, ref this.CLNDR_PA_END_DATE, ref startDate, ref endDate);
    }

    /// <summary>
    /// Looks the calendar row up by year and period. On a miss it asks the repository to generate
    /// periods and years with arguments 20 and false, retries once, and returns null if the row is
    /// still absent.
    /// </summary>
    public DateTime? CLNDR_GET_PERIOD_START_DATE(int modulePeriod, int moduleYear)
    {
        SysClndr? sysClndrRecord = sysClndrRepo.GetSysClndrRecord(moduleYear, modulePeriod);
        if (sysClndrRecord is null)
        {
            sysClndrRepo.GeneratePeriodAndYears(20, false);
            sysClndrRecord = sysClndrRepo.GetSysClndrRecord(moduleYear, modulePeriod);
        }

        return sysClndrRecord?.StartDate;
    }
    
    public DateTime? CLNDR_GET_NP_START_DATE(int modulePeriod, int moduleYear)
    {
        // Moves to the following period, wrapping past syscont.Periods to period 1 of the next
        // year; with 12 periods, period 12 of year Y becomes period 1 of Y+1.
        modulePeriod++;
        if (modulePeriod > syscont.Periods)
        {
            modulePeriod = 1;
            moduleYear++;
        }

        SysClndr? sysClndrRecord = sysClndrRepo.GetSysClndrRecord(moduleYear, modulePeriod);
        if (sysClndrRecord is null)
        {
            sysClndrRepo.GeneratePeriodAndYears(20, false);
            sysClndrRecord = sysClndrRepo.GetSysClndrRecord(moduleYear, modulePeriod);
        }

        return sysClndrRecord?.StartDate;
    }
    
    public bool CLNDR_PERIOD_OPEN(
        int moduleCodeNumber, 
        int modulePeriod, 
        int moduleYear)
    {
        // The result is read from the module's CLNDR_MDL_STATUS slot after GetModuleStatus is
        // called; only a status of exactly 0 counts as open.
        this.GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
        return this.CLNDR_MDL_STATUS[moduleCodeNumber] == 0;
    }
    
    /// <summary>
    /// Loads the given period's bounds and its next period's bounds, then clamps baseDate into the
    /// next-period window when future is true, otherwise into the given period's window.
    /// </summary>
    public DateTime? CLNDR_GET_PERIOD_DFLT_DATE(
        bool future, 
        int modulePeriodNumber, 
        int moduleYear, 
        DateTime baseDate)
    {
        DateTime? startDate = new DateTime?();
        DateTime? endDate = new DateTime?();
        DateTime? nPstartDate = new DateTime?();
        DateTime? nPendDate = new DateTime?();
        CLNDR_GET_PERIOD_DATES_INT(future, modulePeriodNumber, moduleYear, ref startDate, ref endDate, ref nPstartDate, ref nPendDate);
        if (future)
            return CLNDR_CALC_DEFLT_DATE_INT(nPstartDate, nPendDate, baseDate);
        return CLNDR_CALC_DEFLT_DATE_INT(startDate, endDate, baseDate);
    }
    
    /// <summary>
    /// Fills the module fields like CLNDR_SET_DATE_PERIOD but never stretches the window, sets no
    /// messages and returns nothing. moduleDate becomes dateRaised when it fits, otherwise today
    /// clamped into the window.
    /// </summary>
    public void CLNDR_GET_VALID_DATES_SET_D(
        bool refreshSyscont,
        int moduleCodeNumber, 
        DateTime dateRaised, 
        ref DateTime? moduleDate, 
        ref int modulePeriod, 
        ref int moduleYear, 
        ref bool moduleFuture)
    {
        CLNDR_GET_VALID_DATES(refreshSyscont, moduleCodeNumber, ref modulePeriod, ref moduleYear, ref moduleFuture);

        if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
        {
            moduleDate = dateRaised;
            return;
        }
        
        moduleDate = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
        return;
    }
}
