/*
 * Issues and rolls back document numbers kept as counter columns in the SYSNUMS and SYSBRNCH
 * tables. Increments call one of two stored procedures through an ADO.NET SqlCommand on the shared
 * connection, joining the open transaction if there is one. Decrements run a guarded UPDATE
 * through the Data helper. DecBrnchNum either passes the work to DecSysNum, when the branch does
 * not keep its own numbers, or strips the branch prefix and decrements that branch's column. Each
 * decrement first resets the SYS_NUM_DEC flag, so after the call the flag shows whether a row
 * actually changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace BridaRex
{
    public class TranNum
    {
        #region "Members"
        /// <summary>
        /// Holds the SqlInterface and log trace set by the constructor; its sSQLUpdate builder is
        /// shared by every UPDATE this class builds, so it is cleared before each use.
        /// </summary>
        private Data dataClass = new Data();
        /// <summary>
        /// Starts false and is written only by the decrement methods; it is true only after a
        /// decrement updated at least one row.
        /// </summary>
        private bool _SYS_NUM_DEC = false;
        #endregion

        #region "Properties"
        /// <summary>
        /// Gives the outcome of the most recent DecSysNum or DecBrnchNum call; in the non-prefix
        /// branch path it is the value DecSysNum returned.
        /// </summary>
        public bool SYS_NUM_DEC
        {
            get { return _SYS_NUM_DEC; }
        }
        #endregion

        #region "Operations"
        /// <summary>
        /// Constructor. Call to initialise
        /// </summary>
        /// <param name="sqlInterface"></param>
        public TranNum(ref Brarara.SqlInterface sqlInterface)
        {
            //Initialise the member
            dataClass.sqlInterface = sqlInterface;

            //Initialise Log Trace
            dataClass.logTrace = new EtLogTrace("TranNum");
        }

        /// <summary>
        /// Call to increment the system document number for the document type
        /// </summary>
        /// <param name="strDocumentType"></param>
        /// <returns></returns>
        public string IncSysNum(string strDocumentType)
        {
            // The number comes back as text because the stored procedure's scalar result is
            // converted with Convert.ToString.
            return ExecuteSqlETSysnumsNextNumber(strDocumentType);
        }

        /// <summary>
        /// Call to decrement the system document number
        /// </summary>
        /// <param name="TRAN_TYPE"></param>
        /// <param name="TRAN_NO"></param>
        /// <returns></returns>
        public bool DecSysNum(string TRAN_TYPE, int TRAN_NO)
        {
            dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecSysNum - TYPE: " + TRAN_TYPE + " TRAN: " + TRAN_NO.ToString().TrimEnd() + " - LogPoint: 50000");

            int iRECNUM = 0;

            _SYS_NUM_DEC = false;

            // Takes the lowest RECNUM that is 1 or more, so rows with RECNUM 0 or below are never
            // the ones decremented.
            object objRecs = dataClass.ExecuteScalar("SELECT TOP 1 [RECNUM] FROM SYSNUMS WHERE [RECNUM] >= @Param ORDER BY [RECNUM] ASC", 1);
            // With no matching row, nothing is updated and the flag stays false.
            if (objRecs == null || objRecs == System.DBNull.Value)
            {
                dataClass.logTrace.WriteCritical("BridaRex.TranNum.DecSysNum: No SYSNUMS record found");
                return false;
            }
            else
            {
                // The unboxing cast requires the column to come back as an int; any other numeric
                // type throws InvalidCastException here.
                iRECNUM = (int)objRecs;
            }

            // TRAN_TYPE names the column to change, and a column name cannot be a parameter;
            // doubling any ']' keeps the name inside its brackets, and null becomes an empty name.
            string strColumn = (TRAN_TYPE ?? string.Empty).Replace("]", "]]");

            // Setting Length to 0 empties the shared builder so no text from an earlier statement
            // is left in front.
            dataClass.sSQLUpdate.Length = 0;
            dataClass.sSQLUpdate.Append("UPDATE SYSNUMS SET [" + strColumn + "] = ([" + strColumn + "] - 1) ");
            // The counter only moves back when it still equals TRAN_NO + 1. For example, with a
            // stored 42, TRAN_NO 41 sets it to 41, while TRAN_NO 40 matches no row.
            dataClass.sSQLUpdate.Append("WHERE [RECNUM] = @Param1 AND [" + strColumn + "] = (@Param2 + 1)");

            int iRecords = dataClass.ExecuteNonQuery(dataClass.sSQLUpdate.ToString(), iRECNUM, TRAN_NO);

            // Zero rows means the guard failed (a later number was already issued, or the values
            // differ), so the counter is left as it was.
            if (iRecords > 0)
            {
                _SYS_NUM_DEC = true;
                dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecSysNum - LogPoint: 59000");
                return true;
            }
            else
            {
                dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecSysNum - LogPoint: 59001");
                return false;
            }
        }

        /// <summary>
        /// Call to increment the branch document number
        /// </summary>
        /// <param name="strDocumentType"></param>
        /// <param name="strDebtorCreditorHomeBranch"></param>
        /// <param name="strDebtorSalesBranchCreditorExpenseBranch"></param>
        /// <param name="strRetailModuleBranch"></param>
        /// <returns></returns>
        public string IncBrnchNum(string strDocumentType, string strDebtorCreditorHomeBranch, string strDebtorSalesBranchCreditorExpenseBranch, string strRetailModuleBranch)
        {
            return ExecuteSqlETNextBranchNumber(strDocumentType, strDebtorCreditorHomeBranch, strDebtorSalesBranchCreditorExpenseBranch, strRetailModuleBranch);
        }

        /// <summary>
        /// Call to decrement the branch document number
        /// </summary>
        /// <param name="TRAN_TYPE"></param>
        /// <param name="BRANCH"></param>
        /// <param name="TRAN_NO"></param>
        /// <returns></returns>
        public bool DecBrnchNum(string TRAN_TYPE, string BRANCH, string TRAN_NO)
        {
            dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecBrnchNum "
                                                                    + " TYPE: " + TRAN_TYPE
                                                                    + " BRNCH: " + BRANCH.TrimEnd()
                                                                    + " TRAN: " + TRAN_NO.ToString().TrimEnd()
                                                                    + " - LogPoint: 50000");
            _SYS_NUM_DEC = false;

            // One lookup gives both the OWN_TRAN_NUMS switch (column 0) and the TRANS_PREFIX
            // (column 1); an empty result is treated as an unknown branch.
            Columns objRecord = dataClass.FindARow("SELECT [OWN_TRAN_NUMS], [TRANS_PREFIX] FROM SYSBRNCH WHERE [BRANCH] = @Param", BRANCH);

            if (objRecord.Count > 0)
            {
                int iTRAN_NO = 0;
                // Any value other than exactly "Y", blank included, means the branch draws from
                // SYSNUMS, so TRAN_NO must be a plain integer with no prefix.
                if (objRecord.Column(0).AsString() != "Y")
                {
                    // For example, "1005" parses and goes on to DecSysNum, while "BR1005" fails
                    // and is logged as critical.
                    if (int.TryParse(TRAN_NO, out iTRAN_NO))
                    {
                        //Not Own Tran Numbers. Decrement the SYSNUMS number
                        _SYS_NUM_DEC = DecSysNum(TRAN_TYPE, iTRAN_NO);
                        // _SYS_NUM_DEC has already been set from DecSysNum's result; this only
                        // picks the log point.
                        if (_SYS_NUM_DEC)
                        {
                            dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecBrnchNum - LogPoint: 59000");
                            return true;
                        }
                        else
                        {
                            dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecBrnchNum - LogPoint: 59001");
                            return false;
                        }
                    }
                    else
                    {
                        dataClass.logTrace.WriteCritical("BridaRex.TranNum.DecBrnchNum: Branch not use prefix - TRAN_NO passed is not a number");
                        return false;
                    }
                }

                //Own Tran Numbers. OWN_TRAN_NUMS will always be "Y" here. 
                //Decrement the branch document number- peel off the tran prefix and convert the rest to a number to reduce the branch len
                string strPrefix = objRecord.Column(1).AsString().Trim();
                // The prefix is trimmed first, so a prefix made only of spaces counts as not set.
                if (strPrefix.Length > 0)
                {
                    // Padding to 30 lets Substring run even when TRAN_NO is shorter than the
                    // prefix. The comparison is case-sensitive.
                    string strChkPrefixPlig = TRAN_NO.PadRight(30).Substring(0, strPrefix.Length);
                    // With prefix "BR" and TRAN_NO "BR1005", the remainder is characters 2 to 29
                    // of the padded text, "1005", which parses to 1005. Characters past position
                    // 30 are never read.
                    if (strChkPrefixPlig == strPrefix)
                    {
                        //Prefix matched. Get the rest of the document number
                        string strTranNoPart = TRAN_NO.PadRight(30).Substring(strPrefix.Length, 30 - strPrefix.Length).TrimEnd();
                        //Convert this to a number
                        if (int.TryParse(strTranNoPart, out iTRAN_NO))
                        {
                            // The column name is escaped the same way as in DecSysNum.
                            string strColumn = (TRAN_TYPE ?? string.Empty).Replace("]", "]]");

                            //Update the SYSBRNCH record for the branch
                            dataClass.sSQLUpdate.Length = 0;
                            dataClass.sSQLUpdate.Append("UPDATE SYSBRNCH SET [" + strColumn + "] = ([" + strColumn + "] - 1) ");
                            // This is the same exactly-the-last-number guard, applied to the one
                            // branch row.
                            dataClass.sSQLUpdate.Append("WHERE [BRANCH] = @Param1 AND [" + strColumn + "] = (@Param2 + 1)");

                            // The branch code is matched as passed in, and only the numeric part
                            // of the document number is compared.
                            int iRecords = dataClass.ExecuteNonQuery(dataClass.sSQLUpdate.ToString(), BRANCH, iTRAN_NO);

                            if (iRecords > 0)
                            {
                                // Set here as well, because this path does not go through
                                // DecSysNum.
                                _SYS_NUM_DEC = true;
                                dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecBrnchNum - LogPoint: 59002");
                                return true;
                            }
                            else
                            {
                                dataClass.logTrace.WriteInformation("BridaRex.TranNum.DecBrnchNum - LogPoint: 59003");
                                return false;
                            }
                        }
                        else
                        {
                            dataClass.logTrace.WriteCritical("BridaRex.TranNum.DecBrnchNum: Branch '" + BRANCH + "' uses prefix - TRAN_NO is not a number");
                            return false;
                        }
                    }
                    else
                    {
                        // A number whose leading characters differ from the branch prefix is
                        // refused, and no counter changes.
                        dataClass.logTrace.WriteCritical("BridaRex.TranNum.DecBrnchNum: Branch and Tran Number prefix not match");
                        return false;
                    }
                }
                else
                {
                    //There is no prefix. This is a blocking error.
                    dataClass.logTrace.WriteCritical("BridaRex.TranNum.DecBrnchNum: Branch '" + BRANCH + "' prefix not set");
                    return false;
                }
            }
            else
            {
                // An unknown branch leaves both tables unchanged and the flag false.
                dataClass.logTrace.WriteCritical("BridaRex.TranNum.DecBrnchNum: Branch '" + BRANCH + "' not found");
                return false;
            }
        }
        #endregion

        #region "Private Operations"
        /// <summary>
        /// Call the ETSysnumsNextNumber stored proc
        /// </summary>
        /// <param name="strDocumentType"></param>
        /// <returns></returns>
        private string ExecuteSqlETSysnumsNextNumber(string strDocumentType)
        {
            // A null document type throws NullReferenceException here, before any command is
            // built.
            dataClass.logTrace.WriteInformation("BridaRex.TranNum.ExecuteSqlETSysnumsNextNumber - TYPE: " + strDocumentType.TrimEnd() + " - LogPoint: 50000");

            //It is better to use ADO Net here. Access library calls seem to have problems with multi-tasking.
            SqlCommand sqlCmd = new SqlCommand();

            sqlCmd.CommandType = CommandType.StoredProcedure;
            // The command runs on the SqlInterface's connection, so that connection has to be open
            // when an increment is requested.
            sqlCmd.Connection = dataClass.sqlInterface.dbConnection;
            // When a local transaction is open on the connection, SqlClient refuses a command that
            // is not given it, so the transaction is attached. The new number then commits or
            // rolls back with the caller's work.
            if (dataClass.sqlInterface.inSqlTransaction)
                sqlCmd.Transaction = dataClass.sqlInterface.dbSqlTran;

            string strRetVal = string.Empty;

            string strSp = "ETSysnumsNextNumber";

            // Parameters are cleared and the command text is set inside the try, so any failure in
            // building or running the call reaches the same handler.
            try
            {
                //Clear the command and set command text
                sqlCmd.Parameters.Clear();
                sqlCmd.CommandText = strSp;

                //Add parameters
                sqlCmd.Parameters.Add("@DocumentType", SqlDbType.VarChar, 50).Value = strDocumentType;

                //Optional.
                sqlCmd.Prepare();

                //Exec the sp
                strRetVal = Convert.ToString(sqlCmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                // The full exception is logged first, because the rethrow below keeps only the
                // message text.
                dataClass.logTrace.WriteException(ex);
                // Callers get a plain Exception that names the procedure; the original exception
                // type and inner exception are not carried over.
                throw new Exception("ETSysnumsNextNumber - " + ex.Message.ToString());
            }

            // This point is reached only when the procedure ran without throwing.
            dataClass.logTrace.WriteInformation("BridaRex.TranNum.ExecuteSqlETSysnumsNextNumber - LogPoint: 59999");

            // Convert.ToString turns a null or DBNull scalar into an empty string, so a procedure
            // that returns no value yields "" instead of throwing.
            return strRetVal;
        }

        /// <summary>
        /// Call the ETNextBranchNumber stored proc
        /// </summary>
        /// <param name="strDocumentType"></param>
        /// <param name="strDebtorCreditorHomeBranch"></param>
        /// <param name="strDebtorSalesBranchCreditorExpenseBranch"></param>
        /// <param name="strRetailModuleBranch"></param>
        /// <returns></returns>
        private string ExecuteSqlETNextBranchNumber(string strDocumentType, string strDebtorCreditorHomeBranch, string strDebtorSalesBranchCreditorExpenseBranch, string strRetailModuleBranch)
        {
            // Each of the four arguments is trimmed for the log, so a null in any of them throws
            // here.
            dataClass.logTrace.WriteInformation("BridaRex.TranNum.ExecuteSqlETNextBranchNumber - TYPE: " + strDocumentType.TrimEnd() + " HBRNCH: " + strDebtorCreditorHomeBranch.TrimEnd() + " SBRNCH: " + strDebtorSalesBranchCreditorExpenseBranch.TrimEnd() + " RBRNCH: " + strRetailModuleBranch.TrimEnd() + " - LogPoint: 50000");

            //It is better to use ADO Net here. Access library calls seem to have problems with multi-tasking.
            SqlCommand sqlCmd = new SqlCommand();

            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.Connection = dataClass.sqlInterface.dbConnection;
            // The transaction is attached for the same reason as in ExecuteSqlETSysnumsNextNumber,
            // so a branch number is issued inside the caller's transaction.
            if (dataClass.sqlInterface.inSqlTransaction)
                sqlCmd.Transaction = dataClass.sqlInterface.dbSqlTran;

            string strRetVal = string.Empty;

            string strSp = "ETNextBranchNumber";

            try
            {
                //Clear the command and set command text
                sqlCmd.Parameters.Clear();
                sqlCmd.CommandText = strSp;

                //Parameters
                sqlCmd.Parameters.Add("@DocumentType", SqlDbType.VarChar, 50).Value = strDocumentType;
                // Both branch parameters are declared as varchar(5).
                sqlCmd.Parameters.Add("@DebtorCreditorHomeBranch", SqlDbType.VarChar, 5).Value = strDebtorCreditorHomeBranch;
                // The parameter name, '#' included, has to match the stored procedure's declared
                // parameter exactly, or the call fails.
                sqlCmd.Parameters.Add("@DebtorSalesBranch#CreditorExpenseBranch", SqlDbType.VarChar, 5).Value = strDebtorSalesBranchCreditorExpenseBranch;
                // This parameter is declared one character wide.
                sqlCmd.Parameters.Add("@RetailModuleBranch", SqlDbType.VarChar, 1).Value = strRetailModuleBranch;

                //Optional.
                sqlCmd.Prepare();

                //Exec the sp
                strRetVal = Convert.ToString(sqlCmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                dataClass.logTrace.WriteException(ex);
                // The message gets a fixed prefix and then is thrown as a plain Exception, as in
                // the system-number path.
                throw new Exception("ETNexBranchNumber - " + ex.Message.ToString());
            }

            dataClass.logTrace.WriteInformation("BridaRex.TranNum.ExecuteSqlETNextBranchNumber - LogPoint: 59999");

            // As with the system number, an empty result from the procedure comes back as "".
            return strRetVal;
        }
        #endregion
    }
}
