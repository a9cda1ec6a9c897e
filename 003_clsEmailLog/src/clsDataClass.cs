/*
 * Holds SQL Server connection details and runs queries and an audit insert against them. Each
 * query method opens a fresh connection through one of the OpenSQLConnection overloads, chosen by
 * the integrated-security flag that the constructor used sets. It then closes that connection in
 * its finally block, so the _sqlConn and _sqlCmd fields are rebuilt on every call. Errors from any
 * step are rethrown as a plain Exception whose message is prefixed with the method name. Results
 * come back as a list of first-column strings, a DataTable, or a row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace clsEmailLog
{
    public class clsDataClass
    {
        private string _SqlServerName = String.Empty;
        private string _SqlDatabaseName = String.Empty;
        private string _UserName = String.Empty;
        private string _Password = String.Empty;
        /// <summary>
        /// Built by OpenSQLConnection; the ConnectionString setter can change it, but each query
        /// method rebuilds it before connecting.
        /// </summary>
        private string _cs = String.Empty;
        private SqlConnection _sqlConn;
        private SqlCommand _sqlCmd;
        private bool _bUseIntegratedSecurity;
        public bool bUseIntegratedSecurity
        {
            get { return _bUseIntegratedSecurity; }
            set { _bUseIntegratedSecurity = value; }
        }
        public string SQLServerName
        {
            get { return _SqlServerName; }
            set { _SqlServerName = value; }
        }
        public string SQLDatabaseName
        {
            get { return _SqlDatabaseName; }
            set { _SqlDatabaseName = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string ConnectionString
        {
            get { return _cs; }
            set { _cs = value; }
        }
        /// <summary>
        /// Selects SQL login mode; the password is kept only in the private field and handed to
        /// OpenSQLConnection when a query runs.
        /// </summary>
        public clsDataClass(string SqlServerName, string SqlDatabaseName, string UserName, string Password)
        {
            this._SqlServerName = SqlServerName;
            this._SqlDatabaseName = SqlDatabaseName;
            this._UserName = UserName;
            this._Password = Password;
            this._bUseIntegratedSecurity = false;
        }

        /// <summary>
        /// Selects Windows integrated security; user name and password stay at their empty
        /// defaults.
        /// </summary>
        public clsDataClass(string SqlServerName, string SqlDatabaseName)
        {
            this._SqlServerName = SqlServerName;
            this._SqlDatabaseName = SqlDatabaseName;
            this._bUseIntegratedSecurity = true;
        }

        /// <summary>
        /// Overwrites the stored details with the arguments, so calling it directly also changes
        /// what later queries use. For example, server S, database D, user U and password P give
        /// "Data Source=S;Initial Catalog=D;User Id=U;Password=P;".
        /// </summary>
        public void OpenSQLConnection(string SqlServerName, string SqlDatabaseName, string UserName, string Password)
        {
            this._SqlServerName = SqlServerName;
            this._SqlDatabaseName = SqlDatabaseName;
            this._UserName = UserName;
            this._Password = Password;
            this._cs = String.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _SqlServerName, _SqlDatabaseName, _UserName, _Password);
            _sqlConn = new SqlConnection(this._cs);
            _sqlConn.Open();
        }

        public void OpenSQLConnection(string SqlServerName, string SqlDatabaseName)
        {
            this._SqlServerName = SqlServerName;
            this._SqlDatabaseName = SqlDatabaseName;
            this._cs = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=TRUE", _SqlServerName, _SqlDatabaseName);
            _sqlConn = new SqlConnection(this._cs);
            _sqlConn.Open();
        }

        /// <summary>
        /// Called from each query's finally block, so the connection opened for that query is
        /// closed even after an error.
        /// </summary>
        public void CloseSQLConnection()
        {
            _sqlConn.Close();
        }

        /// <summary>
        /// Runs any SQL text and returns column 0 of each row as a string. A DBNull becomes an
        /// empty string through ToString, and no rows gives an empty list.
        /// </summary>
        public List<string> GenericSelect(string sSelectStatement)
        {
            List<string> alRetVal= new List<string>();

            try
            {
                if (_bUseIntegratedSecurity)
                {
                    this.OpenSQLConnection(this._SqlServerName, this._SqlDatabaseName);
                }
                else
                {
                    this.OpenSQLConnection(this._SqlServerName, this._SqlDatabaseName,
                        this._UserName, this._Password);
                }
                _sqlCmd = new SqlCommand();
                _sqlCmd.CommandText = sSelectStatement;
                _sqlCmd.Prepare();
                _sqlCmd.Connection = this._sqlConn;
                SqlDataReader dr = _sqlCmd.ExecuteReader(CommandBehavior.Default);
                while (dr.Read())
                    alRetVal.Add(dr.GetValue(0).ToString());
            }
            catch (Exception exc)
            {
                // The wrapping exception carries only the inner exception's message text.
                throw new Exception("GenericSelect:ex:" + exc.Message);
            }
            finally
            {
                this.CloseSQLConnection();
            }
            return alRetVal;
        }

        /// <summary>
        /// Copies the whole result set into a new DataTable whose columns take the reader's names
        /// and CLR types. When the query returns no rows, the table comes back with no columns at
        /// all rather than an empty table with the schema.
        /// </summary>
        public DataTable GenericSelectList(string sSelectStatement)
        {
            DataTable retVal = new DataTable();
            object[] oRowData;

            try
            {
                if (_bUseIntegratedSecurity)
                {
                    this.OpenSQLConnection(this._SqlServerName, this._SqlDatabaseName);
                }
                else
                {
                    this.OpenSQLConnection(this._SqlServerName, this._SqlDatabaseName, this._UserName, this._Password);
                }

                _sqlCmd = new SqlCommand();
                _sqlCmd.CommandText = sSelectStatement;
                // 1500 seconds, that is 25 minutes, before the command times out.
                _sqlCmd.CommandTimeout = 1500;
                _sqlCmd.Connection = this._sqlConn;
                _sqlCmd.Prepare();
                SqlDataReader dr = _sqlCmd.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        retVal.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
                    }
                    oRowData = new object[dr.FieldCount];
                    // BeginLoadData suspends constraint checks and index upkeep while rows are
                    // added. LoadDataRow with true marks each row unchanged, and AcceptChanges
                    // then commits the table.
                    retVal.BeginLoadData();
                    while (dr.Read())
                    {
                        // The one array is reused for every row; LoadDataRow copies its values
                        // into the row it adds.
                        dr.GetValues(oRowData);
                        retVal.LoadDataRow(oRowData, true);
                    }
                    retVal.EndLoadData();
                    retVal.AcceptChanges();
                }
            }
            catch (Exception exc)
            {
                throw new Exception("GenericSelectList:ex:" + exc.Message);
            }
            finally
            {
                this.CloseSQLConnection();
            }
            return retVal;
        }

       
        /// <summary>
        /// Inserts one row into SYSEMLOG with all nine values passed as parameters, so their text
        /// never becomes part of the SQL. Returns the affected-row count from ExecuteNonQuery. A
        /// null argument fails at its .Length and surfaces as the wrapped exception.
        /// </summary>
        public int InsertEmailAuditLog(string sEmailFrom, string sEmailTo, string sSubject, string sBody,
           string sAttachmentName, string sError,string sNexusUser,
           string sWindowsUser, string sNexusProgram)
        {
            int iRowsAffected = 0;

            try
            {
                if (_bUseIntegratedSecurity)
                {
                    this.OpenSQLConnection(this._SqlServerName, this._SqlDatabaseName);
                }
                else
                {
                    this.OpenSQLConnection(this._SqlServerName, this._SqlDatabaseName,
                        this._UserName, this._Password);
                }

                _sqlCmd = new SqlCommand();
                {
                    // Each parameter's size is the value's length but at least 1; for example, ""
                    // gives size 1 and "abc" gives 3. Prepare rejects variable-length parameters
                    // whose size is 0.
                    SqlParameter pEmailFrom = new SqlParameter("@EmailFrom",SqlDbType.VarChar,Math.Max(sEmailFrom.Length,1));
                    pEmailFrom.Value=sEmailFrom;
                    _sqlCmd.Parameters.Add(pEmailFrom);

                    SqlParameter pEmailTo = new SqlParameter("@EmailTo", SqlDbType.VarChar, Math.Max(sEmailTo.Length, 1));
                    pEmailTo.Value = sEmailTo;
                    _sqlCmd.Parameters.Add(pEmailTo);

                    SqlParameter pSubject = new SqlParameter("@Subject", SqlDbType.VarChar, Math.Max(sSubject.Length, 1));
                    pSubject.Value = sSubject;
                    _sqlCmd.Parameters.Add(pSubject);

                    // Body goes in as Text rather than VarChar, the only parameter of that type.
                    SqlParameter pBody = new SqlParameter("@Body", SqlDbType.Text, Math.Max(sBody.Length, 1));
                    pBody.Value = sBody;
                    _sqlCmd.Parameters.Add(pBody);

                    SqlParameter pAttachmentName = new SqlParameter("@AttachmentName", SqlDbType.VarChar, Math.Max(sAttachmentName.Length, 1));
                    pAttachmentName.Value = sAttachmentName;
                    _sqlCmd.Parameters.Add(pAttachmentName);

                    SqlParameter pError = new SqlParameter("@ErrorMessage", SqlDbType.VarChar, Math.Max(sError.Length, 1));
                    pError.Value = sError;
                    _sqlCmd.Parameters.Add(pError);
                    
                    SqlParameter pNexUser = new SqlParameter("@NexusUser", SqlDbType.VarChar, Math.Max(sNexusUser.Length, 1));
                    pNexUser.Value = sNexusUser;
                    _sqlCmd.Parameters.Add(pNexUser);

                    SqlParameter pWinUser = new SqlParameter("@WindowsUser", SqlDbType.VarChar, Math.Max(sWindowsUser.Length, 1));
                    pWinUser.Value = sWindowsUser;
                    _sqlCmd.Parameters.Add(pWinUser);

                    SqlParameter pNexusProgram=new SqlParameter("@NexusProgram",SqlDbType.VarChar,Math.Max(sNexusProgram.Length,1));
                    pNexusProgram.Value=sNexusProgram;
                    _sqlCmd.Parameters.Add(pNexusProgram);
                }

                _sqlCmd.CommandText = "insert into SYSEMLOG " +
                "([EmailFrom], [EmailTo], [Subject], [Body], [AttachmentName],  [ErrorMessage], [NexusUser], "+
                "[WindowsUser], [NexusProgram]) values (@EmailFrom, @EmailTo, @Subject, @Body, @AttachmentName,  "+
                "@ErrorMessage, @NexusUser, @WindowsUser, @NexusProgram)";
             
                _sqlCmd.CommandTimeout = 1500;
                _sqlCmd.Connection = this._sqlConn;
                _sqlCmd.Prepare();
                iRowsAffected = _sqlCmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                iRowsAffected = -1;
                throw new Exception("InsertEmailAuditLog:ex:" + exc.Message);
            }
            finally
            {
                this.CloseSQLConnection();
            }
            return iRowsAffected;
        }
    }
}
