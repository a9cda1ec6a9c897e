/*
 * Creates and deletes delayed end-of-period tracking records for ledger modules, answers whether a
 * module's period is closed, ending or ended, picks default transaction dates, re-ages collected
 * documents, and checks that the DR and SA periods stay in step. Per-module state sits in arrays
 * indexed by module code number. CLNDR_CREATE_DELAY_EOP_RECORD_INT stores its module in
 * CLNDR_LAST_DELAY_EOP_MDL_CODE, and CLNDR_DELAY_EOP_FATAL_ERR and CLNDR_DELAY_EOP_RECORD_CREATED
 * then read that module, so those two are meant to be called after a create. Failures are reported
 * through CLNDR_RET_MSG, CLNDR_FATAL_ERR and return codes rather than exceptions. The re-age
 * method builds batched calls to stored procedures from document lists collected elsewhere, then
 * empties those lists.
 */
using System;
using SYCLDMOD;
using SYCLDMOD.Models;

namespace SYCLDMOD
{
    public partial class SYCLDMOD
    {

        /// <summary>
        /// Returns -99 on any rejection and 0 when the period is starting, ending or ended; any
        /// other value comes from CreateAndSaveSysMdTrkRecord. CLNDR_FATAL_ERR is true only when
        /// the call fails before the status checks or when the status is below -1.
        /// </summary>
        public int CLNDR_CREATE_DELAY_EOP_RECORD_INT(string moduleCode, int modulePeriod, int moduleYear, string programName,
                                                     string userName, int ingnoreStat)
        {
            // The number is remembered as the last module so that later calls to
            // CLNDR_DELAY_EOP_FATAL_ERR and CLNDR_DELAY_EOP_RECORD_CREATED act on this module
            // without being passed it.
            var moduleCodeNumber = GetModuleCodeNumber(moduleCode);
            CLNDR_LAST_DELAY_EOP_MDL_CODE = moduleCodeNumber;
            // Both slots are zeroed before any validation, so even a rejected call forgets a
            // record number stored for this module. Only the in-memory slot is cleared; no
            // tracking row is deleted here.
            CLNDR_DELAY_EOP_RECORD[moduleCodeNumber] = 0;
            CLNDR_DELAY_EOP_INST[moduleCodeNumber] = 0;

            // Starts pessimistic: -99 with the fatal flag set. ValidateSysMduleStatus clears the
            // fatal flag once the status is known to be at least -1.
            var result = -99;
            CLNDR_FATAL_ERR = true;
            CLNDR_RET_MSG = "";

            if (string.IsNullOrEmpty(programName))
            {
                CLNDR_RET_MSG = "ProgramName Name passed to CREATE_DELAY_EOP cannot be blank";
                return result;
            }

            if (!ValidateCalendarInfo(userName, moduleYear, modulePeriod, moduleCodeNumber))
            {
                return result;
            }

            // The status lookup uses the string code and not the number, so it depends on the
            // repository and GetModuleCodeNumber agreeing on the same module.
            int sysMduleStatus = sysMduleRepo.GetModuleStatus(moduleCode, moduleYear, modulePeriod);

            if (!ValidateSysMduleStatus(sysMduleStatus, moduleCode, moduleYear, modulePeriod, ref result))
            {
                return result;
            }

            // Only status 0 or 1 reach this point. Example: status 1 with ingnoreStat 0 returns
            // -99 with "has already closed" but CLNDR_FATAL_ERR false. Status 1 with ingnoreStat 1
            // goes on to create the record.
            if (sysMduleStatus > 0 && ingnoreStat != 1)
            {
                CLNDR_RET_MSG = moduleCode + " Period " + modulePeriod.ToString() + " of Financial " +
                                moduleYear.ToString() + " has already closed";
                return result;
            }

            // The result is set through the ref argument, and "EOP" is passed as the record kind.
            CreateAndSaveSysMdTrkRecord(moduleCode, moduleCodeNumber, moduleYear, modulePeriod, userName, programName, ref result, "EOP");

            return result;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so CLNDR_RET_MSG names only
        /// that one problem. Example: a blank user and a bad period report only the user.
        /// </summary>
        private bool ValidateCalendarInfo(string userName, int moduleYear, int modulePeriod, int moduleCodeNumber)
        {
            if (string.IsNullOrEmpty(userName))
            {
                CLNDR_RET_MSG = "UserName Name passed to CREATE_DELAY_EOP cannot be blank";
                return false;
            }
            // The upper bound comes from syscont.Periods at call time. With a Periods value of 13,
            // period 14 is rejected and period 13 passes.
            if (modulePeriod < 1 || modulePeriod > syscont.Periods)
            {
                CLNDR_RET_MSG = "Period passed is not valid";
                return false;
            }
            if (moduleYear < 1900 || moduleYear > 9999)
            {
                CLNDR_RET_MSG = "Year passed is not valid";
                return false;
            }
            if (moduleCodeNumber < 1)
            {
                CLNDR_RET_MSG = "Invalid Module Code passed";
                return false;
            }
            return true;
        }



        /// <summary>
        /// Maps status to outcome. Below -1 is fatal with result unchanged (-99). -1 is "starting",
        /// 3 or more is "ended" and 2 is "ending"; those three give result 0. Only 0 and 1 return
        /// true, leaving the closed-period decision to the caller.
        /// </summary>
        private bool ValidateSysMduleStatus(int sysMduleStatus, string moduleCode, int moduleYear, int modulePeriod, ref int result)
        {
            if (sysMduleStatus < -1)
            {
                CLNDR_RET_MSG = moduleCode + " Period " + modulePeriod.ToString() + " of Financial " +
                                moduleYear.ToString() + " never started";
                return false;
            }
            // Clearing the flag here means every status from -1 upward is a non-fatal outcome,
            // even those that still return false.
            CLNDR_FATAL_ERR = false;
            if (sysMduleStatus < 0)
            {
                CLNDR_RET_MSG = moduleCode + " Period " + modulePeriod.ToString() + " of Financial " +
                              moduleYear.ToString() + " is starting";
                result = 0;
                return false;
            }
            if (sysMduleStatus > 2)
            {
                CLNDR_RET_MSG = moduleCode + " Period " + modulePeriod.ToString() + " of Financial " +
                                moduleYear.ToString() + " has already ended";
                result = 0;
                return false;
            }
            // Because the >2 test runs first, this branch catches exactly status 2.
            if (sysMduleStatus > 1)
            {
                CLNDR_RET_MSG = moduleCode + " Period " + modulePeriod.ToString() + " of Financial " +
                                moduleYear.ToString() + " is ending";
                result = 0;
                return false;
            }
            return true;
        }


        /// <summary>
        /// A negative instance is always fatal. Otherwise each call counts one more error for the
        /// last created module, and the result is true from the second call on. Example: the first
        /// call makes the count 1 and returns false; the second makes it 2 and returns true. Only
        /// the delete methods reset the count.
        /// </summary>
        public bool CLNDR_DELAY_EOP_FATAL_ERR(int IDELAYINST)
        {
            if (IDELAYINST < 0)
            {
                return true;
            }
            CLNDR_DELAY_EOP_ERR_COUNT[CLNDR_LAST_DELAY_EOP_MDL_CODE] = CLNDR_DELAY_EOP_ERR_COUNT[CLNDR_LAST_DELAY_EOP_MDL_CODE] + 1;
            if (CLNDR_DELAY_EOP_ERR_COUNT[CLNDR_LAST_DELAY_EOP_MDL_CODE] > 1)
            {
                return true;
            }
            return false;
        }






        /// <summary>
        /// Reads the slot of the module from the most recent create call, so it reflects that
        /// module only.
        /// </summary>
        public bool CLNDR_DELAY_EOP_RECORD_CREATED()
        {
            return CLNDR_DELAY_EOP_RECORD[CLNDR_LAST_DELAY_EOP_MDL_CODE] > 0;
        }





        /// <summary>
        /// Routes the module number to the generic routine together with that module's own period,
        /// year and future flag fields. Those fields are passed by ref, so they are updated in
        /// place. An unknown number returns null without touching anything.
        /// </summary>
        public DateTime? CLNDR_GET_MD_DFLT_DATE(bool refreshSyscont, int moduleCodeNumber, bool allowFuture, DateTime dateRaised)
        {
            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_GL_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_GL_PERIOD, ref this.CLENDAR_GL_FIN_YEAR, ref this.CLNDR_GL_FUT);

                case CLNDR_CB_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_CB_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_CB_PERIOD, ref this.CLENDAR_CB_FIN_YEAR, ref this.CLNDR_CB_FUT);

                case CLNDR_DR_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_DR_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_DR_PERIOD, ref this.CLENDAR_DR_FIN_YEAR, ref this.CLNDR_DR_FUT);

                case CLNDR_CR_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_CR_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_CR_PERIOD, ref this.CLENDAR_CR_FIN_YEAR, ref this.CLNDR_CR_FUT);

                case CLNDR_SA_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_SA_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR, ref this.CLNDR_SA_FUT);

                case CLNDR_JC_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_JC_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_JC_PERIOD, ref this.CLENDAR_JC_FIN_YEAR, ref this.CLNDR_JC_FUT);

                case CLNDR_PR_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_PR_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_PR_PERIOD, ref this.CLENDAR_PR_FIN_YEAR, ref this.CLNDR_PR_FUT);

                case CLNDR_FA_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_FA_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_FA_PERIOD, ref this.CLENDAR_FA_FIN_YEAR, ref this.CLNDR_FA_FUT);

                case CLNDR_PC_MDL_CODE:
                    return CLNDR_GET_DFLT_DATE(refreshSyscont, CLNDR_PC_MDL_CODE, allowFuture, dateRaised, ref this.CLENDAR_PC_PERIOD, ref this.CLENDAR_PC_FIN_YEAR, ref this.CLNDR_PC_FUT);
                default:
                    return null;
            }

        }

        /// <summary>
        /// First refreshes the period, year and future flag through CLNDR_GET_VALID_DATES. Then it
        /// returns dateRaised if the date falls inside the current-period window, or
        /// CLNDR_CALC_DEFLT_DATE of that window if it does not. When future posting is allowed, the
        /// window can be widened to the next period's end.
        /// </summary>
        public DateTime? CLNDR_GET_DFLT_DATE(bool refreshSyscont, int moduleCodeNumber, bool allowFuture, DateTime dateRaised,
                                              ref int modulePeriod, ref int moduleYear, ref bool moduleFuture)
        {
            CLNDR_GET_VALID_DATES(refreshSyscont, moduleCodeNumber, ref modulePeriod, ref moduleYear, ref moduleFuture);

            if (allowFuture)
            {
                // Comparisons on nullable dates are false when either side is null, so a missing
                // current-period date sends the flow to the else branches and finally to the
                // calculated default.
                if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
                {
                    // Nothing to do, date falls in valid current period
                }
                else if (!moduleFuture)
                {
                    // Runs only for an out-of-window date in a module not already flagged as
                    // future. If a next-period end date is set afterwards, the current window's
                    // end is moved to it. This changes the shared CLNDR_CP_END_DATE that later
                    // callers see.
                    CLNDR_GET_PERIOD_DATES(true, modulePeriod, moduleYear);
                    if (CLNDR_NP_END_DATE != null)
                    {
                        CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                    }
                }
            }

            // Example: current period days 1 to 31, next period days 32 to 61, dateRaised day 40.
            // The window end becomes day 61, moduleFuture turns true here, and day 40 is returned
            // unchanged. With allowFuture false, the result is the calculated default instead.
            if (allowFuture && !moduleFuture)
            {
                if (dateRaised >= CLNDR_NP_START_DATE && dateRaised <= CLNDR_NP_END_DATE)
                {
                    moduleFuture = true;
                }
            }

            // This test uses the possibly widened window from the block above.
            if (dateRaised >= CLNDR_CP_START_DATE && dateRaised <= CLNDR_CP_END_DATE)
            {
                return dateRaised;
            }
            else
            {
                return CLNDR_CALC_DEFLT_DATE(CLNDR_CP_START_DATE, CLNDR_CP_END_DATE);
            }
        }

        /// <summary>
        /// Status values form a ladder: 1 and above counts as closed, 2 and above as ending, 3 and
        /// above as ended. So a status of 3 makes this method, CLNDR_PERIOD_ENDED and
        /// CLNDR_PERIOD_CLOSED all return true. All three first reload the status into
        /// CLNDR_MDL_STATUS through GetModuleStatus.
        /// </summary>
        public bool CLNDR_PERIOD_ENDING(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
            return (CLNDR_MDL_STATUS[moduleCodeNumber] >= 2);
        }

        public bool CLNDR_PERIOD_ENDED(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
            return (CLNDR_MDL_STATUS[moduleCodeNumber] >= 3);
        }

        /// <summary>
        /// True when the code maps to a module number of 1 or more, the same test used by the
        /// create and delete paths.
        /// </summary>
        private bool ValidateModuleCodeNumber(string moduleCode)
        {
            return (GetModuleCodeNumber(moduleCode) > 0);
        }

        public bool CLNDR_PERIOD_CLOSED(int moduleCodeNumber, int modulePeriod, int moduleYear)
        {
            GetModuleStatus(moduleCodeNumber, modulePeriod, moduleYear);
            return (CLNDR_MDL_STATUS[moduleCodeNumber] >= 1);
        }

        /// <summary>
        /// Deletes the tracking row whose record number is stored for this module and resets the
        /// module's three slots. In silent mode the caller's CLNDR_RET_MSG is kept as it was and no
        /// new message is written. Otherwise the message is cleared and then set only on failure.
        /// </summary>
        public bool CLNDR_DELETE_DELAY_EOP_RECORD_INT(string moduleCode, bool isSilentMode)
        {
            string saveMsg = "";
            if (!isSilentMode)
                CLNDR_RET_MSG = "";
            // Upper-casing happens before the lookup, so codes match regardless of case. A null
            // code throws here.
            moduleCode = moduleCode.ToUpper();
            if (isSilentMode)
                saveMsg = CLNDR_RET_MSG;

            int moduleCodeNumber = GetModuleCodeNumber(moduleCode);

            if (moduleCodeNumber < 1)
            {
                // Restores the message after GetModuleCodeNumber, so in silent mode anything that
                // lookup may have written is discarded.
                CLNDR_RET_MSG = isSilentMode ? saveMsg : "";
                return false;
            }

            CLNDR_RET_MSG = isSilentMode ? saveMsg : "";

            // A negative slot value is reported as an invalid record and nothing is deleted.
            if (CLNDR_DELAY_EOP_RECORD[moduleCodeNumber] < 0)
            {
                if (!isSilentMode)
                {
                    CLNDR_RET_MSG = "Invalid " + moduleCode.Trim() + " Delay Period Closing/Ending record";
                }
                return false;
            }
            if (CLNDR_DELAY_EOP_RECORD[moduleCodeNumber] > 0)
            {
                // The stored value is used as the record number. The slots are reset only when the
                // row is actually found and deleted.
                global::SYCLDMOD.Models.SysMdTrk module = sysMdTrkRepo.GetModuleDetailByRecnum(CLNDR_DELAY_EOP_RECORD[moduleCodeNumber]);
                if (module != null)
                {
                    sysMdTrkRepo.DeleteRecord(module.Recnum);
                    CLNDR_DELAY_EOP_RECORD[moduleCodeNumber] = 0;
                    CLNDR_DELAY_EOP_INST[moduleCodeNumber] = 0;
                    CLNDR_DELAY_EOP_ERR_COUNT[moduleCodeNumber] = 0;
                    return true;
                }
            }
            // Reached when the slot is 0 or the row no longer exists. In the second case the slot
            // keeps its stale record number.
            if (!isSilentMode)
            {
                CLNDR_RET_MSG = moduleCode.Trim() + " Delay Period Closing/Ending record not found";
            }
            return false;
        }




        /// <summary>
        /// Deletes by record number alone and leaves the per-module slots unchanged, so
        /// CLNDR_DELAY_EOP_RECORD_CREATED can still return true for a row removed here. Success
        /// means the repository reported at least one row deleted.
        /// </summary>
        public bool CLNDR_DELETE_DELAY_EOP_RECORD_OW1(int recnum)
        {
            CLNDR_RET_MSG = "";
            if (sysMdTrkRepo.DeleteRecord(recnum) > 0)
            {
                return true;
            }
            CLNDR_RET_MSG = "Delay Period Closing/Ending record not found";
            return false;
        }




        /// <summary>
        /// Deletes every tracked row and zeroes all three per-module arrays, including index 0. It
        /// relies on CLNDR_DELAY_EOP_INST and CLNDR_DELAY_EOP_ERR_COUNT being at least as long as
        /// CLNDR_DELAY_EOP_RECORD. It also clears CLNDR_PERIODS_SET.
        /// </summary>
        public void CLNDR_DELETE_DELAY_EOP_RECORDS()
        {
            for (int i = 0; i < CLNDR_DELAY_EOP_RECORD.Length; i++)
            {
                if (CLNDR_DELAY_EOP_RECORD[i] > 0)
                {
                    sysMdTrkRepo.DeleteRecord(CLNDR_DELAY_EOP_RECORD[i]);
                }
                CLNDR_DELAY_EOP_RECORD[i] = 0;
                CLNDR_DELAY_EOP_INST[i] = 0;
                CLNDR_DELAY_EOP_ERR_COUNT[i] = 0;
            }
            if (CLNDR_PERIODS_SET)
            {
                CLNDR_PERIODS_SET = false;
            }
        }


        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null is returned as null, which becomes empty text when concatenated into the
        /// command.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }


        /// <summary>
        /// Passing 0 runs every block in turn; passing DR, CR, CB or SA runs only that block, and
        /// any other number does nothing. Each block acts only if its re-age flag is set and the
        /// module's current year and period are later than the stored start value. It then sends
        /// the collected documents in batches to a stored procedure, clears the flag, and empties
        /// the lists.
        /// </summary>
        public void CLNDR_CHECK_AND_REAGE_TRANS(int moduleCodeNumber)
        {
            string docsCre = "";
            string docsApp = "";
            int startPoint;
            int startPoint2;
            if (moduleCodeNumber == 0 || moduleCodeNumber == CLNDR_DR_MDL_CODE) /* DR */
            {
                if (CLNDR_CHECK_AND_REAGE[CLNDR_DR_MDL_CODE])
                {
                    // syscont is reloaded in every block, so each module compares against freshly
                    // read period values.
                    ReadSyscontValues();
                    // Year and period are packed as year*100+period. For example, year Y period 7
                    // gives Y*100+7, so any later year outranks any period, as long as periods
                    // stay below 100. If the period has not moved past the stored value, the flag
                    // is still cleared below but no procedure runs.
                    if ((syscont.DrFinancialYear * 100 + syscont.DrPeriod) > CLNDR_MDL_STARTED_YEAR_PERIOD[CLNDR_DR_MDL_CODE])
                    {
                        startPoint = 0;
                        startPoint2 = 0;

                        // Two cursors walk the created and applied lists independently. startPoint
                        // counts one-based and is read at startPoint-1. Each pass takes up to
                        // CLNDR_MAX_MDLS created and up to 100 applied entries. Example: 0 created
                        // and 250 applied give three passes of 100, 100 and 50 applied.
                        while (startPoint < AR_DOC_CRT_CNT || startPoint2 < AR_DOC_APP_CNT)
                        {
                            docsCre = "";
                            // When a list runs out, its cursor still moves one past the count
                            // before the break. That is harmless because the outer test uses "less
                            // than".
                            for (var i = 1; i <= CLNDR_MAX_MDLS; i++)
                            {
                                startPoint++;
                                if (startPoint > AR_DOC_CRT_CNT)
                                {
                                    break;
                                }
                                // Empty entries are skipped, so they never produce doubled commas
                                // in the list.
                                if (!string.IsNullOrEmpty(AR_DOCS_CREATED[startPoint - 1]))
                                {
                                    if (!string.IsNullOrEmpty(docsCre))
                                    {
                                        docsCre = docsCre + ",";
                                    }
                                    docsCre = docsCre + AR_DOCS_CREATED[startPoint - 1];
                                }
                            }
                            docsApp = "";
                            // The applied side uses a fixed batch size of 100, independent of
                            // CLNDR_MAX_MDLS.
                            for (var j = 1; j <= 100; j++)
                            {
                                startPoint2++;
                                if (startPoint2 > AR_DOC_APP_CNT)
                                {
                                    break;
                                }
                                if (!string.IsNullOrEmpty(AR_DOCS_APPLIED[startPoint2 - 1]))
                                {
                                    if (!string.IsNullOrEmpty(docsApp))
                                    {
                                        docsApp = docsApp + ",";
                                    }
                                    docsApp = docsApp + AR_DOCS_APPLIED[startPoint2 - 1];
                                }
                            }
                            // A batch is sent while either list still has documents, so a batch
                            // where one side has run out (for example 120 created but 30 applied)
                            // is re-aged too.
                            if (!string.IsNullOrEmpty(docsCre) || !string.IsNullOrEmpty(docsApp))
                            {
                                // Each batch is wrapped in start and finish log calls. String
                                // arguments are quote-escaped and the period and year integers are
                                // appended as digits.
                                sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Start ETEopAR_Fix_Balances',''");
                                sqlDataAccessLayer.executeNonQuery("ETEopAR_Fix_Balances '" + EscapeSqlLiteral(docsCre) + "','" + EscapeSqlLiteral(docsApp) + "'," + syscont.DrPeriod + "," + syscont.DrFinancialYear);
                                sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Finish ETEopAR_Fix_Balances',''");
                            }
                        }
                    }
                    // The flag is read and cleared by index 3, so a call with 0 re-ages DR too.
                    CLNDR_CHECK_AND_REAGE[CLNDR_DR_MDL_CODE] = false;
                }
                /* Blank Arrays */
                for (var i = 0; i < AR_DOC_CRT_CNT; i++)
                {
                    // Blanking and resetting the counts happen whether or not the flag was set. So
                    // any call that covers DR discards the collected AR documents even when no
                    // re-ageing ran.
                    AR_DOCS_CREATED[i] = "";
                }
                for (var i = 0; i < AR_DOC_APP_CNT; i++)
                {
                    AR_DOCS_APPLIED[i] = "";
                }
                AR_DOC_CRT_CNT = 0;
                AR_DOC_APP_CNT = 0;
            }
            // Same batching as the DR block, using the AP lists and the CR period and year.
            if (moduleCodeNumber == 0 || moduleCodeNumber == CLNDR_CR_MDL_CODE) /* CR */
            {
                if (CLNDR_CHECK_AND_REAGE[CLNDR_CR_MDL_CODE])
                {
                    ReadSyscontValues();
                    if ((syscont.CrFinancialYear * 100 + syscont.CrPeriod) > CLNDR_MDL_STARTED_YEAR_PERIOD[CLNDR_CR_MDL_CODE])
                    {
                        startPoint = 0;
                        startPoint2 = 0;
                        while (startPoint < AP_DOC_CRT_CNT || startPoint2 < AP_DOC_APP_CNT)
                        {
                            docsCre = "";
                            for (var i = 1; i <= CLNDR_MAX_MDLS; i++)
                            {
                                startPoint++;
                                if (startPoint > AP_DOC_CRT_CNT)
                                {
                                    break;
                                }
                                if (!string.IsNullOrEmpty(AP_DOCS_CREATED[startPoint - 1]))
                                {
                                    if (!string.IsNullOrEmpty(docsCre))
                                    {
                                        docsCre = docsCre + ",";
                                    }
                                    docsCre = docsCre + AP_DOCS_CREATED[startPoint - 1];
                                }
                            }
                            docsApp = "";
                            for (var j = 1; j <= 100; j++)
                            {
                                startPoint2++;
                                if (startPoint2 > AP_DOC_APP_CNT)
                                {
                                    break;
                                }
                                if (!string.IsNullOrEmpty(AP_DOCS_APPLIED[startPoint2 - 1]))
                                {
                                    if (!string.IsNullOrEmpty(docsApp))
                                    {
                                        docsApp = docsApp + ",";
                                    }
                                    docsApp = docsApp + AP_DOCS_APPLIED[startPoint2 - 1];
                                }
                            }
                            if (!string.IsNullOrEmpty(docsCre) || !string.IsNullOrEmpty(docsApp))
                            {
                                sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Start ETEopAP_Fix_Balances',''");
                                sqlDataAccessLayer.executeNonQuery("ETEopAP_Fix_Balances '" + EscapeSqlLiteral(docsCre) + "','" + EscapeSqlLiteral(docsApp) + "'," + syscont.CrPeriod + "," + syscont.CrFinancialYear);
                                sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Finish ETEopAP_Fix_Balances',''");
                            }
                        }
                    }
                    // Cleared even when the period had not moved on, so a later call does not
                    // retry this module until the flag is set again.
                    CLNDR_CHECK_AND_REAGE[CLNDR_CR_MDL_CODE] = false;
                }
                /* Blank Arrays */
                for (var i = 0; i < AP_DOC_CRT_CNT; i++)
                {
                    AP_DOCS_CREATED[i] = "";
                }
                for (var i = 0; i < AP_DOC_APP_CNT; i++)
                {
                    AP_DOCS_APPLIED[i] = "";
                }
                AP_DOC_CRT_CNT = 0;
                AP_DOC_APP_CNT = 0;
            }
            // CB has only a created list, so the loop ends when that one cursor reaches
            // CB_DOC_CRT_CNT.
            if (moduleCodeNumber == 0 || moduleCodeNumber == CLNDR_CB_MDL_CODE) /* CB */
            {
                if (CLNDR_CHECK_AND_REAGE[CLNDR_CB_MDL_CODE])
                {
                    ReadSyscontValues();
                    if ((syscont.CbFinancialYear * 100 + syscont.CbPeriod) > CLNDR_MDL_STARTED_YEAR_PERIOD[CLNDR_CB_MDL_CODE])
                    {
                        startPoint = 0;
                        while (startPoint < CB_DOC_CRT_CNT)
                        {
                            docsCre = "";
                            for (var i = 1; i <= CLNDR_MAX_MDLS; i++)
                            {
                                startPoint++;
                                if (startPoint > CB_DOC_CRT_CNT)
                                {
                                    break;
                                }
                                if (!string.IsNullOrEmpty(CB_DOCS_CREATED[startPoint - 1]))
                                {
                                    if (!string.IsNullOrEmpty(docsCre))
                                    {
                                        docsCre = docsCre + ",";
                                    }
                                    docsCre = docsCre + CB_DOCS_CREATED[startPoint - 1];
                                }
                            }
                            if (!string.IsNullOrEmpty(docsCre))
                            {
                                sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Start ETEopCB_Fix_Balances',''");
                                // Unlike the AR and AP procedures, this one takes no
                                // applied-document argument.
                                sqlDataAccessLayer.executeNonQuery("ETEopCB_Fix_Balances '" + EscapeSqlLiteral(docsCre) + "'," + syscont.CbPeriod + "," + syscont.CbFinancialYear);
                                sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Finish ETEopCB_Fix_Balances',''");
                            }
                        }
                    }
                    CLNDR_CHECK_AND_REAGE[CLNDR_CB_MDL_CODE] = false;
                }
                /* Blank Arrays */
                for (var i = 0; i < CB_DOC_CRT_CNT; i++)
                {
                    CB_DOCS_CREATED[i] = "";
                }
                // As with DR and CR, the CB list is emptied regardless of the flag.
                CB_DOC_CRT_CNT = 0;
            }
            if (moduleCodeNumber == 0 || moduleCodeNumber == CLNDR_SA_MDL_CODE) /* SA */
            {
                // Like the other blocks, SA tests its own flag (index 5); stock ageing is not
                // limited to collected documents.
                if (CLNDR_CHECK_AND_REAGE[CLNDR_SA_MDL_CODE])
                {
                    ReadSyscontValues();
                    // SA passes no document list and has no arrays to blank. It runs the
                    // stock-ageing procedure with argument 0 once the period has moved past the
                    // stored start.
                    if ((syscont.SaFinancialYear * 100 + syscont.SaPeriod) > CLNDR_MDL_STARTED_YEAR_PERIOD[CLNDR_SA_MDL_CODE])
                    {
                        sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Start ETEopSA_Fix_Stock_Ageing',''");
                        sqlDataAccessLayer.executeNonQuery("ETEopSA_Fix_Stock_Ageing 0");
                        sqlDataAccessLayer.executeNonQuery("ETLogToSysmsglg '" + EscapeSqlLiteral(logonUser) + "', 'SYCLDMOD','','Finish ETEopSA_Fix_Stock_Ageing',''");
                    }
                    CLNDR_CHECK_AND_REAGE[CLNDR_SA_MDL_CODE] = false;
                }
            }
        }



        /// <summary>
        /// Refreshes one module's working period, year and future flag in place through
        /// CLNDR_GET_VALID_DATES. An unknown number does nothing and gives no message.
        /// </summary>
        public void CLNDR_GET_VALID_MD_DATES(bool refreshSyscont, int moduleCodeNumber)
        {
            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_GL_MDL_CODE, ref this.CLENDAR_GL_PERIOD, ref this.CLENDAR_GL_FIN_YEAR, ref this.CLNDR_GL_FUT);
                    break;
                case CLNDR_CB_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_CB_MDL_CODE, ref this.CLENDAR_CB_PERIOD, ref this.CLENDAR_CB_FIN_YEAR, ref this.CLNDR_CB_FUT);
                    break;
                case CLNDR_DR_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_DR_MDL_CODE, ref this.CLENDAR_DR_PERIOD, ref this.CLENDAR_DR_FIN_YEAR, ref this.CLNDR_DR_FUT);
                    break;
                case CLNDR_CR_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_CR_MDL_CODE, ref this.CLENDAR_CR_PERIOD, ref this.CLENDAR_CR_FIN_YEAR, ref this.CLNDR_CR_FUT);
                    break;
                case CLNDR_SA_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_SA_MDL_CODE, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR, ref this.CLNDR_SA_FUT);
                    break;
                case CLNDR_JC_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_JC_MDL_CODE, ref this.CLENDAR_JC_PERIOD, ref this.CLENDAR_JC_FIN_YEAR, ref this.CLNDR_JC_FUT);
                    break;
                case CLNDR_PR_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_PR_MDL_CODE, ref this.CLENDAR_PR_PERIOD, ref this.CLENDAR_PR_FIN_YEAR, ref this.CLNDR_PR_FUT);
                    break;
                case CLNDR_FA_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_FA_MDL_CODE, ref this.CLENDAR_FA_PERIOD, ref this.CLENDAR_FA_FIN_YEAR, ref this.CLNDR_FA_FUT);
                    break;
                case CLNDR_PC_MDL_CODE:
                    CLNDR_GET_VALID_DATES(refreshSyscont, CLNDR_PC_MDL_CODE, ref this.CLENDAR_PC_PERIOD, ref this.CLENDAR_PC_FIN_YEAR, ref this.CLNDR_PC_FUT);
                    break;
            }
        }


        /// <summary>
        /// Like CLNDR_GET_VALID_MD_DATES, but it also passes dateRaised and the module's own date
        /// field by ref to CLNDR_GET_VALID_DATES_SET_D.
        /// </summary>
        private void CLNDR_GET_VALID_MD_DATES_SET_D(bool refreshSyscont, int moduleCodeNumber, DateTime dateRaised)
        {
            switch (moduleCodeNumber)
            {
                case CLNDR_GL_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_GL_MDL_CODE, dateRaised, ref this.CLNDR_GL_DATE, ref this.CLENDAR_GL_PERIOD, ref this.CLENDAR_GL_FIN_YEAR, ref this.CLNDR_GL_FUT);
                    break;
                case CLNDR_CB_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_CB_MDL_CODE, dateRaised, ref this.CLNDR_CB_DATE, ref this.CLENDAR_CB_PERIOD, ref this.CLENDAR_CB_FIN_YEAR, ref this.CLNDR_CB_FUT);
                    break;
                case CLNDR_DR_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_DR_MDL_CODE, dateRaised, ref this.CLNDR_DR_DATE, ref this.CLENDAR_DR_PERIOD, ref this.CLENDAR_DR_FIN_YEAR, ref this.CLNDR_DR_FUT);
                    break;
                case CLNDR_CR_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_CR_MDL_CODE, dateRaised, ref this.CLNDR_CR_DATE, ref this.CLENDAR_CR_PERIOD, ref this.CLENDAR_CR_FIN_YEAR, ref this.CLNDR_CR_FUT);
                    break;
                case CLNDR_SA_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_SA_MDL_CODE, dateRaised, ref this.CLNDR_SA_DATE, ref this.CLENDAR_SA_PERIOD, ref this.CLENDAR_SA_FIN_YEAR, ref this.CLNDR_SA_FUT);
                    break;
                case CLNDR_JC_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_JC_MDL_CODE, dateRaised, ref this.CLNDR_JC_DATE, ref this.CLENDAR_JC_PERIOD, ref this.CLENDAR_JC_FIN_YEAR, ref this.CLNDR_JC_FUT);
                    break;
                case CLNDR_PR_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_PR_MDL_CODE, dateRaised, ref this.CLNDR_PR_DATE, ref this.CLENDAR_PR_PERIOD, ref this.CLENDAR_PR_FIN_YEAR, ref this.CLNDR_PR_FUT);
                    break;
                case CLNDR_FA_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_FA_MDL_CODE, dateRaised, ref this.CLNDR_FA_DATE, ref this.CLENDAR_FA_PERIOD, ref this.CLENDAR_FA_FIN_YEAR, ref this.CLNDR_FA_FUT);
                    break;
                case CLNDR_PC_MDL_CODE:
                    CLNDR_GET_VALID_DATES_SET_D(refreshSyscont, CLNDR_PC_MDL_CODE, dateRaised, ref this.CLNDR_PC_DATE, ref this.CLENDAR_PC_PERIOD, ref this.CLENDAR_PC_FIN_YEAR, ref this.CLNDR_PC_FUT);
                    break;
            }
        }

        /// <summary>
        /// Returns 0 when DR and SA are in step, or one of 2, 4, 5 or 7 with a matching
        /// CLNDR_RET_MSG. It also leaves DR and SA working periods and the gap in
        /// CLNDR_MDL_PERIOD_DIFF[DR] for CLNDR_GET_VALID_DR_SA_DATES to use.
        /// </summary>
        public int CLNDR_CHECK_DR_SA_PERIODS(bool refreshSyscont)
        {

            if (refreshSyscont)
            {
                ReadSyscontValues();
            }

            // Loads each module's period and year into its working fields before the status
            // lookups, which use those values.
            CLNDR_GET_PERIOD_YEAR(CLNDR_DR_MDL_CODE, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
            CLNDR_GET_PERIOD_YEAR(CLNDR_SA_MDL_CODE, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);

            GetModuleStatus(CLNDR_DR_MDL_CODE, CLENDAR_DR_PERIOD, CLENDAR_DR_FIN_YEAR);
            GetModuleStatus(CLNDR_SA_MDL_CODE, CLENDAR_SA_PERIOD, CLENDAR_SA_FIN_YEAR);

            // Negative statuses (starting or never started) are treated as open (0), so they
            // neither advance the period nor count as closed below.
            if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] < 0)
            {
                CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] = 0;
            }
            if (CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] < 0)
            {
                CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] = 0;
            }

            // A closed or later period is moved on by one, so both modules are compared at their
            // first open period.
            if (CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
            {
                CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
            }
            if (CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
            {
                CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_SA_PERIOD, ref CLENDAR_SA_FIN_YEAR);
            }

            // The gap is stored under the DR index only, and CLNDR_GET_VALID_DR_SA_DATES reads it
            // from there.
            this.CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] = GetPeriodDifference(this.CLENDAR_DR_PERIOD, this.CLENDAR_DR_FIN_YEAR, this.CLENDAR_SA_PERIOD, this.CLENDAR_SA_FIN_YEAR);

            if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] != 0)
            {
                // A gap of 0 or -1 falls through to 0. Example: -2 with SA status 1 returns 4, and
                // -2 with SA status 0 returns 2.
                if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] < -1)
                {
                    if (this.CLNDR_MDL_STATUS[CLNDR_SA_MDL_CODE] > 0)
                    {
                        this.CLNDR_RET_MSG = "Stock Period closed - Stock Period now more than 1 ahead of AR";
                        return 4;
                    }
                    else
                    {
                        this.CLNDR_RET_MSG = "Stock Period more than 1 ahead of AR";
                        return 2;
                    }
                }
                else if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] > 0)
                {
                    // For any positive gap the result depends on DR status: 7 if DR is closed or
                    // later, 5 if it is open.
                    if (this.CLNDR_MDL_STATUS[CLNDR_DR_MDL_CODE] > 0)
                    {
                        this.CLNDR_RET_MSG = "AR Period closed - AR Period now ahead of Stock Period";
                        return 7;
                    }
                    else
                    {
                        this.CLNDR_RET_MSG = "AR Period is ahead of Stock Period";
                        return 5;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the nonzero code from CLNDR_CHECK_DR_SA_PERIODS unchanged. Otherwise it sets the
        /// DR and SA future flags and the current-period dates and returns 0.
        /// </summary>
        public int CLNDR_GET_VALID_DR_SA_DATES(bool refreshSyscont)
        {

            int checkResult = CLNDR_CHECK_DR_SA_PERIODS(refreshSyscont);
            if (checkResult > 0)
            {
                return checkResult;
            }

            // The -1 gap accepted by the check is handled here by moving the DR working period
            // forward one more step.
            if (this.CLNDR_MDL_PERIOD_DIFF[CLNDR_DR_MDL_CODE] == -1)
            {
                CLNDR_INCREMENT_PERIOD(1, ref CLENDAR_DR_PERIOD, ref CLENDAR_DR_FIN_YEAR);
            }

            // A module is flagged as future when its working period differs positively from the
            // period held in CLNDR_MDL_PERIOD and CLNDR_MDL_FIN_YEAR for that module.
            this.CLNDR_DR_FUT = GetPeriodDifference(this.CLENDAR_DR_PERIOD, this.CLENDAR_DR_FIN_YEAR, this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]) > 0;
            this.CLNDR_SA_FUT = GetPeriodDifference(this.CLENDAR_SA_PERIOD, this.CLENDAR_SA_FIN_YEAR, this.CLNDR_MDL_PERIOD[CLNDR_SA_MDL_CODE], this.CLNDR_MDL_FIN_YEAR[CLNDR_SA_MDL_CODE]) > 0;

            // The next-period dates are cleared before they are loaded, so that a failed lookup
            // cannot leave dates from an earlier call in place.
            CLNDR_NP_START_DATE = null;
            CLNDR_NP_END_DATE = null;
            // The DR future flag is passed through, so the lookup is told whether next-period
            // dates are wanted for DR's stored period.
            CLNDR_GET_PERIOD_DATES(CLNDR_DR_FUT, CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE], CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE]);

            // When DR is future, the next-period window becomes the current one, and the DR
            // working period and year are reset to the stored values. A lookup that left the
            // next-period dates null therefore leaves the current-period dates null too.
            if (CLNDR_DR_FUT)
            {
                CLNDR_CP_START_DATE = CLNDR_NP_START_DATE;
                CLNDR_CP_END_DATE = CLNDR_NP_END_DATE;
                this.CLENDAR_DR_PERIOD = this.CLNDR_MDL_PERIOD[CLNDR_DR_MDL_CODE];
                this.CLENDAR_DR_FIN_YEAR = this.CLNDR_MDL_FIN_YEAR[CLNDR_DR_MDL_CODE];
            }

            // checkResult is always 0 at this point, since any positive code returned earlier.
            return checkResult;
        }
    }
}
