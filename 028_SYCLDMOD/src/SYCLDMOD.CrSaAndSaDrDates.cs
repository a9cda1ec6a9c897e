/*
 * Works out which accounting period and transaction date may be used when the creditor module (CR)
 * and the stock module (SA), or the debtor module (DR) and the stock module, must stay in step.
 * Each date method first runs a sync check. For the CR pair, that check loads both working
 * periods, moves a module with a positive status on by one, and rejects pairs more than one period
 * apart. The date methods then test the raised date against the current range (CLNDR_CP_START_DATE
 * to CLNDR_CP_END_DATE) and the next-period range (CLNDR_NP_START_DATE to CLNDR_NP_END_DATE), and
 * replace a rejected date with a default from CLNDR_CALC_DEFLT_DATE. Results are handed back
 * through shared instance fields: the CLENDAR_ working periods, the CR/SA/DR future flags, the
 * chosen dates and two message strings. Later calls overwrite these fields, so callers should read
 * them straight after the call that set them.
 */
namespace SYCLDMOD
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;

    public partial class SYCLDMOD
    {
        /// <summary>
        /// Checks the retrieved period for to see if it is a new system period.
        /// </summary>
        /// <returns>New System Period or not - 0 means in sync, >0 for a new period</returns>
        public int CLNDR_CHECK_CR_SA_PERIODS(bool refreshSyscont)
        {
            // Passing false skips the reload and works from the control values already held.
            if (refreshSyscont) this.ReadSyscontValues();
            // The working periods are passed by ref, so the steps below can move them on without
            // touching the recorded module values in CLNDR_MDL_PERIOD and CLNDR_MDL_FIN_YEAR.
            this.CLNDR_GET_PERIOD_YEAR(CLNDR_CR_MDL_CODE, ref this.CLENDAR_CR_PERIOD, ref this.CLENDAR_CR_FIN_YEAR);
            this.CLNDR_GET_PERIOD_YEAR(CLNDR_SA_MDL_CODE, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
            // Refreshes the CLNDR_MDL_STATUS entry for each module at its working period. Only a
            // positive status is acted on here, while CLNDR_PERIOD_NOT_STARTED and
            // CLNDR_PERIOD_STARTING read the negative values from the same array.
            this.GetModuleStatus(CLNDR_CR_MDL_CODE, this.CLENDAR_CR_PERIOD, this.CLENDAR_CR_FIN_YEAR);
            this.GetModuleStatus(CLNDR_SA_MDL_CODE, this.CLENDAR_SA_PERIOD, this.CLENDAR_SA_FIN_YEAR);
            // A module with a positive status is advanced before the comparison, so the gap is
            // measured from the following period; e.g. a CR working period of 5 with a positive
            // status is compared as 6.
            if (this.CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0) this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_CR_PERIOD, ref this.CLENDAR_CR_FIN_YEAR);
            if (this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0) this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
            // The difference is stored only in the CR module's slot, and
            // CLNDR_GET_VALID_CR_SA_DATES reads it back from there to level the two working
            // periods.
            this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] = this.GetPeriodDifference(this.CLENDAR_CR_PERIOD, this.CLENDAR_CR_FIN_YEAR, this.CLENDAR_SA_PERIOD, this.CLENDAR_SA_FIN_YEAR);
            // The messages treat a negative difference as stock ahead and a positive one as CR
            // ahead. Only gaps beyond one period fail: -1, 0 and 1 return 0, while -2 gives 2, or
            // 4 when the stock status is positive.
            if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] != 0 && this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] < -1)
            {
                if (this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG = "Stock Period closed - Stock Period now more than 1 ahead of AP";
                    return 4;
                }
                else
                {
                    this.CLNDR_RET_MSG = "Stock Period more than 1 ahead of AP";
                    return 2;
                }
            }
            else if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] != 0 && this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] > 1)
            {
                // A difference of 2 or more gives 1, or 3 when the CR status is positive, since
                // that status is what caused the advance above.
                if (this.CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG = "CR Period closed - CR Period now more than 1 ahead of Stock Period";
                    return 3;
                }
                else
                {
                    this.CLNDR_RET_MSG = "CR Period more than 1 ahead of Stock Period";
                    return 1;
                }
            }
            else
            {
                // CLNDR_RET_MSG is not written on this path, so it keeps whatever an earlier call
                // left unless the caller cleared it.
                return 0;
            }
        }

        /// <summary>
        /// Checks for date/period rules on valid dates for transactions.
        /// </summary>
        /// <returns>0 for valid date, >0 for message number</returns>
        public int CLNDR_GET_VALID_CR_SA_DATES(bool refreshSyscont)
        {
            // The sync check returns only 0 or a positive code, so resp is 0 after the early
            // return.
            int resp = this.CLNDR_CHECK_CR_SA_PERIODS(refreshSyscont);
            if (resp > 0) return resp;
            // With a one-period gap, the module behind is moved on by one so both working periods
            // match: a difference of -1 advances CR, a difference of 1 advances stock.
            if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] == -1) this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_CR_PERIOD, ref this.CLENDAR_CR_FIN_YEAR);
            if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_CR_MDL_CODE] == 1) this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
            // Each future flag is set when GetPeriodDifference of the working period against the
            // module's recorded period is positive. The date checks below use these flags to
            // decide whether the range should be widened or replaced by the next period.
            this.CLNDR_CR_FUT = this.GetPeriodDifference(this.CLENDAR_CR_PERIOD, this.CLENDAR_CR_FIN_YEAR, this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) > 0;
            this.CLNDR_SA_FUT = this.GetPeriodDifference(this.CLENDAR_SA_PERIOD, this.CLENDAR_SA_FIN_YEAR, this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE]) > 0;
            // The next-period dates are cleared before they are fetched again, so no range from an
            // earlier call survives. If they stay null, every lifted comparison against them is
            // false, and .Value below would throw InvalidOperationException.
            this.CLNDR_NP_START_DATE = null;
            this.CLNDR_NP_END_DATE = null;
            this.CLNDR_GET_PERIOD_DATES(this.CLNDR_CR_FUT, this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]);
            // When CR is in a future period, the next-period range becomes the current range and
            // the CR working period is set back to the recorded one.
            if (this.CLNDR_CR_FUT)
            {
                this.CLNDR_CP_START_DATE = this.CLNDR_NP_START_DATE.Value;
                this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE.Value;
                this.CLENDAR_CR_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE];
                this.CLENDAR_CR_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE];
            }
            return resp;
        }

        /// <summary>
        /// Returns a default transaction date or the current transaction date - no message is returned.
        /// </summary>
        /// <param name="dateRaised"></param>
        /// <returns>Default CR date as datetime</returns>
        public DateTime? CLNDR_GET_CR_SA_DFLT_DATE(bool refreshSyscont, DateTime dateRaised)
        {
            this.CLNDR_INIT_PERIOD_DATES();
            // A positive sync code means no default can be worked out, so the raised date is
            // returned unchanged and the reason is left in CLNDR_RET_MSG by the check.
            if (this.CLNDR_GET_VALID_CR_SA_DATES(refreshSyscont) > 0) return dateRaised;
            // A date past the current end, while neither module is already future, stretches the
            // accepted range to the end of the next period, so a date early in that period is
            // kept. Dates before the start are not widened and get the default below.
            if (!(dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE))
            {
                if (!this.CLNDR_CR_FUT && !this.CLNDR_SA_FUT && dateRaised > this.CLNDR_CP_END_DATE)
                {
                    this.CLNDR_GET_PERIOD_DATES(true, this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]);
                    this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE;
                }
            }
            // A date in the next period marks CR as future. Stock follows, with its working period
            // advanced, only when the two recorded module periods are level.
            if (!this.CLNDR_CR_FUT)
            {
                if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE) this.CLNDR_CR_FUT = true;
                if (this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) == 0)
                {
                    if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                    {
                        this.CLNDR_SA_FUT = true;
                        this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                    }
                }
            }
            // Example: if the range was widened to cover day 10 of the next period, a raised date
            // on that day is returned as entered; a date before the current start falls to the
            // default.
            if (dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE)
            {
                return dateRaised;
            }
            else
            {
                // The default is taken over the current range, which may have been widened. CR_FUT
                // is then recomputed from where that default falls, not from the raised date.
                this.CLNDR_CR_DATE = this.CLNDR_CALC_DEFLT_DATE(this.CLNDR_CP_START_DATE, this.CLNDR_CP_END_DATE);
                this.CLNDR_CR_FUT = (this.CLNDR_CR_DATE >= this.CLNDR_NP_START_DATE && this.CLNDR_CR_DATE <= this.CLNDR_NP_END_DATE);
                // Resetting stock to its recorded period before a single advance makes the result
                // the recorded period plus one, however many advances happened earlier in this
                // call.
                if (this.CLNDR_CR_FUT && !this.CLNDR_SA_FUT && this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) == 0)
                {
                    this.CLENDAR_SA_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];
                    this.CLENDAR_SA_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE];
                    this.CLNDR_SA_FUT = true;
                    this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                }
                // On this path the stock date always takes the same default as CR.
                this.CLNDR_SA_DATE = this.CLNDR_CR_DATE;
                return this.CLNDR_CR_DATE;
            }
        }

        /// <summary>
        /// Checks dates for CR and SA modules - message on return for partial system close
        /// </summary>
        /// <param name="dateRaised"></param>
        /// <returns>
        /// 0 - ok
        /// 9 - ok to save raised by variation in periods; 
        /// 1 - CR ahead of SA 1+, 
        /// 2 - SA ahead of CR 2+, 
        /// 3 - CR closed and ahead of SA period, i.e. SA period under entry >1+ ahead of closed CR period, 
        /// 4 - SA closed and ahead of CR period, i.e. CR period under entry >1+ ahead of closed SA period
        /// </returns>
        public int CLNDR_VALIDATE_CR_SA_DATE(bool refreshSyscont, DateTime? dateRaised)
        {
            // A null dateRaised makes every range comparison false, so it is treated as out of
            // range and receives the default. Both dates start as the raised value and keep it on
            // a sync failure.
            this.CLNDR_RET_MSG = "";
            this.CLNDR_RET_MSG0 = "";
            this.CLNDR_CR_DATE = dateRaised;
            this.CLNDR_SA_DATE = dateRaised;
            int resp = this.CLNDR_GET_VALID_CR_SA_DATES(refreshSyscont);
            if (resp > 0) return resp;
            // Unlike the default-date method, the range is widened for any out-of-range date while
            // neither module is future, including dates before the start. The next period is
            // fetched from the working CR period rather than the recorded one.
            if (!(dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE))
            {
                if (!this.CLNDR_CR_FUT && !this.CLNDR_SA_FUT)
                {
                    this.CLNDR_GET_PERIOD_DATES(true, this.CLENDAR_CR_PERIOD, this.CLENDAR_CR_FIN_YEAR);
                    this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE;
                }
            }
            // Stock moves into the next period only if it is not already future, the recorded
            // periods are level and the date lies in the next period.
            if (!this.CLNDR_CR_FUT && (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)) this.CLNDR_CR_FUT = true;
            if (!this.CLNDR_SA_FUT && this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) == 0)
            {
                if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                {
                    this.CLNDR_SA_FUT = true;
                    this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                }
            }
            // An accepted date leaves CLNDR_CR_DATE and CLNDR_SA_DATE as set at the top of the
            // method.
            if (dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE)
            {
                return 0;
            }
            else
            {
                // The first matching case supplies CLNDR_RET_MSG0, in this order: both closed, CR
                // closed, stock closed, stock recorded ahead of CR, otherwise the CR period in
                // use.
                if (this.CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0 && this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "AP and Stock Period " + this.CLENDAR_CR_PERIOD.ToString() + " have closed";
                }
                else if (this.CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "AP Period " + this.CLENDAR_CR_PERIOD.ToString() + " has closed";
                }
                else if (this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "Stock Period " + this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE].ToString() + " has closed";
                }
                else if (this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) > 0)
                {
                    this.CLNDR_RET_MSG0 = "Stock Period is 1 ahead of AP Period";
                }
                else
                {
                    this.CLNDR_RET_MSG0 = "AP is in Period " + this.CLENDAR_CR_PERIOD.ToString();
                }
                // The range shown is the current range after any widening, so it can span two
                // periods.
                this.CLNDR_RET_MSG = "Date must be between " + this.CLNDR_CP_START_DATE.ToString() + " and " + this.CLNDR_CP_END_DATE.ToString();
                this.CLNDR_CR_DATE = this.CLNDR_CALC_DEFLT_DATE(this.CLNDR_CP_START_DATE, this.CLNDR_CP_END_DATE);
                this.CLNDR_CR_FUT = (this.CLNDR_CR_DATE >= this.CLNDR_NP_START_DATE && this.CLNDR_CR_DATE <= this.CLNDR_NP_END_DATE);
                // This reset needs CLNDR_SA_FUT already true. Starting again from the recorded
                // stock period means the single advance is not stacked on the earlier one.
                if (this.CLNDR_CR_FUT && this.CLNDR_SA_FUT && this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) == 0)
                {
                    this.CLENDAR_SA_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];
                    this.CLENDAR_SA_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE];
                    this.CLNDR_SA_FUT = true;
                    this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                }
                this.CLNDR_SA_DATE = this.CLNDR_CR_DATE;
                // CLNDR_ERR_DATE marks a rejected date. The suggested date is in CLNDR_CR_DATE and
                // CLNDR_SA_DATE, and the reasons are in the two message fields.
                return CLNDR_ERR_DATE;
            }
        }

        /// <summary>
        /// Checks dates for CR and SA modules and sets CR_DATE to default if outside current dates or outside local period range
        /// </summary>
        /// <param name="dateRaised"></param>
        /// <returns>
        /// 0 - ok; 
        /// 9 - ok to save raised by variation in periods; 
        /// 1 - CR ahead of SA 1+, 
        /// 2 - SA ahead of CR 2+, 
        /// 3 - CR closed and ahead of SA period, i.e. SA period under entry >1+ ahead of closed CR period, 
        /// 4 - SA closed and ahead of CR period, i.e. CR period under entry >1+ ahead of closed SA period
        /// </returns>
        public int CLNDR_SET_CR_SA_DATE_PERIOD(bool refreshSyscont, DateTime dateRaised)
        {
            // Only the messages are cleared here. The two date fields keep their earlier values
            // until one of the outcomes below sets them, and a sync failure leaves them untouched.
            this.CLNDR_RET_MSG = "";
            this.CLNDR_RET_MSG0 = "";
            int resp = this.CLNDR_GET_VALID_CR_SA_DATES(refreshSyscont);
            if (resp > 0) return resp;
            // This entry records the range before any widening; the second log line records it
            // after, so the two can be compared.
            this.WriteToLog("CLNDR_SET_CR_SA_DATE_PERIOD - CLNDR_CR_FUT: " + this.CLNDR_CR_FUT.ToString() + " ST_DATE: " + this.CLNDR_CP_START_DATE.ToString() + " ED_DATE: " + this.CLNDR_CP_END_DATE.ToString());
            if (!(dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE))
            {
                if (!this.CLNDR_CR_FUT && !this.CLNDR_SA_FUT)
                {
                    // The next period comes from the control values' CR period and year. A date
                    // inside it replaces the current range outright with the next period and marks
                    // CR as future; otherwise only the end is stretched.
                    this.CLNDR_GET_PERIOD_DATES(true, this.syscont.CrPeriod, this.syscont.CrFinancialYear);
                    if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                    {
                        this.CLNDR_CR_FUT = true;
                        this.CLNDR_CP_START_DATE = this.CLNDR_NP_START_DATE;
                        this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE;
                    }
                    else
                    {
                        this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE;
                    }
                }
            }
            if (!this.CLNDR_CR_FUT)
            {
                // This check only matters when the range was not replaced above, because
                // replacement already sets CR_FUT.
                if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE) this.CLNDR_CR_FUT = true;
                this.WriteToLog("CLNDR_SET_CR_SA_DATE_PERIOD - CLNDR_CR_FUT: " + this.CLNDR_CR_FUT.ToString() + " ST_DATE: " + this.CLNDR_CP_START_DATE.ToString() + " ED_DATE: " + this.CLNDR_CP_END_DATE.ToString() + " NP_START: " + this.CLNDR_NP_START_DATE.ToString() + " NP_END: " + this.CLNDR_NP_END_DATE.ToString());
                if (this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) == 0)
                {
                    if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                    {
                        this.CLNDR_SA_FUT = true;
                        this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                    }
                }
            }
            // An accepted date is written to both module dates. resp is 0 here because positive
            // codes returned earlier.
            if (dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE)
            {
                this.CLNDR_CR_DATE = dateRaised;
                this.CLNDR_SA_DATE = dateRaised;
                return resp;
            }
            else
            {
                // Same message order and stock reset as CLNDR_VALIDATE_CR_SA_DATE, using the
                // possibly replaced current range for the text and the default.
                if (this.CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0 && this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "AP and Stock Period " + this.CLENDAR_CR_PERIOD.ToString() + " have closed";
                }
                else if (this.CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "AP Period " + this.CLENDAR_CR_PERIOD.ToString() + " has closed";
                }
                else if (this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "Stock Period " + this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE].ToString() + " has closed";
                }
                else if (this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) > 0)
                {
                    this.CLNDR_RET_MSG0 = "Stock Period is 1 ahead of AP Period";
                }
                else
                {
                    this.CLNDR_RET_MSG0 = "AP is in Period " + this.CLENDAR_CR_PERIOD.ToString();
                }
                this.CLNDR_RET_MSG = "Date must be between " + this.CLNDR_CP_START_DATE.ToString() + " and " + this.CLNDR_CP_END_DATE.ToString();
                this.CLNDR_CR_DATE = this.CLNDR_CALC_DEFLT_DATE(this.CLNDR_CP_START_DATE, this.CLNDR_CP_END_DATE);
                this.CLNDR_CR_FUT = (this.CLNDR_CR_DATE >= this.CLNDR_NP_START_DATE && this.CLNDR_CR_DATE <= this.CLNDR_NP_END_DATE);
                if (this.CLNDR_CR_FUT && this.CLNDR_SA_FUT && this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) == 0)
                {
                    this.CLENDAR_SA_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];
                    this.CLENDAR_SA_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE];
                    this.CLNDR_SA_FUT = true;
                    this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                }
                this.CLNDR_SA_DATE = this.CLNDR_CR_DATE;
                return CLNDR_ERR_DATE;
            }
        }

        /// <summary>
        /// Period not started for module? This returns true if module "not started" only - not starting.
        /// </summary>
        /// <param name="moduleCodeNumber"></param>
        /// <param name="modulePeriod"></param>
        /// <param name="moduleYear"></param>
        /// <returns>module period not started - as not true or false</returns>
        public bool CLNDR_PERIOD_NOT_STARTED(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            // Refreshes this module's status entry as a side effect. A status of -2 or below
            // counts as not started, so -1 returns false.
            this.GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
            if (this.CLNDR_MDL_STATUS[moduleCodeNumber] <= -2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Period starting for module? This returns true if module "starting" only - not started.
        /// </summary>
        /// <param name="moduleCodeNumber"></param>
        /// <param name="modulePeriod"></param>
        /// <param name="moduleYear"></param>
        /// <returns>module period not started - as not true or false</returns>
        public bool CLNDR_PERIOD_STARTING(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            // Only a status of exactly -1 counts; -2 or below, and 0 or above, return false. The
            // status entry is refreshed as a side effect.
            this.GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
            if (this.CLNDR_MDL_STATUS[moduleCodeNumber] == -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// After validation, gets the system period for Stock and Debtors
        /// </summary>
        /// <returns></returns>
        public int CLNDR_GET_VALID_SA_DR_DATES(bool refreshSyscont)
        {
            // Forwards to CLNDR_GET_VALID_DR_SA_DATES, so both spellings of the pair reach the
            // same check.
            return this.CLNDR_GET_VALID_DR_SA_DATES(refreshSyscont);
        }

        /// <summary>
        /// Returns a default transaction date or the current transaction date
        /// </summary>
        /// <param name="dateRaised"></param>
        /// <returns>Default transaction as datetime</returns>
        public DateTime? CLNDR_GET_SA_DR_DFLT_DATE(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            this.CLNDR_INIT_PERIOD_DATES();
            // On a sync failure the raised date comes back unchanged, as in the CR default-date
            // method.
            if (this.CLNDR_GET_VALID_SA_DR_DATES(refreshSyscont) > 0) return dateRaised;
            if (!(dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE))
            {
                // Widening also needs allowFuture. The next-period range is fetched for the
                // recorded DR period.
                if (allowFuture && !this.CLNDR_DR_FUT && !this.CLNDR_SA_FUT && dateRaised >= this.CLNDR_CP_END_DATE)
                {
                    this.CLNDR_GET_PERIOD_DATES(true, this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]);
                    this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE;
                }
            }
            // DR is marked future for a date in the next period even when allowFuture is false.
            // Without widening, such a date still lies outside the range and receives the default
            // below.
            if (!this.CLNDR_DR_FUT)
            {
                if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                    this.CLNDR_DR_FUT = true;
            }
            // Stock follows into the next period only when its recorded period equals the DR
            // module's.
            if (!this.CLNDR_SA_FUT && this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0)
            {
                if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                {
                    this.CLNDR_SA_FUT = true;
                    this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                }
            }
            if (dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE)
            {
                return dateRaised;
            }
            else
            {
                // Unlike the CR variant, no date field, future flag or stock working period is
                // updated from this default.
                return this.CLNDR_CALC_DEFLT_DATE(this.CLNDR_CP_START_DATE, this.CLNDR_CP_END_DATE);
            }
        }

        /// <summary>
        /// Checks dates for Dr and SA modules
        /// </summary>
        /// <param name="dateRaised"></param>
        /// <returns>
        /// 0 - ok; 
        /// -1 - as 0 but a future period has been created, i.e. no CLNDR_RET_MSG0, 
        /// 9 - out of period - CLNDR_RET_MSG0 set, 
        /// 1 - DR ahead of SA 1+, 
        /// 2 - SA ahead of DR 2+, 
        /// 3 - DR closed and ahead of SA period, i.e. SA period under entry >1+ ahead of closed CR period, 
        /// 4 - SA closed and ahead of DR period, i.e. DR period under entry >1+ ahead of closed SA period
        /// </returns>
        public int CLNDR_VALIDATE_SA_DR_DATE(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            this.CLNDR_RET_MSG0 = "";
            this.CLNDR_RET_MSG = "";
            this.CLNDR_DR_DATE = dateRaised;
            this.CLNDR_SA_DATE = dateRaised;
            int resp = this.CLNDR_GET_VALID_SA_DR_DATES(refreshSyscont);
            // A sync failure comes back as its own code, so callers can tell which kind of
            // mismatch occurred.
            if (resp > 0) return resp;
            // With allowFuture false the range is not widened here, so only dates already inside
            // the current range pass.
            if (!(dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE))
            {
                if (allowFuture && !this.CLNDR_DR_FUT && !this.CLNDR_SA_FUT)
                {
                    this.CLNDR_GET_PERIOD_DATES(true, this.CLENDAR_DR_PERIOD, this.CLENDAR_DR_FIN_YEAR);
                    this.CLNDR_CP_END_DATE = this.CLNDR_NP_END_DATE;
                }
            }
            // Here allowFuture also gates marking DR as future, unlike in
            // CLNDR_GET_SA_DR_DFLT_DATE.
            if (allowFuture && !this.CLNDR_DR_FUT && (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE))
                this.CLNDR_DR_FUT = true;
            if (!this.CLNDR_SA_FUT && this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0)
            {
                if (dateRaised >= this.CLNDR_NP_START_DATE && dateRaised <= this.CLNDR_NP_END_DATE)
                {
                    this.CLNDR_SA_FUT = true;
                    this.CLNDR_INCREMENT_PERIOD(1, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR);
                }
            }
            if (dateRaised >= this.CLNDR_CP_START_DATE && dateRaised <= this.CLNDR_CP_END_DATE)
            {
                this.CLNDR_DR_DATE = dateRaised;
                this.CLNDR_SA_DATE = dateRaised;
                // resp is 0 here, because any positive result has already returned.
                return resp;
            }
            else
            {
                // The order differs from the CR methods: stock closed is tested before AR closed,
                // and a negative GetPeriodDifference of stock against DR reports AR as ahead.
                if (this.CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 && this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "Stock and AR Period " + this.CLENDAR_DR_PERIOD.ToString() + " have closed";
                }
                else if (this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "Stock Period " + this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE].ToString() + " has closed";
                }
                else if (this.CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                {
                    this.CLNDR_RET_MSG0 = "AR Period " + this.CLENDAR_DR_PERIOD.ToString() + " has closed";
                }
                else if (this.GetPeriodDifference(this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) < 0)
                {
                    this.CLNDR_RET_MSG0 = "AR Period is 1 ahead of Stock Period";
                }
                else
                {
                    this.CLNDR_RET_MSG0 = "Stock is in Period " + this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE].ToString();
                }
                // The range shown is the current range after any widening allowed by allowFuture.
                this.CLNDR_RET_MSG = "Date must be between " + this.CLNDR_CP_START_DATE.ToString() + " and " + this.CLNDR_CP_END_DATE.ToString();
                // Both dates receive the default, but on this path no future flag or stock working
                // period is recomputed from it.
                this.CLNDR_DR_DATE = this.CLNDR_CALC_DEFLT_DATE(this.CLNDR_CP_START_DATE, this.CLNDR_CP_END_DATE);
                this.CLNDR_SA_DATE = this.CLNDR_DR_DATE;
                return CLNDR_ERR_DATE;
            }
        }
    }
}
