/*
 * Works out accounting-period state for numbered modules: each module's current period and year
 * come from the cached syscont record, period start and end dates come from SysClndr records, and
 * open or closed status comes from the module repository. Results travel mostly through shared
 * instance fields: the CLNDR_CP_ and CLNDR_NP_ date pairs, the CLNDR_MDL_PERIOD,
 * CLNDR_MDL_FIN_YEAR and CLNDR_MDL_STATUS arrays, the per-module CLENDAR_ period fields and _FUT
 * flags, and the CLNDR_RET_MSG texts. Date validation runs from CLNDR_VALIDATE_MD_DATE into
 * CLNDR_VALIDATE_DATE, which calls CLNDR_GET_VALID_DATES to load the period, status and date
 * window before comparing the date. ReadSyscontValues must have run before any method that reads
 * syscont without a refresh flag, and period arithmetic wraps at syscont.Periods. A missing
 * calendar record triggers GeneratePeriodAndYears before one retry.
 */
namespace SYCLDMOD
{
    using System;
    using Brarara;
    using global::SYCLDMOD.Models;

    public partial class SYCLDMOD
    {

        /// <summary>
        /// Resolves a module's working period and the date window it may post to. The period and
        /// year come from syscont into the ref arguments and the per-module arrays, then the module
        /// status is read, and any status above zero counts as a closed current period, so the
        /// window moves on to the next period. On return, CLNDR_CP_START_DATE and CLNDR_CP_END_DATE
        /// hold the usable window, and moduleFuture says whether that window is the next period.
        /// </summary>
        public void CLNDR_GET_VALID_DATES(bool refreshSyscont, int moduleCodeNumber, ref int modulePeriod, ref int moduleYear, ref bool moduleFuture)
        {
            if (refreshSyscont)
            {
                // This is the only place syscont is refetched here; with refreshSyscont false the
                // values loaded earlier are used, so a prior read must have happened.
                this.ReadSyscontValues();
            }

            this.CLNDR_GET_PERIOD_YEAR(moduleCodeNumber, ref modulePeriod, ref moduleYear);
            WriteToLog("CLNDR_GET_VALID_DATES->CLNDR_GET_PERIOD_YEAR - Module code number: " + moduleCodeNumber + " Module period: " + modulePeriod + " Module financial year: " + moduleYear);

            this.GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
            WriteToLog("CLNDR_GET_VALID_DATES->CLNDR_MDL_STATUS - CLNDR_MDL_STATUS[IMDLCODE]: " + CLNDR_MDL_STATUS[moduleCodeNumber]);

            moduleFuture = CLNDR_MDL_STATUS[moduleCodeNumber] > 0;
            WriteToLog("CLNDR_GET_VALID_DATES->BMDLFUTURE: " + moduleFuture);

            // With moduleFuture true this fills only the next-period fields and leaves the
            // current-period fields as they were, which is why the copy below is needed.
            this.CLNDR_GET_PERIOD_DATES(moduleFuture, modulePeriod, moduleYear);

            // Copying the next-period dates over the current-period dates makes later checks
            // validate against the next period; the null checks keep the old window when no
            // calendar record was found.
            if (moduleFuture)
            {
                if (CLNDR_NP_START_DATE != null)
                {
                    CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                }

                if (CLNDR_NP_END_DATE != null)
                {
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }
            }

            WriteToLog("CLNDR_GET_VALID_DATES->CLNDR_GET_PERIOD_DATES - START_DATE: " + CLNDR_CP_START_DATE + " END_DATE: " + CLNDR_CP_END_DATE + " NP_START: " + CLNDR_NP_START_DATE + " NP_END: " + CLNDR_NP_END_DATE);

            // Only for the SA module is the returned period itself also advanced one step; with 12
            // periods a year, period 12 becomes period 1 of the following year.
            if (moduleFuture && moduleCodeNumber == CLNDR_SA_MDL_CODE)
            {
                this.CLNDR_INCREMENT_PERIOD(1, ref modulePeriod, ref moduleYear);
            }
        }

        /// <summary>
        /// Replaces the cached syscont record; every method here that reads syscont or its Periods
        /// value depends on this having run at least once.
        /// </summary>
        public void ReadSyscontValues()
        {
            syscont = syscontRepo.GetPeriodAndYears();
        }

        /// <summary>
        /// Copies each module's period and year from syscont into the working CLENDAR_ fields. SO
        /// and SQ take the SA values and PO takes the CR values.
        /// </summary>
        private void InitialiseGlobalVariables()
        {
            CLENDAR_GL_PERIOD = (int)syscont.GlPeriod;
            CLENDAR_GL_FIN_YEAR = (int)syscont.GlFinancialYear;
            CLENDAR_CB_PERIOD = (int)syscont.CbPeriod;
            CLENDAR_CB_FIN_YEAR = (int)syscont.CbFinancialYear;
            CLENDAR_DR_PERIOD = (int)syscont.DrPeriod;
            CLENDAR_DR_FIN_YEAR = (int)syscont.DrFinancialYear;
            CLENDAR_CR_PERIOD = (int)syscont.CrPeriod;
            CLENDAR_CR_FIN_YEAR = (int)syscont.CrFinancialYear;
            CLENDAR_SA_PERIOD = (int)syscont.SaPeriod;
            CLENDAR_SA_FIN_YEAR = (int)syscont.SaFinancialYear;
            CLENDAR_JC_PERIOD = (int)syscont.JcPeriod;
            CLENDAR_JC_FIN_YEAR = (int)syscont.JcFinancialYear;
            CLENDAR_PR_PERIOD = (int)syscont.PrPeriod;
            CLENDAR_PR_FIN_YEAR = (int)syscont.PrFinancialYear;
            CLENDAR_FA_PERIOD = (int)syscont.FaPeriod;
            CLENDAR_FA_FIN_YEAR = (int)syscont.FaFinancialYear;
            CLENDAR_PC_PERIOD = (int)syscont.PcPeriod;
            CLENDAR_PC_FIN_YEAR = (int)syscont.PcFinancialYear;
            CLENDAR_SO_PERIOD = (int)syscont.SaPeriod;
            CLENDAR_SO_FIN_YEAR = (int)syscont.SaFinancialYear;
            CLENDAR_SQ_PERIOD = (int)syscont.SaPeriod;
            CLENDAR_SQ_FIN_YEAR = (int)syscont.SaFinancialYear;
            CLENDAR_PO_PERIOD = (int)syscont.CrPeriod;
            CLENDAR_PO_FIN_YEAR = (int)syscont.CrFinancialYear;
        }

        /// <summary>
        /// Loads period and year for module codes 1 through CLNDR_MAX_MDLS in order. Only the first
        /// call may refresh syscont, so the record is read at most once per pass. The loop ends at
        /// the first module that fails, whether its code has no case or syscont is null.
        /// </summary>
        public void CLNDR_SET_MDLS_PERIOD_LOADED(bool refreshSyscont)
        {
            for (int i = 1; i <= CLNDR_MAX_MDLS; i++)
            {
                if (i == 1)
                {
                    if (!CLNDR_SET_MDL_PERIOD_LOADED(i, refreshSyscont))
                    {
                        return;
                    }
                }
                else if (!CLNDR_SET_MDL_PERIOD_LOADED(i, false))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the module's period and year from syscont into the modulePeriod and moduleYear
        /// members. It returns false for codes outside 1..CLNDR_MAX_MDLS, for a null syscont, and
        /// for codes with no case below; that last case also resets both members to zero.
        /// </summary>
        public bool CLNDR_SET_MDL_PERIOD_LOADED(int moduleCodeNumber, bool refreshSyscont)
        {
            if (moduleCodeNumber < 1 || moduleCodeNumber > CLNDR_MAX_MDLS)
            {
                return false;
            }

            if (refreshSyscont)
            {
                this.ReadSyscontValues();
            }
            if (syscont == null)
            {
                return false;
            }
            else
            {
                switch (moduleCodeNumber)
                {
                    case CLNDR_GL_MDL_CODE:
                        modulePeriod = syscont.GlPeriod;
                        moduleYear = syscont.GlFinancialYear;
                        break;
                    case CLNDR_CB_MDL_CODE:
                        modulePeriod = syscont.CbPeriod;
                        moduleYear = syscont.CbFinancialYear;
                        break;
                    case CLNDR_DR_MDL_CODE:
                        modulePeriod = syscont.DrPeriod;
                        moduleYear = syscont.DrFinancialYear;
                        break;
                    case CLNDR_CR_MDL_CODE:
                        modulePeriod = syscont.CrPeriod;
                        moduleYear = syscont.CrFinancialYear;
                        break;
                    case CLNDR_SA_MDL_CODE:
                        modulePeriod = syscont.SaPeriod;
                        moduleYear = syscont.SaFinancialYear;
                        break;
                    case CLNDR_JC_MDL_CODE:
                        modulePeriod = syscont.JcPeriod;
                        moduleYear = syscont.JcFinancialYear;
                        break;
                    case CLNDR_PR_MDL_CODE:
                        modulePeriod = syscont.PrPeriod;
                        moduleYear = syscont.PrFinancialYear;
                        break;
                    case CLNDR_FA_MDL_CODE:
                        modulePeriod = syscont.FaPeriod;
                        moduleYear = syscont.FaFinancialYear;
                        break;
                    case CLNDR_PC_MDL_CODE:
                        modulePeriod = syscont.PcPeriod;
                        moduleYear = syscont.PcFinancialYear;
                        break;
                    default:
                        modulePeriod = 0;
                        moduleYear = 0;
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Records the start date of the period after the module's current period in
        /// CLNDR_MDL_FUT_BASED_DATE and sets CLNDR_OP_FUT. The period, year and date parameters are
        /// value copies, so the lookups' writes to them stay local. The module's entries in
        /// CLNDR_MDL_PERIOD and CLNDR_MDL_FIN_YEAR are saved first and restored afterwards because
        /// CLNDR_GET_PERIOD_YEAR overwrites them.
        /// </summary>
        public void CLNDR_SET_FUT_BASED_DATE(int moduleCodeNumber, int modulePeriod, int moduleYear, DateTime? periodStartDate, DateTime? periodEndDate, DateTime? nextPeriodStartDate, DateTime? nextPeriodEndDate)
        {
            int periodSaved = CLNDR_MDL_PERIOD[moduleCodeNumber];
            int yearSaved = CLNDR_MDL_FIN_YEAR[moduleCodeNumber];

            this.ReadSyscontValues();
            this.CLNDR_GET_PERIOD_YEAR(moduleCodeNumber, ref modulePeriod, ref moduleYear);
            // Passing true asks for the next period, so only nextPeriodStartDate and
            // nextPeriodEndDate are filled; if no calendar record exists even after generation,
            // nextPeriodStartDate keeps the value passed in.
            this.CLNDR_GET_PERIOD_DATES_INT(true, modulePeriod, moduleYear, ref periodStartDate, ref periodEndDate, ref nextPeriodStartDate, ref nextPeriodEndDate);
            CLNDR_MDL_FUT_BASED_DATE[moduleCodeNumber] = nextPeriodStartDate;
            CLNDR_MDL_PERIOD[moduleCodeNumber] = periodSaved;
            CLNDR_MDL_FIN_YEAR[moduleCodeNumber] = yearSaved;
            if (!CLNDR_OP_FUT)
            {
                CLNDR_OP_FUT = true;
            }
        }

        /// <summary>
        /// Maps a date to the financial period and year whose calendar record contains it. The
        /// first lookup is accepted when its start date is not after the date. Clearing
        /// shouldTryInsertingSysclndrData before the recursive call means generation and retry
        /// happen at most once per instance.
        /// </summary>
        public void CLNDR_GET_PERIOD_FOR_DATE(DateTime date, ref int period, ref int year)
        {
            SysClndr sysClndrRecord = sysClndrRepo.GetRecordByDate(date, true);
            if (sysClndrRecord != null)
            {
                if (sysClndrRecord.StartDate <= date)
                {
                    period = (int)sysClndrRecord.FinPeriod;
                    year = (int)sysClndrRecord.FinYear;
                }
                else
                {
                    // The second lookup is accepted only when the date lies strictly between its
                    // start and end. If it also fails and generation was already tried, period and
                    // year are left as the caller passed them.
                    SysClndr sysClndrRecordAlternative = sysClndrRepo.GetRecordByDate(date, false);
                    if (sysClndrRecordAlternative != null
                    && date > sysClndrRecordAlternative.StartDate
                    && date < sysClndrRecordAlternative.EndDate)
                    {
                        period = (int)sysClndrRecordAlternative.FinPeriod;
                        year = (int)sysClndrRecordAlternative.FinYear;
                    }
                    else if (this.shouldTryInsertingSysclndrData)
                    {
                        sysClndrRepo.GeneratePeriodAndYears(20, false);
                        this.shouldTryInsertingSysclndrData = false;
                        CLNDR_GET_PERIOD_FOR_DATE(date, ref period, ref year);
                    }
                }
            }
            else
            {
                if (this.shouldTryInsertingSysclndrData)
                {
                    sysClndrRepo.GeneratePeriodAndYears(20, false);
                    this.shouldTryInsertingSysclndrData = false;
                    CLNDR_GET_PERIOD_FOR_DATE(date, ref period, ref year);
                }
                else
                {
                    // With no record and generation already tried, the SA module's current period
                    // and year from a fresh syscont read are used instead.
                    this.ReadSyscontValues();
                    period = (int)syscont.SaPeriod;
                    year = (int)syscont.SaFinancialYear;
                }
            }
        }

        /// <summary>
        /// Returns true when the date falls in the period right after the module's current period,
        /// and in that case stores the date's period and year in CLNDR_MDL_PERIOD and
        /// CLNDR_MDL_FIN_YEAR. With 12 periods, a module at period 12 of year 5 and a date in
        /// period 1 of year 6 give (6*12+1)-(5*12+12)=1, so the result is true; a date in the
        /// current period gives 0 and false.
        /// </summary>
        public bool CLNDR_IS_FUT_PERIOD_DATE(int moduleCodeNumber, DateTime date)
        {
            int period = CLNDR_MDL_PERIOD[moduleCodeNumber];
            int year = CLNDR_MDL_FIN_YEAR[moduleCodeNumber];

            // Reloading from syscont also rewrites the array entries, so the comparison below is
            // against syscont's current period for the module, not whatever was stored before.
            this.CLNDR_GET_PERIOD_YEAR(moduleCodeNumber, ref period, ref year);
            this.CLNDR_GET_PERIOD_FOR_DATE(date, ref period, ref year);

            if (this.GetPeriodDifference(period, year, CLNDR_MDL_PERIOD[moduleCodeNumber], CLNDR_MDL_FIN_YEAR[moduleCodeNumber]) == 1)
            {
                CLNDR_MDL_PERIOD[moduleCodeNumber] = period;
                CLNDR_MDL_FIN_YEAR[moduleCodeNumber] = year;
                return true;
            }
            return false;
        }

        public int CLNDR_PERIOD_DIFF(int IMDLBPERIOD, int IMDLBYEAR, int IMDLAPERIOD, int IMDLAYEAR)
        {
            return this.GetPeriodDifference(IMDLBPERIOD, IMDLBYEAR, IMDLAPERIOD, IMDLAYEAR);
        }

        /// <summary>
        /// Turns each period and year into a running period count, year*Periods+period, and
        /// subtracts the second count from the first, so a positive result means the first pair is
        /// later. With 12 periods, period 3 of year 7 against period 11 of year 6 gives 87-83=4.
        /// </summary>
        public int GetPeriodDifference(int moduleBeforePeriod, int moduleBeforeYear, int moduleAfterPeriod, int moduleAfterYear)
        {
            return (int)((moduleBeforeYear * syscont.Periods + moduleBeforePeriod) - (moduleAfterYear * syscont.Periods + moduleAfterPeriod));
        }

        /// <summary>
        /// Each call replaces logTrace with a new EtLogTrace carrying the message and the tag
        /// "SYCLDMOD".
        /// </summary>
        private void WriteToLog(string message)
        {
            logTrace = new EtLogTrace(message, "SYCLDMOD");
        }

        /// <summary>
        /// Sets the ref period and year from syscont for the given module and stores them in
        /// CLNDR_MDL_PERIOD and CLNDR_MDL_FIN_YEAR. For a code with no case it returns false but
        /// still stores the incoming values, unchanged, in both arrays.
        /// </summary>
        public bool CLNDR_GET_PERIOD_YEAR(int moduleCodeNumber, ref int modulePeriod, ref int moduleYear)
        {
            bool moduleSet = true;

            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE:
                    modulePeriod = (int)syscont.GlPeriod;
                    moduleYear = (int)syscont.GlFinancialYear;
                    break;
                case CLNDR_CB_MDL_CODE:
                    modulePeriod = (int)syscont.CbPeriod;
                    moduleYear = (int)syscont.CbFinancialYear;
                    break;
                case CLNDR_DR_MDL_CODE:
                    modulePeriod = (int)syscont.DrPeriod;
                    moduleYear = (int)syscont.DrFinancialYear;
                    break;
                case CLNDR_CR_MDL_CODE:
                    modulePeriod = (int)syscont.CrPeriod;
                    moduleYear = (int)syscont.CrFinancialYear;
                    break;
                case CLNDR_SA_MDL_CODE:
                    modulePeriod = (int)syscont.SaPeriod;
                    moduleYear = (int)syscont.SaFinancialYear;
                    break;
                case CLNDR_JC_MDL_CODE:
                    modulePeriod = (int)syscont.JcPeriod;
                    moduleYear = (int)syscont.JcFinancialYear;
                    break;
                case CLNDR_PR_MDL_CODE:
                    modulePeriod = (int)syscont.PrPeriod;
                    moduleYear = (int)syscont.PrFinancialYear;
                    break;
                case CLNDR_FA_MDL_CODE:
                    modulePeriod = (int)syscont.FaPeriod;
                    moduleYear = (int)syscont.FaFinancialYear;
                    break;
                case CLNDR_PC_MDL_CODE:
                    modulePeriod = (int)syscont.PcPeriod;
                    moduleYear = (int)syscont.PcFinancialYear;
                    break;
                default:
                    moduleSet = false;
                    break;
            }
            this.CLNDR_MDL_PERIOD[moduleCodeNumber] = modulePeriod;
            this.CLNDR_MDL_FIN_YEAR[moduleCodeNumber] = moduleYear;
            return moduleSet;
        }

        /// <summary>
        /// Validates a date for one module by passing that module's own date, period, year and
        /// future fields to CLNDR_VALIDATE_DATE by reference, so the results persist in those
        /// fields. A code with no case returns 0 without validating anything.
        /// </summary>
        public int CLNDR_VALIDATE_MD_DATE(bool refreshSyscont, int moduleCodeNumber, bool allowFuture, DateTime dateRaised)
        {
            int returnValue = 0;
            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_GL_MDL_CODE, allowFuture, dateRaised, ref CLNDR_GL_DATE, ref CLENDAR_GL_PERIOD, ref CLENDAR_GL_FIN_YEAR, ref CLNDR_GL_FUT);
                    break;
                case CLNDR_CB_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_CB_MDL_CODE, allowFuture, dateRaised, ref CLNDR_CB_DATE, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR, ref CLNDR_CB_FUT);
                    break;
                case CLNDR_DR_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_DR_MDL_CODE, allowFuture, dateRaised, ref CLNDR_DR_DATE, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR, ref CLNDR_DR_FUT);
                    break;
                case CLNDR_CR_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_CR_MDL_CODE, allowFuture, dateRaised, ref CLNDR_CR_DATE, ref CLENDAR_CR_PERIOD, ref CLENDAR_CR_FIN_YEAR, ref CLNDR_CR_FUT);
                    break;
                case CLNDR_SA_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_SA_MDL_CODE, allowFuture, dateRaised, ref CLNDR_SA_DATE, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR, ref CLNDR_SA_FUT);
                    break;
                case CLNDR_JC_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_JC_MDL_CODE, allowFuture, dateRaised, ref CLNDR_JC_DATE, ref CLENDAR_JC_PERIOD, ref CLENDAR_JC_FIN_YEAR, ref CLNDR_JC_FUT);
                    break;
                case CLNDR_PR_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_PR_MDL_CODE, allowFuture, dateRaised, ref CLNDR_PR_DATE, ref CLENDAR_PR_PERIOD, ref CLENDAR_PR_FIN_YEAR, ref CLNDR_PR_FUT);
                    break;
                case CLNDR_FA_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_FA_MDL_CODE, allowFuture, dateRaised, ref CLNDR_FA_DATE, ref CLENDAR_FA_PERIOD, ref CLENDAR_FA_FIN_YEAR, ref CLNDR_FA_FUT);
                    break;
                case CLNDR_PC_MDL_CODE:
                    returnValue = this.CLNDR_VALIDATE_DATE(refreshSyscont, CLNDR_PC_MDL_CODE, allowFuture, dateRaised, ref CLNDR_PC_DATE, ref CLENDAR_PC_PERIOD, ref CLENDAR_PC_FIN_YEAR, ref CLNDR_PC_FUT);
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns 0 and sets moduleDate to dateRaised when the date falls in the module's allowed
        /// window. Otherwise it returns CLNDR_ERR_DATE, sets CLNDR_RET_MSG (and CLNDR_RET_MSG0 when
        /// the period has closed) and replaces moduleDate with the value from
        /// CLNDR_CALC_DEFLT_DATE. With allowFuture, an open module accepts dates from the start of
        /// its current period to the end of the next one.
        /// </summary>
        public int CLNDR_VALIDATE_DATE(bool refreshSyscont, int moduleCodeNumber, bool allowFuture, DateTime dateRaised, ref DateTime? moduleDate, ref int modulePeriod, ref int moduleYear, ref bool moduleFuture)
        {
            bool decrementFirstTime = false;

            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";

            CLNDR_GET_VALID_DATES(refreshSyscont, moduleCodeNumber, ref modulePeriod, ref moduleYear, ref moduleFuture);

            // When the date misses the current period and future dates are allowed, the next
            // period's dates are fetched and the window's end is stretched to the next period's
            // end, so the window spans both periods.
            if (allowFuture && !moduleFuture)
            {
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
                {
                    CLNDR_GET_PERIOD_DATES(true, modulePeriod, moduleYear);
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;

                    // decrementFirstTime marks that the SA period number has not yet been
                    // advanced; CLNDR_GET_VALID_DATES advances it only when the module was already
                    // future.
                    if (moduleCodeNumber == CLNDR_SA_MDL_CODE)
                    {
                        decrementFirstTime = true;
                    }
                }
            }

            // If the date was inside the current period, the first block did not run and the
            // next-period dates are null from the non-future lookup; a comparison with a null
            // DateTime? is false, so moduleFuture stays false.
            if (allowFuture && !moduleFuture)
            {
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                {
                    moduleFuture = true;
                }
            }

            // For example, with the SA module open at period 3, a date in period 4 and allowFuture
            // true, the window becomes period 3 start to period 4 end, moduleFuture turns true,
            // the date is accepted and the period becomes 4.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
            {
                CLNDR_RET_MSG = "";

                if (moduleFuture && decrementFirstTime && moduleCodeNumber == CLNDR_SA_MDL_CODE)
                {
                    this.CLNDR_INCREMENT_PERIOD(1, ref modulePeriod, ref moduleYear);
                }

                moduleDate = dateRaised;

                return 0; //CLNDR_GOOD
            }

            // The closed message is set only when the module status is above zero and the date
            // comes before the next period's start; with null next-period dates the comparison is
            // false and no message is set.
            if (dateRaised < CLNDR_NP_START_DATE && CLNDR_MDL_STATUS[moduleCodeNumber] > 0)
            {
                CLNDR_RET_MSG0 = this.GetModuleCode(moduleCodeNumber) + " Period has closed";
            }

            this.CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;

            moduleDate = this.CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            // moduleFuture is recomputed for the replacement date, so it reports whether that date
            // lies in the next period.
            moduleFuture = moduleDate >= CLNDR_NP_START_DATE && moduleDate <= CLNDR_NP_END_DATE;

            if (moduleFuture && decrementFirstTime && moduleCodeNumber == CLNDR_SA_MDL_CODE)
            {
                this.CLNDR_INCREMENT_PERIOD(1, ref modulePeriod, ref moduleYear);
            }

            return CLNDR_ERR_DATE; //MNDR_INVDATE
        }

        /// <summary>
        /// Moves a period and year by INUMOFTIMES periods, wrapping at syscont.Periods; a negative
        /// count moves backwards and zero leaves both unchanged. Inputs in 1..Periods give results
        /// in that range. With 12 periods, period 11 plus 27 gives period 2 three years on, period
        /// 3 minus 5 gives period 10 of the previous year, and period 3 minus 15 gives period 12
        /// two years back.
        /// </summary>
        public void CLNDR_INCREMENT_PERIOD(int INUMOFTIMES, ref int IPERIOD, ref int IYEAR)
        {
            int wincperiod;
            if (INUMOFTIMES < 0)
            {
                INUMOFTIMES = Math.Abs(INUMOFTIMES);
                // When the count reaches an earlier year, the remainder left after the current
                // year's periods is split into whole years and a count back from the year end. A
                // remainder of 0 lands on period Periods: with 12 periods, period 3 minus 3 gives
                // period 12 of the previous year.
                if (IPERIOD - INUMOFTIMES <= 0)
                {
                    INUMOFTIMES -= IPERIOD;
                    IYEAR -= 1;
                    IPERIOD = INUMOFTIMES;
                    wincperiod = (int)(IPERIOD / syscont.Periods);

                    if (wincperiod > 0)
                    {
                        IPERIOD = IPERIOD - (wincperiod * (int)syscont.Periods);
                        IYEAR -= wincperiod;
                    }

                    IPERIOD = (int)(syscont.Periods - IPERIOD);
                }
                else
                {
                    IPERIOD = IPERIOD - INUMOFTIMES;
                }
            }
            else
            {
                // When the count passes the year end, the steps that finish the current year are
                // used first and then whole years are added. A leftover of exactly 0 becomes the
                // last period of the year before: with 12 periods, period 12 plus 24 gives period
                // 12 two years on.
                if (INUMOFTIMES + IPERIOD > syscont.Periods)
                {
                    wincperiod = (int)(syscont.Periods - IPERIOD);
                    INUMOFTIMES -= wincperiod;
                    IYEAR += 1;

                    if (INUMOFTIMES > syscont.Periods)
                    {
                        wincperiod = (int)(INUMOFTIMES / syscont.Periods);
                        IYEAR += wincperiod;
                        INUMOFTIMES -= wincperiod * (int)syscont.Periods;
                        IPERIOD = INUMOFTIMES;

                        if (IPERIOD == 0)
                        {
                            IPERIOD = (int)syscont.Periods;

                            IYEAR -= 1;
                        }
                    }
                    else
                    {
                        IPERIOD = INUMOFTIMES;
                    }
                }
                else
                {
                    IPERIOD = IPERIOD + INUMOFTIMES;
                }
            }
        }

        /// <summary>
        /// Writes the looked-up dates into the shared CLNDR_CP_ and CLNDR_NP_ fields.
        /// </summary>
        public void CLNDR_GET_PERIOD_DATES(bool moduleFuture, decimal modulePeriod, decimal moduleYear)
        {
            this.CLNDR_GET_PERIOD_DATES_INT(moduleFuture, modulePeriod, moduleYear, ref CLNDR_CP_START_DATE, ref CLNDR_CP_END_DATE, ref CLNDR_NP_START_DATE, ref CLNDR_NP_END_DATE);
        }

        /// <summary>
        /// The ref parameters shadow the fields of the same names, so writes go to whatever the
        /// caller passes. With moduleFuture the period is advanced one step, with period Periods
        /// wrapping to period 1 of the next year, and only the next-period pair is filled.
        /// Otherwise the current pair is filled and the next pair is set to null. If no record
        /// exists after one generation attempt, nothing is written.
        /// </summary>
        public void CLNDR_GET_PERIOD_DATES_INT(bool moduleFuture, decimal modulePeriod, decimal moduleYear, ref DateTime? CLNDR_CP_START_DATE, ref DateTime? CLNDR_CP_END_DATE, ref DateTime? CLNDR_NP_START_DATE, ref DateTime? CLNDR_NP_END_DATE)
        {
            if (moduleFuture)
            {
                modulePeriod += 1;
                if (modulePeriod > syscont.Periods)
                {
                    modulePeriod = 1;
                    moduleYear += 1;
                }
            }

            SysClndr sysClndrRecord = sysClndrRepo.GetSysClndrRecord(moduleYear, modulePeriod);

            if (sysClndrRecord == null)
            {
                sysClndrRepo.GeneratePeriodAndYears(20, false);
                sysClndrRecord = sysClndrRepo.GetSysClndrRecord(moduleYear, modulePeriod);
            }

            if (sysClndrRecord != null)
            {
                if (moduleFuture)
                {
                    CLNDR_NP_START_DATE = sysClndrRecord.StartDate;
                    CLNDR_NP_END_DATE = sysClndrRecord.EndDate;
                }
                else
                {
                    CLNDR_CP_START_DATE = sysClndrRecord.StartDate;
                    CLNDR_CP_END_DATE = sysClndrRecord.EndDate;
                    CLNDR_NP_START_DATE = null;
                    CLNDR_NP_END_DATE = null;
                }
            }
        }

        /// <summary>
        /// Works like GetModuleStatus: it stores the module's status for the period and year in
        /// CLNDR_MDL_STATUS, and any repository error is rethrown as a new Exception whose message
        /// includes the original exception's text.
        /// </summary>
        public void CLNDR_GET_MDL_STATUS(int IMDLCODE, int IMDLPERIOD, int IMDLYEAR)
        {
            int moduleCodeNumber = IMDLCODE;
            int modulePeriod = IMDLPERIOD;
            int moduleYear = IMDLYEAR;

            string moduleCode = this.GetModuleCode(moduleCodeNumber);

            try
            {
                CLNDR_MDL_STATUS[moduleCodeNumber] = sysMduleRepo.GetModuleStatus(moduleCode, moduleYear, modulePeriod);
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot read module status from SysModule table. " + ex);
            }
        }

        /// <summary>
        /// CLNDR_GET_VALID_DATES and CLNDR_CHECK_DR_CB_PERIODS treat the status stored here as a
        /// closed period when it is above zero.
        /// </summary>
        private void GetModuleStatus(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            string moduleCode = this.GetModuleCode(moduleCodeNumber);

            try
            {
                CLNDR_MDL_STATUS[moduleCodeNumber] = sysMduleRepo.GetModuleStatus(moduleCode, moduleYear, modulePeriod);
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot read module status from SysModule table. " + ex);
            }
        }

        public string CLNDR_GET_MDL_CHAR_CODE(int IMDLCODE)
        {
            return this.GetModuleCode(IMDLCODE);
        }

        /// <summary>
        /// Maps a numeric module code to its character code. AR and AP use literals, and a number
        /// with no case gives an empty string, which callers pass on to the status lookup
        /// unchanged.
        /// </summary>
        private string GetModuleCode(int moduleCodeNumber)
        {
            string moduleCode = "";
            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE:
                    moduleCode = CLNDR_GL_MDL_CHAR_CODE;
                    break;
                case CLNDR_CB_MDL_CODE:
                    moduleCode = CLNDR_CB_MDL_CHAR_CODE;
                    break;
                case CLNDR_AR_MDL_CODE:
                    moduleCode = "AR";
                    break;
                case CLNDR_AP_MDL_CODE:
                    moduleCode = "AP";
                    break;
                case CLNDR_SA_MDL_CODE:
                    moduleCode = CLNDR_SA_MDL_CHAR_CODE;
                    break;
                case CLNDR_JC_MDL_CODE:
                    moduleCode = CLNDR_JC_MDL_CHAR_CODE;
                    break;
                case CLNDR_PR_MDL_CODE:
                    moduleCode = CLNDR_PR_MDL_CHAR_CODE;
                    break;
                case CLNDR_FA_MDL_CODE:
                    moduleCode = CLNDR_FA_MDL_CHAR_CODE;
                    break;
                case CLNDR_PC_MDL_CODE:
                    moduleCode = CLNDR_PC_MDL_CHAR_CODE;
                    break;
            }
            return moduleCode;
        }

        public int CLNDR_GET_MDL_CODE(string SMDLCHARCODE)
        {
            return this.GetModuleCodeNumber(SMDLCHARCODE);
        }

        /// <summary>
        /// Does the reverse of GetModuleCode; an unmatched or null code yields 0.
        /// </summary>
        private int GetModuleCodeNumber(string moduleCode)
        {
            int moduleCodeNumber = 0;
            switch (moduleCode)
            {
                case CLNDR_GL_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_GL_MDL_CODE;
                    break;
                case CLNDR_CB_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_CB_MDL_CODE;
                    break;
                case "AR":
                    moduleCodeNumber = CLNDR_AR_MDL_CODE;
                    break;
                case "AP":
                    moduleCodeNumber = CLNDR_AP_MDL_CODE;
                    break;
                case CLNDR_SA_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_SA_MDL_CODE;
                    break;
                case CLNDR_JC_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_JC_MDL_CODE;
                    break;
                case CLNDR_PR_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_PR_MDL_CODE;
                    break;
                case CLNDR_FA_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_FA_MDL_CODE;
                    break;
                case CLNDR_PC_MDL_CHAR_CODE:
                    moduleCodeNumber = CLNDR_PC_MDL_CODE;
                    break;
            }
            return moduleCodeNumber;
        }

        /// <summary>
        /// Compares the AR (DR module) and CB periods. Each is loaded from syscont and moved on one
        /// period when its status shows it closed, and the signed gap DR minus CB is stored in
        /// CLNDR_MDL_PERIOD_DIFF for CLNDR_GET_VALID_DR_CB_DATES. The result is 0 when CB is not
        /// installed or the gap is at most one period, 1 or 3 when AR is more than one ahead (3 if
        /// AR is closed), and 2 or 4 when CB is more than one ahead (4 if CB is closed).
        /// </summary>
        public int CLNDR_CHECK_DR_CB_PERIODS(bool refreshSyscont)
        {
            const int BADRCLOSED = 3;           /* AR Period Closed */
            const int BCBCLOSED = 4;            /* CB Period Closed */

            if (refreshSyscont)
            {
                this.ReadSyscontValues();
            }

            // The CLENDAR_DR fields receive the possibly advanced working period, while
            // CLNDR_MDL_PERIOD keeps syscont's value; CLNDR_GET_VALID_DR_CB_DATES compares the
            // two.
            this.CLNDR_GET_PERIOD_YEAR(CLNDR_DR_MDL_CODE, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);

            this.GetModuleStatus(CLNDR_DR_MDL_CODE, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
            if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
            {
                this.CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
            }

            if (syscont.CbInstall == "Y")
            {
                this.CLNDR_GET_PERIOD_YEAR(CLNDR_CB_MDL_CODE, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
                this.GetModuleStatus(CLNDR_CB_MDL_CODE, CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR);
                if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                {
                    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
                }

                // For example, with 12 periods in one year, AR at period 5 and closed becomes 6
                // while CB stays open at 3, so the gap is 3; that exceeds 1 with AR closed, so the
                // result is 3.
                CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] = this.GetPeriodDifference(CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR, CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR);

                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] != 0)
                {
                    if (CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] < -1)
                    {
                        if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                        {
                            CLNDR_RET_MSG = "CB Period closed - CB Period now more than 1 ahead of AR";
                            return BCBCLOSED;
                        }
                        else
                        {
                            CLNDR_RET_MSG = "CB Period more than 1 ahead of AR";
                            return 2; //CLNDR_CBBEHINDDR;
                        }
                    }
                    else if (CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] > 1)
                    {
                        if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                        {
                            CLNDR_RET_MSG = "AR Period closed - AR Period now more than 1 ahead of CB";
                            return BADRCLOSED;
                        }
                        else
                        {
                            CLNDR_RET_MSG = "AR Period more than 1 ahead of CB";
                            return 1; //CLNDR_CBAHEADOFDR;
                        }
                    }
                }
            }

            return 0; //CLNDR_GOOD;
        }

        /// <summary>
        /// Runs the AR/CB check and returns any non-zero code unchanged. Otherwise a one-period gap
        /// is closed by advancing whichever module is behind, and each module is flagged future
        /// when its working period is later than the period syscont gives it.
        /// </summary>
        public int CLNDR_GET_VALID_DR_CB_DATES(bool refreshSyscont)
        {
            int IPRIMCLNDRSTATUS = CLNDR_CHECK_DR_CB_PERIODS(refreshSyscont);

            if (IPRIMCLNDRSTATUS > 0)
            {
                return IPRIMCLNDRSTATUS;
            }

            if (syscont.CbInstall == "Y")
            {
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] == -1)
                {
                    this.CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
                }
                else if (CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] == 1)
                {
                    this.CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
                }
            }

            CLNDR_DR_FUT = GetPeriodDifference(CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR, CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) > 0;
            // Clearing the next-period dates first makes them null rather than stale if the lookup
            // below finds no record.
            CLNDR_NP_START_DATE = null;
            CLNDR_NP_END_DATE = null;

            this.CLNDR_GET_PERIOD_DATES(CLNDR_DR_FUT, CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]);

            // As in CLNDR_GET_VALID_DATES, a future AR window is the next period, so its dates
            // replace the current window.
            if (CLNDR_DR_FUT)
            {
                CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                CLENDAR_DR_PERIOD = CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE];
                CLENDAR_DR_FIN_YEAR = CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE];
            }

            if (syscont.CbInstall == "Y")
            {
                CLNDR_CB_FUT = GetPeriodDifference(CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]) > 0;
                if (CLNDR_CB_FUT)
                {
                    CLENDAR_CB_PERIOD = CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE];
                    CLENDAR_CB_FIN_YEAR = CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE];
                }
            }

            return IPRIMCLNDRSTATUS;
        }
    }
}
