/*
 * Reads, writes, deletes and rereads table records in SQL Server through per-table stored
 * procedures named dbo.et_<table>..., using one shared connection, one reused command per
 * operation and an optional shared transaction. PFSQLOpenConnection builds the connection string
 * from pfx.ini once and opens the connection, and most data methods call it before running
 * commands. SqlOpenTable loads table, index and field metadata from NexusTables, NexusIndexes and
 * NexusFields into static arrays keyed by table number. SqlGetRecord, SqlBuildIndex, SqlPutRecord
 * and SqlDeleteRecord then rely on those arrays holding that table's entries. SqlReread starts a
 * transaction that SqlUnlock commits, and GetTableNumber, SqlGetRecord, SqlPutRecord and
 * SqlDeleteRecord attach it to their commands while it is active.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LanveTor
{
    /// <summary>
    /// SQL utilities class
    /// </summary>
    public static class DordaRia
    {
        //global database variables
        public static SqlConnection dbConnection = new SqlConnection();
        
        public static SqlCommand dbCommandSqlDelete = new SqlCommand();
 
        /// <summary>
        /// Command reused by SqlGetRecord for index numbers other than 0; SqlBuildIndex replaces
        /// its parameters with one per key segment before each execution.
        /// </summary>
        public static SqlCommand dbCommandSqlFind = new SqlCommand();
  
        public static SqlCommand dbCommandSqlReRead = new SqlCommand();

        /// <summary>
        /// Command reused by SqlGetRecord for index 0 lookups, where the key is the record number
        /// alone.
        /// </summary>
        public static SqlCommand dbCommandSqlFindRecnum = new SqlCommand();

        /// <summary>
        /// Command shared by GetTableNumber and SqlOpenTable for session settings and metadata
        /// queries; both switch its CommandType and clear its parameters between uses, so those
        /// steps must stay in that order.
        /// </summary>
        public static SqlCommand dbCommandSqlOpen = new SqlCommand();

        /// <summary>
        /// Command reused by SqlPutRecord; its parameter list is cleared and rebuilt for every row
        /// saved.
        /// </summary>
        public static SqlCommand dbCommandSqlSave = new SqlCommand();
      
        public static SqlParameter[] paramSqlFind = new SqlParameter[Powerflex.MAXSEGS];
  
        /// <summary>
        /// Record number passed to the index 0 find procedures.
        /// </summary>
        public static SqlParameter paramSqlFindRecnum = new SqlParameter("@INDEXVALUE", DbType.Int32);

        /// <summary>
        /// Record number passed to the reread procedure.
        /// </summary>
        public static SqlParameter paramSqlReRead = new SqlParameter("@INDEXVALUE", DbType.Int32);

        /// <summary>
        /// Record number passed to the delete procedure.
        /// </summary>
        public static SqlParameter paramSqlDeleteRecnum = new SqlParameter("@RECNUM", DbType.Int32);

        /// <summary>
        /// Record number passed to the table's SelectLTIndex_0 procedure when SqlOpenTable reads
        /// the column schema.
        /// </summary>
        public static SqlParameter paramSqlOpen = new SqlParameter("@INDEXVALUE", DbType.Int32);

        /// <summary>
        /// The single reader shared by all methods; it is closed after each read because a
        /// SqlConnection without multiple active result sets allows only one open reader at a time.
        /// </summary>
        public static SqlDataReader dbReader = null;
        
        /// <summary>
        /// Field names keyed by tableNumber * Powerflex.MAXFIELD + field ordinal, so ordinal 3 of
        /// table 7 has key 7 * MAXFIELD + 3. SqlOpenTable fills it, and SqlPutRecord uses the names
        /// as stored-procedure parameter names.
        /// </summary>
        public static Dictionary<int, string> NexusFieldNames = new Dictionary<int, string>();

        /// <summary>
        /// Per-table values from NexusTables, indexed by table number, so table numbers must stay
        /// below 512; SqlOpenTable fills this array and the three below.
        /// </summary>
        public static int[] NexusTableRecordLength = new int[512];

        /// <summary>
        /// Nonzero marks a table that SqlGetRecord always reads as record 1 through index 0 with
        /// EQ.
        /// </summary>
        public static int[] NexusTableSystemTable = new int[512];

        /// <summary>
        /// Used with the overlap count below as the upper bound of the parameter loop in
        /// SqlPutRecord.
        /// </summary>
        public static int[] NexusTableNumberOfColumns = new int[512];

        /// <summary>
        /// Added to the column count to bound SqlPutRecord's parameter loop.
        /// </summary>
        public static int[] NexusTableNumberOfOverlapColumns = new int[512];

        /// <summary>
        /// Read from pfx.ini; a blank user id selects integrated security.
        /// </summary>
        public static string sSqlUserID = string.Empty;

        /// <summary>
        /// Read from pfx.ini and masked with asterisks whenever the connection string is written to
        /// the log.
        /// </summary>
        public static string sSqlPassword = string.Empty;

        /// <summary>
        /// Comma-separated server and catalog; a value such as srv,db yields data source srv and
        /// initial catalog db.
        /// </summary>
        public static string sSqlConnect = string.Empty;

        /// <summary>
        /// Built once; while it is non-empty PFSQLOpenConnection skips reading pfx.ini again.
        /// </summary>
        public static string sSqlConnectionString = string.Empty;
        
        /// <summary>
        /// Trimmed, lower-cased table names by table number; GetCachedTableNumber searches it, and
        /// the find, save, delete and reread methods build procedure names from it.
        /// </summary>
        public static string[] NexusTableName = new string[512];
        
        /// <summary>
        /// Per table and field ordinal, four values from NexusFields: type code, offset, length and
        /// the length needed in SQL. The type code drives parameter types in SqlPutRecord and
        /// SqlBuildIndex, and type 3 marks a field that is skipped and has no matching DataTable
        /// column.
        /// </summary>
        public static int[,,] NexusFields = new int[512, 255, 4];

        /// <summary>
        /// Set once SqlGetRecord has given the two find commands their connection, timeout, type
        /// and recnum parameter, so the parameter is not added a second time.
        /// </summary>
        public static bool findSqlParametersAdded = false;
        
        /// <summary>
        /// Set once SqlReread has configured its command, for the same reason.
        /// </summary>
        public static bool ReReadSqlParametersAdded = false;
       
        /// <summary>
        /// Checked by SqlDeleteRecord before it configures its command.
        /// </summary>
        public static bool deleteSqlParametersAdded = false;

        /// <summary>
        /// True while dbSqlTran is active; SqlUnlock clears it.
        /// </summary>
        public static bool inSqlTransaction = false;

        /// <summary>
        /// Reset to false when SqlReread starts a transaction and when SqlUnlock commits; while it
        /// is false, SqlReread attaches dbSqlTran to its command.
        /// </summary>
        public static bool inSqlTransactionApplied = false;

        /// <summary>
        /// Transaction begun by SqlReread and committed or rolled back by SqlUnlock.
        /// </summary>
        public static SqlTransaction dbSqlTran;
        //Global organizational variables
        public static int inDebug = 0;

        /// <summary>
        /// Once the log file reaches this many bytes, logToTextFile drops further messages instead
        /// of trimming the file.
        /// </summary>
        public static int LogMaxSize = 2000000; //Default log size is 2 MB
        
        /// <summary>
        /// Result of splitting sSqlConnect on commas; element 0 is the server and element 1 the
        /// catalog.
        /// </summary>
        public static string[] sSqlServerAndCatalog;

        /// <summary>
        /// Set by SqlGetRecord: false on entry, and true when the table is flagged as a system
        /// table.
        /// </summary>
        public static bool systemTable = false;

        public static bool xx = false;

        /// <summary>
        /// PFlexSql.log in the directory of the assembly that Assembly.GetCallingAssembly returns
        /// while the class is being initialised.
        /// </summary>
        public static string LogPath = Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location.ToString()), "PFlexSql.log");       

        /// <summary>
        /// Index layout by table and index number: slot 0 holds the segment count and slot 1 the
        /// segment length. Each segment s then uses slots 2+4s to 5+4s for type, buffer start,
        /// length and field number, so segment s = 1 uses slots 6 to 9. The 66 slots hold the two
        /// header values plus four values for each of sixteen segments.
        /// </summary>
        public static int[, ,] NexusIndexes = new int[512, 16, 66];

        
        /// <summary>
        /// Date stored in SQL for an empty date; the read methods turn it back into DBNull, and
        /// SqlPutRecord writes it for DBNull or out-of-range dates.
        /// </summary>
        public static DateTime baseDate = Convert.ToDateTime("1900-01-01 00:00:00.0000");
        /// <summary>
        /// Lowest value the SQL Server datetime type accepts; SqlPutRecord sends baseDate for any
        /// earlier date so the save is not rejected.
        /// </summary>
        public static DateTime sqlMinDate = Convert.ToDateTime("1753/01/01");
        public static DateTime tempDate = new DateTime();

        /// <summary>
        /// Returns a table number by name, first from the NexusTableName cache and otherwise from
        /// the database. The name is lower-cased because the cache holds lower-case names. A result
        /// of 0 means not cached, so cached table numbers are expected to start at 1.
        /// </summary>
        public static int GetCachedTableNumber(string tableName)
        {
            int tableNumber = 0;
            DataTable testTable = new DataTable();
            tableName = tableName.ToLower();
            // Linear scan of all 512 slots; the first match wins.
            for (int i = 0; i < 512; i++)
            {
                if (NexusTableName[i] == tableName)
                {
                    tableNumber = i;
                    break;
                }
            }
            // When the name is not cached, Utils.GetTableStructure is called with it, and the
            // number is then read from NexusTables by GetTableNumber, which returns 0 for an
            // unknown table.
            if (tableNumber == 0)
            {
                testTable = Utils.GetTableStructure(tableName, testTable);
                tableNumber = DordaRia.GetTableNumber(tableName);
            }
            return tableNumber;
        }

        /// <summary>
        /// Gets the table number from Nexus given the table name.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        /// <returns>The table number as an integer or 0 if table not found.</returns>
        public static int GetTableNumber(string tableName)
        {
            try
            {
                // Opens the shared connection, applies the session options, then reads the number
                // from NexusTables by the trimmed name.
                int tableNumber = 0;
                DordaRia.xx = DordaRia.PFSQLOpenConnection("", "");
                DordaRia.dbCommandSqlOpen.Connection = DordaRia.dbConnection;
                DordaRia.dbCommandSqlOpen.CommandType = CommandType.Text;
                if (DordaRia.inSqlTransaction)
                {
                    DordaRia.dbCommandSqlOpen.Transaction = DordaRia.dbSqlTran;
                }
                else
                {
                    DordaRia.dbCommandSqlOpen.Transaction = null;
                }

                // These SET statements change the session on the shared connection, so every later
                // command on it runs with the same options; SqlOpenTable issues the same pair.
                DordaRia.dbCommandSqlOpen.CommandText = "set ANSI_PADDING,ANSI_WARNINGS,CONCAT_NULL_YIELDS_NULL,ARITHABORT,QUOTED_IDENTIFIER,ANSI_NULLS on ";
                DordaRia.dbCommandSqlOpen.ExecuteNonQuery();
                DordaRia.dbCommandSqlOpen.CommandText = "set NUMERIC_ROUNDABORT off";
                DordaRia.dbCommandSqlOpen.ExecuteNonQuery();
                // Parameterised lookup; the name is trimmed but not case-folded here, so matching
                // follows the database collation.
                DordaRia.dbCommandSqlOpen.CommandText = "select TableNumber from NexusTables where TableName = @TABLENAME";
                DordaRia.dbCommandSqlOpen.Parameters.Clear();
                DordaRia.dbCommandSqlOpen.Parameters.AddWithValue("@TABLENAME", tableName.Trim());
                DordaRia.dbReader = DordaRia.dbCommandSqlOpen.ExecuteReader();
                // If several rows match, the last one read wins; if none match, the result stays
                // 0.
                while (DordaRia.dbReader.Read())
                {
                    tableNumber = DordaRia.dbReader.GetInt32(0);
                }
                DordaRia.dbReader.Close();
                DordaRia.dbReader.Dispose();
                // Parameters are cleared so SqlOpenTable can reuse the command as plain text.
                DordaRia.dbCommandSqlOpen.Parameters.Clear();
                return tableNumber;
            }
            catch (Exception e)
            {
                // Any failure, including a connection failure, surfaces as a new Exception whose
                // message carries the original exception text.
                throw new Exception("Cannot open table " + e.ToString());
            }
        }

        /// <summary>
        /// Appends a line to LogPath unless the file is already at or above LogMaxSize bytes.
        /// </summary>
        internal static void logToTextFile(string msg, string source)
        {
            // A null path, message or source is reported in a message box instead of being logged.
            if (LogPath != null && msg != null && source != null)
            {

                //First check the size of the file, and we don't want to clog the users system with a HUGE Log File.
                //Default value == 2 MB. We don't want to allow to much data in the log file, so we will just disregard the extra
                //info.
                try
                {
                    if (!File.Exists(LogPath))
                    {
                        //File does not exist and must be created, append is false.
                        WriteToFile(msg, source, false);
                    }
                    else //File exists
                    {
                        FileInfo info = new FileInfo(LogPath);
                        // The size is checked before writing, so with the default of 2,000,000
                        // bytes a 1,999,999-byte file still accepts one message of any length and
                        // the next one is dropped.
                        if (info.Length < LogMaxSize)
                        {//The Log file is under the maximum file size allowed.
                            WriteToFile(msg, source, true);
                        }

                    }

                }
                catch (Exception e)
                {

                    // Logging failures are shown to the user in a message box and are not
                    // rethrown.
                    MessageBox.Show("An exception occured in logToTextFile: " + e);

                }
            }
            else
            {
                MessageBox.Show("Null value supplied to Log.logToTextFile().");
            }
        }

        /// <summary>
        /// Opens a connection to the sql database
        /// </summary>
        /// <param name="dbConnectionString">Connection string</param>
        /// <param name="dbConnectionType">Type of database to open</param>
        /// <returns>true if connection was opened</returns>
        public static bool PFSQLOpenConnection(string dbConnectionString, string dbConnectionType)
        {
            //Read ini file and get connection string
            try
            {
                // Configuration is read only while the connection string is empty, so after the
                // first successful build later calls only open or reuse the connection.
                if (DordaRia.sSqlConnectionString == string.Empty)
                {
                    // pfx.ini is read from Utils.SNexusLocation, section ConnectInfo.
                    Brarara.Profile.Ini sqlIni = new Brarara.Profile.Ini(Path.Combine(Utils.SNexusLocation, "pfx.ini"));
                    if (DordaRia.inDebug > 0) { logToTextFile("Opening Ini File :" + Path.Combine(Utils.SNexusLocation, "pfx.ini").ToString(), "PFSQLOpenConnection"); }
                    DordaRia.sSqlUserID = sqlIni.GetValue("ConnectInfo", "sSqlUserID", "");
                    DordaRia.sSqlPassword = sqlIni.GetValue("ConnectInfo", "sSqlPassword", "");
                    DordaRia.sSqlConnect = sqlIni.GetValue("ConnectInfo", "sSqlConnect", "");
                    // iUserSetup1 sets the debug level: above 0 enables most logging, and above 1
                    // SqlPutRecord also logs parameter names and saved record numbers.
                    DordaRia.inDebug = Convert.ToInt32(sqlIni.GetValue("ConnectInfo", "iUserSetup1", "0"));
                    // sSqlConnect needs at least two comma-separated parts; with fewer, reading
                    // element 1 throws, the catch below logs it, and the connection string stays
                    // empty.
                    sSqlServerAndCatalog = sSqlConnect.Split(',');
                    // A user id that is empty after trimming trailing whitespace selects Windows
                    // integrated security; otherwise a SQL login with the stored password is used.
                    if (string.IsNullOrEmpty(sSqlUserID.TrimEnd()))
                    {
                        DordaRia.sSqlConnectionString = "data source=" + sSqlServerAndCatalog[0] +
                       ";initial Catalog=" + sSqlServerAndCatalog[1] + "; Integrated Security = SSPI;";
                    }
                    else
                    {
                        DordaRia.sSqlConnectionString = "user id=" + sSqlUserID + ";pwd=" + sSqlPassword +
                        ";data source=" + sSqlServerAndCatalog[0] + ";initial catalog=" + sSqlServerAndCatalog[1] + ";";
                    }
                    if (DordaRia.inDebug > 0)
                    {
                        // The password is replaced by five asterisks before logging; the Replace
                        // matches ;pwd= plus the password followed by ;, which is how the
                        // SQL-login string is built.
                        string loggedConnectionString = string.IsNullOrEmpty(DordaRia.sSqlPassword)
                            ? DordaRia.sSqlConnectionString
                            : DordaRia.sSqlConnectionString.Replace(";pwd=" + DordaRia.sSqlPassword + ";", ";pwd=*****;");
                        logToTextFile("Database Connection String :" + loggedConnectionString, "PFSQLOpenConnection");
                    }
                    DordaRia.dbConnection.ConnectionString = DordaRia.sSqlConnectionString;
                }
            }
            catch (Exception e)
            {
                // Configuration errors are always logged, whatever inDebug is, and execution falls
                // through to the open attempt.
                logToTextFile("Exception :" + e.ToString(), "PFSQLOpenConnection");
            }
            try
            {
                
                // Only a Closed connection is opened; any other state leaves the connection and
                // the segment parameters as they are.
                if (DordaRia.dbConnection.State == ConnectionState.Closed)
                {
                    //Initialize a sql parameter array in the maximum size possible from Nexus
                    for (int i = 0; i < Powerflex.MAXSEGS; i++)
                    {
                        DordaRia.paramSqlFind[i] = new SqlParameter();
                        DordaRia.paramSqlFind[i].ParameterName = "@SEGMENT" + (i + 1).ToString();
                    }
                    DordaRia.dbConnection.Open();

                }
            }
            catch (Exception e)
            {
                if (DordaRia.inDebug > 0) { logToTextFile("Exception :" + e.ToString(), "PFSQLOpenConnection"); }
                // Open failure is reported only through the return value; the next command on the
                // closed connection then raises its own exception.
                return false;
            }
            return true;
        }

        /// <summary>
        /// SQLs the delete record.  This function is used internally by PFlex, it is not normally called by the user.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="recnum">The recnum.</param>
        /// <returns></returns>
        public static bool SqlDeleteRecord(string tableName, int recnum)
        {
            // The table number is resolved before the try, so a lookup exception reaches the
            // caller instead of producing false.
            int tablenumber = DordaRia.GetCachedTableNumber(tableName);

            try
            {
                DordaRia.xx = DordaRia.PFSQLOpenConnection("", "");
                // Initialize the delete command that will be used throughout the transaction
                if (!DordaRia.deleteSqlParametersAdded)
                {
                    DordaRia.dbCommandSqlDelete.Connection = DordaRia.dbConnection;
                    // The command timeout is copied from the connection's ConnectionTimeout.
                    DordaRia.dbCommandSqlDelete.CommandTimeout = DordaRia.dbConnection.ConnectionTimeout;
                    DordaRia.dbCommandSqlDelete.Parameters.Clear();
                    DordaRia.dbCommandSqlDelete.CommandType = CommandType.StoredProcedure;
                    DordaRia.dbCommandSqlDelete.Parameters.Add(paramSqlDeleteRecnum);

                }
                if (DordaRia.inSqlTransaction)
                {
                    DordaRia.dbCommandSqlDelete.Transaction = DordaRia.dbSqlTran;
                }
                else
                {
                    DordaRia.dbCommandSqlDelete.Transaction = null;
                }
                // The procedure name comes from the cached table name, so table orders gives
                // dbo.et_orders_Delete.
                DordaRia.dbCommandSqlDelete.CommandText = "dbo.et_" + DordaRia.NexusTableName[tablenumber] + "_Delete";
                DordaRia.dbCommandSqlDelete.Parameters[0].Value = recnum;
                DordaRia.dbCommandSqlDelete.Prepare();
                // Only success or exception matters here; the reader is closed at once so the
                // shared connection can run another command.
                DordaRia.dbReader = DordaRia.dbCommandSqlDelete.ExecuteReader(CommandBehavior.Default);
                DordaRia.dbReader.Close();
                DordaRia.dbReader.Dispose();
                return true;
            }
            catch (Exception e)
            {
                if (DordaRia.inDebug > 0)
                {
                    logToTextFile("Deleting record in table :" + tablenumber.ToString() + " Record Number :", "pfxPFSQLDelRecord");
                    logToTextFile("Exception :" + e.ToString(), "pfxPFSQLDelRecord");
                }
                // Errors are swallowed and reported as false, and they are logged only when
                // inDebug is above 0.
                return false;
            }
        }
        
        /// <summary>
        /// Loads one record into inputTable by calling
        /// dbo.et_&lt;table&gt;Select&lt;findtype&gt;Index_&lt;index&gt; and replacing the table's
        /// rows with the result. The key comes from row 0: its record number in column 0 for index
        /// 0, or its segment columns through SqlBuildIndex for any other index. Returns true when a
        /// row came back; errors are logged at debug level and give false.
        /// </summary>
        public static bool SqlGetRecord(ref DataTable inputTable, string findtype, int index)
        {
            // Load the record associated with the index type and key value
            // by default the real version binary will load the first occurence of a specified key
            // when lt or gt the next record after the key
            // when ge or le the key value
            // when eq the exact key value otherwise the function returns false
            bool found = false;
            int tablenumber = 0;
            int recnum = 0;
            DordaRia.systemTable = false;
            try
            {
                // Find types are upper-cased so ge and GE name the same procedure, for example
                // dbo.et_ordersSelectGEIndex_2.
                findtype = findtype.ToUpper();
                // An empty table gets a blank row so SqlBuildIndex has a row 0 to read key values
                // from, and record number 0 is used.
                if (inputTable.Rows.Count > 0)
                {
                    // Column 0 holds the record number; 0 marks a record that has not been saved
                    // yet.
                    recnum = Convert.ToInt32(inputTable.Rows[0][0]);
                }
                else
                {
                    recnum = 0;
                    DataRow row = inputTable.NewRow();
                    inputTable.Rows.Add(row);
                }
                try
                {
                    DordaRia.xx = DordaRia.PFSQLOpenConnection("", "");

                    tablenumber = DordaRia.GetCachedTableNumber(inputTable.TableName);
                    if (DordaRia.inDebug > 0)
                    {
                        logToTextFile("Reading Record Table:" + tablenumber.ToString() +
                            " Record :" + recnum.ToString() +
                            " FindType :" + findtype.ToString() +
                            " Index :" + index.ToString(), "SqlGetRecord");
                    }
                    // Handle special system records
                    if (DordaRia.NexusTableSystemTable[tablenumber] > 0)
                    {
                        // System tables are always read as record 1 by exact match on index 0,
                        // whatever find type and index the caller passed.
                        recnum = 1;
                        index = 0;
                        findtype = "EQ";
                        DordaRia.systemTable = true;
                    }
                    //Initialize and load sql command object
                    if (!DordaRia.findSqlParametersAdded)
                    {
                        // Set up once per process; the flag keeps the recnum parameter from being
                        // added twice.
                        DordaRia.dbCommandSqlFind.Connection = DordaRia.dbConnection;
                        DordaRia.dbCommandSqlFindRecnum.Connection = DordaRia.dbConnection;
                        DordaRia.dbCommandSqlFind.CommandTimeout = DordaRia.dbConnection.ConnectionTimeout;
                        DordaRia.dbCommandSqlFindRecnum.CommandTimeout = DordaRia.dbConnection.ConnectionTimeout;
                        DordaRia.dbCommandSqlFind.Parameters.Clear();
                        DordaRia.dbCommandSqlFindRecnum.Parameters.Clear();
                        DordaRia.dbCommandSqlFind.CommandType = CommandType.StoredProcedure;
                        DordaRia.dbCommandSqlFindRecnum.CommandType = CommandType.StoredProcedure;
                        DordaRia.dbCommandSqlFindRecnum.Parameters.Add(DordaRia.paramSqlFindRecnum);
                        DordaRia.findSqlParametersAdded = true;
                    }
                    // Handle the transaction Situation


                    if (DordaRia.inSqlTransaction)
                    {
                        // SqlClient requires a command to carry the connection's pending local
                        // transaction, so both commands follow the shared transaction state.
                        DordaRia.dbCommandSqlFind.Transaction = DordaRia.dbSqlTran;
                        DordaRia.dbCommandSqlFindRecnum.Transaction = DordaRia.dbSqlTran;
                    }
                    else
                    {
                        DordaRia.dbCommandSqlFind.Transaction = null;
                        DordaRia.dbCommandSqlFindRecnum.Transaction = null;
                    }

                    //If this is an index 0 read and recnum is a number then...
                    if (index == 0)
                    {
                        // Index 0 reads by record number alone; with GT and record number 0 the
                        // call is dbo.et_<table>SelectGTIndex_0 with @INDEXVALUE 0.
                        DordaRia.dbCommandSqlFindRecnum.CommandText = "dbo.et_" +
                            DordaRia.NexusTableName[tablenumber] +
                            "Select" + findtype + "Index_" + index.ToString();
                        DordaRia.dbCommandSqlFindRecnum.Parameters[0].Value = recnum;
                        DordaRia.dbCommandSqlFindRecnum.Prepare();
                        dbReader = DordaRia.dbCommandSqlFindRecnum.ExecuteReader(CommandBehavior.SingleRow);

                    }
                    else
                    {
                        DordaRia.dbCommandSqlFind.CommandText = "dbo.et_" +
                            DordaRia.NexusTableName[tablenumber] +
                            "Select" + findtype + "Index_" + index.ToString();
                        // SqlBuildIndex replaces the find command's parameters with key values
                        // from row 0 of inputTable, so it must run before Prepare and execution.
                        SqlBuildIndex(ref inputTable, ref tablenumber, ref index, ref recnum);
                        DordaRia.dbCommandSqlFind.Prepare();
                        DordaRia.dbReader = DordaRia.dbCommandSqlFind.ExecuteReader(CommandBehavior.SingleRow);
                    }

                    object[] values = new object[dbReader.FieldCount];
                    inputTable.BeginLoadData();
                    // The table is cleared before loading, so when nothing is found inputTable is
                    // left with no rows; LoadDataRow with true marks each loaded row as unchanged.
                    inputTable.Clear();
                    while (dbReader.Read())
                    {
                        found = true;
                        dbReader.GetValues(values);
                        inputTable.LoadDataRow(values, true);
                    }
                    inputTable.EndLoadData();
                    dbReader.Close();
                    dbReader.Dispose();

                    //Reset automatic assigned settings that would fail since these columns only return existing records not 
                    //new records that have not been inserted into SQL yet.  We will use recnum value 0 to mark brand new records.

                    inputTable.Columns[0].AutoIncrement = false;
                    inputTable.Columns[0].ReadOnly = false;
                    // DefaultValue 0 means a row added later starts with record number 0, which
                    // SqlPutRecord saves through the insert procedure.
                    inputTable.Columns[0].DefaultValue = 0;
                    // Set null into DateTime Fields
                    if (inputTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < inputTable.Columns.Count; i++)
                        {
                            // Date columns get baseDate as their default and accept DBNull, and a
                            // value equal to baseDate in row 0 becomes DBNull; only row 0 is
                            // converted.
                            if (inputTable.Columns[i].DataType == typeof(DateTime))
                            {
                                inputTable.Columns[i].DefaultValue = baseDate;
                                inputTable.Columns[i].AllowDBNull = true;
                                if ((inputTable.Rows[0][i] != System.DBNull.Value) &&
                                    ((DateTime)inputTable.Rows[0][i] == baseDate))
                                {
                                    inputTable.Rows[0][i] = System.DBNull.Value;
                                }
                            }

                        }
                    }
                    return found;
                }
                catch (System.Data.DataException De)
                {
                    // A DataException closes and disposes the reader and returns whatever found
                    // had reached by then.
                    if (DordaRia.inDebug > 0) { logToTextFile("DataException :" + De.ToString(), "SqlGetRecord"); }
                    dbReader.Close();
                    dbReader.Dispose();
                    return found;
                }
                catch (Exception e)
                {
                    // Other errors close the reader only if one exists and is still open, because
                    // the failure may come before any reader was created.
                    if (DordaRia.inDebug > 0) { logToTextFile("Exception :" + e.ToString(), "SqlGetRecord"); }
                    if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                    return found;
                }
                
            
            }
            catch (Exception e)
            {
                // The outer handler catches failures that happen before the connection work, such
                // as converting a non-numeric column 0 of row 0.
                if (DordaRia.inDebug > 0) { logToTextFile("Exception :" + e.ToString(), "SqlGetRecord"); }
                return found;
            }
        }

        /// <summary>
        /// Loads one table's index, table and field metadata into the static arrays and returns a
        /// DataTable whose columns come from the table's SelectLTIndex_0 procedure. The order
        /// matters: the procedure name needs NexusTableName, which the NexusTables query fills
        /// first. Exceptions are not caught here.
        /// </summary>
        public static DataTable SqlOpenTable(int tableNumber)
        {
            DataTable dataTable = new DataTable();
            // Record number passed to SelectLTIndex_0 when the schema is read; any rows that call
            // returns are loaded as well.
            int recnum = -1;
            int i = 0;
            string fieldName = string.Empty;
            DordaRia.xx = DordaRia.PFSQLOpenConnection("", "");
            DordaRia.dbCommandSqlOpen.Connection = DordaRia.dbConnection;
            DordaRia.dbCommandSqlOpen.CommandType = CommandType.Text;
            DordaRia.dbCommandSqlOpen.CommandText = "set ANSI_PADDING,ANSI_WARNINGS,CONCAT_NULL_YIELDS_NULL,ARITHABORT,QUOTED_IDENTIFIER,ANSI_NULLS on ";
            DordaRia.dbCommandSqlOpen.ExecuteNonQuery();
            DordaRia.dbCommandSqlOpen.CommandText = "set NUMERIC_ROUNDABORT off";
            DordaRia.dbCommandSqlOpen.ExecuteNonQuery();
            // Rows come ordered by IndexNumber, and column 1 (IndexNumber) picks the NexusIndexes
            // slot, so index numbers must be below 16.
            DordaRia.dbCommandSqlOpen.CommandText = @"Select TableNumber, IndexNumber, NumberOfSegments, SegmentLength, Type1, BufferStart1, Length1, FieldNumber1, Type2, BufferStart2, Length2, FieldNumber2, Type3, BufferStart3, Length3, FieldNumber3, Type4, BufferStart4, Length4, FieldNumber4, Type5, BufferStart5, Length5, FieldNumber5, Type6, BufferStart6, Length6, FieldNumber6, Type7, BufferStart7, Length7, FieldNumber7, Type8, BufferStart8, Length8, FieldNumber8, Type9, BufferStart9, Length9, FieldNumber9, Type10, BufferStart10, Length10, FieldNumber10, Type11, BufferStart11, Length11, FieldNumber11, Type12, BufferStart12, Length12, FieldNumber12, Type13, BufferStart13, Length13, FieldNumber13, Type14, BufferStart14, Length14, FieldNumber14, Type15, BufferStart15, Length15, FieldNumber15, Type16, BufferStart16, Length16, FieldNumber16  from NexusIndexes where TableNumber =" + tableNumber.ToString() + " order by IndexNumber";
            DordaRia.dbReader = DordaRia.dbCommandSqlOpen.ExecuteReader();
            while (DordaRia.dbReader.Read())
            {
                i = DordaRia.dbReader.GetInt32(1);
                DordaRia.NexusIndexes[tableNumber, i, 0] = DordaRia.dbReader.GetInt32(2);
                DordaRia.NexusIndexes[tableNumber, i, 1] = DordaRia.dbReader.GetInt32(3);
                // Reader columns 4+4s to 7+4s (Type, BufferStart, Length and FieldNumber of
                // segment s+1) go to slots 2+4s to 5+4s, so for s = 0 columns 4 to 7 fill slots 2
                // to 5. GetInt32 throws on a NULL column, so every segment column read must hold a
                // value.
                for (int j = 0; j < Powerflex.MAXSEGS; j++)
                {
                    DordaRia.NexusIndexes[tableNumber, i, 2 + j * 4] = DordaRia.dbReader.GetInt32(4 + j * 4);
                    DordaRia.NexusIndexes[tableNumber, i, 3 + j * 4] = DordaRia.dbReader.GetInt32(5 + j * 4);
                    DordaRia.NexusIndexes[tableNumber, i, 4 + j * 4] = DordaRia.dbReader.GetInt32(6 + j * 4);
                    DordaRia.NexusIndexes[tableNumber, i, 5 + j * 4] = DordaRia.dbReader.GetInt32(7 + j * 4);
                }
                i++;
            }
            DordaRia.dbReader.Close();
            
            // Get database information to make intelligent internal decisions
            DordaRia.dbCommandSqlOpen.CommandText = "select TableName,MemoryRecordLength,SystemTable,NumberOfColumns,NumberOfOverlapColumns from NexusTables where TableNumber =" + tableNumber.ToString();
            DordaRia.dbReader = DordaRia.dbCommandSqlOpen.ExecuteReader();
            while (DordaRia.dbReader.Read())
            {
                DordaRia.NexusTableName[tableNumber] = DordaRia.dbReader.GetString(0).Trim().ToLower();
                DordaRia.NexusTableRecordLength[tableNumber] = DordaRia.dbReader.GetInt32(1);
                DordaRia.NexusTableSystemTable[tableNumber] = DordaRia.dbReader.GetInt32(2);
                DordaRia.NexusTableNumberOfColumns[tableNumber] = DordaRia.dbReader.GetInt32(3);
                DordaRia.NexusTableNumberOfOverlapColumns[tableNumber] = DordaRia.dbReader.GetInt32(4);
            }
            DordaRia.dbReader.Close();
            DordaRia.dbReader.Dispose();
            // Get the structure of the table relative to sql
            DordaRia.dbCommandSqlOpen.CommandType = CommandType.StoredProcedure;
            DordaRia.dbCommandSqlOpen.Parameters.Clear();
            DordaRia.dbCommandSqlOpen.Parameters.Add(DordaRia.paramSqlOpen);
            DordaRia.dbCommandSqlOpen.CommandText = "dbo.et_" + DordaRia.NexusTableName[tableNumber] + "SelectLTIndex_0";
            DordaRia.dbCommandSqlOpen.Parameters[0].Value = recnum;
            DordaRia.dbCommandSqlOpen.Prepare();
            // CommandBehavior.KeyInfo makes the reader return key and schema details, so the
            // loaded DataTable takes its column types and key settings from SQL Server; some of
            // those are relaxed further down.
            DordaRia.dbReader = DordaRia.dbCommandSqlOpen.ExecuteReader(CommandBehavior.KeyInfo);
            dataTable.Load(DordaRia.dbReader);
            DordaRia.dbReader.Close();
            DordaRia.dbReader.Dispose();
            // Store the table information in global variables for later use
            DordaRia.dbCommandSqlOpen.Parameters.Clear();
            DordaRia.dbCommandSqlOpen.CommandType = CommandType.Text;
            // Fields arrive in OrdinalPosition order and i counts them from 0, so field ordinal i
            // maps to NexusFields[table, i] and to the name key table * MAXFIELD + i. At most 255
            // fields fit per table.
            DordaRia.dbCommandSqlOpen.CommandText = "Select * from NexusFields where tablenumber = " + tableNumber.ToString() + " order by OrdinalPosition";
            DordaRia.dbReader = DordaRia.dbCommandSqlOpen.ExecuteReader();
            i = 0;
            while (DordaRia.dbReader.Read())
            {
                fieldName = DordaRia.dbReader.GetString(1).Trim();
                // Existing keys are kept, so reopening a table does not replace names already
                // cached, while NexusFields is overwritten each time.
                if (!DordaRia.NexusFieldNames.ContainsKey(tableNumber * Powerflex.MAXFIELD + i))
                {
                    DordaRia.NexusFieldNames.Add(tableNumber * Powerflex.MAXFIELD + i, fieldName);
                }
                DordaRia.NexusFields[tableNumber, i, 0] = DordaRia.dbReader.GetInt32(3); //pflex type
                DordaRia.NexusFields[tableNumber, i, 1] = DordaRia.dbReader.GetInt32(4); //pflex offset
                DordaRia.NexusFields[tableNumber, i, 2] = DordaRia.dbReader.GetInt32(5); //pflex Length
                DordaRia.NexusFields[tableNumber, i, 3] = DordaRia.dbReader.GetInt32(6); //length required in sql
                i++;
            }
            DordaRia.dbReader.Close();
            DordaRia.dbReader.Dispose();

            // Column 0, the record number, loses its identity, read-only and key settings so new
            // rows can carry 0 until SqlPutRecord inserts them.
            dataTable.Columns[0].AutoIncrement = false;
            dataTable.Columns[0].ReadOnly = false;
            dataTable.Columns[0].DefaultValue = 0;
            dataTable.PrimaryKey = null;
            dataTable.Columns[0].Unique = false;
            // Defaults follow each column's .NET type: int and decimal get 0, string gets empty,
            // and DateTime gets baseDate with DBNull allowed; other types keep what the schema
            // load set.
            for (int i2 = 1; i2 < dataTable.Columns.Count; i2++)
            {
                if (dataTable.Columns[i2].DataType == typeof(int))
                {
                    dataTable.Columns[i2].DefaultValue = 0;
                }
                if (dataTable.Columns[i2].DataType == typeof(string))
                {
                    dataTable.Columns[i2].DefaultValue = "";
                }
                if (dataTable.Columns[i2].DataType == typeof(decimal))
                {
                    dataTable.Columns[i2].DefaultValue = 0;
                }
                if (dataTable.Columns[i2].DataType == typeof(DateTime))
                {
                    dataTable.Columns[i2].DefaultValue = baseDate;
                    dataTable.Columns[i2].AllowDBNull = true;
                }
            }
            dataTable.TableName = DordaRia.NexusTableName[tableNumber].ToLower();
            return dataTable;
        }

        public static DataTable SqlOpenTable(string tableName)
        {
            // The number comes from GetTableNumber, which always queries the database rather than
            // the cache; an unknown name returns an empty DataTable with only TableName set.
            tableName = tableName.ToLower();
            try
            {
                int tableNumber = 0;
                tableNumber = DordaRia.GetTableNumber(tableName);
                if (tableNumber > 0)
                {
                    return DordaRia.SqlOpenTable(tableNumber);
                }
                else
                {
                    DataTable dt = new DataTable();
                    dt.TableName = tableName;
                    return dt;
                }
            }
            catch (Exception e)
            {
                // Any error, including one from the numeric overload, is rethrown wrapped in a new
                // Exception that starts with Cannot open table.
                throw new Exception("Cannot open table " + e.ToString());
            }
        }

        /// <summary>
        /// Saves each row of inputTable through the table's _Insert procedure when column 0 is 0,
        /// or its _Update procedure otherwise, then writes the first value of the returned row back
        /// into column 0. Rows are saved one at a time. A failure on a row is logged and makes the
        /// result false, and the loop goes on to the next row.
        /// </summary>
        public static bool SqlPutRecord(ref DataTable inputTable)
        {
            bool result = true;
            int recnum = 0;
            int j = 0;
            int k = 0;
            int tableNumber;
            try
            {
                // An empty table returns false at once; a column 0 that cannot be converted is
                // logged and flagged, but the method still goes on to the save loop.
                if (inputTable.Rows.Count > 0)
                {
                    recnum = Convert.ToInt32(inputTable.Rows[0][0]);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                logToTextFile("No records in :" + inputTable.TableName + " to save " + e.ToString(), 
                    "SqlPutRecord");
                result = false;
            }
            //Do this outside try-catch so exception can be raised by caller
            DordaRia.xx = DordaRia.PFSQLOpenConnection("", "");
            // The cached number chooses the procedure names, the column bound and the field
            // metadata used for every row below.
            tableNumber = DordaRia.GetCachedTableNumber(inputTable.TableName);
            if (DordaRia.inSqlTransaction)
            {
                DordaRia.dbCommandSqlSave.Transaction = DordaRia.dbSqlTran;
            }
            else
            {
                DordaRia.dbCommandSqlSave.Transaction = null;
            }
            DordaRia.dbCommandSqlSave.Connection = DordaRia.dbConnection;
            DordaRia.dbCommandSqlSave.CommandTimeout = DordaRia.dbConnection.ConnectionTimeout;
            for (int i = 0; i < inputTable.Rows.Count; i++)
            {
                j = 0;
                try
                {
                    // Record number 0 means a new row: _Insert with no @RECNUM and offset k = 1.
                    // Any other value calls _Update with @RECNUM as parameter 0 and offset k = 0.
                    recnum = Convert.ToInt32(inputTable.Rows[i][0]);
                    DordaRia.dbCommandSqlSave.Parameters.Clear();
                    DordaRia.dbCommandSqlSave.CommandType = CommandType.StoredProcedure;
                    if (recnum == 0)
                    {
                        DordaRia.dbCommandSqlSave.CommandText = "dbo.et_" + DordaRia.NexusTableName[tableNumber] + "_Insert";
                        k = 1;
                    }
                    else
                    {
                        DordaRia.dbCommandSqlSave.CommandText = "dbo.et_" + DordaRia.NexusTableName[tableNumber] + "_Update";
                        SqlParameter p0 = new SqlParameter();
                        p0.ParameterName = "@RECNUM";
                        p0.DbType = DbType.Int32;
                        DordaRia.dbCommandSqlSave.Parameters.Add(p0);
                        DordaRia.dbCommandSqlSave.Parameters[0].Value = recnum;
                        k = 0;
                    }
                    // Ordinal 0 is skipped because the record number travels in @RECNUM or comes
                    // back from the insert; the loop covers ordinals 1 up to columns plus overlap
                    // columns minus one.
                    for (int h = 1; h < DordaRia.NexusTableNumberOfColumns[tableNumber] +
                        DordaRia.NexusTableNumberOfOverlapColumns[tableNumber]; h++)
                    {
                        SqlParameter p1 = new SqlParameter();
                        p1.ParameterName = "@" + DordaRia.NexusFieldNames[tableNumber * Powerflex.MAXFIELD + h];
                        if (DordaRia.inDebug > 1)
                        {
                            logToTextFile("Insert Record Parameter Name:" + p1.ParameterName.ToString(), "SqlPutRecord");
                        }
                        //Sqlserver uses decimal for currency fields not money
                        switch (DordaRia.NexusFields[tableNumber, h, 0])
                        {
                            case 0://Nexus String
                                p1.DbType = DbType.String;
                                DordaRia.dbCommandSqlSave.Parameters.Add(p1);
                                // h - k - j selects the parameter just added and h - j selects the
                                // DataTable column, where j counts the type 3 fields seen so far.
                                // For an update with field 1 string, field 2 type 3 and field 3
                                // long: h=1 uses parameter 1 and column 1; h=2 adds nothing and
                                // sets j=1; h=3 uses parameter 2 and column 2. For an insert, each
                                // parameter index is one lower.
                                DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value =
                                    inputTable.Rows[i][h - j].ToString();
                                break;
                            case 1://Nexus Double
                                
                                p1.DbType = DbType.Decimal;
                                DordaRia.dbCommandSqlSave.Parameters.Add(p1);
                                // Type 1 is sent as decimal; Convert.ToDecimal throws on DBNull,
                                // and the catch below then marks this row as failed.
                                DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value = Convert.ToDecimal(inputTable.Rows[i][h - j]);
                                break;
                            case 2://Nexus Date
                                p1.DbType = DbType.DateTime;
                                DordaRia.dbCommandSqlSave.Parameters.Add(p1);
                                // DBNull dates and dates earlier than sqlMinDate are sent as
                                // baseDate, which the read methods turn back into DBNull.
                                if (inputTable.Rows[i][h - j] == System.DBNull.Value)
                                {
                                    DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value = baseDate;
                                }
                                else
                                {

                                    if (Convert.ToDateTime(inputTable.Rows[i][h-j]) < sqlMinDate)
                                    {
                                        DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value = baseDate;
                                    }
                                    else
                                    {
                                        DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value = Convert.ToDateTime(inputTable.Rows[i][h - j]);
                                    }

                                }
                                break;
                            case 3://Nexus Skip Type
                                // A type 3 field adds no parameter and has no DataTable column;
                                // incrementing j shifts every later field back by one in both
                                // lists.
                                j++;
                                break;
                            // Type 5 is sent like type 0, as the string form of the row value, so
                            // a DBNull becomes an empty string.
                            case 5://Nexus ISTRIM String
                                p1.DbType = DbType.String;
                                DordaRia.dbCommandSqlSave.Parameters.Add(p1);
                                DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value =
                                    inputTable.Rows[i][h - j].ToString();
                                break;
                            case 9://Nexus long
                                // Types 9 and 11 are both converted with Convert.ToInt32 and sent
                                // as Int32.
                                p1.DbType = DbType.Int32;
                                DordaRia.dbCommandSqlSave.Parameters.Add(p1);
                                DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value = Convert.ToInt32(inputTable.Rows[i][h - j]);
                                break;
                            case 11://Date without leading century
                                p1.DbType = DbType.Int32;
                                DordaRia.dbCommandSqlSave.Parameters.Add(p1);
                                DordaRia.dbCommandSqlSave.Parameters[h - k - j].Value = Convert.ToInt32(inputTable.Rows[i][h - j]);
                                break;
                        }
                    }
                    // Any returned row is read in the separate block below, whose own handler
                    // closes the reader on error.
                    DordaRia.dbReader = DordaRia.dbCommandSqlSave.ExecuteReader(CommandBehavior.SingleRow);
               }
               catch (Exception e)
               {
                  
                   logToTextFile("Saving record in table :" + inputTable.TableName + " Exception :" + e.ToString(), 
                       "SqlPutRecord");
                   logToTextFile("Saving record in table :" + inputTable.TableName + " Rows in  NexusTableNumberOfColumns:" +
                       NexusTableNumberOfColumns[tableNumber].ToString(), "SqlPutRecord");
                   logToTextFile("Saving record in table :" + inputTable.TableName + " Rows in  inputTable.Rows:" +
                       inputTable.Columns.Count.ToString(), "SqlPutRecord");
                   result = false;
               }
               try
               {
                   while (dbReader.Read())
                   {
                       // The first column of each returned row goes into column 0, so after an
                       // insert the row carries the value the procedure returned instead of 0.
                       inputTable.Rows[i][0] = Convert.ToInt32(dbReader.GetValue(0));
                   }
                   if (inDebug > 1) { logToTextFile("Saved record number :" + inputTable.Rows[i][0].ToString(),
                       "SqlPutRecord"); }
                   dbReader.Close();
                   dbReader.Dispose();
               }
               catch (Exception e)
               {
                   if (inDebug > 0) { logToTextFile("Exception :" + e.ToString(), "SqlPutRecord"); }
                   dbReader.Close();
                   dbReader.Dispose();
                   result = false;
               }
            }
            // True only if every row was saved and read back without an exception.
            return result;
        }

        public static bool SqlReread(ref DataTable inputTable)
        {
            // Reads one record again by record number on index 0 inside a transaction; it starts
            // that transaction if none is active and leaves it open for SqlUnlock to commit.
            bool found = false;
            int recnum = 0;
            string findtype = "EQ";
            if (DordaRia.inDebug > 0)
            {
                logToTextFile("In Reread with inTransaction set to " + DordaRia.inSqlTransaction.ToString(),
                    "SqlReread");
            }
            try
            {
                // BeginTransaction needs an open connection, and it runs here before
                // PFSQLOpenConnection, so the connection must already be open when no transaction
                // is active.
                if (!DordaRia.inSqlTransaction)
                {
                    DordaRia.dbSqlTran = DordaRia.dbConnection.BeginTransaction();
                    DordaRia.inSqlTransaction = true;
                    DordaRia.inSqlTransactionApplied = false;
                }
                // As in SqlGetRecord, an empty table gets a blank row and record number 0 is
                // requested.
                if (inputTable.Rows.Count > 0)
                {
                    recnum = Convert.ToInt32(inputTable.Rows[0][0]);
                }
                else
                {
                    recnum = 0;
                    DataRow row = inputTable.NewRow();
                    inputTable.Rows.Add(row);
                }
                DordaRia.xx = DordaRia.PFSQLOpenConnection("", "");

                int tablenumber = DordaRia.GetCachedTableNumber(inputTable.TableName);
                if (DordaRia.inDebug > 0)
                {
                    logToTextFile("ReReading Record Table:" + tablenumber.ToString() +
                        " Record :" + recnum.ToString() +
                        " FindType :" + findtype.ToString() +
                        " Index :0", "SqlReread");
                }
                //Initialize and load sql command object
                if (!DordaRia.ReReadSqlParametersAdded)
                {
                    DordaRia.dbCommandSqlReRead.Connection = DordaRia.dbConnection;
                    DordaRia.dbCommandSqlReRead.CommandTimeout = DordaRia.dbConnection.ConnectionTimeout;
                    DordaRia.dbCommandSqlReRead.Parameters.Clear();
                    DordaRia.dbCommandSqlReRead.CommandType = CommandType.StoredProcedure;
                    DordaRia.dbCommandSqlReRead.Parameters.Add(DordaRia.paramSqlReRead);
                    DordaRia.ReReadSqlParametersAdded = true;
                }
                // Handle the transaction Situation
                if (!DordaRia.inSqlTransactionApplied)
                {
                    // The transaction is attached while inSqlTransactionApplied is false;
                    // SqlReread sets that value when it starts a transaction, and SqlUnlock resets
                    // it after a commit.
                    DordaRia.dbCommandSqlReRead.Transaction = DordaRia.dbSqlTran;
                }
               
                    
                // The procedure name, such as dbo.et_ordersRereadEQIndex_0 for table orders,
                // always means an exact match on index 0.
                DordaRia.dbCommandSqlReRead.CommandText = "dbo.et_" + DordaRia.NexusTableName[tablenumber] + "RereadEQIndex_0";
                DordaRia.dbCommandSqlReRead.Parameters[0].Value = recnum;
                DordaRia.dbCommandSqlReRead.Prepare();
                DordaRia.dbReader = DordaRia.dbCommandSqlReRead.ExecuteReader(CommandBehavior.SingleRow);
               

                object[] values = new object[DordaRia.dbReader.FieldCount];
                inputTable.BeginLoadData();
                // Rows are cleared only when the reread returns data, so a miss leaves the
                // existing rows in place, unlike SqlGetRecord.
                if (DordaRia.dbReader.HasRows)
                {
                    inputTable.Clear();
                }
                while (DordaRia.dbReader.Read())
                {
                    found = true;
                    DordaRia.dbReader.GetValues(values);
                    inputTable.LoadDataRow(values, true);
                }
                inputTable.EndLoadData();
                DordaRia.dbReader.Close();
                DordaRia.dbReader.Dispose();

                //Reset automatic assigned settings that would fail since these columns only return existing records not 
                //new records that have not been inserted into SQL yet.  We will use recnum value 0 to mark brand new records.

                inputTable.Columns[0].AutoIncrement = false;
                inputTable.Columns[0].ReadOnly = false;
                inputTable.Columns[0].DefaultValue = 0;
                // Set null into DateTime Fields
                if (inputTable.Rows.Count > 0)
                {
                    // Row 0 dates equal to baseDate become DBNull, as in SqlGetRecord.
                    for (int i = 0; i < inputTable.Columns.Count; i++)
                    {
                        if (inputTable.Columns[i].DataType == typeof(DateTime))
                        {
                            inputTable.Columns[i].DefaultValue = baseDate;
                            inputTable.Columns[i].AllowDBNull = true;
                            if ((inputTable.Rows[0][i] != System.DBNull.Value) &&
                                ((DateTime)inputTable.Rows[0][i] == baseDate))
                            {
                                inputTable.Rows[0][i] = System.DBNull.Value;
                            }
                        }
                    }
                }
                return found;
            }
           

            catch (Exception e)
            {
                // Errors are logged at debug level, the reader is closed if it is open, and false
                // is returned; a transaction begun above stays active.
                if (DordaRia.inDebug > 0) { logToTextFile("Exception :" + e.ToString(), "SqlReread"); }
                if (DordaRia.dbReader != null && !DordaRia.dbReader.IsClosed) { DordaRia.dbReader.Close(); }
                return false;
            }
        }

        public static void SqlUnlock()
        {
            // Ends the shared transaction: it commits, or rolls back if the commit throws, and
            // inSqlTransaction is cleared in every case so the next SqlReread starts a new
            // transaction.
            if (DordaRia.inSqlTransaction)
            {
                try
                {
                    DordaRia.dbSqlTran.Commit();
                    DordaRia.inSqlTransaction = false;
                    DordaRia.inSqlTransactionApplied = false;
                    if (DordaRia.inDebug > 0) { logToTextFile("Commit Transaction", "pfxPFSQLUnlock"); }
                }
                catch
                {
                    // The rollback undoes all work done under dbSqlTran, including records read by
                    // SqlReread and saved by SqlPutRecord while the transaction was active.
                    DordaRia.dbSqlTran.Rollback();
                    if (DordaRia.inDebug > 0) { logToTextFile("Rollback Transaction", "pfxPFSQLUnlock"); }
                    DordaRia.inSqlTransaction = false;
                }

            }
            else
            {
                // With no active transaction nothing is committed; a log line is written only when
                // inDebug is above 0.
                if (DordaRia.inDebug > 0) { logToTextFile("Commit outside inTransaction", "pfxPFSQLUnlock"); }
            }
            DordaRia.inSqlTransaction = false;
        }

        /// <summary>
        /// Fills dbCommandSqlFind's parameters from row 0 of inputTable, one for each key segment
        /// of the given index, using the segment layout in NexusIndexes. Each segment's field
        /// number becomes a DataTable column number by subtracting the type 3 fields that come
        /// before it, since those fields have no column. SqlGetRecord calls it for every index
        /// other than 0.
        /// </summary>
        public static void SqlBuildIndex(ref DataTable inputTable, ref int tablenumber, ref int indexnumber, ref int recnum)
        {
            int skip = 0;
            //First Clear existing Parameters.
            DordaRia.dbCommandSqlFind.Parameters.Clear();
            // Slot 0 holds the number of segments in this index.
            for (int i = 0; i < DordaRia.NexusIndexes[tablenumber, indexnumber, 0]; i++)
            {
                skip = 0;
                // Counts type 3 fields among ordinals 0 up to the segment's field number minus
                // one; for field number 5 with field 2 of type 3, skip is 1 and column 4 is read.
                for (int j = 0; j < DordaRia.NexusIndexes[tablenumber, indexnumber, 5 + i * 4]; j++)
                {
                    if (NexusFields[tablenumber, j, 0] == 3)
                    {
                        skip++;
                    }
                }
                // Slot 2+4i holds the segment's type code, which decides the parameter's DbType
                // and how DBNull is handled.
                switch (DordaRia.NexusIndexes[tablenumber, indexnumber, 2 + i * 4])
                {
                    // Add the parameters to the command
                    // in the type expected by the table and the value from the table being read
                    case 0:
                        DordaRia.paramSqlFind[i].DbType = DbType.String;
                        // String segments send the string form of the row value, so a DBNull
                        // becomes an empty string.
                        DordaRia.paramSqlFind[i].Value = inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip].ToString();
                        DordaRia.dbCommandSqlFind.Parameters.Add(paramSqlFind[i]);
                        break;
                    case 1:
                        DordaRia.paramSqlFind[i].DbType = DbType.Decimal;
                        // Decimal segments pass DBNull through unchanged, as the integer cases
                        // below also do.
                        if (inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip] != System.DBNull.Value)
                        {
                            DordaRia.paramSqlFind[i].Value =
                                inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip];
                        }
                        else
                        {
                            DordaRia.paramSqlFind[i].Value = System.DBNull.Value;
                        }
                        DordaRia.dbCommandSqlFind.Parameters.Add(paramSqlFind[i]);
                        break;
                    case 2:
                        DordaRia.paramSqlFind[i].DbType = DbType.DateTime;
                        if (inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip] != System.DBNull.Value)
                        {
                            
                           DordaRia.paramSqlFind[i].Value = Convert.ToDateTime(inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip]);
                        }
                        else
                        {
                            // A DBNull date is sent as baseDate, the same value SqlPutRecord
                            // stores for an empty date.
                            DordaRia.paramSqlFind[i].Value = DordaRia.baseDate;
                        }
                        DordaRia.dbCommandSqlFind.Parameters.Add(DordaRia.paramSqlFind[i]);
                           
                        break;
                    case 3: // skip this key segment
                        // No parameter is added, so the command lacks that segment's @SEGMENTn;
                        // this count is reset when the next segment starts.
                        skip++;
                        break;
                    case 5:
                        DordaRia.paramSqlFind[i].DbType = DbType.String;
                        DordaRia.paramSqlFind[i].Value = inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip].ToString();
                        DordaRia.dbCommandSqlFind.Parameters.Add(DordaRia.paramSqlFind[i]);
                        break;
                    case 9:
                        DordaRia.paramSqlFind[i].DbType = DbType.Int32;
                        if (inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip] != System.DBNull.Value)
                        {
                            DordaRia.paramSqlFind[i].Value =
                                Convert.ToInt32(inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip]);
                        }
                        else
                        {
                            DordaRia.paramSqlFind[i].Value = System.DBNull.Value;
                        }
                        DordaRia.dbCommandSqlFind.Parameters.Add(DordaRia.paramSqlFind[i]);
                        break;
                    // Type 11 segments are handled like type 9 and sent as Int32.
                    case 11:
                        DordaRia.paramSqlFind[i].DbType = DbType.Int32;
                        if (inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip] != System.DBNull.Value)
                        {
                            DordaRia.paramSqlFind[i].Value =
                                Convert.ToInt32(inputTable.Rows[0][NexusIndexes[tablenumber, indexnumber, 5 + i * 4] - skip]);
                        }
                        else
                        {
                            DordaRia.paramSqlFind[i].Value = System.DBNull.Value;
                        }
                        DordaRia.dbCommandSqlFind.Parameters.Add(DordaRia.paramSqlFind[i]);
                        break;
                }

            }
        }

        public static unsafe void ToUpper(string str)
        {
            fixed (char* p = str)
            {
                char* pp = p;
                while (*pp != '\0')
                {
                    *pp = Char.ToUpper(*pp);
                    pp++;
                }
            }
        }

        public static unsafe void ToLower(string str)
        {
            fixed (char* p = str)
            {
                char* pp = p;
                while (*pp != '\0')
                {
                    *pp = Char.ToLower(*pp);
                    pp++;
                }
            }
        }

        private static void WriteToFile(string msg, string source, bool append)
        {
            // Writes one line made of the local timestamp, In function, the source and the
            // message, ending in CR LF; with append false, any existing file is replaced.
            using (StreamWriter writer = new StreamWriter(LogPath, append))
            {
                writer.Write(DateTime.Now.ToString() + " In function " + source + " " + msg + "\r\n");
                writer.Close();
            }
        }

        /// <summary>
        /// Writes the bytes as a hex dump to ETHexDump.txt, resolved against the current working
        /// directory, and creates the file or appends to it. Each byte becomes a dash and two
        /// upper-case hex digits, so bytes 10 and 255 give -0A-FF. Two line breaks end each dump.
        /// </summary>
        public static void showBytes(byte[] theBytes)
        {
            try
            {
                string theString = string.Empty;
                int offSet = 0;
                for (int i = 0; i < theBytes.Length; i++)
                {
                    // A new line starts before bytes 32, 64 and so on, and never before the first
                    // byte.
                    if ((i % 32) == 0 & i != 0)
                    {
                        offSet = offSet + 32;
                        theString += "\r\n";
                    }
                    theString += "-" + theBytes[i].ToString("X2");
                }
                theString += "\r\n";
                theString += "\r\n";
                FileInfo tempFile = new FileInfo("ETHexDump.txt");
                if (!tempFile.Exists)
                {
                    StreamWriter sw = tempFile.CreateText();
                    sw.Write(theString);
                    sw.Close();
                }
                else
                {
                    StreamWriter sw = tempFile.AppendText();
                    sw.Write(theString);
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                // Failures are swallowed and logged only when inDebug is above 0.
                if (DordaRia.inDebug > 0) { DordaRia.logToTextFile("Exception :" + e.ToString(), "showBytes"); }
            }
        }
    }

}
