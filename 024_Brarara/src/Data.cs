/*
 * Holds the static state and SQL Server access for a lookup window. One shared connection, one
 * shared command and one shared reader, all in static fields, serve every query here.
 * OpenConnection must run first: it builds the connection string from the user id, the password
 * and a comma-separated server and catalog pair, and binds the shared command to that connection.
 * The SYSVARS readers set the keystroke delay, debug and keyword settings, falling back to
 * defaults when the row is missing. QuerySQL then picks a loader by sCaller, and each loader fills
 * a new DataTable from the reader. The stored-procedure loader also derives the procedure's
 * parameters, fills them from a pipe-separated string, and reads output parameters back into the
 * title, legend, width and heading fields.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Brarara
{
    public static class Data
    {
        /// <summary>
        /// Single connection shared by every method; OpenConnection sets its connection string and
        /// opens it, CloseConnection closes it.
        /// </summary>
        public static SqlConnection dbConnection = new SqlConnection();
        /// <summary>
        /// The one command object reused by every query; each method overwrites CommandText,
        /// CommandType and (for the loaders) Parameters before executing, so calls must not
        /// overlap.
        /// </summary>
        public static SqlCommand dbCommandFind = new SqlCommand();
        /// <summary>
        /// Shared reader; each method assigns it on execute and closes and disposes it in its catch
        /// or finally, or at the end of the loader.
        /// </summary>
        public static SqlDataReader dbReader = null;
        public static string sSqlUserID = string.Empty;
        public static string sSqlPassword = string.Empty;
        public static string sStoredProcedureName = string.Empty;
        public static string sSQlQueryString = string.Empty;
        /// <summary>
        /// Expected as "server,catalog"; OpenConnection splits it on commas and uses the first two
        /// entries.
        /// </summary>
        public static string sSqlConnect = string.Empty;
        /// <summary>
        /// Once non-blank, OpenConnection reuses it and no longer rebuilds it from the user id,
        /// password and sSqlConnect.
        /// </summary>
        public static string sSqlConnectionString = string.Empty;
        public static string sInitialSeed = string.Empty;
        /// <summary>
        /// Copied to the shared command's CommandTimeout (seconds) each time OpenConnection runs.
        /// </summary>
        public static int iCommandTimeOut = 300;
        public static string sColumnWidths = string.Empty;
        /// <summary>
        /// Written into stored procedure parameter index 1 by StandardNexusStoredProcedureCall.
        /// </summary>
        public static int iDef = 0;
        /// <summary>
        /// Written into stored procedure parameter index 2 by StandardNexusStoredProcedureCall.
        /// </summary>
        public static int iAlt = 0;
        public static int iAltExecuted = 0;
        public static int iReturnRecnum = -1;
        /// <summary>
        /// Replaced from SYSVARS by KeyStrokeDelay; 1000 is kept when the row is missing or not an
        /// integer.
        /// </summary>
        public static int iKeyStrokeDelay = 1000;
        public static DataRow drReturnDataRow = null;
        /// <summary>
        /// Pipe-separated parameter values for the standard lookup procedure; each entry may be
        /// wrapped in single quotes, which are stripped before use.
        /// </summary>
        public static string sSQLQueryParameters = string.Empty;
        public static string sFormTitle = string.Empty;
        public static string sFormLegend = string.Empty;
        public static string sColumnNames = string.Empty;
        public static DateTime baseDate = Convert.ToDateTime("1900-01-01 00:00:00.0000");
        public static DateTime sqlMinDate = Convert.ToDateTime("1753/01/01");
        public static bool bWriteLOGForDebug = false;
        public static bool bOrderAscending = true;
        public static bool bShowCheckBoxes = false;
        public static string sCaller = string.Empty;
        /// <summary>
        /// Filled by OpenConnection from sSqlConnect; index 0 is the data source and index 1 the
        /// initial catalog.
        /// </summary>
        public static string[] sSqlServerAndCatalog;
        /// <summary>
        /// One entry per comma-separated width returned by the procedure, each one more than the
        /// returned value.
        /// </summary>
        public static int[] iColumnWidths;
        /// <summary>
        /// Caller-built parameters; the loaders call Count() on it, so it must be non-null before
        /// any query runs, and an empty array means "use the parsed string values instead" in the
        /// standard procedure path.
        /// </summary>
        public static SqlParameter[] prmSQLQueryParameters;
        public static string[] sColumnHeadings;
        /// <summary>
        /// Parallel to FormLegendColours: entry n of each comes from the nth title,colour pair in
        /// the legend string.
        /// </summary>
        public static string[] FormLegendTitles;
        public static string[] FormLegendColours;
        public static bool bFirstRender = true;
        public static bool bUseKeywordFiltering = true; //default it

        /// <summary>
        /// Cleaned entries of sSQLQueryParameters; entry k feeds procedure parameter k+3.
        /// </summary>
        public static string[] splitSPNameAndParameters;
        /// <summary>
        /// Sized to the derived parameter count minus five; indices 0 to 2 stay null because names
        /// are copied only from index 3 on.
        /// </summary>
        public static string[] splitSPParameterNames;
        /// <summary>
        /// Receives error text from every catch block and, when bWriteLOGForDebug is true, the
        /// command text before each loader runs.
        /// </summary>
        static ExceptionLog _MyLog = new ExceptionLog();


        /// <summary>
        /// Open the SQL Server connection if required and return 0
        /// If no connection string is defined as yet, construct and open it
        /// </summary>
        /// <returns></returns>
        ///
        public static int OpenConnection()
        {
            // Only commas separate server from catalog, and empty pieces are dropped, so
            // "SRV,,Ledger" still yields two entries.
            char[] seps = { ',' };
            // Never changed, so the method returns 0 whenever it returns; a failure to open
            // surfaces as an exception to the caller.
            int returncode = 0;
            // Builds the string only on the first call. For example sSqlConnect "SRV01,Ledger"
            // gives data source SRV01 and initial catalog Ledger; fewer than two entries makes the
            // [1] index throw.
            if (sSqlConnectionString.Trim() == string.Empty)
            {
                sSqlServerAndCatalog = sSqlConnect.Split(seps, StringSplitOptions.RemoveEmptyEntries);
                sSqlConnectionString = "user id=" + sSqlUserID + ";pwd="
                                     + sSqlPassword + ";data source="
                                     + sSqlServerAndCatalog[0] + ";initial catalog="
                                     + sSqlServerAndCatalog[1] + ";";
                dbConnection.ConnectionString = sSqlConnectionString;
            }

            // Reapplies the cached string when the connection object's own string is blank but a
            // cached one already exists, so the open below has something to use.
            if (dbConnection.ConnectionString.TrimEnd() == string.Empty)
            {
                dbConnection.ConnectionString = sSqlConnectionString;
            }

            // Opens only from Closed; an already open connection is reused as is.
            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.Open();
            }

            // Every later query goes through dbCommandFind, so binding it here is what makes the
            // SYSVARS readers and loaders usable; they assume this ran first.
            dbCommandFind.Connection = dbConnection;
            dbCommandFind.CommandTimeout = iCommandTimeOut;
            return returncode;
        }
        /// <summary>
        /// Close connections
        /// </summary>

        public static void CloseConnection()
        {
            // Only an Open connection is closed; any other state is left alone.
            if (dbConnection.State == ConnectionState.Open)
            {
                dbConnection.Close();
            }
        }
        /// <summary>
        /// Reset delay timer from SYSVARS or default
        /// </summary>
        public static void KeyStrokeDelay()
        {
            string sErr = string.Empty;
            // The SYSVARS row is looked up by a fixed name; only the first column of the first row
            // is read.
            string sSQL = " SELECT VALUE FROM SYSVARS WHERE NAME = 'NexusLookupKeyStrokeDelay' ";
            string sDelay = string.Empty;
            // On failure the catch logs the error and iKeyStrokeDelay keeps whatever value it had
            // before this call.
            try
            {
                dbCommandFind.CommandType = CommandType.Text;
                dbCommandFind.CommandText = sSQL;
                // Prepare is called even though the text has no parameters; the shared command
                // still carries CommandType.Text set just above.
                dbCommandFind.Prepare();
                dbReader = dbCommandFind.ExecuteReader(CommandBehavior.SingleResult);
                if (dbReader.HasRows)
                {
                    // With rows present but Read failing, sDelay stays empty and the TryParse
                    // below resets the delay to 1000.
                    if (dbReader.Read())
                    {
                        sDelay = dbReader[0].ToString();
                    }
                    // int.TryParse writes 0 to iKeyStrokeDelay when parsing fails, so the explicit
                    // reset to 1000 is needed to avoid a zero delay. Example: value "750" gives
                    // 750; value "abc" gives 1000.
                    if (!int.TryParse(sDelay, out iKeyStrokeDelay))
                    {
                        iKeyStrokeDelay = 1000;
                    }
                }
                else
                {
                    iKeyStrokeDelay = 1000;
                }
            }
            catch (Exception ex)
            {
                // The reader is closed here and checked again in finally; the IsClosed test keeps
                // the second pass from closing it twice.
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }

                // The logged text carries the message, the SQL that ran and the trimmed stack
                // trace, each on its own line.
                sErr = ex.Message + Environment.NewLine + sSQL + Environment.NewLine + "STACK TRACE:" + ex.StackTrace.Trim();
                _MyLog.WriteScanfindLog(sErr);
            }
            finally
            {
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }
            }
        }
        /// <summary>
        /// Set Debug flag from SYSVARS; if set true, debug log entries are written
        /// </summary>
        public static void SETDebugFlag()
        {
            string sErr = string.Empty;
            // The flag row is read the same way as the keystroke delay: first column of the first
            // matching row.
            string sSQL = " SELECT VALUE FROM SYSVARS WHERE NAME = 'SCANFIND$DEBUG' ";
            string sDebugFlag = string.Empty;
            try
            {
                dbCommandFind.CommandType = CommandType.Text;
                dbCommandFind.CommandText = sSQL;
                dbCommandFind.Prepare();
                dbReader = dbCommandFind.ExecuteReader(CommandBehavior.SingleResult);
                if (dbReader.HasRows)
                {
                    if (dbReader.Read())
                    {
                        sDebugFlag = dbReader[0].ToString();
                    }

                    // Only "Y" after trimming turns debug logging on; "y", "Yes" or an empty value
                    // all turn it off.
                    if (sDebugFlag.Trim() == "Y")
                    {
                        bWriteLOGForDebug = true;
                    }
                    else
                    {
                        bWriteLOGForDebug = false;
                    }
                }
                else
                {
                    bWriteLOGForDebug = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure reading the flag turns debug logging off before the error is logged.
                bWriteLOGForDebug = false;
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }

                sErr = ex.Message + Environment.NewLine + sSQL + Environment.NewLine + "STACK TRACE:" + ex.StackTrace.Trim();
                _MyLog.WriteScanfindLog(sErr);
            }
            finally
            {
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads whether keyword filtering is enabled from SYSVARS. Only an exact "N" turns it off;
        /// the comparison is case-sensitive and untrimmed, so "n" or "N " leave it on. A missing
        /// row also leaves it on, while an exception leaves the previous value in place.
        /// </summary>
        public static void GetUseKeywordSearch()
        {
            string sErr = string.Empty;
            string sSQL = " SELECT VALUE FROM SYSVARS WHERE NAME = 'Nexus$Lookup$Use$Keywords' ";
            string sValue = string.Empty;
            try
            {
                dbCommandFind.CommandType = CommandType.Text;
                dbCommandFind.CommandText = sSQL;
                dbCommandFind.Prepare();
                dbReader = dbCommandFind.ExecuteReader(CommandBehavior.SingleResult);
                if (dbReader.HasRows)
                {
                    // If rows exist but Read fails, bUseKeywordFiltering is not touched and keeps
                    // its prior value.
                    if (dbReader.Read())
                    {
                        if (dbReader[0].ToString() == "N")
                        {
                            bUseKeywordFiltering = false;
                        }
                        else
                        {
                            bUseKeywordFiltering = true;
                        }
                    }
                }
                else
                {
                    bUseKeywordFiltering = true;
                }
            }
            catch (Exception ex)
            {
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }

                sErr = ex.Message + Environment.NewLine + sSQL + Environment.NewLine + "STACK TRACE:" + ex.StackTrace.Trim();
                _MyLog.WriteScanfindLog(sErr);
            }
            finally
            {
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Decide which way to use the data
        /// </summary>
        /// <param name="dt"></param>
        public static void QuerySQL(ref DataTable dt)
        {
            // Chooses the loader from sCaller; an unrecognised value falls through to the default,
            // which runs the named stored procedure with no special handling.
            switch (sCaller)
            {
                case "LookupStoredProcedure":
                    {
                        StandardNexusStoredProcedureCall(ref dt);
                        break;
                    }
                case "OtherStoredProcedure":
                    {
                        OtherNexusStoredProdcedureCall(ref dt);
                        break;
                    }

                case "Query":
                    {
                        SuppliedQueryCall(ref dt);
                        break;
                    }

                // For supplied data, dt is left exactly as the caller passed it.
                case "SuppliedData":
                    {
                        //Not required here, it is passed directly to the data grid
                        break;
                    }

                default:
                    {
                        OtherNexusStoredProdcedureCall(ref dt);
                        break;
                    }
            }
        }
        /// <summary>
        /// Lookup stored procedure supplied by name, no special handling
        /// </summary>
        /// <param name="dt"></param>
        public static void OtherNexusStoredProdcedureCall(ref DataTable dt)
        {
            string sErr = string.Empty;
            try
            {
                // Clearing first removes the previous call's parameters, so the same SqlParameter
                // objects can be added again; a SqlParameter cannot sit in two collections at
                // once.
                dbCommandFind.Parameters.Clear();
                if (prmSQLQueryParameters.Count() > 0)
                {
                    dbCommandFind.Parameters.AddRange(prmSQLQueryParameters);
                }
                // sSQlQueryString here holds a stored procedure name, since CommandType is set to
                // StoredProcedure just below.
                dbCommandFind.CommandText = sSQlQueryString;
                dbCommandFind.CommandType = CommandType.StoredProcedure;
                // The debug entry holds only the date, time and command text; parameter values are
                // not logged.
                if (bWriteLOGForDebug == true)
                {
                    sErr = "Execution Date:" + DateTime.Today.ToString("dd-MMM-yyyy") + " Time:" + DateAndTime.TimeOfDay.ToShortTimeString() + Environment.NewLine + dbCommandFind.CommandText;
                    _MyLog.WriteScanfindLog(sErr);
                }
                // dt is replaced before execution, so if the execute fails the caller gets this
                // empty table rather than its original one; a failure earlier leaves the caller's
                // table untouched.
                dt = new DataTable("NexusLookup");
                dbCommandFind.Prepare();
                // Columns are created from the reader's field names and types, so the table's
                // schema always matches the result set, even when no rows come back.
                dbReader = dbCommandFind.ExecuteReader(CommandBehavior.Default);
                // Create data table columns
                for (int intCol = 0, loopTo = dbReader.FieldCount - 1; intCol <= loopTo; intCol++)
                    dt.Columns.Add(dbReader.GetName(intCol), dbReader.GetFieldType(intCol));

                // Create an object and assign the values of the fields in each SqlDataReader record
                var rowValues = new object[dbReader.FieldCount];
                // Without rows the table keeps its columns and stays empty.
                if (dbReader.HasRows) //Must have records to load the table
                {
                    // BeginLoadData suspends notifications and constraint checks while rows are
                    // added; EndLoadData turns them back on.
                    dt.BeginLoadData();
                    while (dbReader.Read())
                    {
                        // GetValues overwrites the same array for each row; LoadDataRow copies the
                        // values into a new row, and with no primary key on the table every call
                        // adds a row. Passing true accepts changes, so rows arrive Unchanged.
                        _ = dbReader.GetValues(rowValues);
                        dt.LoadDataRow(rowValues, true);
                    }

                    dt.EndLoadData();
                }
                rowValues = null;
                dbReader.Close();
                dbReader.Dispose();
            }
            catch (Exception ex)
            {
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }

                // Builds a stack trace with file information so the message box can show the
                // method and line of the throwing frame; without debug symbols the line number
                // shows as 0.
                var ST = new StackTrace(ex, true);
                _ = MessageBox.Show(ex.Message.ToString().Trim() + Constants.vbCrLf +
                                   "Method =" + ST.GetFrame(0).GetMethod().Name + Constants.vbCrLf +
                                   "Line No:" + ST.GetFrame(0).GetFileLineNumber().ToString(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // sErr still holds the debug text if debug logging was on, so that text appears
                // between the message and the stack trace; otherwise that line is empty.
                sErr = ex.Message + Environment.NewLine + sErr + Environment.NewLine + "STACK TRACE:" + ex.StackTrace.Trim();
                _MyLog.WriteScanfindLog(sErr);
            }
        }


        /// <summary>
        /// Passed in a SELECT query, no special handling
        /// </summary>
        /// <param name="dt"></param>
        public static void SuppliedQueryCall(ref DataTable dt)
        {
            // Same loading steps as OtherNexusStoredProdcedureCall, except sSQlQueryString is run
            // as a text query rather than as a procedure name.
            string sErr = string.Empty;
            try
            {
                dbCommandFind.Parameters.Clear();
                // A null prmSQLQueryParameters throws on Count() and lands in the catch, which
                // shows and logs the error.
                if (prmSQLQueryParameters.Count() > 0)
                {
                    dbCommandFind.Parameters.AddRange(prmSQLQueryParameters);
                }
                dbCommandFind.CommandText = sSQlQueryString;
                // Text command type: parameters in the query text must match the names of the
                // SqlParameter objects added above.
                dbCommandFind.CommandType = CommandType.Text;
                if (bWriteLOGForDebug == true)
                {
                    sErr = "Execution Date:" + DateTime.Today.ToString("dd-MMM-yyyy") + " Time:" + DateAndTime.TimeOfDay.ToShortTimeString() + Environment.NewLine + dbCommandFind.CommandText;
                    _MyLog.WriteScanfindLog(sErr);
                }
                // As in the procedure path, dt is already a new empty table by the time execution
                // can fail.
                dt = new DataTable("NexusLookup");
                dbCommandFind.Prepare();
                dbReader = dbCommandFind.ExecuteReader(CommandBehavior.Default);
                // Create data table columns
                for (int intCol = 0, loopTo = dbReader.FieldCount - 1; intCol <= loopTo; intCol++)
                    dt.Columns.Add(dbReader.GetName(intCol), dbReader.GetFieldType(intCol));

                // Create an object and assign the values of the fields in each SqlDataReader record
                var rowValues = new object[dbReader.FieldCount];
                // Field count and names are known even for an empty result, so column creation
                // above runs regardless of rows.
                if (dbReader.HasRows) //Must have records to load the table
                {
                    dt.BeginLoadData();
                    while (dbReader.Read())
                    {
                        _ = dbReader.GetValues(rowValues);
                        dt.LoadDataRow(rowValues, true);
                    }

                    dt.EndLoadData();
                }
                rowValues = null;
                dbReader.Close();
                dbReader.Dispose();
            }
            catch (Exception ex)
            {
                // Only the reader is cleaned up on failure; the connection stays open for later
                // calls.
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }

                // The message box blocks until dismissed, and only afterwards is the error written
                // to the log.
                var ST = new StackTrace(ex, true);
                _ = MessageBox.Show(ex.Message.ToString().Trim() + Constants.vbCrLf +
                                   "Method =" + ST.GetFrame(0).GetMethod().Name + Constants.vbCrLf +
                                   "Line No:" + ST.GetFrame(0).GetFileLineNumber().ToString(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sErr = ex.Message + Environment.NewLine + sErr + Environment.NewLine + "STACK TRACE:" + ex.StackTrace.Trim();
                _MyLog.WriteScanfindLog(sErr);
            }
        }

        /// <summary>
        /// From NexusLibrary stored procedure
        /// </summary>
        /// <param name="dt"></param>
        public static void StandardNexusStoredProcedureCall(ref DataTable dt)
        {
            // Runs the stored procedure named in sStoredProcedureName using parameter positions,
            // then reads back its output parameters. Expected layout after DeriveParameters: index
            // 0 is the return value, 1 and 2 take iDef and iAlt, inputs from index 3 take the
            // pipe-separated values in order, and the last six are output slots blanked before the
            // call.
            int iParamCount = 0;
            string sErr = string.Empty;
            char[] spliters = { '|' };
            try
            {
                // Split on '|' with empty pieces dropped, so "A||B" gives two values, which shifts
                // every later value one parameter to the left.
                splitSPNameAndParameters = sSQLQueryParameters.Split(spliters, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < splitSPNameAndParameters.Length; i++)
                {
                    splitSPNameAndParameters[i] = splitSPNameAndParameters[i].Trim();
                    // A value starting with a single quote loses it, and loses a trailing one too.
                    // Example " 'ABC' " trims to "'ABC'" and becomes "ABC"; "'AB" becomes "AB". A
                    // trailing quote with no leading one is kept.
                    if (splitSPNameAndParameters[i].IndexOf("'") == 0)
                    {
                        splitSPNameAndParameters[i] = splitSPNameAndParameters[i].Remove(0, 1);
                        if (splitSPNameAndParameters[i].LastIndexOf("'") == splitSPNameAndParameters[i].Length - 1)
                        {
                            splitSPNameAndParameters[i] = splitSPNameAndParameters[i].Remove(splitSPNameAndParameters[i].Length - 1, 1); ;
                        }
                    }

                    // All double quotes are removed anywhere in the value, so "\"X\"" becomes X.
                    splitSPNameAndParameters[i] = splitSPNameAndParameters[i].Replace("\"", ""); // default query parameters                
                }

                dbCommandFind.CommandText = sStoredProcedureName;
                dbCommandFind.CommandType = CommandType.StoredProcedure;
                // Queries the server for the procedure's parameter list and replaces the command's
                // Parameters with it; this needs the connection open, so OpenConnection must have
                // run.
                SqlCommandBuilder.DeriveParameters(dbCommandFind);
                iParamCount = dbCommandFind.Parameters.Count;
                // Fixed positions: index 0 is the derived return value, so the first two declared
                // procedure parameters receive iDef and iAlt.
                dbCommandFind.Parameters[1].Value = iDef;
                dbCommandFind.Parameters[2].Value = iAlt;
                // Sized at the parameter count minus five, so a procedure with fewer than five
                // derived parameters makes this allocation throw into the catch.
                splitSPParameterNames = new string[iParamCount - 5];
                
                // Visits indices 3 through iParamCount-6. Example: 12 derived parameters gives i =
                // 3..6, reading split values 0..3; index 6 is then overwritten with 0 below.
                for (var i = 3; i < iParamCount - 5; i++)
                {
                    splitSPParameterNames[i] = dbCommandFind.Parameters[i].ParameterName;
                    // Output and input-output parameters are skipped, keeping their derived
                    // defaults until the blanking below.
                    if (dbCommandFind.Parameters[i].Direction == ParameterDirection.Input)
                    {
                        // When the caller supplied parameter objects, they replace the derived
                        // ones by position (caller entry i-3 goes into slot i) and the parsed
                        // string values are not used at all.
                        if (prmSQLQueryParameters.Count() > 0)
                        {
                            dbCommandFind.Parameters[i] = prmSQLQueryParameters[i - 3];
                        }
                        else
                        {
                            // Converts the parsed text to the derived SQL type. Types marked as
                            // not in use get no value here, and a value that fails to convert
                            // throws into the catch.
                            switch (dbCommandFind.Parameters[i].SqlDbType)
                            {
                                case SqlDbType.BigInt:
                                    {
                                        // Parsed in the current culture; text such as "12.5" fails
                                        // for integer types and the whole call is abandoned.
                                        dbCommandFind.Parameters[i].Value = Convert.ToInt64(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.Binary:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.Bit:
                                    {
                                        // Bit values must be numeric text such as "0" or "1";
                                        // "true" does not convert with ToInt32.
                                        dbCommandFind.Parameters[i].Value = Convert.ToInt32(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.Char:
                                    {
                                        dbCommandFind.Parameters[i].Value = splitSPNameAndParameters[i - 3];
                                        break;
                                    }

                                case SqlDbType.Date:
                                    {
                                        // Date parsing follows the current culture, so
                                        // "01/02/2024" may be read day-first or month-first
                                        // depending on the machine.
                                        dbCommandFind.Parameters[i].Value = Convert.ToDateTime(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.DateTime:
                                    {
                                        dbCommandFind.Parameters[i].Value = Convert.ToDateTime(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.DateTime2:
                                    {
                                        dbCommandFind.Parameters[i].Value = Convert.ToDateTime(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.Decimal:
                                    {
                                        dbCommandFind.Parameters[i].Value = Convert.ToDecimal(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.Float:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.Image:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.Int:
                                    {
                                        dbCommandFind.Parameters[i].Value = Convert.ToInt32(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.Money:
                                    {
                                        dbCommandFind.Parameters[i].Value = Convert.ToDecimal(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.NChar:
                                    {
                                        dbCommandFind.Parameters[i].Value = splitSPNameAndParameters[i - 3];
                                        break;
                                    }

                                case SqlDbType.NText:
                                    {
                                        dbCommandFind.Parameters[i].Value = splitSPNameAndParameters[i - 3];
                                        break;
                                    }

                                case SqlDbType.NVarChar:
                                    {
                                        dbCommandFind.Parameters[i].Value = splitSPNameAndParameters[i - 3];
                                        break;
                                    }

                                case SqlDbType.Real:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.UniqueIdentifier:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.SmallDateTime:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.SmallInt:
                                    {
                                        dbCommandFind.Parameters[i].Value = Convert.ToInt16(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.SmallMoney:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.Text:
                                    {
                                        dbCommandFind.Parameters[i].Value = splitSPNameAndParameters[i - 3];
                                        break;
                                    }

                                case SqlDbType.Timestamp:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.TinyInt:
                                    {
                                        // TinyInt values pass through ToSByte, so the text must
                                        // hold a number from -128 to 127.
                                        dbCommandFind.Parameters[i].Value = Convert.ToSByte(splitSPNameAndParameters[i - 3]);
                                        break;
                                    }

                                case SqlDbType.VarBinary:
                                    {
                                        // Not in use here
                                        break;
                                    }
                                case SqlDbType.VarChar:
                                    {
                                        dbCommandFind.Parameters[i].Value = splitSPNameAndParameters[i - 3];
                                        break;
                                    }
                            }
                        }
                    }
                }
                // Ensure the mandatory return parameters are blank
                dbCommandFind.Parameters[iParamCount - 6].Value = 0;
                dbCommandFind.Parameters[iParamCount - 5].Value = string.Empty;
                dbCommandFind.Parameters[iParamCount - 4].Value = string.Empty;
                dbCommandFind.Parameters[iParamCount - 3].Value = string.Empty;
                dbCommandFind.Parameters[iParamCount - 2].Value = string.Empty;
                dbCommandFind.Parameters[iParamCount - 1].Value = string.Empty;
                // Logged before execution; as in the other loaders, only the procedure name is
                // recorded.
                if (bWriteLOGForDebug == true)
                {
                    sErr = "Execution Date:" + DateTime.Today.ToString("dd-MMM-yyyy") + " Time:" + DateAndTime.TimeOfDay.ToShortTimeString() + Environment.NewLine + dbCommandFind.CommandText;
                    _MyLog.WriteScanfindLog(sErr);
                }
                // Loading follows the same pattern as the other loaders; output parameters are
                // read only after the reader is closed, because SQL Server fills them in only once
                // the results have been consumed.
                dt = new DataTable("NexusLookup");
                dbCommandFind.Prepare();
                dbReader = dbCommandFind.ExecuteReader(CommandBehavior.Default);
                // Create data table columns
                for (int intCol = 0, loopTo = dbReader.FieldCount - 1; intCol <= loopTo; intCol++)
                    dt.Columns.Add(dbReader.GetName(intCol), dbReader.GetFieldType(intCol));

                // Create an object and assign the values of the fields in each SqlDataReader record
                var rowValues = new object[dbReader.FieldCount];
                if (dbReader.HasRows) //Must have data to load the table
                {
                    dt.BeginLoadData();
                    while (dbReader.Read())
                    {
                        dbReader.GetValues(rowValues);
                        dt.LoadDataRow(rowValues, true);
                    }
                    dt.EndLoadData();
                }
   
                rowValues = null;
                dbReader.Close();
                dbReader.Dispose();
                // Example: "Ascending" upper-cases to "ASCENDING" and its first three characters
                // "ASC" give true; "DESC" gives false. A value shorter than three characters makes
                // Substring throw into the catch.
                bOrderAscending = dbCommandFind.Parameters["@AscendingDescending"].Value.ToString().ToUpper().Substring(0, 3).CompareTo("ASC") == 0;
                // The first three characters of the procedure name are dropped. Example: title
                // "Accounts" and procedure "ABCList" give "Accounts  (List )".
                sFormTitle = dbCommandFind.Parameters["@FormTitle"].Value.ToString() + "  (" + sStoredProcedureName.Substring(3) + " )";
                sFormLegend = dbCommandFind.Parameters["@FormLegend"].Value.ToString();
                sColumnWidths = dbCommandFind.Parameters["@ReturnColumnWidths"].Value.ToString();
                sColumnNames = dbCommandFind.Parameters["@ReturnColumnNames"].Value.ToString();
                // The cast requires the output value to be a boxed int; a DBNull or other type
                // throws into the catch, after the table has already been loaded.
                iAltExecuted = (int)dbCommandFind.Parameters["@iAltExecuted"].Value;
                char[] commaSeparators = {','};
                // Empty pieces are dropped, so "100,,50" yields two widths and the later columns
                // shift left.
                var splitCW = sColumnWidths.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);

                iColumnWidths = new int[splitCW.Length];
                for (var i = 0; i < splitCW.Length; i++)
                {
                    // Set to 1 so that we don't see '+' causing Listview widths issue
                    if (splitCW[i].Trim() != string.Empty)
                    {
                        // Each width is widened by one. Example: "120" becomes 121; a
                        // whitespace-only piece keeps the default 0, and a non-numeric piece
                        // throws into the catch.
                        iColumnWidths[i] = Convert.ToInt32(splitCW[i]) + 1;
                    }
                }
                // The legend is a flat comma list of title,colour pairs. Example:
                // "Open,Green,Closed,Red" gives titles [Open, Closed] and colours [Green, Red];
                // the count must be even for the loop below to stay inside the arrays.
                var splitFL = sFormLegend.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);

                // Integer division sizes both arrays at half the entry count, one slot per pair.
                FormLegendTitles = new string[(splitFL.Length / 2)];
                FormLegendColours = new string[(splitFL.Length / 2)];
                int j = 0;
                for (var i = 0; i < splitFL.Length; i++)
                {
                    FormLegendTitles[j] = splitFL[i];
                    // The extra increment moves i from the title to its colour, so each pass of
                    // the loop consumes two entries.
                    i++;
                    FormLegendColours[j] = splitFL[i];
                    j++;
                }

                // Headings come from the @ReturnColumnNames output, split the same way as the
                // widths, and are separate from the DataTable's own column names.
                sColumnHeadings = sColumnNames.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (Exception ex)
            {
                // An exception anywhere above, including the output-parameter reads, lands here;
                // the static fields already assigned keep their new values and the rest keep their
                // old ones.
                if (dbReader != null)
                {
                    if (!dbReader.IsClosed)
                    {
                        dbReader.Close();
                    }

                    dbReader.Dispose();
                }

                var ST = new StackTrace(ex, true);
                _ = MessageBox.Show(ex.Message.ToString().Trim() + Constants.vbCrLf +
                                   "Method =" + ST.GetFrame(0).GetMethod().Name + Constants.vbCrLf +
                                   "Line No:" + ST.GetFrame(0).GetFileLineNumber().ToString(), "Nexus Financials Exception encountered", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The error is shown to the user before being logged, and nothing is rethrown, so
                // callers learn of the failure only from what is left in dt and the static fields.
                sErr = ex.Message + Environment.NewLine + sErr + Environment.NewLine + "STACK TRACE:" + ex.StackTrace.Trim();
                _MyLog.WriteScanfindLog(sErr);
            }
        }
    }
}
