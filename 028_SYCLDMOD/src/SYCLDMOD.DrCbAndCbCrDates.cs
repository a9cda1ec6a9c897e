/*
 * Checks whether a transaction date falls inside the open posting window for two linked module
 * pairs, DR with CB and CB with CR, and supplies a default date when it does not. Each pair has a
 * defaulting method that returns a date, a validating method that returns a status plus messages,
 * and a setting method that may also move the window and stores the accepted date. Every one of
 * these first calls a validity check that must run first, then reads the shared current-period
 * window CLNDR_CP_START_DATE/END_DATE, the next-period window CLNDR_NP_START_DATE/END_DATE and the
 * CLNDR_*_FUT flags, and updates them. Results go back through shared fields (CLNDR_RET_MSG,
 * CLNDR_RET_MSG0, CLNDR_DR_DATE, CLNDR_CB_DATE, CLNDR_CR_DATE), so each call overwrites the
 * previous call's results. Clndr_Check_Cb_Cr_Periods separately compares how far apart the CB and
 * CR periods are.
 */
using System;
using DataIntegration;
using SYCLDMOD.Models;

namespace SYCLDMOD
{
    public partial class SYCLDMOD
    {
        //==================================================================
        // CLNDR_GET_DR_CB_DFLT_DATE
        //==================================================================
        public DateTime? CLNDR_GET_DR_CB_DFLT_DATE(bool refreshSyscont, DateTime dateRaised)
        {
            // Only the DR/CB defaulting method calls CLNDR_INIT_PERIOD_DATES; the validate and set
            // methods go straight to the validity check.
            CLNDR_INIT_PERIOD_DATES();

            // A positive result from the validity check is an error code, and the defaulting
            // method then hands the date back unchanged instead of replacing it.
            if (CLNDR_GET_VALID_DR_CB_DATES(refreshSyscont) > 0)
                return dateRaised;

            // Comparisons against DateTime? fields use lifted operators, so a null window bound
            // makes the range test false and the date counts as outside.
            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
            {
                // The window is widened only when neither module already works in a future period
                // (the CB flag counts only when CbInstall is "Y") and the date lies after the
                // window, not before it.
                if (!CLNDR_DR_FUT && (!(syscont.CbInstall == "Y") || !CLNDR_CB_FUT) && dateRaised > CLNDR_CP_END_DATE)
                {
                    // Next-period dates are looked up from the DR module's recorded period and
                    // year; the end of the window then moves to CLNDR_NP_END_DATE while its start
                    // stays put, and .Value raises InvalidOperationException if that end is null.
                    CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]);
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE.Value;
                }
            }

            // A date inside the next period marks DR as working in the future; the flag is only
            // ever set here, never cleared.
            if (!CLNDR_DR_FUT && dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                CLNDR_DR_FUT = true;

            // CB follows DR into the next period only when CB is installed, not already flagged,
            // and its recorded period and year equal DR's (a difference of 0).
            if (syscont.CbInstall == "Y" && !CLNDR_CB_FUT &&
                0 == GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE])
                && dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                CLNDR_CB_FUT = true;

            // The test runs against the possibly widened window, so a date in the next period is
            // now returned as given.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
                return dateRaised;

            // Otherwise the date is replaced by the one CLNDR_CALC_DEFLT_DATE derives from the
            // current window bounds.
            return CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
        }

        //==================================================================
        // CLNDR_VALIDATE_DR_CB_DATE
        //==================================================================
        public int CLNDR_VALIDATE_DR_CB_DATE(bool refreshSyscont, DateTime dateRaised)
        {
            // Both messages are cleared first, so a successful validation leaves them empty rather
            // than holding the previous call's text.
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";
            // The proposed date is stored before the validity check, so it stays recorded even
            // when the check fails and the method returns early.
            CLNDR_DR_DATE = dateRaised;

            if (syscont.CbInstall == "Y")
                CLNDR_CB_DATE = dateRaised;

            // Any value above zero is returned straight away as an error code; zero or below lets
            // validation continue.
            int ret = CLNDR_GET_VALID_DR_CB_DATES(refreshSyscont);
            if (ret > 0)
                return ret;

            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
            {
                // Unlike the defaulting method, this widens the window whether the date is before
                // or after it, and it takes the next period from CLENDAR_DR_PERIOD and
                // CLENDAR_DR_FIN_YEAR rather than from the DR module's recorded period.
                if (!CLNDR_DR_FUT && (!(syscont.CbInstall == "Y") || !CLNDR_CB_FUT))
                {
                    CLNDR_GET_PERIOD_DATES(true, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
                    // Assigned without .Value, so a null next-period end leaves the window end
                    // null and makes every later range test false.
                    CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }
            }

            if (!CLNDR_DR_FUT && dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                CLNDR_DR_FUT = true;

            // This tests the cash book flag itself, as the defaulting method does at the same
            // point.
            if (syscont.CbInstall == "Y" && !CLNDR_CB_FUT &&
                0 == GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE])
                && dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                CLNDR_CB_FUT = true;

            // Success returns 0, which is distinct from the error codes above zero and from
            // CLNDR_ERR_DATE below.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
                return 0;

            // The reason is chosen in priority order: both periods closed, DR closed, CB closed,
            // CB ahead of DR, and otherwise just DR's current period. A status above zero counts
            // as closed; for example, DR status 0 and CB status 1 give the CB-closed text with
            // CLENDAR_CB_PERIOD.
            if (syscont.CbInstall == "Y")
            {
                if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "AR and CB Period " + CLENDAR_DR_PERIOD + " have closed";
                else if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "AR Period " + CLENDAR_DR_PERIOD + " has closed";
                else if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "CB Period " + CLENDAR_CB_PERIOD + " has closed";
                else if (0 < GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]))
                    CLNDR_RET_MSG0 = "CB Period is 1 ahead of AR Period";
                else
                    CLNDR_RET_MSG0 = "AR is in Period " + CLENDAR_DR_PERIOD;
            }
            else if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "AR Period " + CLENDAR_DR_PERIOD + " has closed";
            else
                CLNDR_RET_MSG0 = "AR is in Period " + CLENDAR_DR_PERIOD;

            // The bounds are concatenated in their default string form, and a null bound adds an
            // empty string.
            CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
            // The stored dates are overwritten with a default inside the window, so the caller
            // gets a usable replacement alongside the error.
            CLNDR_DR_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            if (syscont.CbInstall == "Y")
                CLNDR_CB_DATE = CLNDR_DR_DATE;

            // CLNDR_ERR_DATE marks a date outside the window, as opposed to a failed validity
            // check, which returns its own positive code.
            return CLNDR_ERR_DATE;
        }

        //==================================================================
        // CLNDR_SET_DR_CB_DATE_PERIOD
        //==================================================================
        public int CLNDR_SET_DR_CB_DATE_PERIOD(bool refreshSyscont, DateTime dateRaised)
        {
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";

            // Unlike the validate method, the stored dates are written only once the date is
            // accepted or defaulted, so an early error return leaves CLNDR_DR_DATE and
            // CLNDR_CB_DATE untouched.
            int ret = CLNDR_GET_VALID_DR_CB_DATES(refreshSyscont);
            if (ret > 0)
                return ret;

            // The flag and window are logged both before and after adjustment, so the two log
            // entries show whether the window moved.
            WriteToLog($"CLNDR_SET_DR_CB_DATE_PERIOD - CLNDR_DR_FUT: {CLNDR_DR_FUT} " +
                       $"ST_DATE: {CLNDR_CP_START_DATE} ED_DATE: {CLNDR_CP_END_DATE}");

            if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
            {
                if (!CLNDR_DR_FUT && (!(syscont.CbInstall == "Y") || !CLNDR_CB_FUT))
                {
                    // Here the window is moved rather than only widened: a date inside the next
                    // period replaces both bounds with the next period's, which means
                    // current-period dates are no longer accepted. Any other date only stretches
                    // the end.
                    CLNDR_GET_PERIOD_DATES(true, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                    {
                        CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                    }
                    else
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                }
            }

            // When the window was moved to the next period above, this same test also flags DR as
            // working in the future.
            if (!CLNDR_DR_FUT && dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                CLNDR_DR_FUT = true;

            WriteToLog($"CLNDR_SET_DR_CB_DATE_PERIOD - CLNDR_DR_FUT: {CLNDR_DR_FUT} " +
                       $"ST_DATE: {CLNDR_CP_START_DATE} ED_DATE: {CLNDR_CP_END_DATE} " +
                       $"NP_START: {CLNDR_NP_START_DATE} NP_END: {CLNDR_NP_END_DATE}");

            if (syscont.CbInstall == "Y" && !CLNDR_CB_FUT &&
                0 == GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE])
                && dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                CLNDR_CB_FUT = true;

            // On success the accepted date is stored and ret, which is zero or below from the
            // validity check, is returned in place of 0.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
            {
                CLNDR_DR_DATE = dateRaised;
                if (syscont.CbInstall == "Y")
                    CLNDR_CB_DATE = dateRaised;
                return ret;
            }

            if (syscont.CbInstall == "Y")
            {
                if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "AR and CB Period " + CLENDAR_DR_PERIOD + " have closed";
                else if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "AR Period " + CLENDAR_DR_PERIOD + " has closed";
                else if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    CLNDR_RET_MSG0 = "CB Period " + CLENDAR_CB_PERIOD + " has closed";
                else if (0 < GetPeriodDifference(CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE], CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]))
                    CLNDR_RET_MSG0 = "CB Period is 1 ahead of AR Period";
                else
                    CLNDR_RET_MSG0 = "AR is in Period " + CLENDAR_DR_PERIOD;
            }
            else if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "AR Period " + CLENDAR_DR_PERIOD + " has closed";
            else
                CLNDR_RET_MSG0 = "AR is in Period " + CLENDAR_DR_PERIOD;

            CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
            CLNDR_DR_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            if (syscont.CbInstall == "Y")
                CLNDR_CB_DATE = CLNDR_DR_DATE;

            return CLNDR_ERR_DATE;
        }

        //==================================================================
        // CLNDR_CHECK_CB_CR_PERIODS
        //==================================================================
        public int Clndr_Check_Cb_Cr_Periods(bool refershSyscont)
        {
            // Returns 1 to 4 with CLNDR_RET_MSG set when CB and CR are out of step, or -1
            // otherwise; syscont values are re-read first only when asked.
            if (refershSyscont)
                ReadSyscontValues();

            // Each module's period and year are loaded into the CLENDAR_* fields by ref before its
            // status is fetched, because the status lookup takes those fields as input.
            CLNDR_GET_PERIOD_YEAR(CLNDR_CB_MDL_CODE, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
            CLNDR_GET_PERIOD_YEAR(CLNDR_CR_MDL_CODE, ref CLENDAR_CR_PERIOD, ref CLENDAR_CR_FIN_YEAR);
            GetModuleStatus(CLNDR_CB_MDL_CODE, CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR);
            GetModuleStatus(CLNDR_CR_MDL_CODE, CLENDAR_CR_PERIOD, CLENDAR_CR_FIN_YEAR);

            // Stored from CB's side, so a positive value means CB is ahead, as the messages below
            // state; a value of 2 or more gives code 1, and -2 or less gives code 2.
            CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] = GetPeriodDifference(
                CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR,
                CLENDAR_CR_PERIOD, CLENDAR_CR_FIN_YEAR);

            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] > 1)
            {
                CLNDR_RET_MSG = "ERROR: CB module is more than 1 period ahead of AP";
                return 1;
            }

            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] < -1)
            {
                CLNDR_RET_MSG = "ERROR: AP module is more than 1 period ahead of CB";
                return 2;
            }

            // A gap of exactly one is allowed unless the module that is ahead has also closed its
            // period, which the messages treat as more than one ahead: code 3 for CB, code 4 for
            // CR.
            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] != 0)
            {
                if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 1)
                {
                    if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                    {
                        CLNDR_RET_MSG = "ERROR: CB PERIOD CLOSED - CB NOW MORE THAN 1 AHEAD OF AP";
                        return 3;
                    }
                }
                else if (CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                {
                    CLNDR_RET_MSG = "ERROR: AP PERIOD CLOSED - AP NOW MORE THAN 1 AHEAD OF CB";
                    return 4;
                }
            }

            // -1, not 0, reports that the modules are level or one apart with the leading module's
            // period open.
            return -1;
        }

        //==================================================================
        // CLNDR_GET_VALID_CB_CR_DATES
        //==================================================================
        public int Clndr_Get_Valid_CB_CR_Dates(bool refreshSyscont)
        {
            // Both future flags start false on every call and are recomputed below from the
            // working periods.
            CLNDR_CR_FUT = false;
            CLNDR_CB_FUT = false;

            int ret = CLNDR_GET_VALID_DR_CB_DATES(refreshSyscont);
            if (ret > 0)
                return ret;

            // Working periods are advanced with CLNDR_INCREMENT_PERIOD so both modules reach an
            // open period. When they are level, a closed CB or CR period moves both together; when
            // they are one apart, only the module behind moves to meet the other.
            if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
            {
                if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                {
                    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
                    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CR_PERIOD, ref CLENDAR_CR_FIN_YEAR);
                }
                else if (CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                {
                    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CR_PERIOD, ref CLENDAR_CR_FIN_YEAR);
                    CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
                }
            }
            else if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == -1)  // CB Behind AP
            {
                CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CB_PERIOD, ref CLENDAR_CB_FIN_YEAR);
            }
            else if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 1)   // AP Behind CB
            {
                CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_CR_PERIOD, ref CLENDAR_CR_FIN_YEAR);
            }

            // A module is flagged as future when its working period is ahead of its recorded
            // period in CLNDR_MDL_PERIOD, that is, when the step above advanced it.
            CLNDR_CB_FUT = GetPeriodDifference(CLENDAR_CB_PERIOD, CLENDAR_CB_FIN_YEAR,
                                               CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]) > 0;
            CLNDR_CR_FUT = GetPeriodDifference(CLENDAR_CR_PERIOD, CLENDAR_CR_FIN_YEAR,
                                               CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE]) > 0;

            // The next-period dates are nulled first so that values from an earlier call cannot be
            // compared against if the lookup leaves them unset.
            CLNDR_NP_START_DATE = null;
            CLNDR_NP_END_DATE = null;
            // The first argument is CB's future flag, so the next-period lookup follows whether CB
            // moved forward.
            CLNDR_GET_PERIOD_DATES(CLNDR_CB_FUT, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);

            // When CB is in the future, the window becomes the next period's, and CR's working
            // period is reset to its recorded one, discarding any increment made above.
            if (CLNDR_CB_FUT)
            {
                CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                CLENDAR_CR_PERIOD = CLNDR_MDL_PERIOD[CLNDR_CR_MDL_CODE];
                CLENDAR_CR_FIN_YEAR = CLNDR_MDL_FIN_YEAR[CLNDR_CR_MDL_CODE];
            }

            // ret is zero or below here, since positive codes returned earlier.
            return ret;
        }

        //==================================================================
        // CLNDR_GET_CB_CR_DEFLT_DATE
        //==================================================================
        public DateTime? CLNDR_GET_CB_CR_DEFLT_DATE(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            // As in the DR/CB defaulting method, a failed validity check returns the date
            // unchanged.
            if (Clndr_Get_Valid_CB_CR_Dates(refreshSyscont) > 0)
                return dateRaised;

            // Without allowFuture, only the window built by the validity step counts; no
            // next-period widening happens and no flags change.
            if (allowFuture)
            {
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
                {
                    // The window is widened only when neither flag is set; its end moves to the
                    // end of CB's next period and its start is kept.
                    if (!CLNDR_CB_FUT && !CLNDR_CR_FUT)
                    {
                        CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                    }
                }

                // A date in the next period marks CB as future. CR is flagged as well only when
                // the stored CB difference is 0, meaning the two modules were level.
                if (!CLNDR_CB_FUT)
                {
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        CLNDR_CB_FUT = true;

                    if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
                    {
                        if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                            CLNDR_CR_FUT = true;
                    }
                }
            }

            // The test runs against the possibly widened window; a date outside it falls through
            // to the default.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
                return dateRaised;

            return CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
        }

        //==================================================================
        // CLNDR_VALIDATE_CB_CR_DATE
        //==================================================================
        public int Clndr_Validate_Cb_Cr_Date(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";
            // Both stored dates take the proposed date before the check, so they hold it even on
            // an early error return.
            CLNDR_CB_DATE = dateRaised;
            CLNDR_CR_DATE = dateRaised;

            int ret = Clndr_Get_Valid_CB_CR_Dates(refreshSyscont);
            if (ret > 0)
                return ret;

            if (allowFuture)
            {
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
                {
                    if (!CLNDR_CB_FUT && !CLNDR_CR_FUT)
                    {
                        CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);
                        // This uses .Value, unlike the defaulting method, so a null next-period
                        // end raises InvalidOperationException here.
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE.Value;
                    }
                }

                if (!CLNDR_CB_FUT)
                {
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        CLNDR_CB_FUT = true;

                    if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
                    {
                        if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                            CLNDR_CR_FUT = true;
                    }
                }
            }

            // Success returns ret, which is zero or below, not a fixed 0 as in the DR/CB validate
            // method.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
                return ret;

            // Reason priority for CB/CR: both closed, CB closed, CR closed, CR ahead of CB (a
            // negative stored difference), and otherwise CB's current period. The both-closed text
            // shows CB's period number.
            if (CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "CB and AP Period " + CLENDAR_CB_PERIOD + " have closed";
            else if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "CB Period " + CLENDAR_CB_PERIOD + " has closed";
            else if (CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "AP Period " + CLENDAR_CR_PERIOD + " has closed";
            else if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] < 0)
                CLNDR_RET_MSG0 = "AP Period is 1 ahead of CB Period";
            else
                CLNDR_RET_MSG0 = "CB is in Period " + CLENDAR_CB_PERIOD;

            CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
            // CR always receives the same default date as CB.
            CLNDR_CB_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            CLNDR_CR_DATE = CLNDR_CB_DATE;

            return CLNDR_ERR_DATE;
        }

        //==================================================================
        // CLNDR_SET_CB_CR_DATE_PERIOD
        //==================================================================
        public int Clndr_Set_Cb_Cr_Date_Period(bool refreshSyscont, bool allowFuture, DateTime dateRaised)
        {
            CLNDR_RET_MSG = "";
            CLNDR_RET_MSG0 = "";

            int ret = Clndr_Get_Valid_CB_CR_Dates(refreshSyscont);
            if (ret > 0)
                return ret;

            if (allowFuture)
            {
                if (!(dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE))
                {
                    if (!CLNDR_CB_FUT && !CLNDR_CR_FUT)
                    {
                        // A date in the next period moves the whole window there; any other date
                        // only extends the end, keeping the current start.
                        CLNDR_GET_PERIOD_DATES(true, CLNDR_MDL_PERIOD[CLNDR_CB_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_CB_MDL_CODE]);
                        if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        {
                            CLNDR_CP_START_DATE = CLNDR_NP_START_DATE.Value;
                            CLNDR_CP_END_DATE = CLNDR_NP_END_DATE.Value;
                        }
                        else
                            CLNDR_CP_END_DATE = CLNDR_NP_END_DATE.Value;
                    }
                }

                if (!CLNDR_CB_FUT)
                {
                    if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                        CLNDR_CB_FUT = true;

                    if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] == 0)
                    {
                        if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                            CLNDR_CR_FUT = true;
                    }
                }
            }

            // Both stored dates are written only on acceptance; an early error return leaves them
            // unchanged.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
            {
                CLNDR_CB_DATE = dateRaised;
                CLNDR_CR_DATE = dateRaised;
                return ret;
            }

            if (CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0 && CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "CB and AP Period " + CLENDAR_CB_PERIOD + " have closed";
            else if (CLNDR_MDL_STATUS[CLNDR_CB_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "CB Period " + CLENDAR_CB_PERIOD + " has closed";
            else if (CLNDR_MDL_STATUS[CLNDR_CR_MDL_CODE] > 0)
                CLNDR_RET_MSG0 = "AP Period " + CLENDAR_CR_PERIOD + " has closed";
            else if (CLNDR_MDL_PERIOD_DIFF[CLNDR_CB_MDL_CODE] < 0)
                CLNDR_RET_MSG0 = "AP Period is 1 ahead of CB Period";
            else
                CLNDR_RET_MSG0 = "CB is in Period " + CLENDAR_CB_PERIOD;

            CLNDR_RET_MSG = "Date must be between " + CLNDR_CP_START_DATE + " and " + CLNDR_CP_END_DATE;
            // Both stored dates take a default from the final window, which may have been moved to
            // the next period above.
            CLNDR_CB_DATE = CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            CLNDR_CR_DATE = CLNDR_CB_DATE;
            return CLNDR_ERR_DATE;
        }
    }
}
