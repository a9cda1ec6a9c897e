/*
 * Stores documents as rows of the SYDOCMT table and reads their bytes back through SQL Server
 * FILESTREAM access. Connection settings and a stored password live in instance fields, and each
 * method builds and opens its own connection. Byte-array inserts number revisions by reading the
 * highest existing revision for the key inside a named transaction and then inserting, optionally
 * wrapped in EXECUTE AS LOGIN and REVERT. Readers open a transaction because a FILESTREAM path and
 * context are only usable inside one. Many failures are written through bWriteToErrorLog and
 * rethrown as a new Exception whose message is prefixed with the class and method name.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Security;
using System.Security.Principal;
using clsDocumentHandler.Models;
using System.Data.Common;

namespace clsDocumentHandler
{
    /// <summary>
    /// Instances hold no open connection: every database method opens and disposes its own
    /// SqlConnection. One instance can therefore be reused across calls as long as the setting
    /// fields are filled in.
    /// </summary>
    public class clsDocumentHandler
    {
        #region Class properties
        
        /// <summary>
        /// Read by each method as the Data Source of a freshly built connection string, so a change
        /// takes effect on the next call.
        /// </summary>
        public string sSqlServerName
        {
            get
            {
                return this._sSqlServerName;
            }
            set
            {
                _sSqlServerName = value;
            }
        }

        /// <summary>
        /// Used as Initial Catalog in every connection string this class builds.
        /// </summary>
        public string sSqlDatabaseName
        {
            get
            {
                return this._sSqlDatabaseName;
            }
            set
            {
                this._sSqlDatabaseName = value;
            }
        }

        /// <summary>
        /// A value containing a backslash makes the byte-array inserts switch to integrated
        /// security and run their SQL under EXECUTE AS LOGIN with this name. Otherwise it is sent
        /// as the User Id of a SQL login.
        /// </summary>
        public string sUserName
        {
            get
            {
                return this._sUserName;
            }
            set
            {
                this._sUserName = value;
            }
        }

        /// <summary>
        /// Holds the password in the form DecryptPassword expects. It is never placed into a
        /// connection string as is, only after passing through DecryptPassword.
        /// </summary>
        public string sPwd
        {
            get
            {
                return this._sPwd;
            }
            set
            {
                this._sPwd = value;
            }
        }

        /// <summary>
        /// Write-only; the key is read back only inside DecryptPassword.
        /// </summary>
        public string EncryptionKey
        {
            set
            {
                this._EncryptionKey = value;
            }
        }
        #endregion

        #region Class member variables
        
        /// <summary>
        /// Backing fields start as empty strings rather than null, so calls such as Contains on
        /// _sUserName work after the parameterless constructor. A connection string built from them
        /// has an empty Data Source until the properties are set.
        /// </summary>
        private string _sSqlServerName = string.Empty;
        private string _sSqlDatabaseName = string.Empty;
        private string _sUserName = string.Empty;
        private string _sPwd = string.Empty;
        private string _EncryptionKey = string.Empty;
        
        #endregion

        #region Class constructors
        
        
        /// <summary>
        /// Stores the values as given; nothing is validated or decrypted until a database method
        /// runs.
        /// </summary>
        public clsDocumentHandler(string sSqlServerName, string sSqlDatabaseName, string sUserName, string sPwd, string sEncryptionKey)
        {
            _sSqlServerName = sSqlServerName;
            _sSqlDatabaseName = sSqlDatabaseName;
            _sUserName = sUserName;
            _sPwd = sPwd;
            _EncryptionKey = sEncryptionKey;
        }

        /// <summary>
        /// Leaves every setting empty; set the properties, including EncryptionKey, before calling
        /// any method that connects.
        /// </summary>
        public clsDocumentHandler()
        {

        }
        #endregion

        #region Class private methods
        
        /// <summary>
        /// Appends one line to a log file resolved against the process's current directory,
        /// creating the file if it is absent. Each line is the local time, two tabs, then the
        /// message with trailing whitespace removed.
        /// </summary>
        private bool bWriteToErrorLog(string sErrorStr)
        {
            string FileAndPath = "FastReports.log";
            bool bRetValue = true;

            try
            {
                // DateTime.Now.ToString uses the current culture, so the timestamp layout follows
                // the machine's regional settings.
                string sContents = DateTime.Now.ToString() + "\t\t" + sErrorStr.TrimEnd();
                StreamWriter srcFile = new StreamWriter(FileAndPath, true);

                srcFile.WriteLine(sContents);
                srcFile.Flush();
                srcFile.Dispose();
                srcFile.Close();
            }
            catch (Exception Ex)
            {
                // A write failure surfaces as this exception rather than as a false return. When
                // this method is called from a catch block, this exception propagates instead of
                // the one that was being handled.
                bRetValue = false;
                throw new Exception("Error writing to log file:ex:" + Ex.Message);
            }
            finally
            {

            }

            return bRetValue;
        }

        /// <summary>
        /// Resolves a file name against a directory and returns the full path, throwing IOException
        /// unless the result lies inside that directory. GetDocument uses it before writing a file
        /// whose name comes from the database.
        /// </summary>
        private static string CombineWithinDirectory(string sDirectory, string sFileName)
        {
            // A null or empty directory means the current working directory.
            string sBase = Path.GetFullPath(string.IsNullOrEmpty(sDirectory) ? "." : sDirectory);
            string sFull = Path.GetFullPath(Path.Combine(sBase, sFileName));
            // The trailing separator stops a sibling folder from passing the check. For example,
            // C:\docs2\a.pdf does not start with C:\docs\ even though it starts with C:\docs.
            string sPrefix = sBase.EndsWith(Path.DirectorySeparatorChar.ToString()) ? sBase : sBase + Path.DirectorySeparatorChar;

            // The comparison ignores case. With base C:\docs, the name a.pdf resolves to
            // C:\docs\a.pdf and is returned. The name ..\x.pdf resolves to C:\x.pdf, which lacks
            // the prefix and throws. A rooted name replaces the base in Path.Combine and is
            // rejected the same way.
            if (!sFull.StartsWith(sPrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("'" + sFileName + "' does not resolve to a location inside '" + sBase + "'");
            }

            return sFull;
        }


        #endregion

        #region Class public methods
        
        
        /// <summary>
        /// Reads a document from disk plus optional XSD and XML text files and inserts one row with
        /// a server-generated GUID. It returns an empty string on success or a "can not be found"
        /// message for a missing file; other failures are logged and rethrown. Unlike the
        /// byte-array overloads, it writes no revision and always connects with the SQL login.
        /// </summary>
        public string InsertDocument(string sDocumentName, string sXSDFile, string sXMLFile, string sDocumentType, string sDocumentKey)
        {
            string Ret_Val = string.Empty;
            string XsdContents = string.Empty;
            string XmlContents = string.Empty;

            try
            {
                byte[] fileContent;
                FileInfo document;
                // A missing file returns a message before any database work or logging takes
                // place.
                if (File.Exists(sDocumentName))
                {
                    //Read the document
                    document = new FileInfo(sDocumentName);
                    FileStream mydata = new FileStream(document.FullName, FileMode.Open, FileAccess.Read);
                    BinaryReader binaryReader = new BinaryReader(mydata);
                    // The whole file is read in one call. Convert.ToInt32 throws OverflowException
                    // for a file above int.MaxValue bytes, which lands in the outer catch.
                    fileContent = binaryReader.ReadBytes(Convert.ToInt32(mydata.Length)); //CONVERT DATA INTO BYTES
                    binaryReader.Close();
                    mydata.Close();
                }
                else
                {
                    return ("'" + sDocumentName + "' can not be found");
                }

                // An empty path means no XSD. Only a non-empty path that does not exist stops the
                // insert.
                if (!sXSDFile.Equals(string.Empty))
                {
                    if (File.Exists(sXSDFile))
                    {
                        System.IO.FileInfo XsdFile;
                        XsdFile = new System.IO.FileInfo(sXSDFile);
                        FileStream fs = new FileStream(XsdFile.FullName, FileMode.Open, FileAccess.Read);
                        // StreamReader detects the encoding from a byte order mark and otherwise
                        // reads the text as UTF-8.
                        StreamReader sr = new StreamReader(fs);
                        XsdContents = sr.ReadToEnd();
                        sr.Close();
                        fs.Close();
                    }
                    else
                    {
                        return ("'" + sXSDFile + "' can not be found");
                    }
                }

                // Same rule as the XSD file: an empty path leaves XmlContents empty.
                if (!sXMLFile.Equals(string.Empty))
                {
                    if (File.Exists(sXMLFile))
                    {
                        System.IO.FileInfo XmlFile;

                        XmlFile = new System.IO.FileInfo(sXMLFile);
                        FileStream fs = new FileStream(XmlFile.FullName, FileMode.Open, FileAccess.Read);
                        StreamReader sr = new StreamReader(fs);
                        XmlContents = sr.ReadToEnd();
                        sr.Close();
                        fs.Close();
                    }
                    else
                    {
                        return ("'" + sXMLFile + "' can not be found");
                    }
                }
                

                //Get the connection string
                string sPasswordToUse = DecryptPassword(_sPwd);

                // DecryptPassword reports failure with this sentinel instead of throwing, so the
                // check converts it into an exception for the catch below.
                if (sPasswordToUse.Equals("EXCEPTION_ERROR"))
                {
                    throw new Exception("Error decrypting password");
                }

                // This overload always uses the SQL login form, whatever the user name contains.
                string sConnectionStr = string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sPasswordToUse);

                using (SqlConnection scNewConnection = new SqlConnection(sConnectionStr))
                {
                    scNewConnection.Open();
                    

                    // ID is produced by NEWID() on the server, so the caller never receives the
                    // new row's ID from this overload.
                    using (SqlCommand insertCommand = new SqlCommand("INSERT INTO SYDOCMT ([ID], [DOCUMENTTYPE], [DOCUMENTKEY], [DOCUMENTNAME], [DOCUMENTLOCATION], [XMLCONTENT], [XSDCONTENT], [FILECONTENT])" +
                        "values (NEWID(), @fDocType, @fDocKey, @DocName, @DocLoc, @xmlCont, @xsdCont, @fileContent)", scNewConnection))
                    {
                        // A null string argument leaves the parameter value null. SqlClient then
                        // omits it, and the server rejects the command for a missing parameter.
                        insertCommand.Parameters.Add("@fDocType", SqlDbType.VarChar).Value = sDocumentType;
                        insertCommand.Parameters.Add("@fDocKey", SqlDbType.VarChar).Value = sDocumentKey;
                        // Only the file name without its directory is stored, and DOCUMENTLOCATION
                        // is left empty.
                        insertCommand.Parameters.Add("@DocName", SqlDbType.VarChar).Value = document.Name;
                        insertCommand.Parameters.Add("@DocLoc", SqlDbType.VarChar).Value = "";
                        // An empty string is sent when no XML file was given; any non-empty text
                        // must be well-formed XML for the Xml column type to accept it.
                        insertCommand.Parameters.Add("@xmlCont", SqlDbType.Xml).Value = XmlContents;
                        insertCommand.Parameters.Add("@xsdCont", SqlDbType.Text).Value = XsdContents;
                        // Setting the size to the byte count sends the whole array as the Image
                        // value.
                        insertCommand.Parameters.Add("@fileContent", SqlDbType.Image, fileContent.Length).Value = fileContent;
                  
                        insertCommand.ExecuteNonQuery();
                        scNewConnection.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // The message is logged before the rethrow. The new exception keeps only the
                // message, not the original type or stack trace.
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:ex:" + e.Message);
                Ret_Val = e.Message;
                throw new Exception("clsDocumentHandler:InsertDocument:ex:" + e.Message); ;
            }
            return Ret_Val;
        }

        /// <summary>
        /// Inserts caller-supplied bytes as the next revision of sDocumentKey. sXSDFile and
        /// sXMLFile are stored as the text itself, not read as paths. It returns an empty string on
        /// success, or the error message when the insert failed and was rolled back. It throws when
        /// decryption, connecting, the revision read or the rollback fails.
        /// </summary>
        public string InsertDocument(byte[] fsDocument, string sDocumentName, string sXSDFile, string sXMLFile, string sDocumentType, string sDocumentKey, string sDebtorCreditor, string sModule, decimal dNexusYearPeriod, string sNexusLogin, string sChildRecord)
        {
            string Ret_Val = string.Empty;
            byte[] fileContent;
            int dRevision = 0;
            bool bImpersonateCredentials = false;

            try
            {
                // The array is used as is. A null array fails at fileContent.Length in the insert
                // step and is handled by the rollback path.
                fileContent = fsDocument;

                //Get the connection string
                string sPasswordToUse = DecryptPassword(_sPwd);

                if (sPasswordToUse.Equals("EXCEPTION_ERROR"))
                {
                    throw new Exception("Error decrypting password");
                }
                
                string sConnectionStr = string.Empty;

                // A domain-style name selects integrated security. The connection then
                // authenticates as the process's Windows identity, and the decrypted password is
                // not used.
                if (this._sUserName.Contains("\\"))
                {
                    bImpersonateCredentials = true;

                    sConnectionStr = string.Format(@"Data Source={0};Initial Catalog={1};Integrated Security=TRUE "
                        , this._sSqlServerName
                        , this._sSqlDatabaseName);
                }
                else
                {

                    sConnectionStr = string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sPasswordToUse);
                }

                // Disposing the connection also ends a transaction that is still open when an
                // exception escapes before commit or rollback.
                using (SqlConnection scNewConnection = new SqlConnection(sConnectionStr))
                {
                    scNewConnection.Open();

                    
                    // One named transaction spans the revision read and the insert so that both
                    // run on this connection. The same name is passed to Rollback below.
                    SqlTransaction transaction = scNewConnection.BeginTransaction("DocInsert");
                    
                    // Then retrieve revision

                    string sSql = string.Empty;
                        
                        // When impersonating, the SELECT runs between EXECUTE AS LOGIN and REVERT
                        // in one batch. Doubling single quotes keeps the login name a single T-SQL
                        // string literal.
                        if (bImpersonateCredentials)
                        {
                            sSql += string.Format(@"EXECUTE AS LOGIN = '{0}'", this._sUserName.Replace("'", "''"));
                            sSql += Environment.NewLine;
                        }

                        // The maximum is taken over DocumentKey only, ignoring DocumentType, so
                        // revisions are numbered per key across all document types.
                        sSql += @"SELECT [RECNUM], [DocumentType], [DocumentKey], [Revision] FROM Sydocmt D WHERE (([DocumentKey]= @docKey) and (D.[Revision] = (select MAX([Revision]) from Sydocmt where [DocumentKey]= @docKey)))";

                        if (bImpersonateCredentials)
                        {
                            sSql += "REVERT";
                        }

                    SqlCommand readCommand = new SqlCommand(sSql, scNewConnection
                        , transaction);
                    // A null key is sent as an empty string here, while the insert below sends
                    // sDocumentKey itself.
                    readCommand.Parameters.Add("@docKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;
                    SqlDataReader reader = readCommand.ExecuteReader(CommandBehavior.SingleRow);
                    // With no row for the key, dRevision stays 0, so the first stored revision is
                    // 0. With an existing maximum of 3, the reader yields 3 and the new row gets
                    // 4.
                    while (reader.Read())
                    {
                        dRevision = Convert.ToInt32(reader["Revision"]);
                        dRevision++;

                    }
                    // The reader is closed before the insert, because a connection without
                    // multiple active result sets allows only one open reader.
                    reader.Close();
                    reader.Dispose();

                    // Only failures from here on are rolled back and reported through the return
                    // value; earlier ones go to the outer catch.
                    try
                    {
                        string sInsertSql = string.Empty;

                        if (bImpersonateCredentials)
                        {
                            sInsertSql += string.Format(@"EXECUTE AS LOGIN = '{0}'", this._sUserName.Replace("'", "''"));
                            sInsertSql += Environment.NewLine;
                        }

                        
                        sInsertSql += "INSERT INTO SYDOCMT ([ID],[NEXUSPERIOD], [DEBTORCREDITOR], [DOCUMENTTYPE], [DOCUMENTKEY], [REVISION], [DOCUMENTNAME], [MODULE], [XMLCONTENT], [XSDCONTENT], [FILECONTENT], [NEXUSUSER], [CHILDRECORD])";                       
                        sInsertSql += "values (NEWID(), @NexusPeriod, @DebtorCreditor, @fDocType, @fDocKey, @fRevision, @DocName, @Module, @xmlCont, @xsdCont, @fileContent, @nexususer, @childrecord)";

                        if (bImpersonateCredentials)
                        {
                            sInsertSql += "REVERT";
                        }

                        using (SqlCommand insertCommand = new SqlCommand(sInsertSql, scNewConnection
                            , transaction))
                        {
                            insertCommand.Parameters.Add("@NexusPeriod", SqlDbType.Decimal).Value = dNexusYearPeriod;

                            insertCommand.Parameters.Add("@DebtorCreditor", SqlDbType.VarChar).Value = sDebtorCreditor;
                            insertCommand.Parameters.Add("@fDocType", SqlDbType.VarChar).Value = sDocumentType;
                            insertCommand.Parameters.Add("@fDocKey", SqlDbType.VarChar).Value = sDocumentKey;
                            insertCommand.Parameters.Add("@fRevision", SqlDbType.Int).Value = dRevision;
                            
                            insertCommand.Parameters.Add("@DocName", SqlDbType.VarChar).Value = sDocumentName;

                            insertCommand.Parameters.Add("@Module", SqlDbType.VarChar).Value = sModule;
                            
                            // In this overload these arguments carry the XML and XSD content
                            // directly.
                            insertCommand.Parameters.Add("@xmlCont", SqlDbType.Xml).Value = sXMLFile;
                            insertCommand.Parameters.Add("@xsdCont", SqlDbType.Text).Value = sXSDFile;
                            insertCommand.Parameters.Add("@fileContent", SqlDbType.Image, fileContent.Length).Value = fileContent;

                            insertCommand.Parameters.Add("@nexususer", SqlDbType.VarChar).Value = sNexusLogin;

                            // Only "F", in any case and ignoring trailing whitespace, maps to 0;
                            // every other value, including an empty string, maps to 1. A null
                            // sChildRecord throws here and is rolled back like any insert failure.
                            insertCommand.Parameters.Add("@childrecord", SqlDbType.Int).Value = (sChildRecord.ToUpper().TrimEnd() == "F")? 0:1;

                            insertCommand.ExecuteNonQuery();

                            // Commit sits inside the try, so a failed commit also takes the
                            // rollback path.
                            transaction.Commit();
                        }
                    }
                    catch (Exception e)
                    {
                        // A successful rollback swallows the error: it is logged and returned as
                        // Ret_Val instead of being thrown.
                        try
                        {
                            transaction.Rollback("DocInsert");
                            Ret_Val = e.Message;
                            bWriteToErrorLog("clsDocumentHandler:InsertDocument:Attempting Roll Back:ex:" + e.Message);
                        }
                        catch
                        {
                            // If the rollback itself fails, the message is rethrown, and the outer
                            // catch logs and wraps it again. The final message then carries both
                            // prefixes, clsDocumentHandler:InsertDocument:ex:InsertDocument:ex:
                            // followed by the original text.
                            bWriteToErrorLog("clsDocumentHandler:InsertDocument:Failed Roll Back:ex:" + e.Message);
                            Ret_Val = "Failed rolling back transaction";
                            throw new Exception("InsertDocument:ex:" + e.Message); ;
                        }
                    }

                    scNewConnection.Close();
                }
            }
            catch (Exception e)
            {
                // Reached for decryption, connection and revision-read failures, and for failed
                // rollbacks.
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:General Exception:ex:" + e.Message);
                Ret_Val = e.Message;
                throw new Exception("clsDocumentHandler:InsertDocument:ex:" + e.Message); ;
            }
            return Ret_Val;
        }


        /// <summary>
        /// Performs the same revision-numbered insert as the byte-array InsertDocument, then reads
        /// the new row back and returns it. InsertStatus is empty on success. When the insert was
        /// rolled back, InsertStatus holds the error message and the other fields are left unset.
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
                string passwordToUse = DecryptPassword(_sPwd);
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

                // Logs the connection settings with the password masked. In the
                // integrated-security case the logged text still shows a User Id, although the
                // real connection string has none.
                bWriteToErrorLog("clsDocumentHandler:InsertDocument:Select: " + string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password=****;", _sSqlServerName, _sSqlDatabaseName, _sUserName));

                // Disposing the connection also ends a transaction still open when an exception
                // escapes.
                using (SqlConnection connection = new SqlConnection(connectionStr))
                {
                    connection.Open();


                    SqlTransaction transaction = connection.BeginTransaction("DocInsert");

                    // Then retrieve revision

                    string sql = string.Empty;

                    if (impersonateCredentials)
                    {
                        sql += string.Format(@"EXECUTE AS LOGIN = '{0}'", _sUserName.Replace("'", "''"));
                        sql += Environment.NewLine;
                    }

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

                        // @uid is declared in the batch so that the same GUID can be inserted and
                        // then returned by the trailing SELECT, which is placed after REVERT.
                        insertSql += " DECLARE @uid uniqueidentifier; SET @uid = NEWID(); ";
                        insertSql += "INSERT INTO SYDOCMT ([ID],[NEXUSPERIOD], [DEBTORCREDITOR], [DOCUMENTTYPE], [DOCUMENTKEY], [REVISION], [DOCUMENTNAME], [MODULE], [XMLCONTENT], [XSDCONTENT], [FILECONTENT], [NEXUSUSER], [CHILDRECORD])";
                        insertSql += "values (@uid, @NexusPeriod, @DebtorCreditor, @fDocType, @fDocKey, @fRevision, @DocName, @Module, @xmlCont, @xsdCont, @fileContent, @nexususer, @childrecord)";

                        if (impersonateCredentials)
                        {
                            insertSql += "REVERT";
                        }

                        // This SELECT produces the batch's only result set, so ExecuteScalar
                        // returns the new GUID.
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

                            // The read-back below runs after Commit, on the same connection and
                            // outside any transaction. If it throws, the catch tries to roll back
                            // the committed transaction. That rollback fails, so the method throws
                            // even though the row is already stored.
                            var result = insertCommand.ExecuteScalar();
                            transaction.Commit();

                            if (result != null)
                            {
                                // The scalar is the @uid value selected by the batch, cast
                                // directly to Guid.
                                var Id = (Guid)result;

                                var sqlCommand = connection.CreateCommand();
                                sqlCommand.CommandType = CommandType.Text;
                                sqlCommand.CommandText = " SELECT ID, RECNUM, DocumentType, DocumentKey, Revision, DebtorCreditor FROM [sydocmt] WHERE ID = @id ";
                                sqlCommand.Parameters.Add(new SqlParameter("@id", SqlDbType.UniqueIdentifier) { Value = Id });

                                DbDataReader sqlReader = sqlCommand.ExecuteReader();
                                while (sqlReader.Read())
                                {
                                    // Recnum and Revision are unboxed directly and must be
                                    // non-null ints. The string columns become null when they hold
                                    // DBNull.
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

            // rv stays null when the insert was rolled back, so a bare object carrying only the
            // message is returned.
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
        /// Writes every row matching the type and key to DirectoryToSaveFile under its
        /// DOCUMENTNAME, then returns an empty string. Rows with the same name overwrite each other
        /// through FileMode.Create, so the last one read wins. No exception is caught here, so
        /// failures propagate unlogged.
        /// </summary>
        public string GetDocument(string sDocumentType, string sDocumentKey, string DirectoryToSaveFile)
        {
            string sRetVal = string.Empty;

            //Get the connection string
            string sPasswordToUse = DecryptPassword(_sPwd);

            if (sPasswordToUse.Equals("EXCEPTION_ERROR"))
            {
                throw new Exception("Error decrypting password");
            }

            string sConnectionStr = string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sPasswordToUse);

            using (SqlConnection scNewConnction = new SqlConnection(sConnectionStr))
            {
                scNewConnction.Open();
                // FILESTREAM access needs an open transaction. GET_FILESTREAM_TRANSACTION_CONTEXT
                // returns the token SqlFileStream needs, and PathName gives the blob's logical
                // path.
                SqlTransaction transaction = scNewConnction.BeginTransaction();

                // Select the file content and context from the table 
                SqlCommand command = new SqlCommand(@"SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [DocumentType] = @docType and [DocumentKey] = @docKey", scNewConnction, transaction);
                // Null type or key values become empty strings, so they match only rows stored
                // with empty values.
                command.Parameters.Add("@docType", SqlDbType.VarChar).Value = sDocumentType ?? string.Empty;
                command.Parameters.Add("@docKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;


                // Get the PathName, GetTransactionContext and content
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // The path and context are taken per row, since each row's blob has its own
                    // path.
                    string path = reader[0].ToString();
                    byte[] transactionContext = (byte[])reader[1];
                    string sFileName = reader[3].ToString();

                    using (SqlFileStream stream = new SqlFileStream(path, transactionContext, FileAccess.Read))
                    {
                        byte[] content = new byte[stream.Length];
                        stream.Read(content, 0, (int)content.Length);
                        stream.Close();

                        // CombineWithinDirectory throws IOException if the stored name leads
                        // outside the target directory, for instance through .. segments or a
                        // rooted path.
                        using (FileStream fileStream = new FileStream(CombineWithinDirectory(DirectoryToSaveFile, sFileName), FileMode.Create, FileAccess.Write, FileShare.Write))
                        {
                            fileStream.Write(content, 0, content.Length);
                            fileStream.Flush();
                            fileStream.Close();
                        }
                    }
                }
                reader.Close();
                // Commit ends the FILESTREAM context only after every stream has been read and
                // closed.
                transaction.Commit();
                scNewConnction.Close();
            }

            return (sRetVal);
        }


        /// <summary>
        /// Returns the bytes for the type and key and sets sFileName, connecting with integrated
        /// security as the process identity rather than the stored login. If several rows match,
        /// the last row read supplies both the bytes and the name. With no match, the result is
        /// null and sFileName keeps its incoming value.
        /// </summary>
        public byte[] GetDocument(string sDocumentType, string sDocumentKey, ref string sFileName)
        {
            byte[] fileContent = null;
            
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(@"Data Source=" + _sSqlServerName + @";Initial Catalog=" + _sSqlDatabaseName + @";Integrated Security=TRUE"))
                {
                    sqlConnection.Open();
                    // Start a local transaction.
                    SqlTransaction transaction = sqlConnection.BeginTransaction();

                    try
                    {
                        // Select the file content and context from the table 
                        SqlCommand command = new SqlCommand(@"SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [DocumentType] = @docType and [DocumentKey] = @docKey", sqlConnection, transaction);
                        command.Parameters.Add("@docType", SqlDbType.VarChar).Value = sDocumentType ?? string.Empty;
                        command.Parameters.Add("@docKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;

                        // Get the PathName, GetTransactionContext and content
                        SqlDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            string path = reader[0].ToString();
                            byte[] transactionContext = (byte[])reader[1];
                            string docName = reader[3].ToString();
                            sFileName = docName;

                            using (SqlFileStream sqlFileStream = new SqlFileStream(path, transactionContext, FileAccess.Read))
                            {
                                byte[] localfileContent = new byte[sqlFileStream.Length];
                                sqlFileStream.Read(localfileContent, 0, (int)localfileContent.Length);
                                sqlFileStream.Close();

                                fileContent = localfileContent;
                            }
                        }
                        reader.Close();
                        transaction.Commit();
                        sqlConnection.Close();
                    }
                    catch
                    {
                        // A read failure is rolled back, logged and rethrown.
                        bWriteToErrorLog("clsDocumentHandler:GetDocument:Transaction Rolled Back");
                        
                        transaction.Rollback();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                bWriteToErrorLog("clsDocumentHandler:GetDocument:ex:" + ex.Message);
                // The outer catch logs again and rethrows with only the message, so a failed read
                // produces two log lines.
                throw new Exception("clsDocumentHandler:GetDocument:ex:" + ex.Message);
            }

            return (fileContent);
        }

        /// <summary>
        /// Reads the FILESTREAM content of the row with the given ID, using integrated security. A
        /// failure inside the transaction is logged and rolled back, and the method returns null
        /// instead of throwing. Connection failures reach the outer catch and are rethrown.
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
                        // With no matching row, path stays empty and the context null, so opening
                        // the SqlFileStream fails and the inner catch leaves fileContent null.
                        byte[] transactionContext = null;
                        while (reader.Read())
                        {
                            path = reader[0].ToString();
                            transactionContext = (byte[])reader[1];
                        }
                        reader.Close();

                        // The reader is already closed, and only the last row's path and context
                        // are used. SequentialScan hints a front-to-back read, and 0 requests no
                        // allocation size.
                        using (SqlFileStream sqlFileStream = new SqlFileStream(path, transactionContext, FileAccess.Read, FileOptions.SequentialScan, 0))
                        {
                            byte[] localfileContent = new byte[sqlFileStream.Length];
                            sqlFileStream.Read(localfileContent, 0, (int)localfileContent.Length);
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
                        // SqlTransaction.Connection becomes null once the transaction is committed
                        // or rolled back, so this commits only when the catch above did not roll
                        // back.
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
        /// A Revision of 0 or more selects that exact revision. A negative value selects the
        /// highest revision for the same type and key. Returns null when no row matches; a failure
        /// inside the transaction is rolled back and rethrown.
        /// </summary>
        public byte[] GetDocument(string sDocumentType, string sDocumentKey, ref string sFileName, int Revision)
        {
            byte[] fileContent = null;

            try
            {
                //Get the connection string
                string sPasswordToUse = DecryptPassword(_sPwd);

                if (sPasswordToUse.Equals("EXCEPTION_ERROR"))
                {
                    throw new Exception("Error decrypting password");
                }

                string sConnectionStr = string.Format(@"Data Source={0};Initial Catalog={1};User Id={2};Password={3};", _sSqlServerName, _sSqlDatabaseName, _sUserName, sPasswordToUse);

                using (SqlConnection sqlConnection = new SqlConnection(sConnectionStr))
                {
                    sqlConnection.Open();
                    // Start a local transaction.
                    SqlTransaction transaction = sqlConnection.BeginTransaction();

                    try
                    {
                        string strSql = string.Empty;

                        // Revision is an int formatted into the SQL text, while the type and key
                        // stay parameters.
                        if (Revision >= 0)
                        {
                            strSql = string.Format(@"SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT where [DocumentType] = @docType and [DocumentKey] = @docKey and [Revision] = {0}"
                                , Revision);
                        }
                        else
                        {
                            // This MAX filters by both key and type, unlike the insert-side
                            // numbering, which filters by key only. For a key shared by several
                            // types, it can therefore return a lower revision than the key's
                            // overall maximum.
                            strSql = @"SELECT fileContent.PathName(), GET_FILESTREAM_TRANSACTION_CONTEXT(), [FILECONTENT], [DOCUMENTNAME] FROM SYDOCMT D where [DocumentType] = @docType and [DocumentKey] = @docKey and [Revision] = (select MAX([Revision]) from sydocmt where [DocumentKey] = @docKey and [DocumentType] = @docType)";
                        }
                        // Select the file content and context from the table 
                        SqlCommand command = new SqlCommand(strSql, sqlConnection, transaction);
                        command.Parameters.Add("@docType", SqlDbType.VarChar).Value = sDocumentType ?? string.Empty;
                        command.Parameters.Add("@docKey", SqlDbType.VarChar).Value = sDocumentKey ?? string.Empty;

                        // Get the PathName, GetTransactionContext and content
                        SqlDataReader reader = command.ExecuteReader();
                        // If several rows match, the last row read supplies both the bytes and
                        // sFileName.
                        while (reader.Read())
                        {
                            string path = reader[0].ToString();
                            byte[] transactionContext = (byte[])reader[1];
                            string docName = reader[3].ToString();
                            sFileName = docName;

                            using (SqlFileStream sqlFileStream = new SqlFileStream(path, transactionContext, FileAccess.Read))
                            {
                                byte[] localfileContent = new byte[sqlFileStream.Length];
                                sqlFileStream.Read(localfileContent, 0, (int)localfileContent.Length);
                                sqlFileStream.Close();

                                fileContent = localfileContent;
                            }
                        }
                        reader.Close();
                        transaction.Commit();
                    }
                    catch
                    {
                        // Rollback happens before the rethrow, and the finally block then closes
                        // the connection either way.
                        transaction.Rollback();
                        throw;
                    }
                    finally
                    {
                        sqlConnection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // This overload does not log; failures are only wrapped with the method prefix.
                throw new Exception("clsDocumentHandler:GetDocument:ex:" + ex.Message);
            }

            return (fileContent);
        }

        /// <summary>
        /// Copies the SecureString into an unmanaged BSTR and builds a managed string from it. The
        /// BSTR is freed in finally, so the unmanaged copy is released even when the conversion
        /// throws.
        /// </summary>
        private String SecureStringToString(SecureString value)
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
        /// Decrypts the stored _sPwd with _EncryptionKey through ClsEncryptDecrypt.Decrypt and
        /// returns the plain text.
        /// </summary>
        private string DecryptPassword(string sEncryptedPassword)
        {
            string decodedPwd = string.Empty;
            
            try
            {
                decodedPwd = ClsEncryptDecrypt.Decrypt(_sPwd, _EncryptionKey);
            }
            catch
            {
                // Any exception becomes the sentinel EXCEPTION_ERROR, which each calling method
                // compares against and converts into an exception. A decrypted password equal to
                // that text would be treated as a failure.
                decodedPwd = "EXCEPTION_ERROR";
            }


            return (decodedPwd);
        }

        #endregion

    }
}
