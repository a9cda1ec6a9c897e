using System;
using SYCLDMOD.Models;

namespace SYCLDMOD
{
    public partial class SYCLDMOD
    {
          #region Public Methods

        //@cond
        /**
        * Validates AR and Stock Periods
        *
        * @date 2007/01/31
        *
        * @param refreshSyscont Refresh syscont table?
        * @param allowFuture Allow a date that is in the future?
        * @param dateRaised The date raised from the CASH BOOK
        * @return 0 when the date is taken, CLNDR_ERR_DATE when a default replaces it, or the
        *         code of the AR and Stock period check
        */
//@endcond
        public int CLNDR_SET_SA_DR_DATE_PERIOD(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            CLNDR_RET_MSG0 = "";
            CLNDR_RET_MSG = "";
            int checkResult = CLNDR_GET_VALID_SA_DR_DATES(refreshSyscont);
            if (checkResult > 0)
                return checkResult;

            WriteToLog("CLNDR_SET_SA_DR_DATE_PERIOD - CLNDR_DR_FUT: " + CLNDR_DR_FUT + " ST_DATE: " +
                       CLNDR_CP_START_DATE
                       + " ED_DATE: " + CLNDR_CP_END_DATE);

            if (dateRaised < CLNDR_CP_START_DATE || dateRaised > CLNDR_CP_END_DATE)
            {
                // One extra period is allowed only when the caller permits future dates and
                // neither AR nor Stock has already moved into its next period. Otherwise the
                // window stays on the current period.
                if (allowFuture && !CLNDR_DR_FUT && !CLNDR_SA_FUT)
                {
                    // This loads the dates of the period after the AR period into
                    // CLNDR_NP_START_DATE and CLNDR_NP_END_DATE, which the range tests below read.
                    CLNDR_GET_PERIOD_DATES(true, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
                    // A date inside the next period narrows the window to that period alone. Any
                    // other date only stretches the end, so the window covers the current and next
                    // periods together.
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    {
                        CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                    }
                    else
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }
            }

            // A date in the next period marks AR as raised in the future. Once the flag is set it
            // is never cleared here.
            if (CLNDR_DR_FUT == false)
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    CLNDR_DR_FUT = true;

            WriteToLog("CLNDR_SET_SA_DR_DATE_PERIOD - CLNDR_DR_FUT: " + CLNDR_DR_FUT + " ST_DATE: " +
                       CLNDR_CP_START_DATE + " ED_DATE: " + CLNDR_CP_END_DATE + " NP_START: " + CLNDR_NP_START_DATE +
                       " NP_END: " + CLNDR_NP_END_DATE);

            // can only roll on 1 future SA-now that AR can be anywhere
            if (CLNDR_SA_FUT == false && GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE]
                , CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) == 0)
            {
                // Stock moves on only when it sits in the same period as AR and the date falls in
                // the next period. This keeps Stock at most one period ahead.
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                {
                    // The flag is set before the period is incremented, so the check above cannot
                    // move Stock a second time.
                    CLNDR_SA_FUT = true;
                    //Increments period so that you can raise from one period earlier now
                    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
                }
            }

            // The window may have been widened above, so the date is checked again against its
            // final bounds.
            if (dateRaised < CLNDR_CP_START_DATE || dateRaised > CLNDR_CP_END_DATE)
            {
                // The reasons are tried in order: both periods closed, Stock closed, AR closed, AR
                // ahead of Stock, then a plain statement of the Stock period. Only the first match
                // is reported.
                if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "Stock and AR Period " + CLENDAR_DR_PERIOD + " have closed";
                else
                    if (CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                        CLNDR_RET_MSG0 = "Stock Period " + CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE] + " has closed";
                    else
                        if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                            CLNDR_RET_MSG0 = "AR Period " + CLENDAR_DR_PERIOD + " has closed";
                        else
                            if (GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE]
                                             , CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE],
                                                 CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) > 0)
                                CLNDR_RET_MSG0 = "AR Period is 1 ahead of Stock Period";
                            else
                                CLNDR_RET_MSG0 = "Stock is in Period " + CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE];

                // The bounds shown in the message are the possibly widened window, so the user
                // sees the range that was actually applied.
                CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
                // Stock gets the same suggested date as AR, so the two modules stay in step.
                CLNDR_DR_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
                CLNDR_SA_DATE = CLNDR_DR_DATE;
                return CLNDR_ERR_DATE;
            }

            // For an accepted date, the AR and Stock dates are set, as in
            // CLNDR_SET_DR_SA_DATE_PERIOD.
            CLNDR_DR_DATE = dateRaised;
            CLNDR_SA_DATE = dateRaised;
            return 0;
        }

        /**
        * Sets the date, period and year of an existing document for a module
        * 
        * @date 2007/02/15
        * 
        * @param moduleCodeNumber Module code number
        * @param date date of the cashbook
        * @param period Period of cashbook
        * @param year year of the cashbook
        * @return Is set to the date?
        */
        public bool CLNDR_SET_EXISTING_DOC_PERIOD(int moduleCodeNumber, DateTime date, int period, int year)
        {
            int currentPeriod = 0;
            int currentYear = 0;
            if (CLNDR_GET_PERIOD_YEAR(moduleCodeNumber, ref currentPeriod, ref currentYear))
            {
                // The difference is positive when the document's period is later than the module's
                // current one.
                CLNDR_MDL_PERIOD_DIFF[moduleCodeNumber] = GetPeriodDifference(period, year, currentPeriod, currentYear);// calculate no of periods diff
                bool futureDate = CLNDR_MDL_PERIOD_DIFF[moduleCodeNumber] > 0; //SET THE FUTURE VARIABLE
                // A future document is stored against the period before its own, and Stock keeps
                // its own period. This matches the one-period step-forward the other routines
                // apply before they compare.
                if (futureDate && moduleCodeNumber != CLNDR_SA_MDL_CODE)
                    CLNDR_INCREMENT_PERIOD(-1, ref period, ref year);
                // Module codes without a case here still return true, but no field is updated.
                switch (moduleCodeNumber)
                {
                    case CLNDR_GL_MDL_CODE:
                        CLNDR_GL_DATE = date;
                        CLNDR_GL_FUT = futureDate;
                        CLENDAR_GL_PERIOD = period;
                        CLENDAR_GL_FIN_YEAR = year;
                        break;
                    case CLNDR_CB_MDL_CODE:
                        CLNDR_CB_DATE = date;
                        CLNDR_CB_FUT = futureDate;
                        CLENDAR_CB_PERIOD = period;
                        CLENDAR_CB_FIN_YEAR = year;
                        break;
                    case CLNDR_DR_MDL_CODE:
                        CLNDR_DR_DATE = date;
                        CLNDR_DR_FUT = futureDate;
                        CLENDAR_DR_PERIOD = period;
                        CLENDAR_DR_FIN_YEAR = year;
                        break;
                    case CLNDR_CR_MDL_CODE:
                        CLNDR_CR_DATE = date;
                        CLNDR_CR_FUT = futureDate;
                        CLENDAR_CR_PERIOD = period;
                        CLENDAR_CR_FIN_YEAR = year;
                        break;
                    case CLNDR_SA_MDL_CODE:
                        CLNDR_SA_DATE = date;
                        CLNDR_SA_FUT = futureDate;
                        CLENDAR_SA_PERIOD = period;
                        CLENDAR_SA_FIN_YEAR = year;
                        break;
                    case CLNDR_JC_MDL_CODE:
                        CLNDR_JC_DATE = date;
                        CLNDR_JC_FUT = futureDate;
                        CLENDAR_JC_PERIOD = period;
                        CLENDAR_JC_FIN_YEAR = year;
                        break;
                    case CLNDR_PR_MDL_CODE:
                        CLNDR_PR_DATE = date;
                        CLNDR_PR_FUT = futureDate;
                        CLENDAR_PR_PERIOD = period;
                        CLENDAR_PR_FIN_YEAR = year;
                        break;
                    case CLNDR_FA_MDL_CODE:
                        CLNDR_FA_DATE = date;
                        CLNDR_FA_FUT = futureDate;
                        CLENDAR_FA_PERIOD = period;
                        CLENDAR_FA_FIN_YEAR = year;
                        break;
                    case CLNDR_PC_MDL_CODE:
                        CLNDR_PC_DATE = date;
                        CLNDR_PC_FUT = futureDate;
                        CLENDAR_PC_PERIOD = period;
                        CLENDAR_PC_FIN_YEAR = year;
                        break;
                }
                return true;
            }//if
            // This message is set only when the module's period and year cannot be read.
            CLNDR_RET_MSG = "Invalid module code";
            return false;
        }//procedure
        //@cond
        /**
         * Checks if the date raised is for the period for the module
         *
         * @date 2007/04/18
         * 
         * @param future Is the date that you wish to check for in the future?
         * @param period The period that you wish to check for
         * @param year The year that you wish to check for
         * @param date The date that you wish to compare it to.
         * @return true if the date raised is for the period for the module
         */

        //@endcond
        public bool CLNDR_IS_DATE_FOR_PERIOD(bool future, int period, int year, DateTime date)
        {
            // The bounds start as null. Any comparison against a null bound is false in C#, so the
            // method returns false when no dates were loaded.
            DateTime? stDate = null, endDate = null, nextStDate = null, nextEndDate = null;
            CLNDR_GET_PERIOD_DATES_INT(future, period, year, ref stDate, ref endDate, ref nextStDate, ref nextEndDate);

            // With future set, only the following period's dates are tested, not the named period
            // itself.
            if (future)
                return date >= nextStDate && date <= nextEndDate;
            else
                return date >= stDate && date <= endDate;
        }

        /**
    * The funtion Returns the no of periods difference
    *    
    * @param moduleBpClosed Variable- By Val- True: if sales or sl period closed
    * @param ModuleBpPeriod Variable- By Val- Sales or SL period to process
    * @param moduleBpYear Variable- By Val- Sale or SL year to process
    * @param moduleApClosed Variable- By Val- True if sales or sl period closed
    * @param ModuleApPeriod Variable- By Val- Purch or PL period to process
    * @param moduleApYear Variable- By Ref- Sales or PL year to process
    * @return Integer - CLNDR_PERIOD_DIFF_INT - No of periods between date #1 and date #2
    * @date 2005/11/02
    * @date 2007/02/25 - Convert to .NET
    */
        private int CLNDR_PERIOD_DIFF_INT(bool moduleBpClosed, int moduleBpPeriod, int moduleBpYear,
                                          bool moduleApClosed, int moduleApPeriod, int moduleApYear)
        {
            if (moduleBpClosed)
                CLNDR_INCREMENT_PERIOD(1, ref moduleBpPeriod, ref moduleBpYear);

            if (moduleApClosed)
                CLNDR_INCREMENT_PERIOD(1, ref moduleApPeriod, ref moduleApYear);

            // Both positions are flattened to an absolute period count before subtracting, so a
            // year boundary is crossed correctly. With 12 periods a year, period 3 of 2024 against
            // period 11 of 2023 gives (2024*12+3) - (2023*12+11) = 24291 - 24287 = 4. A positive
            // result means the first position is later. A closed flag moves its side on by one
            // period first, so a closed period counts as the next one.
            return (int)(
                        (moduleBpYear * syscont.Periods + moduleBpPeriod)
                        - (moduleApYear * syscont.Periods + moduleApPeriod)
                    );
        }

        /**
         * Check for the CB and AR Period
         * 
         * @param refresh_syscont Should the sycont table be refreshed?
         * @return An integer denoting success or some error
         * @date 2007/01/30 - Convert to .NET
         */
        public int Clndr_Check_Cb_Dr_Periods(bool refreshSyscont)
        {
            // The settings table is re-read only when asked, and the periods below are read from
            // it.
            if (refreshSyscont)
                ReadSyscontValues();

            CLNDR_GET_PERIOD_YEAR(CLNDR_CB_MDL_CODE, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
            CLNDR_GET_PERIOD_YEAR(CLNDR_DR_MDL_CODE, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
            //calculate closed status
            GetModuleStatus(CLNDR_CB_MDL_CODE, CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR);
            GetModuleStatus(CLNDR_DR_MDL_CODE, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
            // A positive value means the cash book is ahead of AR. The routines after this one
            // rely on this stored value.
            CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] = GetPeriodDifference(CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR
                , CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR); //No of periods difference
            // The cash book and AR may be at most one period apart in either direction. A larger
            // gap stops processing with a distinct code.
            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] > 1)
            {
                CLNDR_RET_MSG = "ERROR:CB MODULE IS MORE THAN 1 PERIOD AHEAD OF AR";
                return (int)EStOpnPer.Cb;
            }
            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] < -1)
            {
                CLNDR_RET_MSG = "ERROR: AR MODULE IS MORE THAN 1 PERIOD AHEAD OF CB";
                return (int)EStOpnPer.Dr;
            }
            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] != 0) //CB and AR are not in the same period.
            {
                // When AR is one ahead and its period is closed, the gap would in effect become
                // two. The same applies the other way below.
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == -1) //CB is 1 period earlier than AR
                {
                    if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0) //AR period closed
                    {
                        CLNDR_RET_MSG = "ERROR: AR PERIOD CLOSED - AR NOW MORE THAN 1 AHEAD OF CB";
                        return (int)EStOpnPer.Bot;
                    }
                }
                //AR is 1 period ahead of CB
                else if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0) //CB period closed
                {
                    CLNDR_RET_MSG = "ERROR: CB PERIOD CLOSED - CB NOW MORE THAN 1 AHEAD OF AR";
                    return (int)EStOpnPer.Cb_And_Dr;
                }
            }
            // Zero means the two modules can be used together. The callers treat any positive
            // value as an error.
            return 0;
        }

        /**
         * Gets the valid CB and DR dates
         * 
         * @param refresh_syscont Should the sycont table be refreshed?
         * @return An integer denoting success or some error
         * @date 2007/01/30 - Convert to .NET
         */
        public int Clndr_Get_Valid_CB_Dr_Dates(bool refreshSyscont)
        {
            // The flags are cleared first, so values left over from an earlier call cannot affect
            // the result.
            CLNDR_DR_FUT = false;
            CLNDR_CB_FUT = false;
            int result = Clndr_Check_Cb_Dr_Periods(refreshSyscont);
            if (result > 0)
                return result;

            // In the same period, both modules step forward one period when either one's period
            // is closed, so they stay in step (as the CB and AP check does).
            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0) //CB and DR are in the same period
		    {			  
			    if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0) //And CB is closed.
			    {				  
			        //Increments the CB and DR periods so that you can raise from one period earlier now
			        CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
			        CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
                }
                else if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0) //Or DR is closed.
			    { 			
				    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
				    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
			    }
		    }
		    else
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == -1)//CB is 1 period earlier than DR
			    {
				    // Only the module that is behind steps forward, so both end up aiming at the
				    // later period.
				    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
			    }
			    else
                    if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 1)//CB is 1 period later than DR
				    {
					    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
				    }

            // Get the status 
            CLNDR_CB_FUT = GetPeriodDifference(CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]) > 0;
            // A flag is true only when the stepped period ended up past the module's stored
            // current period.
            CLNDR_DR_FUT = GetPeriodDifference(CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR, CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) > 0;
            
            //Loads the calendar dates to validate the date raised
            CLNDR_NP_START_DATE = null;
            CLNDR_NP_END_DATE = null;
            CLNDR_GET_PERIOD_DATES(CLNDR_CB_FUT, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);

            // When the cash book has moved into a future period, its next period becomes the
            // window, and its period and year return to the stored current values.
            if (CLNDR_CB_FUT)
            {
                //If a future date is which is in a future period is raised it replaces NP with CP
                CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                CLENDAR_CB_PERIOD = CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE];
                CLENDAR_CB_FIN_YEAR = CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE];
            }
            if (CLNDR_DR_FUT)
            {
                CLENDAR_DR_PERIOD = CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE];
                CLENDAR_DR_FIN_YEAR = CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE];
            }
            return result;
        }//function

        /**
         * Gets the default CB and DR date
         * 
         * @param refresh_syscont Should the sycont table be refreshed?
         * @param allow_future Should future dates be allowed?
         * @param date_raised The date raised by the user
         * @return A date if one is found
         * @date 2007/01/30 - Convert to .NET
         */
        public DateTime? Clndr_Get_Cb_Dr_Deflt_Date(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            // An error returns the entered date unchanged, and the code stays in CLNDR_RET_INT for
            // the caller.
            CLNDR_RET_INT = Clndr_Get_Valid_CB_Dr_Dates(refreshSyscont);
            if (CLNDR_RET_INT > 0)
                return dateRaised;

            // The window is extended only for a date outside the current period when neither
            // module has moved on. Its end is pushed to the close of the following period, and its
            // start stays where it was.
            if (allowFuture)
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE) && !CLNDR_CB_FUT &&
                    !CLNDR_DR_FUT)
                {
                    CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE],
                                           CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }

            if (allowFuture && CLNDR_CB_FUT == false)
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    CLNDR_CB_FUT = true;

            // AR is marked as future only when it shares the cash book's period. If AR already
            // leads, it has no further period to move into.
            if (allowFuture && CLNDR_DR_FUT == false)
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        CLNDR_DR_FUT = true;

            // A date outside the window is replaced by a suggested date within it. A valid date is
            // returned as entered.
            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
                return CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);

            return dateRaised;
        }

        /**
         * Validates the CB and DR date
         * 
         * @param refresh_syscont Should the sycont table be refreshed?
         * @param allow_future Should future dates be allowed?
         * @param date_raised The date raised by the user
         * @return An integer denoting success or some error
         * @date 2007/01/30 - Convert to .NET
         */
        public int Clndr_Validate_Cb_Dr_Date(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            // The messages are cleared and both dates take the entered value, so that on success
            // they hold what the user typed.
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";
            CLNDR_CB_DATE = dateRaised;
            CLNDR_DR_DATE = dateRaised;

            int result = Clndr_Get_Valid_CB_Dr_Dates(refreshSyscont);

            // Period-check errors come back with their own code, and CLNDR_RET_MSG holds the
            // reason.
            if (result > 0)
                return result;

            // The window is widened here in the same way as in the default-date routine, so the
            // two agree on what is valid.
            if (allowFuture)
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE) && !CLNDR_CB_FUT &&
                    !CLNDR_DR_FUT)
                {
                    CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE],
                                           CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }

            if (allowFuture && CLNDR_CB_FUT == false)
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    CLNDR_CB_FUT = true;

            if (allowFuture && CLNDR_DR_FUT == false)
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        CLNDR_DR_FUT = true;

            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
            {
                // The reasons are checked in the same order as the default-date routine uses. A
                // negative difference means AR is ahead of the cash book.
                if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "CB AND AR PERIOD " + CLENDAR_CB_PERIOD + " HAVE CLOSED"; //both period are closed
                else
                    if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                        CLNDR_RET_MSG0 = "CB PERIOD " + CLENDAR_CB_PERIOD + " HAS CLOSED"; //closed period
                    else
                        if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                            CLNDR_RET_MSG0 = "AR PERIOD " + CLENDAR_DR_PERIOD + " HAS CLOSED"; //closed period
                        else
                            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] < 0)
                                CLNDR_RET_MSG0 = "AR PERIOD IS 1 AHEAD OF CB PERIOD"; //AR is 1 ahead of CB
                            else
                                CLNDR_RET_MSG0 = "CB IS IN PERIOD " + CLENDAR_CB_PERIOD;

                CLNDR_RET_MSG = "DATE MUST BE BETWEEN " + CLNDR_CP_START_DATE + " AND " + CLNDR_CP_END_DATE;
                // Both modules get one suggested date, so they stay on the same day.
                CLNDR_CB_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
                CLNDR_DR_DATE = CLNDR_CB_DATE;
                return CLNDR_ERR_DATE;
            }
            return 0;
        }

        /**
         * Sets the CB and DR date period
         * 
         * @param refresh_syscont Should the sycont table be refreshed?
         * @param allow_future Should future dates be allowed?
         * @param date_raised The date raised by the user
         * @return An integer denoting success or some error
         * @date 2007/01/30 - Convert to .NET
         */
        public int CLNDR_SET_CB_DR_DATE_PERIOD(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";
            int result = Clndr_Get_Valid_CB_Dr_Dates(refreshSyscont);
            if (result > 0)
                return result;

            if (allowFuture)
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE) && !CLNDR_CB_FUT &&
                    !CLNDR_DR_FUT)
                {
                    CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE],
                                           CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);
                    // Unlike the validation routine, a date in the next period narrows the window
                    // to that period alone, not only its end.
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    {
                        CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                    }
                    else
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }

            if (allowFuture && CLNDR_CB_FUT == false)
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    CLNDR_CB_FUT = true;

            if (allowFuture && CLNDR_DR_FUT == false)
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        CLNDR_DR_FUT = true;

            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
            {
                if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "CB AND AR PERIOD " + CLENDAR_CB_PERIOD + " HAVE CLOSED"; //both period are closed
                else
                    if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                        CLNDR_RET_MSG0 = "CB PERIOD " + CLENDAR_CB_PERIOD + " HAS CLOSED"; //closed period
                    else
                        if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                            CLNDR_RET_MSG0 = "AR PERIOD " + CLENDAR_DR_PERIOD + " HAS CLOSED"; //closed period
                        else
                            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] < 0)
                                CLNDR_RET_MSG0 = "AR PERIOD IS 1 AHEAD OF CB PERIOD"; //AR is 1 ahead of CB
                            else
                                CLNDR_RET_MSG0 = "CB IS IN PERIOD " + CLENDAR_CB_PERIOD;

                CLNDR_RET_MSG = "DATE MUST BE BETWEEN " + CLNDR_CP_START_DATE + " AND " + CLNDR_CP_END_DATE;
                CLNDR_CB_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
                CLNDR_DR_DATE = CLNDR_CB_DATE;
                return CLNDR_ERR_DATE;
            }
            // Both dates are written only when the entered date passes. On failure they hold the
            // suggested default.
            CLNDR_CB_DATE = dateRaised;
            CLNDR_DR_DATE = dateRaised;
            return 0;
        }

        #endregion

        #region Date Functions

        /**
         * USED TO CHECK IF SYSTEM DATE IS IN THE FUTURE
         * @return Returns false if date is not in the future
         */
        public bool CLNDR_SYSTEM_DATE_IS_FUT() { return CLNDR_IS_FUT_PERIOD_DATE(CLNDR_SA_MDL_CODE, DateTime.Now.Date); }

        #endregion

        #region Module code setter functions

        /**
         * Get SA module code number
         * 
         * @return The SA module code number
         */
        public int GetSaModuleCodeNumber() { return CLNDR_SA_MDL_CODE; }

        /**
         * Get GL module code number
         * 
         * @return The GL module code number
         */
        public int GetGlModuleCodeNumber() { return CLNDR_GL_MDL_CODE; }

        /**
         * Get CB module code number
         * 
         * @return The CB module code number
         */
        public int GetCbModuleCodeNumber() { return CLNDR_CB_MDL_CODE; }

        /**
         * Get DR module code number
         * 
         * @return The DR module code number
         */
        public int GetDrModuleCodeNumber() { return CLNDR_DR_MDL_CODE; }

        /**
         * Get CR module code number
         * 
         * @return The CR module code number
         */
        public int GetCrModuleCodeNumber() { return CLNDR_CR_MDL_CODE; }

        /**
         * Get JC module code number
         * 
         * @return The JC module code number
         */
        public int GetJcModuleCodeNumber() { return CLNDR_JC_MDL_CODE; }

        /**
         * Get PR module code number
         * 
         * @return The PR module code number
         */
        public int GetPrModuleCodeNumber() { return CLNDR_PR_MDL_CODE; }

        /**
         * Get FA module code number
         * 
         * @return The FA module code number
         */
        public int GetFaModuleCodeNumber() { return CLNDR_FA_MDL_CODE; }

        /**
         * Get PC module code number
         * 
         * @return The PC module code number
         */
        public int GetPcModuleCodeNumber() { return CLNDR_PC_MDL_CODE; }

        /**
         * Get CalendarErrorDateCode
         * 
         * @return The CalendarErrorDateCode
         */
        public int GetCalendarErrorDateCode() { return CLNDR_ERR_DATE; }

        #endregion

        #region Module code character setter functions

        /**
         * Get PC module code
         * 
         * @return The PC module character code
         */
        public string GetPcModuleCode() { return CLNDR_PC_MDL_CHAR_CODE; }

        /**
         * Get FA module code
         * 
         * @return The FA module character code
         */
        public string GetFaModuleCode() { return CLNDR_FA_MDL_CHAR_CODE; }

        /**
         * Get PR module code
         * 
         * @return The PR module character code
         */
        public string GetPrModuleCode() { return CLNDR_PR_MDL_CHAR_CODE; }

        /**
         * Get DR module code
         * 
         * @return The DR module character code
         */
        public string GetDrModuleCode() { return "AR"; }

        /**
         * Get JC module code
         * 
         * @return The JC module character code
         */
        public string GetJcModuleCode() { return CLNDR_JC_MDL_CHAR_CODE; }

        /**
         * Get SA module code
         * 
         * @return The SA module character code
         */
        public string GetSaModuleCode() { return CLNDR_SA_MDL_CHAR_CODE; }

        /**
         * Get CR module code
         * 
         * @return The CR module character code
         */
        public string GetCrModuleCode() { return "AP"; }

        /**
         * Get GL module code
         * 
         * @return The GL module character code
         */
        public string GetGlModuleCode() { return CLNDR_GL_MDL_CHAR_CODE; }

        /**
         * Get CB module code
         * 
         * @return The CB module character code
         */
        public string GetCbModuleCode() { return CLNDR_CB_MDL_CHAR_CODE; }

        /**
         * Get ReageAllCode
         * 
         * @return The ReageAllCode
         */
        public int GetReageAllCode() { return CLNDR_REAGE_ALL; }

        /**
         * Get PurchaseOrderCode
         * 
         * @return The PO Code for purchase order module
         */
        public string GetPurchaseOrderCode() { return CLNDR_PO_MDL_CHAR_CODE; }

        #endregion
    }//class

}
