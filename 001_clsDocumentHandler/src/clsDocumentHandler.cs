/*
 * Stores documents in the SYDOCMT table of a SQL Server database and reads them back into memory
 * or out to files. The password in _sPwd is treated as ciphertext and decrypted with
 * _EncryptionKey through ClsEncryptDecrypt before use, unless AlreadyDecrypted is set first. The
 * revisioned inserts read the highest revision stored for a document key and insert the next one
 * inside a named transaction. They impersonate a Windows login when the user name contains a
 * backslash. Reads use SQL Server FILESTREAM, which needs an open transaction around each read,
 * and most failures are appended to FastReports.log and rethrown wrapped.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.SqlTypes;
using System.Security;
using Brarara;
using System.Data.Common;
using clsDocumentHandler.Models;

namespace clsDocumentHandler
{
    /// <summary>
    /// One instance holds a single set of connection settings; every document method opens and
    /// closes its own connection, so no connection outlives a call.
    /// </summary>
    public class clsDocumentHandler
    {
        #region Properties


        private string _sSqlServerName = string.Empty;
        public string sSqlServerName
        {
            get { return _sSqlServerName; }
            set { _sSqlServerName = value; }
        }

        private string _sSqlDatabaseName = string.Empty;
        public string sSqlDatabaseName
        {
            get { return _sSqlDatabaseName; }
            set { _sSqlDatabaseName = value; }
        }

        private string _sUserName = string.Empty;
        public string sUserName
        {
            get { return _sUserName; }
            set { _sUserName = value; }
        }

        /// <summary>
        /// Holds the password as Base64 ciphertext from ClsEncryptDecrypt unless AlreadyDecrypted
        /// is true, in which case it is used verbatim.
        /// </summary>
        private string _sPwd = string.Empty;
        public string sPwd
        {
            get { return _sPwd; }
            set { _sPwd = value; }
        }

        /// <summary>
        /// Write-only; it is read only by DecryptPassword, as the password that decrypts _sPwd.
        /// </summary>
        private string _EncryptionKey = string.Empty;
        public string EncryptionKey
        {
            set {
                _EncryptionKey = value;
            }
        }

        private string _NexusSQLServerName  = string.Empty;
        public string NexusSQLServerName
        {
            get
            {
                return _NexusSQLServerName;
            }
            set
            {
                _NexusSQLServerName = value;
            }
        }

        private string _NexusSQLDatabase = string.Empty;
        public string NexusSQLDatabase
        {
            get
            {
                return _NexusSQLDatabase;
            }
            set
            {
                _NexusSQLDatabase = value;
            }
        }

        private string _NexusUserName= string.Empty;
        public string NexusUserName
        {
            get
            {
                return _NexusUserName;
            }
            set
            {
                _NexusUserName = value;
            }
        }

        private string _NexusPwd = string.Empty;
        public string NexusPwd
        {
            get
            {
                return _NexusPwd;
            }
            set
            {
                _NexusPwd = value;
            }
        }
        #endregion Properties

        

        #region Constructors
        /// <summary>
        /// Leaves nexusSettingPath null, so period lookups fall back to the parameterless
        /// DataAccessConfiguration. sEncryptionKey must be the password that _sPwd was encrypted
        /// with.
        /// </summary>
        public clsDocumentHandler(string sSqlServerName, string sSqlDatabaseName, string sUserName, string sPwd, string sEncryptionKey)
        {
            //Code to create an instance of the DocumentHandler class
            _sSqlServerName = sSqlServerName;
            _sSqlDatabaseName = sSqlDatabaseName;
            _sUserName = sUserName;
            _sPwd = sPwd;
            _EncryptionKey = sEncryptionKey;
        }

        /// <summary>
        /// The extra path is later handed to DataAccessConfiguration together with the name NEXUS
        /// when the connection string for period lookups is built.
        /// </summary>
        public clsDocumentHandler(string sSqlServerName, string sSqlDatabaseName, string sUserName, string sPwd, string sEncryptionKey, string nexusSettingPath)
        {
            //Code to create an instance of the DocumentHandler class
            _sSqlServerName = sSqlServerName;
            _sSqlDatabaseName = sSqlDatabaseName;
            _sUserName = sUserName;
            _sPwd = sPwd;
            _EncryptionKey = sEncryptionKey;
            this.nexusSettingPath = nexusSettingPath;
        }

        /// <summary>
        /// Set to true when sPwd holds a plain password; otherwise each method that reads _sPwd
        /// decrypts it first and throws "Error decrypting password" if that fails.
        /// </summary>
        public bool AlreadyDecrypted = false;

        
        /// <summary>
        /// All settings start empty; EncryptionKey has no getter, so with this constructor it must
        /// be assigned through the property before any call that decrypts the password.
        /// </summary>
        public clsDocumentHandler() { }
        #endregion Constructors

        /// <summary>
        /// Appends one tab-separated line, prefixed with the local time, to FastReports.log, which
        /// the relative path places in the process's current directory. A write failure is thrown
        /// instead of returned, so the method only ever returns true; when called from a catch
        /// block, such a failure replaces the exception being logged.
        /// </summary>
        private bool bWriteToErrorLog( string sErrorStr)
        {

            string sLogPath ="FastReports.log";
            bool functionReturnValue = true;
            try
            {
                // A null sErrorStr throws here and lands in the catch below.
                string sLogLine = DateTime.Now + "\t\t" + sErrorStr.TrimEnd();
                StreamWriter oOut = new StreamWriter(sLogPath, true);
                oOut.WriteLine(sLogLine);
                oOut.Flush();
                oOut.Dispose();
                oOut.Close();
            }
            catch (Exception ex)
            {
                functionReturnValue = false;
                throw new Exception("Error writing to log file:ex:" + ex.Message);
            }
            finally
            {
            }

            return functionReturnValue;
        }

        #region Document Methods

        /// <summary>
        /// Reads the document, and optionally an XSD and an XML file, from disk and inserts them as
        /// one row with a new GUID id. A missing file is reported by returning a message instead of
        /// throwing, and success returns an empty string. This overload sets no revision, period or
        /// module and always uses SQL authentication.
        /// </summary>
        public String InsertDocument(String sDocumentName, String sXSDFile, String sXMLFile, String sDocumentType, String sDocumentKey)
        {
            string functionReturnValue = string.Empty;
            string sXSDContent = string.Empty ;
            string sXMLContent = string.Empty;

            try
            {
                {
                    FileInfo fileInfo;
                    byte[] FileContent;
                    //Code to read the file content ito the byte array
                    if (System.IO.File.Exists(sDocumentName))
                    {
                        fileInfo = new System.IO.FileInfo(sDocumentName);
                        FileStream fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read);
                        BinaryReader br = new BinaryReader(fs);
                        FileContent = br.ReadBytes((int)fs.Length);
                        br.Close();
                        fs.Close();
                    }
                    else
                    {
                        return "'" + sDocumentName + "' can not be found";
                    }
                    // An empty path means no XSD; a null path throws in Equals, which the catch
                    // below turns into a wrapped exception.
                    if (!sXSDFile.Equals(string.Empty))
                    {
                        if (System.IO.File.Exists(sXSDFile))
                        {
                            FileStream FSXSDFile = new System.IO.FileStream(new System.IO.FileInfo(sXSDFile).FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            StreamReader SRXSDFile = new StreamReader(FSXSDFile);
                            sXSDContent = SRXSDFile.ReadToEnd();
                            SRXSDFile.Close();
                            FSXSDFile.Close();
                        }
                        else
                        {
                            return "'" + sXSDFile + "' can not be found";
                        }
                    }
                    // Same rule as for the XSD file: empty skips it, a missing file returns a
                    // message.
                    if (!sXMLFile.Equals(string.Empty))
                    {
                        if (System.IO.File.Exists(sXMLFile))
                        {
                            FileStream FSXMLFile = new System.IO.FileStream(new System.IO.FileInfo(sXMLFile).FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            StreamReader SRXMLFile = new StreamReader(FSXMLFile);
                            sXMLContent = SRXMLFile.ReadToEnd();
                            SRXMLFile.Close();
                            FSXMLFile.Close();
                        }
                        else
                        {
                            return "'" + sXMLFile + "' can not be found";
                        }
                    }
                    string sNewPassword;
                    if (AlreadyDecrypted)
                    {
                        sNewPassword = _sPwd;
                    }
                    else
                    {
                        sNewPassword = DecryptPassword(_sPwd);
                        // DecryptPassword reports failure with this sentinel string instead of
                        // throwing.
                        if (sNewPassword.Equals("EXCEPTION_ERROR"))
                        {
                            throw new Exception("Error decrypting password");
                        }
                    }

                    // Unlike the revisioned overloads, this one never switches to integrated
                    // security, even if the user name contains a backslash.
                    using (SqlConnection sqlConn = new SqlConnection(String.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sNewPassword)))
                    {
                        sqlConn.Open();
                        SqlCommand sqlCommand = new SqlCommand(
                        "INSERT INTO SYDOCMT ([ID], [DOCUMENTTYPE], [DOCUMENTKEY], [DOCUMENTNAME], [DOCUMENTLOCATION], [XMLCONTENT], [XSDCONTENT], [FILECONTENT])"
                        + "values (NEWID(), @fDocType, @fDocKey, @DocName, @DocLoc, @xmlCont, @xsdCont, @fileContent)", sqlConn);

                        sqlCommand.Parameters.Add("@fDocType", SqlDbType.VarChar).Value = sDocumentType;  
                        sqlCommand.Parameters.Add("@fDocKey", SqlDbType.VarChar).Value = sDocumentKey;
                        // Only the file name is stored, without its folder: a document at
                        // C:\docs\inv.pdf is recorded as inv.pdf.
                        sqlCommand.Parameters.Add("@DocName", SqlDbType.VarChar).Value = fileInfo.Name;

                        
                        sqlCommand.Parameters.Add("@DocLoc", SqlDbType.VarChar).Value = "";
                        // Turning "&#x" into "&amp;#x" makes hexadecimal character references
                        // literal text, so "&#x1F;" is stored as the characters &#x1F; instead of
                        // being decoded; references to characters the xml type rejects, such as
                        // control characters, therefore no longer fail the insert.
                        sqlCommand.Parameters.Add("@xmlCont", SqlDbType.Xml).Value = sXMLContent?.Replace("&#x", "&amp;#x");
                        sqlCommand.Parameters.Add("@xsdCont", SqlDbType.Text).Value = sXSDContent;
                        sqlCommand.Parameters.Add("@fileContent", SqlDbType.Image, FileContent.Length).Value = FileContent;
                        sqlCommand.ExecuteNonQuery();
                        sqlConn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a password decryption failure, is logged and rethrown
                // wrapped, so on this path the caller gets an exception rather than a message
                // string.
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:ex:" + ex.Message);
                functionReturnValue = ex.Message;
                throw new Exception("clsDocumentHandler:InsertDocument:ex:" + ex.Message);
            }


            return functionReturnValue;
        }

        /// <summary>
        /// Stores an in-memory document as the next revision of sDocumentKey. Returns an empty
        /// string on success; when the insert fails and is rolled back, the error message is
        /// returned instead of thrown, so callers must check the result. Failures before the
        /// insert, and failed rollbacks, are thrown. sXSDFile and sXMLFile carry the content itself
        /// and are not read from disk.
        /// </summary>
        public String InsertDocument(byte[] fsDocument, String sDocumentName, String sXSDFile, String sXMLFile, String sDocumentType, String sDocumentKey, String sDebtorCreditor, String sModule, decimal dNexusYearPeriod, string sNexusLogin, String sChildRecord)
        {
            string functionReturnValue = string.Empty;

            byte[] FileContent;
            int iRevisionToAdd = 0;
            bool bUsingWindowsAuthentication = false;

            try
            {

                FileContent = fsDocument;

                
                string sNewPassword = "";

                if (AlreadyDecrypted)
                {
                    sNewPassword = _sPwd;
                }
                else
                {
                    // The password is decrypted even when Windows authentication is chosen below,
                    // so a bad EncryptionKey fails the call in both modes.
                    sNewPassword = DecryptPassword(_sPwd);
                    if (sNewPassword.Equals("EXCEPTION_ERROR"))
                    {
                        throw new Exception("Error decrypting password");
                    }
                }



              
                string sDBConnectionString = string.Empty;

                if (_sUserName.Contains("\\"))
                {
                    bUsingWindowsAuthentication = true;
                    sDBConnectionString = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=TRUE ", _sSqlServerName, _sSqlDatabaseName);
                }
                else
                {
                    sDBConnectionString = String.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};Persist Security Info=true;", _sSqlServerName, _sSqlDatabaseName, _sUserName, sNewPassword);
                }

                using (SqlConnection sqlConn = new SqlConnection(sDBConnectionString))
                {
                    sqlConn.Open();

                    // Named so the rollback below can refer to it; the revision read and the
                    // insert share this transaction.
                    SqlTransaction myTrans = sqlConn.BeginTransaction("DocInsert");
                    string sSelectStatement = string.Empty;

                    if (bUsingWindowsAuthentication)
                    {
                        // Quotes are doubled so the login name stays one T-SQL string literal: a'b
                        // becomes 'a''b'. EXECUTE AS runs the statements with that login's
                        // permissions until REVERT.
                        sSelectStatement += string.Format("EXECUTE AS LOGIN = '{0}'", _sUserName.Replace("'", "''"));
                        sSelectStatement += Environment.NewLine ;
                    }

                    // Matches rows of the highest revision for this key regardless of document
                    // type, so revisions are numbered per key across all types.
                    sSelectStatement += "SELECT [RECNUM], [DocumentType], [DocumentKey], [Revision] FROM Sydocmt D WHERE (([DocumentKey]= @DocKey) and (D.[Revision] = (select MAX([Revision]) from Sydocmt where [DocumentKey]= @DocKey)))";


                    if (bUsingWindowsAuthentication)
                    {
                        sSelectStatement += "REVERT";
                    }
                    SqlCommand sqlComm = new SqlCommand(sSelectStatement, sqlConn);
                    sqlComm.Transaction = myTrans;
                    sqlComm.Parameters.Add("@DocKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;
                    // SingleRow means at most one row is read, so the loop runs once or not at
                    // all.
                    SqlDataReader sqlReader = sqlComm.ExecuteReader(CommandBehavior.SingleRow);

                    while (sqlReader.Read())
                    {
                        // With no earlier row the revision stays 0; if the highest stored revision
                        // is 3, this gives 4. The cast needs an int column and throws on NULL.
                        iRevisionToAdd = (int)sqlReader["Revision"];
                        iRevisionToAdd++;
                    }
                    sqlReader.Close();
                    sqlReader.Dispose();
                    // A failure inside this block is rolled back and becomes the method's return
                    // value rather than an exception.
                    try
                    {
                        string sExecuteNonquery = string.Empty;

                        if (bUsingWindowsAuthentication)
                        {
                            sExecuteNonquery += string.Format("EXECUTE AS LOGIN = '{0}'", _sUserName.Replace("'", "''"));
                            sExecuteNonquery += Environment.NewLine;
                        }

                        sExecuteNonquery += "INSERT INTO SYDOCMT ([ID],[NEXUSPERIOD], [DEBTORCREDITOR], [DOCUMENTTYPE], [DOCUMENTKEY], [REVISION], [DOCUMENTNAME], [MODULE], [XMLCONTENT], [XSDCONTENT], [FILECONTENT], [NEXUSUSER], [CHILDRECORD])";
                        sExecuteNonquery += "values (NEWID(), @NexusPeriod, @DebtorCreditor, @fDocType, @fDocKey, @fRevision, @DocName, @Module, @xmlCont, @xsdCont, @fileContent, @nexususer, @childrecord)";


                        if (bUsingWindowsAuthentication)
                        {
                            sExecuteNonquery += "REVERT";
                        }

                        SqlCommand sqlCommand = new SqlCommand(sExecuteNonquery, sqlConn);

                        sqlCommand.Transaction = myTrans;

                        // The period lookup opens its own connection outside this transaction; if
                        // it throws, the insert is rolled back through the catch below.
                        sqlCommand.Parameters.Add("@NexusPeriod", SqlDbType.Decimal).Value = RetrieveDateAndPeriodBasedOnDocumentType(sDocumentType, sDocumentKey, dNexusYearPeriod); ;
                        sqlCommand.Parameters.Add("@DebtorCreditor", SqlDbType.VarChar).Value = sDebtorCreditor;
                        sqlCommand.Parameters.Add("@fDocType", SqlDbType.VarChar).Value = sDocumentType;
                        sqlCommand.Parameters.Add("@fDocKey", SqlDbType.VarChar).Value = sDocumentKey;
                        sqlCommand.Parameters.Add("@fRevision", SqlDbType.Int).Value = iRevisionToAdd;
                        sqlCommand.Parameters.Add("@DocName", SqlDbType.VarChar).Value = sDocumentName;
                        sqlCommand.Parameters.Add("@Module", SqlDbType.VarChar).Value = sModule;
                        // Hex character references are escaped exactly as in the file-based
                        // overload.
                        sqlCommand.Parameters.Add("@xmlCont", SqlDbType.Xml).Value = sXMLFile?.Replace("&#x", "&amp;#x");
                        sqlCommand.Parameters.Add("@xsdCont", SqlDbType.Text).Value = sXSDFile; 
                        sqlCommand.Parameters.Add("@fileContent", SqlDbType.Image, FileContent.Length).Value = FileContent;
                        sqlCommand.Parameters.Add("@nexususer", SqlDbType.VarChar).Value = sNexusLogin;
                        // "F" in any case and with trailing spaces gives 0, anything else gives 1:
                        // "f  " becomes 0, "T" or "" becomes 1. A null sChildRecord throws and
                        // triggers the rollback.
                        sqlCommand.Parameters.Add("@childrecord", SqlDbType.Int).Value = (sChildRecord.ToUpper().TrimEnd() == "F") ? 0 : 1;
                        sqlCommand.ExecuteNonQuery();

                        myTrans.Commit();
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // Rolling back by name needs the same name given to BeginTransaction
                            // above.
                            myTrans.Rollback("DocInsert");
                            functionReturnValue = ex.Message;
                            bWriteToErrorLog("clsDocumentHandler:InsertDocument:Attempting Roll Back:ex:" + ex.Message);
                       
                        }
                        catch
                        {
                            // If the rollback itself fails, the original insert error is what gets
                            // logged and rethrown, not the rollback error, and the outer catch
                            // then wraps it again.
                            bWriteToErrorLog("clsDocumentHandler:InsertDocument:Failed Roll Back:ex:" + ex.Message);
                            functionReturnValue = "Failed rolling back transaction";
                             
                            throw new System.Exception("InsertDocument:ex:" + ex.Message);
                        }
                    }

                    sqlConn.Close();
                }

            }
            catch (Exception ex)
            {
                // Catches decryption, connection and revision-read failures as well as failed
                // rollbacks, adding the stack trace to the log only.
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:General Exception:ex:" + ex.Message + ex.StackTrace);
                functionReturnValue = ex.Message;
                throw new System.Exception("clsDocumentHandler:InsertDocument:ex:" + ex.Message);
            }


            return functionReturnValue;
        }


        /// <summary>
        /// Same revisioned insert as InsertDocument(byte[]...), but the period is stored as given
        /// rather than looked up, XML content is stored unescaped, and the new row is read back.
        /// The returned object's InsertStatus is empty on success and holds the error message after
        /// a rolled-back failure, in which case the other fields are left unset.
        /// </summary>
        public DocCentreItemInfo InsertDocumentIntoDocCentre(byte[] fsDocument, string sDocumentName, string sXsdFile, string sXmlFile, string sDocumentType, string sDocumentKey, string sDebtorCreditor, string sModule, decimal dNexusYearPeriod, string sNexusLogin, string sChildRecord)
        {
            string retVal = string.Empty;
            DocCentreItemInfo rv = null;
            int revision = 0;
            bool impersonateCredentials = false;

            try
            {
                // Get the connection string
                string passwordToUse = AlreadyDecrypted ? _sPwd : DecryptPassword(_sPwd);
                if (passwordToUse.Equals("EXCEPTION_ERROR"))
                {
                    throw new Exception("Error decrypting password");
                }

                string connectionStr = "";
                if (_sUserName.Contains("\\"))
                {
                    impersonateCredentials = true;
                }

                connectionStr = impersonateCredentials
                    ? string.Format(@"Data Source={0};Initial Catalog={1};Integrated Security=TRUE ", _sSqlServerName, _sSqlDatabaseName)
                    : string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, passwordToUse);

                // Logged on every call, before connecting, with the password masked.
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:Select: " + string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password=****;", _sSqlServerName, _sSqlDatabaseName, _sUserName));

                using (SqlConnection connection = new SqlConnection(connectionStr))
                {
                    connection.Open();


                    // Covers only the revision read and the insert; the read-back below runs after
                    // commit.
                    SqlTransaction transaction = connection.BeginTransaction("DocInsert");

                    // Then retrieve revision

                    string sql = string.Empty;

                    if (impersonateCredentials)
                    {
                        sql += string.Format(@"EXECUTE AS LOGIN = '{0}'", _sUserName.Replace("'", "''"));
                        sql += Environment.NewLine;
                    }

                    // As in InsertDocument, the highest revision is taken per key across document
                    // types.
                    sql += @"SELECT [RECNUM], [DocumentType], [DocumentKey], [Revision] FROM Sydocmt D WHERE (([DocumentKey]= @docKey) and (D.[Revision] = (select MAX([Revision]) from Sydocmt where [DocumentKey]= @docKey)))";

                    if (impersonateCredentials)
                    {
                        sql += "REVERT";
                    }

                    var readCommand = new SqlCommand(sql, connection, transaction);
                    readCommand.Parameters.Add("@docKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;
                    SqlDataReader reader = readCommand.ExecuteReader(CommandBehavior.SingleRow);
                    while (reader.Read())
                    {
                        // Convert.ToInt32 accepts any numeric column type, but a NULL revision
                        // still throws. Highest revision 2 gives 3; no row leaves 0.
                        revision = Convert.ToInt32(reader["Revision"]);
                        revision++;

                    }
                    reader.Close();
                    reader.Dispose();

                    try
                    {
                        string insertSql = string.Empty;
                        if (impersonateCredentials)
                        {
                            insertSql += string.Format(@"EXECUTE AS LOGIN = '{0}'", _sUserName.Replace("'", "''"));
                            insertSql += Environment.NewLine;
                        }

                        // The id is generated into @uid first so the same value can be inserted
                        // and then returned by the SELECT at the end of the batch, which is the
                        // first result set ExecuteScalar sees.
                        insertSql += " DECLARE @uid uniqueidentifier; SET @uid = NEWID(); ";
                        insertSql += "INSERT INTO SYDOCMT ([ID],[NEXUSPERIOD], [DEBTORCREDITOR], [DOCUMENTTYPE], [DOCUMENTKEY], [REVISION], [DOCUMENTNAME], [MODULE], [XMLCONTENT], [XSDCONTENT], [FILECONTENT], [NEXUSUSER], [CHILDRECORD])";
                        insertSql += "values (@uid, @NexusPeriod, @DebtorCreditor, @fDocType, @fDocKey, @fRevision, @DocName, @Module, @xmlCont, @xsdCont, @fileContent, @nexususer, @childrecord)";

                        if (impersonateCredentials)
                        {
                            insertSql += "REVERT";
                        }

                        insertSql += " SELECT @uid AS Id ";

                        using (SqlCommand insertCommand = new SqlCommand(insertSql, connection, transaction))
                        {
                            insertCommand.Parameters.Add("@NexusPeriod", SqlDbType.Decimal).Value = dNexusYearPeriod;

                            insertCommand.Parameters.Add("@DebtorCreditor", SqlDbType.VarChar).Value = sDebtorCreditor;
                            insertCommand.Parameters.Add("@fDocType", SqlDbType.VarChar).Value = sDocumentType;
                            insertCommand.Parameters.Add("@fDocKey", SqlDbType.VarChar).Value = sDocumentKey;
                            insertCommand.Parameters.Add("@fRevision", SqlDbType.Int).Value = revision;

                            insertCommand.Parameters.Add("@DocName", SqlDbType.VarChar).Value = sDocumentName;

                            insertCommand.Parameters.Add("@Module", SqlDbType.VarChar).Value = sModule;

                            insertCommand.Parameters.Add("@xmlCont", SqlDbType.Xml).Value = sXmlFile;
                            insertCommand.Parameters.Add("@xsdCont", SqlDbType.Text).Value = sXsdFile;

                            insertCommand.Parameters.Add("@fileContent", SqlDbType.Image, fsDocument.Length).Value = fsDocument;

                            insertCommand.Parameters.Add("@nexususer", SqlDbType.VarChar).Value = sNexusLogin;

                            insertCommand.Parameters.Add("@childrecord", SqlDbType.Int).Value = (sChildRecord.ToUpper().TrimEnd() == "F") ? 0 : 1;

                            // Committing here means a failure in the read-back below leaves the
                            // row in place; the rollback in the catch then has nothing to undo and
                            // fails too, so that error is thrown instead of returned.
                            var result = insertCommand.ExecuteScalar();
                            transaction.Commit();

                            if (result != null)
                            {
                                var Id = (Guid)result;

                                // This command needs no transaction because the transaction has
                                // already been committed.
                                var sqlCommand = connection.CreateCommand();
                                sqlCommand.CommandType = CommandType.Text;
                                sqlCommand.CommandText = " SELECT ID, RECNUM, DocumentType, DocumentKey, Revision, DebtorCreditor FROM [sydocmt] WHERE ID = @id ";
                                sqlCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier) { Value = Id });

                                DbDataReader sqlReader = sqlCommand.ExecuteReader();
                                while (sqlReader.Read())
                                {
                                    // The id is a fresh NEWID, so one row is expected; Recnum and
                                    // Revision are cast to int and throw if the columns hold
                                    // another type.
                                    rv = new DocCentreItemInfo
                                    {
                                        Id = (Guid)sqlReader["ID"],
                                        Recnum = (int)sqlReader["Recnum"],
                                        DocumentType = sqlReader["DocumentType"] as string,
                                        DocumentKey = sqlReader["DocumentKey"] as string,
                                        Revision = (int)sqlReader["revision"],
                                        DebtorCreditor = sqlReader["DebtorCreditor"] as string
                                    };
                                }
                                sqlReader.Close();
                                sqlReader.Dispose();
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // After a rollback retVal carries the error and rv stays null, so the
                        // caller receives an otherwise empty object.
                        try
                        {
                            transaction.Rollback("DocInsert");
                            retVal = ex.Message;
                            bWriteToErrorLog("clsDocumentHandler:InsertDocument:Attempting Roll Back:ex:" + ex.Message);
                        }
                        catch
                        {
                            bWriteToErrorLog("clsDocumentHandler:InsertDocument:Failed Roll Back:ex:" + ex.Message);
                            retVal = "Failed rolling back transaction";
                            throw new Exception("InsertDocument:ex:" + ex.Message); ;
                        }
                    }

                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:General Exception:ex:" + ex.Message);
                retVal = ex.Message;
                throw new Exception("clsDocumentHandler:InsertDocument:ex:" + ex.Message); ;
            }

            // rv is still null after a rolled-back failure or when the read-back finds no row;
            // either way the caller gets an object, never null.
            if (rv == null)
            {
                rv = new DocCentreItemInfo() { InsertStatus = retVal };
            }
            else
            {
                rv.InsertStatus = retVal;
            }

            return rv;
        }


        /// <summary>
        /// Set only by the six-argument constructor; null otherwise.
        /// </summary>
        string nexusSettingPath;
        /// <summary>
        /// Resolves the connection string for period lookups from a DataAccessConfiguration built
        /// anew on each call; with a settings path, the name NEXUS is passed alongside it. Errors
        /// are logged and rethrown wrapped.
        /// </summary>
        private string GetNexusConnectionString()
        {

            try
            {
                if (!string.IsNullOrEmpty(nexusSettingPath))
                {
                    var setting = new DataAccessConfiguration(nexusSettingPath, "NEXUS");
                    return setting.DbConnectionString;

                }
                else
                {
                    var setting = new DataAccessConfiguration();
                    return setting.DbConnectionString;
                }
              

            }
            catch (System.Exception ex)
            {
                string sLogEntry = "ETFReportHandler.GetNexusSettings\t" + ex.Message;
                bWriteToErrorLog(sLogEntry);
                throw new System.Exception("ETFReportHandler:GetNexusSettings:ex:" + ex.Message);
            }

        }

        /// <summary>
        /// Returns the period to store for a document: the sysvars entry named after the document
        /// type gives a table, the table chooses a query on the document key, and the row found
        /// yields period/100 plus year, so period 7 of year 24 gives 24.07. Unknown tables,
        /// including an empty name when sysvars has no entry, return currentNexusYearPeriod
        /// unchanged; a known table with no matching row returns 0.
        /// </summary>
        private decimal RetrieveDateAndPeriodBasedOnDocumentType(string reportName, string documentKey, decimal currentNexusYearPeriod)
        {
            // An input of "INVOICE " becomes the sysvars name INVOICE_TABLE_NAME; a null document
            // type throws.
            reportName = reportName.Trim() + "_TABLE_NAME";
            // Quotes are doubled because the key is pasted into a string literal in the queries
            // below: 12'3 becomes 12''3.
            documentKey = (documentKey ?? string.Empty).Replace("'", "''");

            string sqlConnectionString = GetNexusConnectionString();

            string tableName = GetDocumentsCorrespondingTableName(sqlConnectionString, reportName);

            string sql = "";

            // Trimmed and upper-cased, so " artrans" still matches ARTRANS.
            switch (tableName.Trim().ToUpper())
            {
                // APREMMIT reads from aptrans and ARPAYMNT from artrans, so each shares the query
                // of the case that follows it.
                case "APREMMIT":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM aptrans WHERE TRAN_NO = '" + documentKey + "'";
                        break;
                    }
                case "APTRANS":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM aptrans WHERE TRAN_NO = '" + documentKey + "'";
                        break;
                    }
                case "ARPAYMNT":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM artrans WHERE TRAN_NO = '" + documentKey + "'";
                        break;
                    }
                case "ARTRANS":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM artrans WHERE TRAN_NO = '" + documentKey + "'";
                        break;
                    }
                case "ARHISHEA":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM arhishea WHERE TRAN_NO = '" + documentKey + "'";
                        break;
                    }
                // This table holds period and year in PERIOD and YEAR, bracketed, instead of the
                // _RAISED columns.
                case "CBHISTRY":
                    {
                        sql = "SELECT TOP 1 [PERIOD], [YEAR] FROM cbhistry WHERE TRAN_NO = '" + documentKey + "'";
                        break;
                    }
                case "SOQUOHEA":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM soquohea WHERE QUOTE_NO = '" + documentKey + "'";
                        break;
                    }
                case "SOHEADER":
                    {
                        sql = "SELECT TOP 1 PERIOD_RAISED, YEAR_RAISED FROM soheader WHERE ORDER_NO = '" + documentKey + "'";
                        break;

                    }
                case "POHEADER":
                    {
                        sql = "SELECT TOP 1 ORDER_PERIOD, ORDER_YEAR FROM poheader WHERE ORDER_NO = '" + documentKey + "'";
                        break;
                    }
                default:
                    {
                        return currentNexusYearPeriod;
                    }
            }

            // Index 0 is the first selected column, the period, and index 1 the year; every query
            // above lists them in that order.
            decimal[] moduleYearAndPeriod = ReturnModuleYearAndPeriod(sqlConnectionString, sql);

            return (moduleYearAndPeriod[0] / 100) + moduleYearAndPeriod[1];
        }

        /// <summary>
        /// Reads the VALUE of the sysvars row with the given NAME, keeping the last row when
        /// several match and returning an empty string when none do. GetString throws on a NULL or
        /// non-string value, and any failure is rethrown wrapped.
        /// </summary>
        private string GetDocumentsCorrespondingTableName(string sqlConnectionString, string documentNameKey)
        {
            string tableName = "";

            try
            {
                // The name is quote-escaped because it is concatenated into the literal.
                string sql = "SELECT [VALUE] FROM [sysvars] WHERE NAME  = '" + documentNameKey.Replace("'", "''") + "';";

                SqlConnection myConnection = new SqlConnection(sqlConnectionString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand();
                myCommand.CommandText = sql;
                myCommand.Prepare();
                myCommand.Connection = myConnection;

                SqlDataReader myDataReader = myCommand.ExecuteReader(CommandBehavior.Default);



                while (myDataReader.Read())
                {
                    //Load the data from the reader into the relevent objects.
                    tableName = myDataReader.GetString(0);

                }

                myConnection.Close();
            }

            catch (Exception ex)
            {

                throw new Exception("ReturnDocumentCenterUniqueIdentifierField:ex:" + ex.Message);
            }

            return tableName;
        }

        /// <summary>
        /// Runs the given SELECT and returns its first two columns, from the last row read, as
        /// decimals; with no rows both stay 0. GetDecimal does no conversion, so both columns must
        /// be of a decimal, numeric or money type or the read throws.
        /// </summary>
        private decimal[] ReturnModuleYearAndPeriod(string sqlConnectionString, string sSelectStatement)
        {
            decimal[] modulePeriodAndYear = {0,0};
            try
            {

                SqlConnection myConnection = new SqlConnection(sqlConnectionString);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand();
                myCommand.CommandText = sSelectStatement;
                myCommand.Prepare();
                myCommand.Connection = myConnection;

                SqlDataReader myDataReader = myCommand.ExecuteReader(CommandBehavior.Default);



                while (myDataReader.Read())
                {
                    //Load the data from the reader into the relevent objects.
                     modulePeriodAndYear[0] = myDataReader.GetDecimal(0);
                    modulePeriodAndYear[1] = myDataReader.GetDecimal(1);
                }

                myConnection.Close();
            }

            catch (Exception ex)
            {

                throw new Exception("ReturnModuleYearAndPeriod:ex:" + ex.Message);
            }

            return modulePeriodAndYear;
        }

        /// <summary>
        /// Writes every row matching the type and key to DirectoryToSaveFile under its stored
        /// DOCUMENTNAME; rows with the same name overwrite each other in read order, and no match
        /// writes nothing. It always returns an empty string, and unlike the other readers it
        /// neither logs nor wraps exceptions.
        /// </summary>
        public string GetDocument(String sDocumentType, String sDocumentKey, string DirectoryToSaveFile)
        {
            string functionReturnValue = string.Empty;

            string sNewPassword = AlreadyDecrypted ? _sPwd : DecryptPassword(_sPwd);
            if (sNewPassword.Equals("EXCEPTION_ERROR"))
            {
                throw new Exception("Error decrypting password");
            }

            using (SqlConnection conn = new SqlConnection(String.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sNewPassword)))
            {
                conn.Open();
                // PathName() and GET_FILESTREAM_TRANSACTION_CONTEXT() need an open transaction,
                // and the token they return stays valid only until it commits, so each file is
                // read before Commit.
                SqlTransaction transaction = conn.BeginTransaction();
                SqlCommand sqlComm = new SqlCommand("SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [DocumentType] = @DocType and [DocumentKey] = @DocKey", conn, transaction);
                sqlComm.Parameters.Add("@DocType", SqlDbType.VarChar).Value = sDocumentType ?? string.Empty;
                sqlComm.Parameters.Add("@DocKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;
                SqlDataReader sqlReader = sqlComm.ExecuteReader();
                while (sqlReader.Read())
                {
                    string path = sqlReader[0].ToString();
                    byte[] txnToken = (byte[])sqlReader[1];
                    // The stored name becomes the output file name; ResolvePathInDirectory rejects
                    // it when it would lead outside DirectoryToSaveFile, for example a name
                    // starting with ..\.
                    string sDocumentName = sqlReader[3].ToString();


                    // SqlFileStream reads the blob through the FILESTREAM path, authorised by the
                    // transaction token from column 1.
                    SqlFileStream fSt = new SqlFileStream(path, txnToken, System.IO.FileAccess.Read);
                    // Read the contents as bytes, into the buffer
                    byte[] buffer = new byte[(int)fSt.Length];
                    fSt.Read(buffer, 0, buffer.Length);
                    fSt.Close();

                    //Now save the file out to the required directory
                    FileStream fsNew = new FileStream(ResolvePathInDirectory(DirectoryToSaveFile, sDocumentName), FileMode.Create, FileAccess.Write, FileShare.Write);
                    fsNew.Write(buffer, 0, buffer.Length);
                    fsNew.Flush();
                    fsNew.Close();
                }
                sqlReader.Close();
                transaction.Commit();
                conn.Close();

                return functionReturnValue;
            }

            }

        /// <summary>
        /// Returns the content of the row matching type and key and sets sFileName to its stored
        /// name; with several rows the last one read wins, and with none it returns null and leaves
        /// sFileName as passed. This overload connects with the process's Windows identity and
        /// ignores the stored user name and password.
        /// </summary>
        public byte[] GetDocument(String sDocumentType, String sDocumentKey, ref string sFileName)
        {
            byte[] buffer = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(String.Format("Data Source={0};Initial Catalog={1};Integrated Security=TRUE", _sSqlServerName, _sSqlDatabaseName)))
                {
                    conn.Open();
                    SqlTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        SqlCommand sqlComm = new SqlCommand("SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [DocumentType] = @DocType and [DocumentKey] = @DocKey", conn, transaction);
                        sqlComm.Parameters.Add("@DocType", SqlDbType.VarChar).Value = sDocumentType ?? string.Empty;
                        sqlComm.Parameters.Add("@DocKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;
                        SqlDataReader sqlReader = sqlComm.ExecuteReader();
                        while (sqlReader.Read())
                        {
                            string path = sqlReader[0].ToString();
                            byte[] txnToken = (byte[])sqlReader[1];
                            string sDocumentName = sqlReader[3].ToString();
                            sFileName = sDocumentName;

                            SqlFileStream fSt = new SqlFileStream(path, txnToken, System.IO.FileAccess.Read);
                            // Read the contents as bytes, into the buffer
                            buffer = new byte[(int)fSt.Length];
                            fSt.Read(buffer, 0, buffer.Length);
                            fSt.Close();

                        }
                        sqlReader.Close();
                        transaction.Commit();

                        conn.Close();

                    }
                    catch
                    {
                        //Code to roll back the transaction as soon as the exception occurs
                        bWriteToErrorLog("clsDocumentHandler:GetDocument:Transaction Rolled Back");
                        // Rolled back before rethrowing so the outer catch, which logs and wraps,
                        // still sees the original error.
                        transaction.Rollback();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("clsDocumentHandler:GetDocument:ex:" + ex.Message);
                throw new Exception("clsDocumentHandler:GetDocument:ex:" + ex.Message);
            }
            return buffer;

        }

        /// <summary>
        /// Fetches one document's content by its GUID id using the process's Windows identity.
        /// Failures while reading are logged and rolled back, and the method returns null rather
        /// than throwing; errors opening the connection are logged and thrown wrapped.
        /// </summary>
        public byte[] GetDocumentById(Guid id)
        {
            byte[] fileContent = null;

            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(@"Data Source=" + _sSqlServerName + @";Initial Catalog=" + _sSqlDatabaseName + @";Integrated Security=TRUE"))
                {
                    sqlConnection.Open();
                    // Start a local transaction.
                    SqlTransaction transaction = sqlConnection.BeginTransaction();
                    SqlDataReader reader = null;

                    try
                    {
                        // Select the file content and context from the table 
                        reader = new SqlCommand(@"SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [Id] = @id", sqlConnection, transaction)
                        {
                            Parameters =
                            {
                                new SqlParameter("@id", SqlDbType.UniqueIdentifier) { Value = id }
                            }
                        }.ExecuteReader();

                        // Get the PathName, GetTransactionContext and content
                        string path = "";
                        byte[] transactionContext = null;
                        // If the id matches no row, path stays empty and the context null, so
                        // opening the SqlFileStream below fails and the method ends up returning
                        // null.
                        while (reader.Read())
                        {
                            path = reader[0].ToString();
                            transactionContext = (byte[])reader[1];
                        }
                        reader.Close();

                        // SequentialScan hints that the blob is read front to back; 0 leaves the
                        // allocation size unspecified.
                        using (SqlFileStream sqlFileStream = new SqlFileStream(path, transactionContext, FileAccess.Read, FileOptions.SequentialScan, 0))
                        {
                            byte[] localfileContent = new byte[sqlFileStream.Length];
                            sqlFileStream.Read(localfileContent, 0, localfileContent.Length);
                            sqlFileStream.Close();

                            fileContent = localfileContent;
                        }
                    }
                    catch(Exception ex)
                    {
                        bWriteToErrorLog("clsDocumentHandler:GetDocument:Transaction Rolled Back. Exception is " + ex.Message);

                        transaction.Rollback();
                    }
                    finally
                    {
                        if(reader != null)
                        {
                            reader.Close();
                        }
                        // After a rollback the transaction's Connection is null, so Commit only
                        // runs when the read succeeded.
                        if (transaction.Connection != null)
                        {
                            transaction.Commit();
                        }
                        sqlConnection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("clsDocumentHandler:GetDocument:ex:" + ex.Message);
                throw new Exception("clsDocumentHandler:GetDocument:ex:" + ex.Message);
            }

            return (fileContent);
        }


        /// <summary>
        /// Fetches one revision of a document: a Revision of 0 or more selects that exact revision,
        /// and a negative one selects the highest revision for this type and key, so -1 means
        /// latest. Returns null when nothing matches; with several matching rows the last read
        /// wins. Uses SQL authentication with the decrypted password.
        /// </summary>
        public byte[] GetDocument(string sDocumentType, string sDocumentKey, ref string sFileName, Int32 Revision)
        {
            byte[] buffer = null;
            try
            {
                SqlTransaction transaction;
                string sNewPassword = AlreadyDecrypted ? _sPwd : DecryptPassword(_sPwd);
                if (sNewPassword.Equals("EXCEPTION_ERROR"))
                {
                    throw new Exception("Error decrypting password");
                }
                using (SqlConnection sqlConn = new SqlConnection(String.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sNewPassword)))
                {
                    sqlConn.Open();
                    transaction = sqlConn.BeginTransaction();

                    try
                    {
                        string sSelect = string.Empty;
                        // Revision is an int, so formatting it into the SQL text can only produce
                        // a number.
                        if (Revision >= 0)
                            sSelect = string.Format("SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [DocumentType] = @DocType and [DocumentKey] = @DocKey and [Revision] = {0}", Revision);
                        else
                            sSelect = "SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT D where [DocumentType] = @DocType and [DocumentKey] = @DocKey and [Revision] = (select MAX([Revision]) from sydocmt where [DocumentKey] = @DocKey and [DocumentType] = @DocType)";

                        SqlCommand sqlComm = new SqlCommand(sSelect, sqlConn, transaction);
                        sqlComm.Parameters.Add("@DocType", SqlDbType.VarChar).Value = sDocumentType ?? string.Empty;
                        sqlComm.Parameters.Add("@DocKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;
                        SqlDataReader sqlReader = sqlComm.ExecuteReader();
                        while (sqlReader.Read())
                        {
                            string path = sqlReader[0].ToString();
                            byte[] txnToken = (byte[])sqlReader[1];
                            string sDocumentName = sqlReader[3].ToString();
                            sFileName = sDocumentName;

                            SqlFileStream fSt = new SqlFileStream(path, txnToken, System.IO.FileAccess.Read);
                            // Read the contents as bytes, into the buffer
                            buffer = new byte[(int)fSt.Length];
                            fSt.Read(buffer, 0, buffer.Length);
                            fSt.Close();

                        }
                        sqlReader.Close();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // bWriteToErrorLog adds its own timestamp, so this line carries two.
                        bWriteToErrorLog(DateTime.Now.ToString() + " \t Error while trying to retrieve document. Error message is " + ex.Message);
                        transaction.Rollback();
                        throw;
                    }
                    finally {
                        sqlConn.Close();
                    }
                }
            }
            
            catch (Exception ex)
            {
                // The wrapper carries the stack trace instead of the message, and this path does
                // not log it; failures decrypting the password or connecting also arrive here.
                throw new Exception("clsDocumentHandler:GetDocument:ex:" + ex.StackTrace);
            }
            return buffer;
        }

        /// <summary>
        /// Returns the absolute path of fileName inside directory, or throws if it would fall
        /// outside. With directory C:\out, "a.pdf" gives C:\out\a.pdf, while "..\a.pdf" resolves to
        /// C:\a.pdf and a rooted name replaces the directory entirely, so both fail the prefix
        /// check. An empty or null directory means the current directory.
        /// </summary>
        private static string ResolvePathInDirectory(string directory, string fileName)
        {
            string baseDir = System.IO.Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, fileName));
            // The trailing separator stops a sibling such as C:\outfiles from passing as inside
            // C:\out; the check below ignores case.
            string basePrefix = baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + System.IO.Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("'" + fileName + "' does not resolve to a location inside '" + baseDir + "'");
            }
            return fullPath;
        }

        /// <summary>
        /// Copies the SecureString into a BSTR to build a managed string, and frees the BSTR in
        /// finally even if the copy throws.
        /// </summary>
        private string SecureStringToString(SecureString value)
        {
            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                valuePtr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(value);
                return System.Runtime.InteropServices.Marshal.PtrToStringBSTR(valuePtr);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(valuePtr);
            }
        }

        /// <summary>
        /// Decrypts _sPwd with _EncryptionKey through the Base64 string overload of
        /// ClsEncryptDecrypt; every caller passes _sPwd as the argument. Any failure, such as a
        /// wrong key, invalid Base64 or a null value, becomes the sentinel "EXCEPTION_ERROR", which
        /// callers turn into an exception.
        /// </summary>
        private string DecryptPassword(string sEncryptedPassword)
        {
            string sDecryptedPassword = string.Empty;
            try
            {
                sDecryptedPassword = ClsEncryptDecrypt.Decrypt(_sPwd, _EncryptionKey);
            }
            catch
            {
                sDecryptedPassword = "EXCEPTION_ERROR";
            }

            return sDecryptedPassword;
        }

        #endregion Document Methods


    }
}
