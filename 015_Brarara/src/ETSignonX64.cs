/*
 * Signs a user on to a SQL Server database that holds the syscont, syslogon and sysvars tables.
 * Each running program is tracked as a numbered instance row in syslogon. The class also exposes
 * the module-install flags and security levels it reads. The ProgramStart overloads prepare the
 * shared connection and open it through OpenSqlConnection; LogonUserAndGetVariables then parses
 * the pipe-separated second command-line argument, loads syscont and the user's syslogon row, and
 * creates an instance through a stored procedure, which ProgramEnd later removes.
 * RemoteProgramStart, RemoteProgramEnd and VerifyUserCredentials work on a named user with no
 * command line, check state flags, the password hash and a user-count limit, and close the
 * connection when they finish. All steps share one connection, two command objects and the
 * dtSyslogon and dtSyscont tables, so each step reads what the previous one left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Brarara;

namespace Brarara
{
    public class ETSignonX64
    {
        #region "Declarations"
        /// <summary>
        /// Default logon date until LogonUserAndGetVariables reads the DATE column of the user's
        /// syslogon row.
        /// </summary>
        internal DateTime dLogonDate = Convert.ToDateTime("1900-01-01 00:00:00.0000");
        /// <summary>
        /// GetModules fills each flag from the matching _INSTALL column of syscont; the flags stay
        /// false until a sign-on path loads syscont.
        /// </summary>
        internal bool
            bBA_Installed,
            bBT_Installed,
            bCB_Installed,
            bCD_Installed,
            bCM_Installed,
            bCR_Installed,
            bDR_Installed,
            bEI_Installed,
            bEL_Installed,
            bEQ_Installed,
            bES_Installed,
            bFA_Installed,
            bFE_Installed,
            bGL_Installed,
            bJC_Installed,
            bML_Installed,
            bNR_Installed,
            bPC_Installed,
            bPO_Installed,
            bPR_Installed,
            bRM_Installed,
            bS1_Installed,
            bS2_Installed,
            bSA_Installed,
            bSM_Installed,
            bSO_Installed,
            bSQ_Installed;
        /// <summary>
        /// Each ProgramStart overload sets this flag. It is false only when the caller hands in its
        /// own SqlConnection and true when this class builds the connection.
        /// </summary>
        internal bool CanCloseConnection = true;
        internal DateTime datBaseDate = Convert.ToDateTime("1900-01-01 00:00:00.0000");
        /// <summary>
        /// SQL Server's datetime type accepts no value earlier than this one.
        /// </summary>
        internal DateTime datSqlMinDate = System.Convert.ToDateTime("1753/01/01");
        /// <summary>
        /// Runs the text queries of ExecuteSql and ExecuteSqlInt32 and is also reused by
        /// ExecuteStoredProcedure, so every helper clears its parameters and resets CommandType
        /// before running.
        /// </summary>
        internal SqlCommand dbCommandQuery = new();
        /// <summary>
        /// Serves only the two calls that need a return value and an output parameter: creating an
        /// instance in CreateUserInstanceRecord and removing one in ProgramEnd.
        /// </summary>
        internal SqlCommand dbCommandStoredProcedure = new();
        /// <summary>
        /// One connection shared by both commands; the ProgramStart overloads may replace it or
        /// hand it back to the caller by ref.
        /// </summary>
        internal SqlConnection dbConnection = new();
        /// <summary>
        /// Holds the reader of the latest ExecuteSql call; each call closes it before returning,
        /// which frees the connection for the next command.
        /// </summary>
        internal SqlDataReader dbReader;
        internal decimal decSyslogonInstance = 0.00M;
        /// <summary>
        /// CreateUserInstanceRecord copies the security levels from the syslogon instance row.
        /// iInstance holds the instance number returned by the create procedure and decides whether
        /// ProgramEnd may delete anything.
        /// </summary>
        internal int
            iAPSECLEVEL,
            iARSECLEVEL,
            iCBSECLEVEL,
            iFASECLEVEL,
            iGLSECLEVEL,
            iInstance,
            iJCSECLEVEL,
            iNRSECLEVEL,
            iPCSECLEVEL,
            iPOSECLEVEL,
            iPRSECLEVEL,
            iSASECLEVEL,
            iSMSECLEVEL,
            iSOSECLEVEL,
            iUTSECLEVEL;
        /// <summary>
        /// Set from the second command-line field when that field parses as an Int32; otherwise it
        /// stays IntPtr.Zero.
        /// </summary>
        internal IntPtr ipControlCentreHandle;
        /// <summary>
        /// Each query replaces these tables rather than refilling them. dtSyslogon is reloaded
        /// several times during one sign-on, and later steps read Rows[0] of whatever was loaded
        /// last.
        /// </summary>
        internal DataTable
            dtSyscont = new("dtSyscont"),
            dtSyslogon = new("dtSyslogon"),
            dtSysvars = new("dtSysvars");
        /// <summary>
        /// sPassedJobStreaming and sPassedJobStreamingDesc are set only when the command line
        /// carries at least six fields.
        /// </summary>
        internal string
            sUserName = string.Empty,
            sCompany = string.Empty,
            sDisplayName = string.Empty,
            sOperator = string.Empty,
            sPassedJobStreaming = string.Empty,
            sPassedJobStreamingDesc = string.Empty;

        /// <summary>
        /// Holds the pipe character, the same separator LogonUserAndGetVariables splits the
        /// command-line argument on.
        /// </summary>
        internal char[] SParamSep = new char[1] { '|' };
        /// <summary>
        /// GetModules, the Remote methods and VerifyUserCredentials append messages here and
        /// nothing in this class clears them, so one object accumulates text across calls.
        /// </summary>
        internal string globalError = string.Empty;

        internal DataAccessConfiguration dataAccessConfiguration;

        public string GlobalError { get => globalError; set => globalError = value; }
        public IntPtr ControlCentreHandle { get => ipControlCentreHandle; }
        /// <summary>
        /// Reports the CR_INSTALL flag; the class keeps no separate field for this module.
        /// </summary>
        public bool AP_Installed { get => bCR_Installed; }
        public int APSECLEVEL { get => iAPSECLEVEL; }
        /// <summary>
        /// Reports the DR_INSTALL flag, the same value as DR_Installed.
        /// </summary>
        public bool AR_Installed { get => bDR_Installed; }
        public int ARSECLEVEL { get => iARSECLEVEL; }
        public bool BA_Installed { get => bBA_Installed; }
        public bool BT_Installed { get => bBT_Installed; }
        public bool CB_Installed { get => bCB_Installed; }
        public int CBSECLEVEL { get => iCBSECLEVEL; }
        public bool CD_Installed { get => bCD_Installed; }
        public bool CM_Installed { get => bCM_Installed; }
        public bool CR_Installed { get => bCR_Installed; }
        public DateTime DLogonDate { get => dLogonDate; }
        public bool DR_Installed { get => bDR_Installed; }
        public DataTable DT_Syscont { get => dtSyscont; }
        public DataTable DT_Syslogon { get => dtSyslogon; }
        public bool EI_Installed { get => bEI_Installed; }
        public bool EL_Installed { get => bEL_Installed; }
        public bool EQ_Installed { get => bEQ_Installed; }
        public bool ES_Installed { get => bES_Installed; }
        public bool FA_Installed { get => bFA_Installed; }
        public int FASECLEVEL { get => iFASECLEVEL; }
        public bool FE_Installed { get => bFE_Installed; }
        public bool GL_Installed { get => bGL_Installed; }
        public int GLSECLEVEL { get => iGLSECLEVEL; }
        public bool JC_Installed { get => bJC_Installed; }
        public int JCSECLEVEL { get => iJCSECLEVEL; }
        public bool ML_Installed { get => bML_Installed; }
        public bool NR_Installed { get => bNR_Installed; }
        public int NRSECLEVEL { get => iNRSECLEVEL; }
        public bool PC_Installed { get => bPC_Installed; }
        public int PCSECLEVEL { get => iPCSECLEVEL; }
        public bool PO_Installed { get => bPO_Installed; }
        public int POSECLEVEL { get => iPOSECLEVEL; }
        public bool PR_Installed { get => bPR_Installed; }
        public int PRSECLEVEL { get => iPRSECLEVEL; }
        public bool RM_Installed { get => bRM_Installed; }
        public bool S1_Installed { get => bS1_Installed; }
        public bool S2_Installed { get => bS2_Installed; }
        public bool SA_Installed { get => bSA_Installed; }
        public int SASECLEVEL { get => iSASECLEVEL; }
        public string SCompany { get => sCompany; }
        public string SDisplayName { get => sDisplayName; }
        public bool SM_Installed { get => bSM_Installed; }
        public int SMSECLEVEL { get => iSMSECLEVEL; }
        public bool SO_Installed { get => bSO_Installed; }
        public string SOperator { get => sOperator; }
        public int SOSECLEVEL { get => iSOSECLEVEL; }
        public bool SQ_Installed { get => bSQ_Installed; }
        public int UTSECLEVEL { get => iUTSECLEVEL; }
        /// <summary>
        /// True only when the passed job-streaming value is Y in either case; the value stays empty
        /// until a command line with six or more fields is parsed.
        /// </summary>
        public bool JobStreaming { get => (sPassedJobStreaming.ToUpper() == "Y"); }
        public string JobStreamingDesc { get => sPassedJobStreamingDesc; }

        /// <summary>
        /// RemoteProgramStart sets this from DISPNAME; the as-cast makes it null when that column
        /// is DBNull. It is separate from sDisplayName, which the command-line path fills.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Builds the configuration object that the setting-ID overloads and
        /// GetNexusConnectionString read.
        /// </summary>
        public ETSignonX64()
        {
            dataAccessConfiguration = new DataAccessConfiguration();
        }

        /// <summary>
        /// Only stores the connection string; the Remote methods and VerifyUserCredentials then see
        /// a non-empty string and use it instead of loading configuration.
        /// </summary>
        public ETSignonX64(string connectionString)
        {
            dbConnection.ConnectionString = connectionString;
        }

        /// <summary>
        /// Closes only an open connection, so calling it twice, or before opening, does nothing.
        /// </summary>
        public void closeConnection()
        {
            if (dbConnection.State == ConnectionState.Open)
                dbConnection.Close();
        }

        //********** MAIN PROGRAM INSTANCE ****************

        private int CreateUserInstanceRecord(ref string errorReason, string mainWindowHandle, string sPassedHandle, string sPassedProgram)
        {
            // Calls ETSyslogonCreateNewInstance to create a new instance row, then reloads
            // dtSyslogon with that row and copies its security levels. It reads LOGNAME and DATE
            // from Rows[0] of dtSyslogon as it stands on entry, so the caller must load the user's
            // row first. Returns the new row's RECNUM, or 0 when the procedure reported failure,
            // gave no positive instance, or the reload found nothing.
            int iNewRecNum = 0;
            mainWindowHandle = mainWindowHandle.Trim();
            sPassedHandle = sPassedHandle.Trim();
            sPassedProgram = sPassedProgram.Trim();

            // The stored-procedure command is reset on every call because ProgramEnd reuses it
            // with other parameters.
            dbCommandStoredProcedure.CommandType = CommandType.StoredProcedure;
            dbCommandStoredProcedure.CommandText = "ETSyslogonCreateNewInstance";
            dbCommandStoredProcedure.Parameters.Clear();

            SqlParameter[] paramArr = new SqlParameter[8];
            paramArr[0] = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
            paramArr[0].Direction = ParameterDirection.ReturnValue;
            paramArr[0].Value = 0;
            paramArr[1] = new SqlParameter("@Username", SqlDbType.VarChar, 50);
            paramArr[1].Direction = ParameterDirection.Input;
            paramArr[1].Value = dtSyslogon.Rows[0]["LOGNAME"].ToString();
            // Limited to varchar(150) is the size of the syslogon.UserValue column
            paramArr[2] = new SqlParameter("@Uservalue", SqlDbType.VarChar, 150);
            paramArr[2].Direction = ParameterDirection.Input;
            // Packs the handles and the program name into one pipe-separated value; handle 12,
            // main handle 34 and program PAY give 12|34|PAY|PAY. The parameter is declared at 150
            // characters.
            paramArr[2].Value = sPassedHandle + "|" + mainWindowHandle + "|" + sPassedProgram + "|" + sPassedProgram;
            // The handle parameter and both last-program parameters are declared at 8 characters.
            paramArr[3] = new SqlParameter("@SyslogonWindowHandle", SqlDbType.VarChar, 8);
            paramArr[3].Direction = ParameterDirection.Input;
            paramArr[3].Value = sPassedHandle.Trim();
            paramArr[4] = new SqlParameter("@SyslogonLastProg", SqlDbType.VarChar, 8);
            paramArr[4].Direction = ParameterDirection.Input;
            paramArr[4].Value = sPassedProgram;
            paramArr[5] = new SqlParameter("@SyslogonLastProg1", SqlDbType.VarChar, 8);
            paramArr[5].Direction = ParameterDirection.Input;
            paramArr[5].Value = "";
            paramArr[6] = new SqlParameter("@SyslogonDate", SqlDbType.VarChar, 10);
            paramArr[6].Direction = ParameterDirection.Input;
            DateTime d = Convert.ToDateTime(dtSyslogon.Rows[0]["DATE"]);
            // Formats the logon date as zero-padded year-month-day, exactly the 10 characters the
            // parameter declares.
            paramArr[6].Value = d.Year.ToString("0000") + "-" + d.Month.ToString("00") + "-" + d.Day.ToString("00");
            paramArr[7] = new SqlParameter("@ReturnInt", SqlDbType.Int);
            paramArr[7].Direction = ParameterDirection.Output;
            paramArr[7].Value = 0;
            dbCommandStoredProcedure.Parameters.AddRange(paramArr);

            // The scalar result is discarded; the outcome is read from the return value and the
            // @ReturnInt output parameter once the call completes.
            Convert.ToInt32(dbCommandStoredProcedure.ExecuteScalar());

            int iret = Convert.ToInt32(dbCommandStoredProcedure.Parameters["@RETURN_VALUE"].Value);
            iInstance = Convert.ToInt32(dbCommandStoredProcedure.Parameters["@ReturnInt"].Value);
            // A return value of 1135 is the only one treated as failure; any other value, together
            // with a positive @ReturnInt, counts as success.
            if (iret == 1135)
                errorReason = "Stored procedure ETSyslogonCreateNewInstance failed.";

            // The test reads the shared ref string, so text already in errorReason on entry also
            // skips the reload.
            if ((errorReason.Length == 0) && (iInstance > 0))
            {
                SqlParameter[] selectParams = new SqlParameter[2];
                selectParams[0] = new SqlParameter("@Username", SqlDbType.VarChar);
                selectParams[0].Direction = ParameterDirection.Input;
                selectParams[0].Size = 50;
                selectParams[0].Value = sUserName.TrimEnd();
                selectParams[1] = new SqlParameter("@Instance", SqlDbType.Int);
                selectParams[1].Direction = ParameterDirection.Input;
                selectParams[1].Value = iInstance;
                // Replaces dtSyslogon with the new instance row; LogonUserAndGetVariables and
                // RemoteProgramStart read this table after the call returns.
                dtSyslogon = ExecuteSql("SELECT * FROM syslogon WHERE LOGNAME = @Username AND INSTANCE = @Instance", selectParams);
                if (dtSyslogon.Rows.Count > 0)
                {
                    sUserName = dtSyslogon.Rows[0]["LOGNAME"].ToString().TrimEnd();
                    iNewRecNum = Convert.ToInt32(dtSyslogon.Rows[0]["RECNUM"]);
                    iAPSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["APSECLEVEL"]);
                    iARSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["ARSECLEVEL"]);
                    iCBSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["CBSECLEVEL"]);
                    iFASECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["FASECLEVEL"]);
                    iGLSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["GLSECLEVEL"]);
                    iJCSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["JCSECLEVEL"]);
                    iNRSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["NRSECLEVEL"]);
                    iPCSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["PCSECLEVEL"]);
                    iPOSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["POSECLEVEL"]);
                    iPRSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["PRSECLEVEL"]);
                    iSASECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["SASECLEVEL"]);
                    iSMSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["SMSECLEVEL"]);
                    iSOSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["SOSECLEVEL"]);
                    iUTSECLEVEL = Convert.ToInt32(dtSyslogon.Rows[0]["UTSECLEVEL"]);
                }
            }
            return iNewRecNum;
        }

        /// <summary>
        /// Runs a parameterless query and copies every row into a new DataTable whose columns take
        /// their names and types from the reader. The caller gets a detached table, and the reader
        /// is closed before the method returns.
        /// </summary>
        private DataTable ExecuteSql(string commandText)
        {
            DataTable dt = new();

            dbCommandQuery.Parameters.Clear();
            dbCommandQuery.CommandType = CommandType.Text;
            dbCommandQuery.CommandText = commandText;
            dbCommandQuery.Prepare();

            dbReader = dbCommandQuery.ExecuteReader(CommandBehavior.Default);

            for (int iFirstField = 0; iFirstField < dbReader.FieldCount; iFirstField++)
            {
                dt.Columns.Add(dbReader.GetName(iFirstField), dbReader.GetFieldType(iFirstField));
            }

            var values = new object[dbReader.FieldCount];

            // BeginLoadData suspends notifications and constraint checks while rows are added;
            // LoadDataRow with true accepts each row, so the table starts with no pending changes.
            dt.BeginLoadData();
            dt.Clear();
            while (dbReader.Read())
            {
                dbReader.GetValues(values);
                dt.LoadDataRow(values, true);
            }
            dt.EndLoadData();

            dbReader.Close();
            dbReader.Dispose();

            return dt;
        }
        /// <summary>
        /// Works like the parameterless overload but attaches the given parameters first. A null
        /// array throws from Count, and variable-length parameters need an explicit Size because
        /// SqlCommand.Prepare rejects them otherwise.
        /// </summary>
        private DataTable ExecuteSql(string commandText, SqlParameter[] sqlParameters)
        {
            DataTable dt = new();

            dbCommandQuery.Parameters.Clear();
            dbCommandQuery.CommandType = CommandType.Text;
            if (sqlParameters.Count() > 0)
                dbCommandQuery.Parameters.AddRange(sqlParameters);
            dbCommandQuery.CommandText = commandText;
            dbCommandQuery.Prepare();

            dbReader = dbCommandQuery.ExecuteReader(CommandBehavior.Default);

            for (int iFirstField = 0; iFirstField < dbReader.FieldCount; iFirstField++)
            {
                dt.Columns.Add(dbReader.GetName(iFirstField), dbReader.GetFieldType(iFirstField));
            }

            var values = new object[dbReader.FieldCount];

            dt.BeginLoadData();
            dt.Clear();
            while (dbReader.Read())
            {
                dbReader.GetValues(values);
                dt.LoadDataRow(values, true);
            }
            dt.EndLoadData();

            dbReader.Close();
            dbReader.Dispose();

            return dt;
        }
        /// <summary>
        /// Returns the rows affected from ExecuteNonQuery, or -1 when anything throws. The
        /// exception is swallowed, so callers that ignore the result never learn that an update
        /// failed.
        /// </summary>
        private int ExecuteSqlInt32(string commandText)
        {
            int iResult = 0;

            dbCommandQuery.Parameters.Clear();
            dbCommandQuery.CommandType = CommandType.Text;
            dbCommandQuery.CommandText = commandText;
            dbCommandQuery.Prepare();

            try
            {
                iResult = dbCommandQuery.ExecuteNonQuery();
            }
            catch { iResult = -1; }
            return iResult;
        }
        /// <summary>
        /// Parameterized form of ExecuteSqlInt32, with the same rule of -1 on any exception.
        /// </summary>
        private int ExecuteSqlInt32(string commandText, SqlParameter[] sqlParameters)
        {
            int iResult = 0;

            dbCommandQuery.Parameters.Clear();
            dbCommandQuery.CommandType = CommandType.Text;
            if (sqlParameters.Count() > 0)
                dbCommandQuery.Parameters.AddRange(sqlParameters);
            dbCommandQuery.CommandText = commandText;
            dbCommandQuery.Prepare();

            try
            {
                iResult = dbCommandQuery.ExecuteNonQuery();
            }
            catch { iResult = -1; }
            return iResult;
        }
        /// <summary>
        /// Runs a stored procedure on the text-query command and leaves its CommandType as
        /// StoredProcedure; every ExecuteSql call resets it to Text. Returns ExecuteNonQuery's
        /// count, or -1 on any exception, and does not read output parameters back.
        /// </summary>
        private int ExecuteStoredProcedure(string StoredProcedureName, SqlParameter[] sqlParameters)
        {
            int iResult = 0;

            dbCommandQuery.Parameters.Clear();
            dbCommandQuery.CommandType = CommandType.StoredProcedure;
            if (sqlParameters.Count() > 0)
                dbCommandQuery.Parameters.AddRange(sqlParameters);
            dbCommandQuery.CommandText = StoredProcedureName;
            dbCommandQuery.Prepare();

            try
            {
                iResult = dbCommandQuery.ExecuteNonQuery();
            }
            catch { iResult = -1; }
            return iResult;
        }
        /// <summary>
        /// For each sysvars row named after the user, an underscore and an instance number, calls
        /// ETSyslogonRemoveInstance once to remove that instance.
        /// </summary>
        private void RemoveInstanceRecords(string Username)
        {
            string sInstanceVar = Username + "_";
            // Brackets make the underscore literal in LIKE, where a bare underscore matches any
            // single character; for user BOB the pattern BOB[_]% matches BOB_3 but not BOBX3.
            string sInstanceSearchVar = Username + @"[_]";
            SqlParameter[] searchParams = new SqlParameter[1];
            searchParams[0] = new SqlParameter("@SearchName", SqlDbType.VarChar);
            searchParams[0].Direction = ParameterDirection.Input;
            searchParams[0].Size = 60;
            searchParams[0].Value = sInstanceSearchVar + "%";
            dtSysvars = ExecuteSql("SELECT * FROM sysvars WHERE NAME LIKE @SearchName", searchParams);
            if (dtSysvars.Rows.Count > 0)
            {
                for (int i = 0; i < dtSysvars.Rows.Count; i++)
                {
                    SqlParameter[] paramArr = new SqlParameter[3];
                    paramArr[0] = new SqlParameter("@Username", SqlDbType.VarChar);
                    paramArr[0].Direction = ParameterDirection.Input;
                    paramArr[0].Size = 50;
                    paramArr[0].Value = Username;
                    paramArr[1] = new SqlParameter("@Instance", SqlDbType.Int);
                    paramArr[1].Direction = ParameterDirection.Input;
                    // Cuts off the user name and underscore to get the instance number: BOB_3 with
                    // a prefix length of 4 yields 3. A suffix that is not an integer throws
                    // FormatException, which ends the loop and reaches the caller.
                    paramArr[1].Value = Convert.ToInt32(dtSysvars.Rows[i]["NAME"].ToString().Substring(sInstanceVar.Length));
                    paramArr[2] = new SqlParameter("@ReturnInt", SqlDbType.Int);
                    paramArr[2].Direction = ParameterDirection.Output;
                    paramArr[2].Value = 0;
                    // Its -1 on failure is ignored, so one failed removal does not stop the
                    // others.
                    ExecuteStoredProcedure("ETSyslogonRemoveInstance", paramArr);
                }
            }
        }
        private void UserCountDecrement()
        {
            // Subtracts one but never goes below zero, because (ABS(x) + x) / 2 is x when x is
            // positive and 0 otherwise. NU 3 gives (2 + 2) / 2 = 2, and NU 0 gives (1 - 1) / 2 =
            // 0.
            ExecuteSqlInt32("UPDATE syscont SET NU = (ABS(syscont.NU - 1) + (syscont.NU - 1)) / 2  FROM syscont WHERE RECNUM = 1");
        }
        private void UserCountIncrement()
        {
            // Only the syscont row with RECNUM 1 holds the count, the same row RemoteProgramStart
            // reads when checking the limit.
            ExecuteSqlInt32("UPDATE syscont SET NU = syscont.NU + 1  FROM syscont WHERE RECNUM = 1");
        }
        /// <summary>
        /// Marks the user's instance 0 row as free and clears its last-program columns;
        /// RemoteProgramEnd and forced logon call this after removing the numbered instances.
        /// </summary>
        private void InstanceZeroResetRecord(string Username)
        {
            SqlParameter[] paramArr = new SqlParameter[1];
            paramArr[0] = new SqlParameter("@Username", SqlDbType.VarChar);
            paramArr[0].Direction = ParameterDirection.Input;
            paramArr[0].Size = 50;
            paramArr[0].Value = Username;

            ExecuteSqlInt32("UPDATE syslogon SET IS_USED = 'N', LAST_PROG = '', LAST_PROG_1 = '' FROM syslogon WHERE INSTANCE = 0 AND LOGNAME = @Username",paramArr);
        }
        /// <summary>
        /// Marks instance 0 as in use with today's date, then reloads dtSyslogon from that row so
        /// CreateUserInstanceRecord reads the updated DATE.
        /// </summary>
        private void InstanceZeroSetRecord(string Username)
        {
            SqlParameter[] paramArr = new SqlParameter[2];
            paramArr[0] = new SqlParameter("@Username", SqlDbType.VarChar);
            paramArr[0].Direction = ParameterDirection.Input;
            paramArr[0].Size = 50;
            paramArr[0].Value = Username;
            paramArr[1] = new SqlParameter("@DATE", SqlDbType.DateTime);
            paramArr[1].Direction = ParameterDirection.Input;
            // DateTime.Now.Date keeps only the local calendar day, with the time set to midnight.
            paramArr[1].Value = DateTime.Now.Date;

            ExecuteSqlInt32("UPDATE syslogon SET IS_USED = 'Y', [DATE] = @DATE  FROM syslogon WHERE INSTANCE = 0 AND LOGNAME = @Username", paramArr);
            dtSyslogon = ExecuteSql("SELECT * FROM syslogon WHERE LOGNAME = @Username AND INSTANCE = 0", UsernameParameters(Username));
        }

        private SqlParameter[] UsernameParameters(string Username)
        {
            SqlParameter[] paramArr = new SqlParameter[1];
            paramArr[0] = new SqlParameter("@Username", SqlDbType.VarChar);
            paramArr[0].Direction = ParameterDirection.Input;
            paramArr[0].Size = 50;
            paramArr[0].Value = Username;
            return paramArr;
        }

        /// <summary>
        /// Sets each module flag from syscont Rows[0]. A flag is true only for exactly Y after
        /// trailing spaces are trimmed, so a lower-case y or a leading space counts as not
        /// installed.
        /// </summary>
        private void GetModules()
        {
            try
            {
                // check if modules are installed
                bGL_Installed = (dtSyscont.Rows[0]["GL_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bCB_Installed = (dtSyscont.Rows[0]["CB_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bDR_Installed = (dtSyscont.Rows[0]["DR_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bCR_Installed = (dtSyscont.Rows[0]["CR_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bSA_Installed = (dtSyscont.Rows[0]["SA_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bSO_Installed = (dtSyscont.Rows[0]["SO_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bPO_Installed = (dtSyscont.Rows[0]["PO_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bJC_Installed = (dtSyscont.Rows[0]["JC_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bPR_Installed = (dtSyscont.Rows[0]["PR_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bFA_Installed = (dtSyscont.Rows[0]["FA_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bCD_Installed = (dtSyscont.Rows[0]["CD_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bPC_Installed = (dtSyscont.Rows[0]["PC_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bNR_Installed = (dtSyscont.Rows[0]["NR_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bBT_Installed = (dtSyscont.Rows[0]["BT_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bML_Installed = (dtSyscont.Rows[0]["ML_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bEI_Installed = (dtSyscont.Rows[0]["EI_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bSM_Installed = (dtSyscont.Rows[0]["SM_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bCM_Installed = (dtSyscont.Rows[0]["CM_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bRM_Installed = (dtSyscont.Rows[0]["RM_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bBA_Installed = (dtSyscont.Rows[0]["BA_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bFE_Installed = (dtSyscont.Rows[0]["FE_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bSQ_Installed = (dtSyscont.Rows[0]["SQ_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bEQ_Installed = (dtSyscont.Rows[0]["EQ_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bEL_Installed = (dtSyscont.Rows[0]["EL_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bES_Installed = (dtSyscont.Rows[0]["ES_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bS1_Installed = (dtSyscont.Rows[0]["S1_INSTALL"].ToString().TrimEnd().Equals("Y"));
                bS2_Installed = (dtSyscont.Rows[0]["S2_INSTALL"].ToString().TrimEnd().Equals("Y"));
            }
            catch (Exception ex)
            {
                // A missing column throws at its assignment. Flags assigned before it keep their
                // new values, flags after it keep their old ones, and the method only appends a
                // message.
                globalError = globalError + "Error while trying to get modules. Error message is: " + ex.Message;
            }
        }

        /// <summary>
        /// Signs on the user named by the command line: parses the argument, loads syscont and the
        /// user's syslogon row, then creates a program instance. Returns true only when every step
        /// passed and errorReason stayed empty; the connection must already be open.
        /// </summary>
        private bool LogonUserAndGetVariables(ref string errorReason, string mainWindowHandle)
        {
            string sUserRecord = string.Empty;
            string sCCWindowHandleStr = string.Empty;
            string sProgramName = string.Empty;
            bool bResult = true;

            int iCCWindowHandle = 0;

            // Index 0 is the executable path, so at least two entries are needed for the security
            // record argument.
            if (Environment.GetCommandLineArgs().Length < 2)
            {
                errorReason = "Invalid parameters for security record.";
                return false;
            }

            string[] sParameters = Environment.GetCommandLineArgs()[1].Split('|');

            // The first field must contain USER= in any case, and at least three fields are
            // needed. For example, /user=42|1234|PAY passes, with 42 as the syslogon RECNUM, 1234
            // as the handle and PAY as the program.
            if (sParameters == null || sParameters.Length < 3 || sParameters[0].ToUpper().IndexOf("USER=") < 0)
            {
                errorReason = "Invalid security record.";
                return false;
            }

            // Format is: User=RECNUM|CCWinHandle|ProgName|CompanyName|JobStreaming|StreamingDesc

            sParameters[0] = sParameters[0].Replace("/user=", "");
            // The /user= prefix is removed only as written in lower case; single quotes are
            // dropped and double quotes become spaces.
            sParameters[0] = sParameters[0].Replace("'", "");
            sParameters[0] = sParameters[0].Replace(Convert.ToChar('"'), Convert.ToChar(" "));

            sUserRecord = sParameters[0];
            sCCWindowHandleStr = sParameters[1];
            if (Int32.TryParse(sCCWindowHandleStr, out iCCWindowHandle))
                ipControlCentreHandle = new IntPtr(iCCWindowHandle);
            sProgramName = sParameters[2];

            // Job-streaming values need at least six fields and a fifth field containing
            // /JOBSTREAMING=; the fourth field is not read here.
            if (sParameters.Length > 5)
                if (sParameters[4].ToUpper().Contains("/JOBSTREAMING="))
                {
                    sPassedJobStreaming = sParameters[4].ToUpper().Replace("/JOBSTREAMING=", "");
                    sPassedJobStreamingDesc = sParameters[5].ToUpper().Replace("/RECNUM=", "");
                }

            // syscont RECNUM 1 holds the company settings; if that row is missing, sign-on stops
            // with an error.
            dtSyscont = ExecuteSql("SELECT * FROM syscont WHERE RECNUM = 1");
            if (dtSyscont.Rows.Count > 0)
            {
                GetModules();
                sCompany = dtSyscont.Rows[0]["COMPANY"].ToString().Trim();
                SqlParameter[] recnumParams = new SqlParameter[1];
                recnumParams[0] = new SqlParameter("@Recnum", SqlDbType.VarChar);
                recnumParams[0].Direction = ParameterDirection.Input;
                recnumParams[0].Size = 50;
                // The RECNUM from the command line is passed as a 50-character string and compared
                // with the column by SQL Server.
                recnumParams[0].Value = sUserRecord;
                dtSyslogon = ExecuteSql("SELECT * FROM syslogon WHERE RECNUM = @Recnum", recnumParams);
                if (dtSyslogon.Rows.Count > 0)
                {
                    sOperator = dtSyslogon.Rows[0]["LOGNAME"].ToString().TrimEnd();
                    sUserName = dtSyslogon.Rows[0]["LOGNAME"].ToString().TrimEnd();
                    // Passes the raw second field as the handle, not the parsed integer. The
                    // returned record number is not kept, and failures come back only through
                    // errorReason.
                    CreateUserInstanceRecord(ref errorReason, mainWindowHandle, sParameters[1], sProgramName);
                    // Read again because CreateUserInstanceRecord may have replaced dtSyslogon
                    // with the instance row; if it did not, these lines re-read the original row.
                    sOperator = dtSyslogon.Rows[0]["LOGNAME"].ToString().TrimEnd();
                    sUserName = dtSyslogon.Rows[0]["LOGNAME"].ToString().TrimEnd();
                    dLogonDate = Convert.ToDateTime(dtSyslogon.Rows[0]["DATE"].ToString());
                    sDisplayName = dtSyslogon.Rows[0]["DISPNAME"].ToString().TrimEnd();
                }
                else
                {
                    errorReason = "Invalid user.";
                    bResult = false;
                }
            }
            else
            {
                errorReason = "Invalid company information.";
                bResult = false;
            }

            // A failure reported by CreateUserInstanceRecord shows only in errorReason, so it is
            // checked here to turn the result false.
            if (errorReason.Length > 0)
                bResult = false;

            return bResult;
        }

        /// <summary>
        /// Opens the shared connection only when it is Closed and binds both commands to it. The
        /// null checks also bind the commands when the connection was already open, as when a
        /// caller passes one in.
        /// </summary>
        private void OpenSqlConnection()
        {
            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.Open();
                dbCommandQuery.Connection = dbConnection;
                dbCommandStoredProcedure.Connection = dbConnection;
            }

            if (dbCommandQuery.Connection == null)
                dbCommandQuery.Connection = dbConnection;
            if (dbCommandStoredProcedure.Connection == null)
                dbCommandStoredProcedure.Connection = dbConnection;
        }

        /// <summary>
        /// Removes this program's instance through ETSyslogonRemoveInstance for sUserName and
        /// iInstance. Instance 0, or no instance created, is refused, and any exception becomes
        /// errorReason text with a false result. The method neither opens nor closes the
        /// connection.
        /// </summary>
        public bool ProgramEnd(ref string errorReason)
        {
            bool result = true;
            try
            {
                if (iInstance > 0)
                {
                    dbCommandStoredProcedure.CommandType = CommandType.StoredProcedure;
                    dbCommandStoredProcedure.CommandText = "ETSyslogonRemoveInstance";
                    dbCommandStoredProcedure.Parameters.Clear();

                    SqlParameter[] paramArr = new SqlParameter[4];
                    paramArr[0] = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
                    paramArr[0].Direction = ParameterDirection.ReturnValue;
                    paramArr[0].Value = 0;
                    paramArr[1] = new SqlParameter("@Username", SqlDbType.VarChar, 50);
                    paramArr[1].Direction = ParameterDirection.Input;
                    paramArr[1].Value = sUserName;
                    paramArr[2] = new SqlParameter("@Instance", SqlDbType.Int);
                    paramArr[2].Direction = ParameterDirection.Input;
                    paramArr[2].Value = iInstance;
                    paramArr[3] = new SqlParameter("@ReturnInt", SqlDbType.Int);
                    paramArr[3].Direction = ParameterDirection.Output;
                    paramArr[3].Value = 0;
                    dbCommandStoredProcedure.Parameters.AddRange(paramArr);

                    Convert.ToInt32(dbCommandStoredProcedure.ExecuteScalar());

                    int iret = Convert.ToInt32(dbCommandStoredProcedure.Parameters["@RETURN_VALUE"].Value);
                    if (iret == 1135)
                        errorReason = "Stored procedure ETSyslogonRemoveInstance failed.";

                    // Text already in errorReason on entry also counts as failure and is
                    // overwritten with this message.
                    if (errorReason.Length > 0)
                    {
                        errorReason = "Stored procedure ETSyslogonRemoveInstance failed.";
                        result = false;
                    }
                }
                else
                {
                    errorReason = "Cannot delete the instance 0 record.";
                    result = false;
                }
            }
            catch (Exception e)
            {
                errorReason = e.ToString();
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds a SQL-login connection string from the parts; server S and catalog D give data
        /// source=S;initial catalog=D. An already open connection keeps its old string.
        /// </summary>
        public bool ProgramStart(string sSQLServer, string sInitialCatalog, string sSqlUserID, string sSqlPassword, ref string errorReason, string mainWindowHandle)
        {
            CanCloseConnection = true;

            string connectionString = "user id=" + sSqlUserID +
                ";pwd=" + sSqlPassword +
                ";data source=" + sSQLServer +
                ";initial catalog=" + sInitialCatalog + ";";

            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.ConnectionString = connectionString;
            }

            OpenSqlConnection();

            return LogonUserAndGetVariables(ref errorReason, mainWindowHandle);
        }

        public bool ProgramStart(string SQLServerAndDatabase, string sSqlUserID, string sSqlPassword, ref string errorReason, string mainWindowHandle)
        {
            // Expects the server and database separated by a comma, as in S,D. Empty parts are
            // dropped, so fewer than two non-empty parts throw IndexOutOfRangeException.
            string[] ServerAndDatabase = SQLServerAndDatabase.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string connectionString = "user id=" + sSqlUserID +
                ";pwd=" + sSqlPassword +
                ";data source=" + ServerAndDatabase[0] +
                ";initial catalog=" + ServerAndDatabase[1] + ";";

            CanCloseConnection = true;

            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.ConnectionString = connectionString;
            }

            OpenSqlConnection();

            return LogonUserAndGetVariables(ref errorReason, mainWindowHandle);
        }

        /// <summary>
        /// Uses the caller's connection as the shared one and opens it if it is closed;
        /// CanCloseConnection false records that the connection belongs to the caller.
        /// </summary>
        public bool ProgramStart(SqlConnection SQLConnection, ref string errorReason, string mainWindowHandle)
        {
            CanCloseConnection = false;

            dbConnection = SQLConnection;

            OpenSqlConnection();

            return LogonUserAndGetVariables(ref errorReason, mainWindowHandle);
        }

        /// <summary>
        /// Looks up the connection string through the configuration setting ID, which needs the
        /// object built by the parameterless constructor.
        /// </summary>
        public bool ProgramStart(string sNexusSetting, ref string errorReason, string mainWindowHandle)
        {
            CanCloseConnection = true;

            dataAccessConfiguration.ConfigSettingID = sNexusSetting;

            string connectionString = dataAccessConfiguration.DbConnectionString;

            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.ConnectionString = connectionString;
            }

            OpenSqlConnection();

            return LogonUserAndGetVariables(ref errorReason, mainWindowHandle);
        }

        /// <summary>
        /// Works like the setting-ID overload but also hands the shared connection back through
        /// sqlconnection before signing on, so the caller holds it even if sign-on fails.
        /// </summary>
        public bool ProgramStart(string sNexusSetting, ref string errorReason, string mainWindowHandle, ref SqlConnection sqlconnection)
        {
            CanCloseConnection = true;

            dataAccessConfiguration.ConfigSettingID = sNexusSetting;

            string connectionString = dataAccessConfiguration.DbConnectionString;

            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.ConnectionString = connectionString;
            }

            OpenSqlConnection();

            sqlconnection = dbConnection;

            return LogonUserAndGetVariables(ref errorReason, mainWindowHandle);
        }

        /// <summary>
        /// Connects without any user sign-on; the local connection only fills the ref argument, and
        /// the shared one replaces it.
        /// </summary>
        public bool ProgramStartNoUser(string sNexusSetting, ref string errorReason)
        {
            SqlConnection sqlConnection = new SqlConnection();
            return ProgramStartNoUser(sNexusSetting, ref errorReason, ref sqlConnection);
        }

        /// <summary>
        /// Opens the shared connection from the configuration setting and returns it by ref without
        /// reading syscont or syslogon. On failure errorReason holds the inner exception if there
        /// is one, otherwise the exception itself.
        /// </summary>
        public bool ProgramStartNoUser(string sNexusSetting, ref string errorReason, ref SqlConnection sqlconnection)
        {
            bool bResult = true;
            CanCloseConnection = true;
            try
            {
                dataAccessConfiguration.ConfigSettingID = sNexusSetting;

                string connectionString = dataAccessConfiguration.DbConnectionString;

                if (dbConnection.State == ConnectionState.Closed)
                {
                    dbConnection.ConnectionString = connectionString;
                }

                OpenSqlConnection();

                sqlconnection = dbConnection;
            }
            catch (Exception e)
            {
                errorReason = (e.InnerException ?? e).ToString();
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Checks that the user has an instance 0 row and, unless verifyPassword is false, that its
        /// PASSWORD matches sNexHash of the upper-cased name and password. It creates no instance
        /// and does not look at IS_USED, DELETED or LOGIN_ENABLED.
        /// </summary>
        public bool VerifyUserCredentials(string username, string password, string programName, bool verifyPassword = true)
        {
            // Logon user into nexus without putting user into instance table

            username = username.ToUpper().TrimEnd();
            sUserName = username;

            try
            {
                string nexusConnectionString = dbConnection.ConnectionString;

                // Loads the connection string from configuration only when none was set, for
                // example by the string constructor or an earlier call.
                if (string.IsNullOrEmpty(dbConnection.ConnectionString))
                {
                    dataAccessConfiguration = new DataAccessConfiguration();
                    // Connect to Nexus Database
                    nexusConnectionString = GetNexusConnectionString();
                }

                // Only a closed connection takes the new string, since SqlConnection throws when
                // ConnectionString is assigned while it is open.
                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.ConnectionString = nexusConnectionString;

                OpenSqlConnection();

                dtSyslogon = ExecuteSql("SELECT * FROM syslogon WHERE LOGNAME = @Username AND INSTANCE = 0", UsernameParameters(username));
                if (dtSyslogon.Rows.Count > 0)
                {
                    if (!verifyPassword) return true;

                    // The name was upper-cased above and the password is upper-cased here, so the
                    // comparison ignores the case of both.
                    string hashPwd = sNexHash(sUserName, password.ToUpper(), "");

                    if (dtSyslogon.Rows[0]["PASSWORD"].ToString().TrimEnd() != hashPwd)
                    {
                        globalError += "Invalid username or password";
                        return false;
                    }
                }
                else
                {
                    // Invalid User - DO NOT PROCEED
                    globalError = globalError + "User does not exist in NexusERP" + Environment.NewLine;
                    return false;
                }

            }
            catch (Exception e)
            {
                globalError = globalError + "RemoteProgramStart error :" + e.ToString() + Environment.NewLine;
                return false;
            }
            finally
            {
                // Runs on every return path, the early returns included, so each call leaves the
                // connection closed.
                if (dbConnection.State == ConnectionState.Open)
                    dbConnection.Close();
            }

            return true;
        }

        /// <summary>
        /// Signs a named user on without a command line and returns the RECNUM of the new instance
        /// row, or -1 on any failure with the reason appended to globalError. Checks run in order:
        /// the password when asked, the logged-on state, the deleted and disabled flags, then the
        /// user-count limit. Only when all of them pass are the count and instance 0 updated and an
        /// instance created.
        /// </summary>
        public int RemoteProgramStart(string NexusUser, string ProgramName, bool ForceLogon, string password = "", bool verifyPassword = false)
        {
            int iNewInstanceRec = -1; // If Nexus user is invalid or other errors then return -1

            // A valid Nexus user will return an integer value greater than zero as the recnum in the instance table.

            int iRL2_3 = 0;
            int iNU = 0;
            bool proceedAfterChecks = true;

            NexusUser = NexusUser.ToUpper().TrimEnd();
            sUserName = NexusUser;

            try
            {
                string nexusConnectionString = dbConnection.ConnectionString;

                if (string.IsNullOrEmpty(dbConnection.ConnectionString))
                {
                    dataAccessConfiguration = new DataAccessConfiguration();
                    // Connect to Nexus Database
                    nexusConnectionString = GetNexusConnectionString();
                }

                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.ConnectionString = nexusConnectionString;

                OpenSqlConnection();

                // Whether or not we must force log on

                dtSyslogon = ExecuteSql("SELECT * FROM syslogon WHERE LOGNAME = @Username AND INSTANCE = 0", UsernameParameters(NexusUser));
                if (dtSyslogon.Rows.Count > 0)
                {
                    if (verifyPassword)
                    {
                        string hashPwd = sNexHash(sUserName, password.ToUpper(), "");

                        if (dtSyslogon.Rows[0]["PASSWORD"].ToString().TrimEnd() != hashPwd)
                        {
                            globalError += "Invalid username or password";
                            return iNewInstanceRec;
                        }
                    }

                    // IS_USED Y on instance 0 means the user is already signed on. With
                    // ForceLogon, the old instances are removed, the count is lowered and instance
                    // 0 is cleared before the remaining checks run, so a later failing check
                    // leaves that cleanup in place.
                    if (dtSyslogon.Rows[0]["IS_USED"].ToString().TrimEnd() == "Y")
                    {
                        if (ForceLogon == true)
                        {
                            RemoveInstanceRecords(NexusUser);
                            UserCountDecrement();
                            InstanceZeroResetRecord(NexusUser);
                            proceedAfterChecks = true;
                        }
                        else
                        {
                            iNewInstanceRec = -1;
                            globalError = globalError + "User already logged on to NexusERP" + Environment.NewLine;
                            proceedAfterChecks = false;
                        }
                    }
                    // Any non-blank DELETED value blocks sign-on, as does any LOGIN_ENABLED value
                    // other than Y; both checks run even after a forced cleanup.
                    if (dtSyslogon.Rows[0]["DELETED"].ToString().TrimEnd() != "")
                    {
                        iNewInstanceRec = -1;
                        globalError = globalError + "User is a deleted user in NexusERP" + Environment.NewLine;
                        proceedAfterChecks = false;
                    }
                    if (dtSyslogon.Rows[0]["LOGIN_ENABLED"].ToString().TrimEnd() != "Y")
                    {
                        iNewInstanceRec = -1;
                        globalError = globalError + "User login is disabled in NexusERP" + Environment.NewLine;
                        proceedAfterChecks = false;
                    }
                }
                else
                {
                    // Invalid User - DO NOT PROCEED
                    iNewInstanceRec = -1;
                    globalError = globalError + "User does not exist in NexusERP" + Environment.NewLine;
                    proceedAfterChecks = false;
                }

                if (proceedAfterChecks == true)
                {
                    // Check Single User Count if Nexus user is valid
                    dtSyscont = ExecuteSql("SELECT * FROM syscont WHERE RECNUM = 1");
                    if (dtSyscont.Rows.Count > 0)
                    {
                        GetModules();
                        // A limit or count that does not parse is taken as 0, so an unreadable
                        // RL2_3 blocks every sign-on.
                        if (!Int32.TryParse(dtSyscont.Rows[0]["RL2_3"].ToString().TrimEnd(), out iRL2_3))
                            iRL2_3 = 0;
                        if (!Int32.TryParse(dtSyscont.Rows[0]["NU"].ToString().TrimEnd(), out iNU))
                            iNU = 0;
                        // Admits the new user only if it fits the limit: with RL2_3 at 5, NU 4
                        // passes (5 <= 5) and NU 5 fails.
                        if (iNU + 1 <= iRL2_3)
                        {
                            proceedAfterChecks = true;
                        }
                        else
                        {
                            iNewInstanceRec = -1;
                            globalError = globalError + "Registered user count exceeded in NexusERP" + Environment.NewLine;
                            proceedAfterChecks = false;
                        }
                    }
                    else
                    {
                        iNewInstanceRec = -1;
                        globalError = globalError + "Cannot read table Syscont in NexusERP" + Environment.NewLine;
                        proceedAfterChecks = false;
                    }
                }

                if (proceedAfterChecks == true)
                {
                    // Update single user / NU counts
                    UserCountIncrement();
                    // Must run before CreateUserInstanceRecord, which reads LOGNAME and DATE from
                    // the instance 0 row this call reloads.
                    InstanceZeroSetRecord(NexusUser);

                    string globalErr = string.Empty;
                    // The instance 0 RECNUM is passed as both handle values.
                    string strFirstWinHandle = dtSyslogon.Rows[0]["RECNUM"].ToString();

                    iNewInstanceRec = CreateUserInstanceRecord(ref globalErr, strFirstWinHandle, strFirstWinHandle, ProgramName);

                    // Reads DISPNAME from the instance row if CreateUserInstanceRecord loaded one,
                    // otherwise from instance 0.
                    DisplayName = dtSyslogon.Rows[0]["DISPNAME"] as string;

                    // A failed instance creation returns -1, while the count and instance 0
                    // changes made above remain.
                    if (globalErr.Length > 0)
                    {
                        globalError = globalError + globalErr + Environment.NewLine;
                        iNewInstanceRec = -1;
                    }
                }

            }
            catch (Exception e)
            {
                iNewInstanceRec = -1;

                globalError = globalError + "RemoteProgramStart error :" + e.ToString() + Environment.NewLine;
            }
            finally
            {
                if (dbConnection.State == ConnectionState.Open)
                    dbConnection.Close();
            }

            return iNewInstanceRec;
        }

        /// <summary>
        /// Signs a user off everywhere: removes every numbered instance listed in sysvars, lowers
        /// the count and clears instance 0. Returns true whenever no exception escapes; failures
        /// inside ExecuteSqlInt32 are swallowed and still give true.
        /// </summary>
        public bool RemoteProgramEnd(string NexusUser)
        {
            bool bRemoteProgramEnd = false;

            NexusUser = NexusUser.ToUpper().TrimEnd();
            sUserName = NexusUser;

            try
            {
                // Logoff the user and remove the instance record

                string nexusConnectionString = dbConnection.ConnectionString;

                if (string.IsNullOrEmpty(dbConnection.ConnectionString))
                {
                    dataAccessConfiguration = new DataAccessConfiguration();
                    // Connect to Nexus Database
                    nexusConnectionString = GetNexusConnectionString();
                }

                if (dbConnection.State == ConnectionState.Closed)
                    dbConnection.ConnectionString = nexusConnectionString;

                OpenSqlConnection();

                RemoveInstanceRecords(NexusUser);
                UserCountDecrement();
                InstanceZeroResetRecord(NexusUser);
                bRemoteProgramEnd = true;
            }
            catch (Exception e)
            {
                globalError = globalError + "RemoteProgramEnd error :" + e.ToString() + Environment.NewLine;
            }
            finally
            {
                if (dbConnection.State == ConnectionState.Open)
                    dbConnection.Close();
            }
            return bRemoteProgramEnd;
        }

        /// <summary>
        /// Points the configuration at the setting NEXUS and returns its connection string;
        /// dataAccessConfiguration must already be set.
        /// </summary>
        public string GetNexusConnectionString()
        {
            dataAccessConfiguration.ConfigSettingID = "NEXUS";
            return dataAccessConfiguration.DbConnectionString;
        }

        /// <summary>
        /// Hashes three strings into a string of decimal numbers. It first builds a seed from every
        /// character of the trimmed, joined input, then hashes each part in turn with sMakeHash,
        /// which keeps advancing the same seed. The same input always gives the same output, which
        /// callers compare with the stored PASSWORD text.
        /// </summary>
        private string sNexHash(string sLine1, string sLine2, string sLine3)
        {
            string sCombinedString = sLine1.Trim() + sLine2.Trim() + sLine3.Trim();
            string sHashLine1 = string.Empty;
            string sHashLine2 = string.Empty;
            string sHashLine3 = string.Empty;

            int iSeed = 1;

            for (int i = 0; i < sCombinedString.Length; i++)
            {
                // Each step keeps the seed between 1 and 1031; starting at 1 with A (65) gives 65
                // % 1031 + 1 = 66.
                iSeed = (sCombinedString[i] * iSeed) % 1031 + 1;
            }

            // The order matters because the seed is passed by ref, so each part's result depends
            // on the parts hashed before it.
            sHashLine1 = sMakeHash(sLine1.Trim(), ref iSeed);
            sHashLine2 = sMakeHash(sLine2.Trim(), ref iSeed);
            sHashLine3 = sMakeHash(sLine3.Trim(), ref iSeed);

            return sHashLine1 + sHashLine2 + sHashLine3;
        }

        /// <summary>
        /// Sums a term for each character and returns the total reduced to a number from 1 to 997
        /// as text, so each part adds one to three digits; the caller joins the parts with no
        /// separator.
        /// </summary>
        private string sMakeHash(string sLine, ref int iSeed)
        {
            int iRetVal = 0;
            int iRndMult = 0;

            for (int i = 0; i < sLine.Length; i++)
            {
                // From here on the seed stays between 1 and 97, whatever the incoming seed.
                iSeed = (sLine[i] * iSeed) % 97 + 1;
                // Position i gives (i + 1) % 9 + 1, always 1 to 9, so the default case is never
                // reached. Positions 0 to 8 get the multipliers 3, 11, 15, 29, 61, 131, 209, 547
                // and 2, repeating every nine characters.
                iRndMult = ((i + 1) % 9) + 1;
                switch (iRndMult)
                {
                    case 1:
                        iRndMult = 2;
                        break;
                    case 2:
                        iRndMult = 3;
                        break;
                    case 3:
                        iRndMult = 11;
                        break;
                    case 4:
                        iRndMult = 15;
                        break;
                    case 5:
                        iRndMult = 29;
                        break;
                    case 6:
                        iRndMult = 61;
                        break;
                    case 7:
                        iRndMult = 131;
                        break;
                    case 8:
                        iRndMult = 209;
                        break;
                    case 9:
                        iRndMult = 547;
                        break;
                    default:
                        break;
                }

                // Multiplication binds before %, so the term is (char × multiplier) % 401, plus 1
                // and the seed. A (65) at position 0 with seed 10 adds 195 % 401 + 1 + 10 = 206.
                iRetVal = iRetVal + sLine[i] * iRndMult % 401 + 1 + iSeed;
            }

            // A total of 206 returns 206 % 997 + 1 = 207, as text.
            return ((iRetVal % 997) + 1).ToString().Trim();
        }

        #endregion "Declarations"
    }
}
