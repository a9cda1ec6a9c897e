/*
 * Fills the sales order header's opening hours and delivery windows, checks a debtor's credit,
 * picks the delivery run for a delivery date, and handles update failures.
 * PopulateFmsDeliveryWindow gets a weekday index from the header's delivery date, reads that day's
 * times through GetFmsInfo, applies defaults and removes overlap before writing six header
 * columns. getDeliveryRun searches ARMASTER's per-weekday run columns for the first non-blank run
 * on or after the delivery date, setting shared fields that other code reads. The two exception
 * handlers roll back any open transaction, record an error row in dtErrors and, when asked, throw
 * RecordUpdateException.
 */
using Brarara;
using FennoRel.Models;
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Data.SqlClient;


namespace FennoRel
{
    public partial class ZALROTIX
    {
        private void PopulateFmsDeliveryWindow()
        {
            // Ordinal returns -1 when OPENING_TIME is absent, and then the header is left
            // untouched. When it is present, the other five columns are written without their own
            // check.
            if (!SOHEADER.Ordinal("OPENING_TIME").Equals(-1))
            {
                // DayOfWeek gives Sunday as 0, so Sunday becomes 7 and then everything shifts down
                // one, giving Monday 0 through Sunday 6; for example, Wednesday (3) becomes 2.
                int intDayOfWeek = (int)SOHEADER.DEL_DATE.DayOfWeek;
                if (intDayOfWeek.Equals(0)) intDayOfWeek = 7;
                intDayOfWeek -= 1;

                // A null result, from no row or from an error that GetFmsInfo logged, leaves the
                // header unchanged.
                FmsInfo fmsInformation = GetFmsInfo(ARMASTER.CODE, intDayOfWeek);
                if (fmsInformation != null)
                {
                    int opening = fmsInformation.OpeningTime;
                    int closing = fmsInformation.ClosingTime;

                    int Delivery1Start = fmsInformation.Delivery1Start;
                    int Delivery1End = fmsInformation.Delivery1End;

                    int Delivery2Start = fmsInformation.Delivery2Start;
                    int Delivery2End = fmsInformation.Delivery2End;

                    // Zero counts as unset and is replaced by 630 or 1830. If opening is still
                    // after closing, closing becomes opening + 480, so 900 and 800 become 900 and
                    // 1380.
                    if (opening.Equals(0))
                        opening = 630;
                    if (closing.Equals(0))
                        closing = 1830;
                    if (opening > closing)
                        closing = opening + 480;
                    // Window 1 defaults to the opening hours. A reversed window is widened the
                    // same way: 1000 to 900 becomes 1000 to 1480.
                    if (Delivery1Start.Equals(0))
                        Delivery1Start = opening;
                    if (Delivery1End.Equals(0))
                        Delivery1End = closing;
                    if (Delivery1Start > Delivery1End)
                        Delivery1End = Delivery1Start + 480;
                    // Window 2 is not defaulted, so a 0 to 0 window stays empty and passes the
                    // overlap checks below unless window 1 starts at 0.
                    if (Delivery2Start > Delivery2End)
                        Delivery2End = Delivery2Start + 480;

                    //clear the second delivery window if it overlaps the first
                    if (Delivery2Start >= Delivery1Start && Delivery2Start <= Delivery1End)
                    {
                        Delivery2Start = 0;
                        Delivery2End = 0;
                    }
                    // This check catches window 2 starting before window 1 and running into it.
                    // With window 1 at 700 to 1200, window 2 at 600 to 800 is cleared, while 1300
                    // to 1500 is kept.
                    if (Delivery2Start <= Delivery1Start && Delivery2End >= Delivery1Start)
                    {
                        Delivery2Start = 0;
                        Delivery2End = 0;
                    }
                    // This check catches window 2 ending inside window 1.
                    if (Delivery2End <= Delivery1End && Delivery2End >= Delivery1Start)
                    {
                        Delivery2Start = 0;
                        Delivery2End = 0;
                    }

                    // All six values are written, including a zeroed window 2, so any earlier
                    // header values are overwritten.
                    SOHEADER[SOHEADER.Ordinal("OPENING_TIME")] = opening;
                    SOHEADER[SOHEADER.Ordinal("CLOSING_TIME")] = closing;
                    SOHEADER[SOHEADER.Ordinal("DELV_WNDW1_STR")] = Delivery1Start;
                    SOHEADER[SOHEADER.Ordinal("DELV_WNDW1_END")] = Delivery1End;
                    SOHEADER[SOHEADER.Ordinal("DELV_WNDW2_STR")] = Delivery2Start;
                    SOHEADER[SOHEADER.Ordinal("DELV_WNDW2_END")] = Delivery2End;
                }
            }
        }
        /// <summary>
        /// Runs FMS_GetDeliveryWindow for a debtor and a Monday-based day index. If several rows
        /// come back, the last one wins. It returns null when there are no rows or when anything
        /// throws, including Convert.ToInt32 on a DBNull column; the exception is logged, not
        /// rethrown.
        /// </summary>
        public FmsInfo GetFmsInfo(string debtorCode, int day)
        {
            DbDataReader dr = null;
            try
            {
                DbCommand cmd = dataClass.sqlInterface.dbConnection.CreateCommand();
                cmd.CommandText = "FMS_GetDeliveryWindow";
                // A command on a connection with an open local transaction must carry that
                // transaction, or ADO.NET refuses to run it.
                if (dataClass.sqlInterface.inSqlTransaction)
                {
                    cmd.Transaction = dataClass.sqlInterface.dbSqlTran;
                }
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@debtorCode", SqlDbType.VarChar) { Value = debtorCode });
                
                cmd.Parameters.Add(new SqlParameter("@day", SqlDbType.Int) { Value = day });

                dr = cmd.ExecuteReader();
                FmsInfo fmsInfo = null;
                while (dr.Read())
                {
                    fmsInfo = new FmsInfo
                    {
                        OpeningTime = Convert.ToInt32(dr["OpeningTime"]),
                        ClosingTime = Convert.ToInt32(dr["ClosingTime"]),
                        Delivery1Start = Convert.ToInt32(dr["Delivery1Start"]),
                        Delivery1End = Convert.ToInt32(dr["Delivery1End"]),
                        Delivery2Start = Convert.ToInt32(dr["Delivery2Start"]),
                        Delivery2End = Convert.ToInt32(dr["Delivery2End"])
                    };
                }
                return fmsInfo;
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
            }
            finally
            {
                // The reader is closed on every path so that later commands on the shared
                // connection can run.
                if (dr != null)
                    dr.Close();
            }
            return null;
        }

        /// <summary>
        /// Returns "Y" or "N" from nx_CheckDebtorCredit for the debtor and order value. On an
        /// exception the error is logged and the current result is returned: "Y" if no row was read
        /// yet, otherwise the raw OnHold value already read.
        /// </summary>
        public string CheckUserCredit(string debtorCode, decimal orderValue)
        {
            string result = "Y";
            DbDataReader dr = null;
            try
            {
                DbCommand cmd = dataClass.sqlInterface.dbConnection.CreateCommand();
                cmd.CommandText = "nx_CheckDebtorCredit";
                if (dataClass.sqlInterface.inSqlTransaction)
                {
                    cmd.Transaction = dataClass.sqlInterface.dbSqlTran;
                }
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@debtorCode", SqlDbType.VarChar) { Value = debtorCode });

                cmd.Parameters.Add(new SqlParameter("@orderValue", SqlDbType.Decimal) { Value = orderValue });

                dr = cmd.ExecuteReader();
                string creditReasonFail = "";
                while (dr.Read())
                {
                    result = dr.GetString(dr.GetOrdinal("OnHold"));
                    creditReasonFail = dr.GetString(dr.GetOrdinal("CreditCheckReasonFail"));
                }

                // The last row decides. OnHold "N" with an empty reason gives "N", but OnHold "N"
                // with any reason gives "Y". Any OnHold value other than "Y" with no reason gives
                // "N".
                if (result == "Y" || !string.IsNullOrEmpty(creditReasonFail))
                {
                    result = "Y";
                }
                else
                {
                    result = "N";
                }
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }

            return result;
        }
        
        /// <summary>
        /// Starts from ARMASTER's default run, drop sequence and (if the column exists) delivery
        /// time. It then overrides them with the first weekday, from the delivery date onward,
        /// whose per-day run is not blank.
        /// </summary>
        internal void getDeliveryRun(DateTime dtTmeDeliveryDate)
        {
            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.getDeliveryRun - LogPoint: 50000");
            bAdjustDate = false;
            READ_DELIVERY_RUN = ARMASTER.DELIVERY_RUN;
            iDropSeq = Convert.ToInt16(ARMASTER.DROP_SEQUENCE);
            if (!(ARMASTER.Ordinal("DELIVERY_TIME") == -1)) iDeliveryTime = Convert.ToInt16(ARMASTER[ARMASTER.Ordinal("DELIVERY_TIME")]);

            // Here Monday is 1 and Sunday 7. The value minus one is an offset from
            // armaster_DELIVERY_RUN1_Ord, so the seven per-day columns must sit at consecutive
            // ordinals, with Monday first.
            int intStartDayOfWeek = (int)dtTmeDeliveryDate.DayOfWeek;
            if (intStartDayOfWeek.Equals(0)) intStartDayOfWeek = 7;

            int intDayOfWeek = intStartDayOfWeek;
            int daysToDelivery = 0;
            dtTmeAdjustedDeliveryDate = dtTmeDeliveryDate;
            string tmeDelvRun = string.Empty;
            while (true)
            {
                // For example, if the delivery date is a Saturday with a blank Saturday run and
                // Sunday holds a run, the second pass matches with daysToDelivery = 1, and the
                // adjusted date becomes that Sunday.
                tmeDelvRun = Convert.ToString(ARMASTER[armaster_DELIVERY_RUN1_Ord + (intDayOfWeek - 1)]);
                if (tmeDelvRun.Trim() != string.Empty)
                {
                    READ_DELIVERY_RUN = tmeDelvRun;
                    iDropSeq = Convert.ToInt16(ARMASTER[armaster_DROP_SEQUENCE1_Ord + (intDayOfWeek - 1)]);
                    // The per-day delivery time is read only when its first ordinal exists;
                    // otherwise the default from DELIVERY_TIME stays.
                    if (!(armaster_DELIVERY_TIME1_Ord == -1)) iDeliveryTime = Convert.ToInt16(ARMASTER[armaster_DELIVERY_TIME1_Ord + (intDayOfWeek - 1)]);
                    bAdjustDate = true;
                    break;
                }
                daysToDelivery++;
                intDayOfWeek++;
                if (intDayOfWeek.Equals(8)) intDayOfWeek = 1;
                // After seven blank days the loop stops with bAdjustDate false. The defaults then
                // remain, and the adjusted date keeps the original value, including its time part.
                if (intDayOfWeek.Equals(intStartDayOfWeek)) // weve looped around
                {
                    break;
                }
            }

            if (bAdjustDate)
            {
                // The adjusted date drops the time of day, unlike the unadjusted case.
                dtTmeAdjustedDeliveryDate = dtTmeDeliveryDate.AddDays(daysToDelivery).Date;
            }

            dataClass.logTrace.WriteInformation("MidaLix.ZALROTIX.getDeliveryRun - LogPoint: 59999");
        }

        /// <summary>
        /// Uses the terminating overload, so callers always get a RecordUpdateException.
        /// </summary>
        internal void TranUpdateException(string sException)
        {
            TranUpdateException(sException, true);
        }

        /// <summary>
        /// A rollback failure is logged as SOIMP891 instead of thrown, so the caller's message is
        /// still recorded as SOIMP890. An empty message adds no row.
        /// </summary>
        internal void TranUpdateException(string sException, bool bTerminate)
        {
            if (dataClass.sqlInterface.inSqlTransaction)
            {
                try
                {
                    dataClass.sqlInterface.SqlRollBack();
                }
                catch (Exception ex)
                {
                    dataClass.logTrace.WriteException(ex);
                    AddError(ref dtErrors, "SOIMP891", "System Error", "Rollback Exception Type: " + ex.GetType()?.ToString() + " Message: " + ex.Message, "I");
                }
            }
            if (sException != "")
            {
                AddError(ref dtErrors, "SOIMP890", "System Error", sException, "I");
            }
            if (bTerminate)
            {
                throw new RecordUpdateException();
            }
        }

        /// <summary>
        /// Works like TranUpdateException with codes SOIMP893 and SOIMP892. After the rollback it
        /// also sets ACTIVE to 'N' on the current order's header.
        /// </summary>
        internal void ReleaseOrderLineUpdateException(string sException, bool bTerminate)
        {
            if (dataClass.sqlInterface.inSqlTransaction)
            {
                try
                {
                    dataClass.sqlInterface.SqlRollBack();
                }
                catch (Exception ex)
                {
                    dataClass.logTrace.WriteException(ex);
                    AddError(ref dtErrors, "SOIMP893", "System Error", "Rollback Exception Type: " + ex.GetType().ToString() + " Message: " + ex.Message, "I");
                }
            }
            if (sException != "")
            {
                AddError(ref dtErrors, "SOIMP892", "System Error", sException, "I");
            }

            try
            {
                SqlParameter[] parameters = new SqlParameter[] {
                        new SqlParameter("@Param", SqlDbType.VarChar, 10)};
                parameters[0].Value = SOHEADER.ORDER_NO;
                // The update runs after the rollback, through ExecuteNonQueryNoTA. It only touches
                // a header that is still 'Y', and its failures are logged and swallowed so the
                // throw below still happens.
                dataClass.ExecuteNonQueryNoTA("UPDATE SOHEADER SET [ACTIVE] = 'N' WHERE [ORDER_NO] = @Param AND [ACTIVE] = 'Y'", parameters);
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
            }

            if (bTerminate)
            {
                throw new RecordUpdateException();
            }
        }
    }
}
