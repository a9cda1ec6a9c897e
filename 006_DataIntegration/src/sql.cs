/*
 * Wraps one SqlConnection and two reusable SqlCommand objects, one for text batches and one set to
 * CommandType.StoredProcedure, and runs SQL through them in several ways: mapping rows onto
 * objects by reflection, filling DataTables and DataSets, reading a single int, decimal, string or
 * bool, running non-queries and scalars, and handing back live readers. Most execute methods
 * follow the same sequence. SQLOpenConnection opens or wires the shared connection, the command's
 * parameters are cleared and replaced, the command is prepared and run, and SQLCloseConnection
 * runs in a finally block. That close leaves the connection open while
 * DoNotCloseSqlServerConnection stays true. The connection, both commands and the dbReader field
 * are shared, so calls on one instance have to run one after another. Failures are logged, mostly
 * through CatchErrorHandler, and ThrowErrorsUpTheChain and CloseOnException then decide whether to
 * rethrow, exit the process or return a default value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using Brarara;


namespace DataIntegration
{
    public class sql
    {   

        /// <summary>
        /// Logger built by both constructors from the name passed in. WriteInformation records each
        /// statement before it runs, and WriteCritical records failures.
        /// </summary>
        readonly EtLogTrace Log;
        public bool ShowMessageBoxes { get; set; } = true;

        /// <summary>
        /// When true, the catch block of each execute method rethrows the original exception after
        /// logging, so CloseOnError is not reached and no default value is returned. When false,
        /// most of them fall through to CloseOnError and then return their default or partly built
        /// result.
        /// </summary>
        public bool ThrowErrorsUpTheChain { get; set; } = true;

        /// <summary>
        /// Read only by CloseOnError, and only when ThrowErrorsUpTheChain is false. The true
        /// default therefore has no effect until rethrowing is switched off.
        /// </summary>
        public bool CloseOnException { get; set; } = true;

        /// <summary>
        /// Shared by every reader-based method and overwritten on each call. The DataReader methods
        /// hand this same object to the caller, so a later call on the instance replaces the field
        /// while the caller may still hold the old reader.
        /// </summary>
        internal SqlDataReader dbReader;
        internal bool dbConnect;
        /// <summary>
        /// Connection string captured at construction. It is read only by the empty-string check in
        /// SQLOpenConnection, so later changes to dbConnection.ConnectionString do not update it.
        /// </summary>
        readonly string sSqlConnectionString = string.Empty;

        /// <summary>
        /// Write-only property that sets the timeout, in seconds, on both shared commands at once.
        /// No method resets it, so the value stays for all later calls. SqlCommand treats 0 as no
        /// limit and rejects negative values with an ArgumentException.
        /// </summary>
        public int CommandTimeOut
        {
            set
            {
                dbCommandSql.CommandTimeout = value;
                dbCommandSqlStoredProcedure.CommandTimeout = value;
            }
        }

        /// <summary>
        /// Both constructors replace this instance, so the connection created by this initializer
        /// is not the one queries run on.
        /// </summary>
        public SqlConnection dbConnection = new SqlConnection();
        /// <summary>
        /// Reused for every text query. Each method clears its Parameters and sets CommandText
        /// before running it, so only the connection and the timeout carry over between calls.
        /// </summary>
        internal SqlCommand dbCommandSql = new SqlCommand();
        /// <summary>
        /// Reused for every stored procedure call. SQLOpenConnection sets its CommandType to
        /// StoredProcedure, so CommandText must hold a procedure name rather than a batch.
        /// </summary>
        internal SqlCommand dbCommandSqlStoredProcedure = new SqlCommand();

        /// <summary>
        /// While this is true, which is the default, SQLCloseConnection does nothing. The
        /// connection opened by the first call then stays open for the life of the instance, and
        /// later calls skip Open. Set it to false to close after each call; the next call then
        /// reopens the connection through SQLOpenConnection.
        /// </summary>
        public bool DoNotCloseSqlServerConnection = true;

        //Constructor with name of the log
        public sql(string sName)
        {
            // Reads the connection string from DataAccessConfiguration. The sName argument only
            // names the log.
            var myDbConfig = new DataAccessConfiguration();
            Log = new EtLogTrace(sName, "DataIntegration");
            dbConnection = new SqlConnection(myDbConfig.DbConnectionString);
            sSqlConnectionString = dbConnection.ConnectionString;
        }

        /// <summary>
        /// Keeps a reference to the caller's connection, so this instance and the caller share its
        /// state. SQLCloseConnection may close it, and a connection that is already open is used as
        /// it is.
        /// </summary>
        public sql(SqlConnection prmDbConnection, string sName)
        {
            Log = new EtLogTrace(sName, "DataIntegration");
            dbConnection = prmDbConnection;
            sSqlConnectionString = dbConnection.ConnectionString;
        }
        #region Set Up MS SQL Database Member Functions

        /// <summary>
        /// Called at the start of every execute method to make sure the shared connection is open
        /// and both commands are bound to it. Returns true when the connection is ready. Returns
        /// false only when opening throws and the exception is not rethrown.
        /// </summary>
        internal bool SQLOpenConnection(string dbConnectionString, string dbConnectionType)
        {
            // An empty string captured at construction is only logged here, because the exception
            // is caught at once. The method then continues, Open below fails on the empty
            // connection string, and that failure goes through the second catch.
            try
            {
                if (string.IsNullOrEmpty(sSqlConnectionString))
                {
                    throw new Exception("Empty database connection string");
                }
            }
            catch (Exception ex)
            {
                Log.WriteCritical("Exception :" + ex);
            }

            try
            {
                // Only a Closed connection is opened. Any other state, such as Open or Broken,
                // goes to the else branch, which binds the commands but does not reopen the
                // connection.
                if (dbConnection.State == ConnectionState.Closed)
                {
                    // open new connection
                    dbConnection.Open();
                    dbCommandSql.Connection = dbConnection;
                    dbCommandSqlStoredProcedure.Connection = dbConnection;
                    dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;

                }
                else
                {
                    // This branch covers a connection that was already open before the first call,
                    // such as one passed to the second constructor. The commands still need
                    // binding, and the null checks keep this from being repeated on every call.
                    if (dbCommandSql.Connection == null)
                    {
                        dbCommandSql.Connection = dbConnection;
                    }
                    if (dbCommandSqlStoredProcedure.Connection == null)
                    {
                        dbCommandSqlStoredProcedure.Connection = dbConnection;
                        dbCommandSqlStoredProcedure.CommandType = CommandType.StoredProcedure;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under the method name in place of a query text.
                CatchErrorHandler(ex, "SQLOpenConnection");
                if (ThrowErrorsUpTheChain) { throw; }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when closing is skipped or succeeds, and false only when Close throws and
        /// the exception is not rethrown. It is called from finally blocks, so it runs after
        /// success and after both swallowed and rethrown errors.
        /// </summary>
        public bool SQLCloseConnection()
        {
            if (!DoNotCloseSqlServerConnection)
            {
                try
                {
                    if (dbConnection.State == ConnectionState.Open)
                    {
                        dbConnection.Close();
                    }
                }
                catch (Exception ex)
                {
                    CatchErrorHandler(ex, "SqlCloseConnection");
                    if (ThrowErrorsUpTheChain) { throw; }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Can be called from another thread while a command runs on this instance. It cancels both
        /// commands because either one may be the active one; SqlCommand.Cancel does nothing when
        /// its command is not executing.
        /// </summary>
        public void CancelSqlCommand()
        {
            dbCommandSql.Cancel();
            dbCommandSqlStoredProcedure.Cancel();
        }

        /// <summary>
        /// Returns true when the object exists and its version is at least
        /// majorVersion.minorVersion. Only objects of type P or PC count as existing. The batch
        /// reads the version from the object's stored definition. The major part is the text
        /// between 'Version:' and '$Revision:'. The minor part is the text after '$Revision:' up to
        /// the next '$', at most nineteen characters. With both version arguments left at 0, an
        /// unparseable version counts as 0 and passes.
        /// </summary>
        public bool DoesSqlObjectExists(string objectName, string objectType, int majorVersion = 0, int minorVersion = 0)
        {
            const string sSql = @" 
         DECLARE @ObjectToCheck VARCHAR(80)  
         DECLARE @ObjectTypeToCheck VARCHAR(2)  
         DECLARE @Exists VARCHAR(1)  
         DECLARE @MajorVersion VARCHAR(3)  
         DECLARE @MinorVersion VARCHAR(3)  
         DECLARE @TempMinorVersion VARCHAR(20)  
         DECLARE @idx INT  
         SET @ObjectToCheck = @prmObjectName 
                 SET @ObjectTypeToCheck = @prmObjectType SET @Exists = ''  SET @MajorVersion = ''  SET @MinorVersion = ''  SET @idx = 1  IF  NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(@ObjectToCheck) AND type in (N'P', N'PC'))  BEGIN         SET @Exists = 'N'  END  ELSE  BEGIN         SET @Exists = 'Y'  END  SELECT  @MajorVersion = RTRIM(LTRIM(REPLACE(SUBSTRING(definition,CHARINDEX('Version:',definition),CHARINDEX('$Revision:',definition)-CHARINDEX('Version:',definition)),'Version:',''))),  @TempMinorVersion= RTRIM(LTRIM(REPLACE(SUBSTRING(definition,CHARINDEX('$' + 'Revision:',definition),20),'$Revision:','')))  FROM sys.sql_modules   WHERE object_id = (OBJECT_ID(@ObjectToCheck));  WHILE @idx < 20 AND SUBSTRING(@TempMinorVersion,@idx,1) != '$'  BEGIN  SET @MinorVersion = @MinorVersion + SUBSTRING(@TempMinorVersion,@idx,1)  SET @idx = @idx + 1  END  SET @MinorVersion = RTRIM(LTRIM(@MinorVersion))  SELECT @Exists + ',' +  @MajorVersion + ',' + @MinorVersion 		
";

            // The sizes 80 and 2 match the VARCHAR variables the batch copies these values into.
            // Trim strips surrounding spaces, and a null objectName or objectType throws
            // NullReferenceException here, before any database call.
            var objectParameters = new[]
            {
                new SqlParameter("@prmObjectName", SqlDbType.VarChar, 80) { Value = objectName.Trim() },
                new SqlParameter("@prmObjectType", SqlDbType.VarChar, 2) { Value = objectType.Trim() }
            };

            // The batch returns one string of the form "Exists,Major,Minor". For a missing
            // procedure nothing matches in sys.sql_modules, so both version parts stay empty and
            // the result is "N,,". A string cast fails if the scalar comes back as null, which
            // happens when errors are swallowed. An object with a version older than the one asked
            // for counts as missing.
            var existsAndVersion = (string)executeScalar(sSql, objectParameters);
            // 'N,,' has length 3, so a missing object with no version text skips the version test.
            // Example: for 'Y,2,15' with majorVersion 2 and minorVersion 10, major equals 2 and 15
            // is not below 10, so the test passes and the leading 'Y' gives true. With
            // majorVersion 3 the method returns false. A part that fails to parse becomes 0.
            if (existsAndVersion.Length > 3)
            {
                string[] versions = existsAndVersion.Split(',');
                int.TryParse(versions[1], out int major);
                int.TryParse(versions[2], out int minor);
                if (major < majorVersion || (major == majorVersion && minor < minorVersion)) return false;
            }
            return existsAndVersion.Substring(0, 1) == "Y";
        }

        /// <summary>
        /// Runs the query with no parameters and builds each object with T's parameterless
        /// constructor.
        /// </summary>
        public List<T> ExecuteSqlQueryToNamedClass<T>(string SqlQuery)
        {
            return ExecuteSqlQueryToNamedClass<T>(SqlQuery, null);
        }

        public List<T> ExecuteSqlQueryToNamedClass<T>(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            return ExecuteSqlQueryToNamedClass<T>(SqlQuery, Sqlparameter, null);
        }

        /// <summary>
        /// Maps each row onto a new T by matching column names to property names without regard to
        /// case. Every column must have a property, but properties with no column keep their
        /// initial values. Each value's runtime type must equal the property type exactly. So a
        /// NULL, which arrives as DBNull, throws the mismatch exception, and so does an int column
        /// read into a long or a nullable property. ArgumentParameters go to T's constructor for
        /// every row.
        /// </summary>
        public List<T> ExecuteSqlQueryToNamedClass<T>(string SqlQuery, SqlParameter[] Sqlparameter, params object[] ArgumentParameters)
        {

            var dataList = new List<T>();

            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                // Clearing first removes the previous call's parameters. A SqlParameter can belong
                // to only one collection, so this also lets the same parameter objects be passed
                // in again on this instance.
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;
                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);
                // With no rows the mapping checks are skipped, so a class that does not match goes
                // undetected and an empty list comes back.
                if (dbReader.HasRows)
                {
                    //Check the fields
                    var fieldCount = dbReader.FieldCount;
                    var propertyCount = typeof(T).GetProperties().Length;
                    // Example: a query with 4 columns and a class with 3 properties throws here. A
                    // query with 2 columns against 3 properties passes, and the extra property is
                    // left unset.
                    if (fieldCount > propertyCount)
                    {
                        throw new Exception("Class Properties do not match sql query field count");
                    }

                    var columnNames = new List<string>();
                    for (int i = 0; i < fieldCount; i++)
                    {
                        columnNames.Add(dbReader.GetName(i));
                    }

                    var propertiesNames = new List<string>();

                    foreach (PropertyInfo prop in typeof(T).GetProperties())
                    {
                        propertiesNames.Add(prop.Name);

                    }

                    // propertyIndex[c] holds the position in propertiesNames of the property for
                    // column c. It is built once and used for every row. If two properties differ
                    // only by case, FindIndex takes the first one. Two columns with the same name
                    // both map to one property, and the later column's value wins.
                    var propertyIndex = new int[dbReader.FieldCount];
                    var columnOrdinal = 0;

                    //Check every column note which index if order that matches Column order
                    foreach (var Column in columnNames)
                    {
                        var pos = propertiesNames.FindIndex(a => a.ToUpper() == Column.ToUpper());
                        if (pos < 0)
                        {
                            throw new Exception("Column " + Column + " Not Found in class make sure the names are spelt correctly ");
                        }
                        propertyIndex[columnOrdinal] = pos;
                        columnOrdinal++;
                    }

                    while (dbReader.Read())
                    {

                        // When ArgumentParameters is null, Activator uses T's parameterless
                        // constructor. Otherwise T needs a constructor that accepts those
                        // arguments, and the same argument objects go to every row's instance.
                        var the_object = Activator.CreateInstance(typeof(T), ArgumentParameters);

                        for (var i = 0; i < dbReader.FieldCount; i++)
                        {

                            var columnName = dbReader.GetName(i);
                            // The type comes from the value rather than the column schema, so this
                            // check runs for every value in every row.
                            var columntype = dbReader.GetValue(i).GetType();

                            var propertyName = propertiesNames[propertyIndex[i]];
                            var propertyType = typeof(T).GetProperty(propertyName).PropertyType;
                            if (columntype != propertyType)
                            {
                                throw new Exception("Mistmatch between types " + columnName + " field incorrect: " + propertyName);
                            }

                            // The target type is the value's own type, which already equals the
                            // property type after the check, so ChangeType does not convert
                            // anything here.
                            typeof(T).GetProperty(propertyName).SetValue(the_object, Convert.ChangeType(dbReader.GetValue(i), columntype), null);


                        }

                        //Object has been created, add minimum linked obejcts
                        dataList.Add((T)the_object);

                    }
                }
                // A normal return still runs the finally block, which calls SQLCloseConnection.
                dbReader.Close();
                dbReader.Dispose();
                return dataList;

            }
            catch (Exception ex)
            {
                // Closing the reader here frees the connection for the next command even when the
                // error is swallowed. With rethrowing off, the objects added before the failure
                // are returned from the end of the method.
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dataList;
        }

        /// <summary>
        /// Maps in the opposite direction to ExecuteSqlQueryToNamedClass: it walks the properties
        /// instead of the columns. Each property without NotMapped needs a column of the same name
        /// with the same declared type, and extra columns are ignored. The checks use GetFieldType,
        /// the declared column type, so they run once before any row is read. argumentParameters go
        /// to T's constructor for each row.
        /// </summary>
        public List<T> ExecuteSqlQueryToModel<T>(string sqlQuery, SqlParameter[] sqlParameter, params object[] argumentParameters)
        {
            var dataList = new List<T>();

            try
            {
                dbConnect = SQLOpenConnection("", "");

                Log.WriteInformation("Executing SQL: " + sqlQuery);

                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = sqlQuery;

                if (sqlParameter != null && sqlParameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(sqlParameter);
                }
                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);

                // The inner finally closes the reader even when mapping throws. The inner and
                // outer catch blocks both call CatchErrorHandler, which writes a rethrown
                // exception only once. SQLCloseConnection runs in both finally blocks.
                try
                {
                    if (dbReader.HasRows)
                    {
                        var fieldCount = dbReader.FieldCount;
                        var propertyCount = typeof(T).GetProperties().Count(p => !Attribute.IsDefined(p, typeof(NotMapped)));

                        // This check runs in the opposite direction from
                        // ExecuteSqlQueryToNamedClass. Extra query columns are allowed, but more
                        // properties than columns throws. The property count excludes NotMapped
                        // properties.
                        if (propertyCount > fieldCount)
                        {
                            throw new Exception("Class Properties count does not match sql query field count");
                        }

                        var columnNames = new List<string>();

                        for (var i = 0; i < dbReader.FieldCount; i++)
                        {
                            columnNames.Add(dbReader.GetName(i).ToLower());
                        }

                        var propertiesNames = new List<string>();
                        var propertyIndexes = new List<int>();

                        foreach (var prop in typeof(T).GetProperties())
                        {
                            //Skip property if marked with NotMapped Attribute
                            if (Attribute.IsDefined(prop, typeof(NotMapped)))
                                continue;

                            var propertyType = prop.PropertyType;
                            // columnNames were lowered above, so this lookup ignores case.
                            // Example: property OrderId matches column ORDERID.
                            if (!columnNames.Contains(prop.Name.ToLower()))
                            {
                                throw new Exception($"Property Name: {prop.Name} not found in query. If you intend to skip this property use NotMapped attribute.");
                            }
                            int propertyOrdinal = dbReader.GetOrdinal(prop.Name);
                            Type columnType = dbReader.GetFieldType(propertyOrdinal);
                            // Example: an int? property against an int column fails here, because
                            // GetFieldType reports int for that column and typeof(int?) is a
                            // different type.
                            if (columnType != propertyType)
                            {
                                throw new Exception($"Mismatch properties between Property Name: {prop.Name} for property type: {propertyType} and Column Name: {prop.Name} and Column Type: {columnType} ");
                            }

                            // Initialize the property name
                            propertiesNames.Add(prop.Name);

                            // Initialize the property index
                            propertyIndexes.Add(propertyOrdinal);
                        }

                        while (dbReader.Read())
                        {
                            var the_object = Activator.CreateInstance(typeof(T), argumentParameters);
                            for (int i = 0; i < propertiesNames.Count; i++)
                            {
                                // Values are read at the ordinals recorded above, so the order of
                                // columns in the query does not matter.
                                typeof(T).GetProperty(propertiesNames[i])?
                                         .SetValue(the_object,
                                          Convert.ChangeType(dbReader.GetValue(propertyIndexes[i]),
                                            dbReader.GetFieldType(propertyIndexes[i])),
                                         null);
                            }

                            //Object has been created, add minimum linked objects
                            dataList.Add((T)the_object);

                        }
                    }
                }
                catch (Exception ex)
                {
                    CatchErrorHandler(ex, sqlQuery);
                    if (ThrowErrorsUpTheChain) { throw; }
                    CloseOnError();
                }
                finally
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbConnect = SQLCloseConnection();
                }

                // Also reached when the inner catch swallows an error without exiting, and then
                // returns the objects built so far.
                return dataList;

            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, sqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dataList;
        }

        public List<T> ExecuteSqlProcToNamedClass<T>(string StoredProcedureName)
        {
            return ExecuteSqlProcToNamedClass<T>(StoredProcedureName, null);
        }

        public List<T> ExecuteSqlProcToNamedClass<T>(string StoredProcedureName, SqlParameter[] Sqlparameter)
        {
            return ExecuteSqlProcToNamedClass<T>(StoredProcedureName, Sqlparameter, null);
        }

        /// <summary>
        /// Applies the same mapping as ExecuteSqlQueryToNamedClass through the stored procedure
        /// command. Columns match properties by name without regard to case, each value's runtime
        /// type must equal its property type, and ArgumentParameters feed T's constructor. Only the
        /// first result set is mapped.
        /// </summary>
        public List<T> ExecuteSqlProcToNamedClass<T>(string StoredProcedureName, SqlParameter[] Sqlparameter, params object[] ArgumentParameters)
        {
            var dataList = new List<T>();

            try
            {

                dbConnect = SQLOpenConnection("", "");

                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);

                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSqlStoredProcedure.Prepare();
                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if (dbReader.HasRows)
                {

                    //Check the fields
                    var fieldCount = dbReader.FieldCount;
                    var propertyCount = typeof(T).GetProperties().Length;
                    if (fieldCount > propertyCount)
                    {
                        throw new Exception("Class Properties do not match sql query field count");
                    }

                    var columnNames = new List<string>();
                    for (int i = 0; i < fieldCount; i++)
                    {
                        columnNames.Add(dbReader.GetName(i));
                    }

                    var propertiesNames = new List<string>();

                    foreach (PropertyInfo prop in typeof(T).GetProperties())
                    {
                        propertiesNames.Add(prop.Name);

                    }

                    var propertyIndex = new int[dbReader.FieldCount];
                    var columnOrdinal = 0;

                    //Check every column note which index if order that matches Column order
                    foreach (var Column in columnNames)
                    {
                        var pos = propertiesNames.FindIndex(a => a.ToUpper() == Column.ToUpper());
                        if (pos < 0)
                        {
                            throw new Exception("Column " + Column + " Not Found in class make sure the names are spelt correctly ");
                        }
                        propertyIndex[columnOrdinal] = pos;
                        columnOrdinal++;
                    }

                    while (dbReader.Read())
                    {

                        var the_object = Activator.CreateInstance(typeof(T), ArgumentParameters);

                        for (var i = 0; i < dbReader.FieldCount; i++)
                        {

                            var columnName = dbReader.GetName(i);
                            var columntype = dbReader.GetValue(i).GetType();

                            var propertyName = propertiesNames[propertyIndex[i]];
                            var propertyType = typeof(T).GetProperty(propertyName).PropertyType;
                            if (columntype != propertyType)
                            {
                                throw new Exception("Mistmatch between types " + columnName + " field incorrect: " + propertyName);
                            }

                            typeof(T).GetProperty(propertyName).SetValue(the_object, Convert.ChangeType(dbReader.GetValue(i), columntype), null);


                        }

                        //Object has been created, add minimum linked objects
                        dataList.Add((T)the_object);

                    }
                }
                dbReader.Close();
                dbReader.Dispose();
                return dataList;
            }
            catch (Exception ex)
            {
                // Closes the reader before logging so the shared connection is free again. The
                // procedure name is logged in place of a query text.
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dataList;
        }


        public DataTable executeSqlQueryToDatatable(string SqlQuery, string DataTableName)
        {
            return executeSqlQueryToDatatable(SqlQuery, DataTableName, null);
        }

        /// <summary>
        /// Creates one DataTable column per result column, using the reader's names and field
        /// types, before any row is read. So even an empty result returns a table that has its
        /// columns. A result with two columns of the same name makes Columns.Add throw
        /// DuplicateNameException. Only the first result set is loaded.
        /// </summary>
        public DataTable executeSqlQueryToDatatable(string SqlQuery, string DataTableName, SqlParameter[] Sqlparameter)
        {
            var dtReturn = new DataTable(DataTableName);
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);

                for (var i = 0; i < dbReader.FieldCount; i++)
                {
                    dtReturn.Columns.Add(dbReader.GetName(i), dbReader.GetFieldType(i));
                }
                if (dbReader.HasRows)
                {
                    // One array is reused for every row, and LoadDataRow copies its values into
                    // the new row. Passing true accepts the changes, so the loaded rows are in the
                    // Unchanged state.
                    var values = new object[dbReader.FieldCount];

                    // BeginLoadData suspends notifications, index maintenance and constraints
                    // until EndLoadData, which speeds up the bulk load.
                    dtReturn.BeginLoadData();
                    dtReturn.Clear();
                    while (dbReader.Read())
                    {
                        dbReader.GetValues(values);
                        dtReturn.LoadDataRow(values, true);

                    }
                    dtReturn.EndLoadData();
                }

                dbReader.Close();
                dbReader.Dispose();
                return dtReturn;
            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dtReturn;
        }

        public DataTable executeStoredProcToDatatable(string StoredProcedureName, string DataTableName)
        {
            return executeStoredProcToDatatable(StoredProcedureName, DataTableName, null);
        }

        /// <summary>
        /// Loads rows the same way as executeSqlQueryToDatatable, through the stored procedure
        /// command.
        /// </summary>
        public DataTable executeStoredProcToDatatable(string StoredProcedureName, string DataTableName, SqlParameter[] Sqlparameter)
        {
            var dtReturn = new DataTable(DataTableName);
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSqlStoredProcedure.Prepare();
                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                for (var i = 0; i < dbReader.FieldCount; i++)
                {
                    dtReturn.Columns.Add(dbReader.GetName(i), dbReader.GetFieldType(i));
                }
                if (dbReader.HasRows)
                {
                    var values = new object[dbReader.FieldCount];

                    dtReturn.BeginLoadData();
                    dtReturn.Clear();
                    while (dbReader.Read())
                    {
                        dbReader.GetValues(values);
                        dtReturn.LoadDataRow(values, true);

                    }
                    dtReturn.EndLoadData();
                }

                dbReader.Close();
                dbReader.Dispose();
                return dtReturn;
            }
            catch (Exception ex)
            {
                // Errors here are logged directly rather than through CatchErrorHandler, and
                // CloseOnError is not called. With rethrowing off, the process never exits and the
                // table comes back with any rows loaded before the failure.
                Log.WriteCritical("Exception :" + ex);
                if (ThrowErrorsUpTheChain) { throw; }

            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }

            return dtReturn;
        }

        public DataSet executeSqlQueryToDataSet(string SqlQuery, string DatasetName, List<string> TablesNames)
        {
            return executeSqlQueryToDataSet(SqlQuery, DatasetName, TablesNames, null);
        }

        /// <summary>
        /// SqlDataAdapter.Fill adds one table per result set, named Table, Table1 and so on. The
        /// connection is already open, so Fill leaves it open. The names in TableNames replace the
        /// defaults only when their count equals the table count. Example: two result sets and the
        /// names Orders and Lines give tables Orders and Lines, while three names leave Table and
        /// Table1. A null TableNames throws after Fill and goes to the catch.
        /// </summary>
        public DataSet executeSqlQueryToDataSet(string SqlQuery, string DatasetName, List<string> TableNames, SqlParameter[] Sqlparameter)
        {
            var dtReturn = new DataSet(DatasetName);
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSql.Prepare();

                var adapter = new SqlDataAdapter(dbCommandSql);
                adapter.Fill(dtReturn);

                if (dtReturn.Tables.Count == TableNames.Count)
                {
                    for (int i = 0; i < dtReturn.Tables.Count; i++)
                    {
                        dtReturn.Tables[i].TableName = TableNames[i];
                    }
                }

                adapter.Dispose();
                return dtReturn;

            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }

            return dtReturn;
        }

        public DataSet executeStoredProcToDatset(string StoredProcedureName, string DataSetName, List<string> TableNames)
        {
            return executeStoredProcToDatset(StoredProcedureName, DataSetName, TableNames, null);
        }

        /// <summary>
        /// Executues the Stored procedure and returns a dataset containing the tables retreived from the stored procedure.
        /// </summary>
        /// <param name="StoredProcedureName">Specify the name of the stored procedure.</param>
        /// <param name="DataSetName">Specify the name of the dataset</param>
        /// <param name="TableNames">Specify the names of the tables being retreived from the stored procedure.</param>
        /// <param name="Sqlparameter">Specify the order sensitive sql parameters</param>
        /// <returns>Dataset</returns>
        public DataSet executeStoredProcToDatset(string StoredProcedureName, string DataSetName, List<string> TableNames, SqlParameter[] Sqlparameter)
        {
            var dtReturn = new DataSet(DataSetName);
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSqlStoredProcedure.Prepare();

                var adapter = new SqlDataAdapter(dbCommandSqlStoredProcedure);
                // Fill runs the procedure and reads every result set it returns into the DataSet.
                adapter.Fill(dtReturn);

                // Renaming is by position and only when the counts match. With two result sets and
                // one name, both tables keep their default names.
                if (dtReturn.Tables.Count == TableNames.Count)
                {
                    for (int i = 0; i < dtReturn.Tables.Count; i++)
                    {
                        dtReturn.Tables[i].TableName = TableNames[i];
                    }
                }

                adapter.Dispose();
                return dtReturn;
            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dtReturn;
        }


        public DataTable retreiveSchemaSqlQuery(string SqlQuery, string DataTableName)
        {
            return retreiveSchemaSqlQuery(SqlQuery, DataTableName, null);
        }

        /// <summary>
        /// Returns the table from GetSchemaTable, which has one row per result column describing
        /// it, such as its name and data type. The named table created above is returned only when
        /// an error is swallowed. The query itself runs, since the reader is opened with
        /// CommandBehavior.Default, so any statements with side effects take effect.
        /// </summary>
        public DataTable retreiveSchemaSqlQuery(string SqlQuery, string DataTableName, SqlParameter[] Sqlparameter)
        {
            var dtReturn = new DataTable(DataTableName);

            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);
                dtReturn = dbReader.GetSchemaTable();
                dbReader.Close();
                dbReader.Dispose();
                return dtReturn;
            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dtReturn;
        }

        public DataTable retreiveSchemaStoredProc(string StoredProcedureName, string DataTableName)
        {
            return retreiveSchemaStoredProc(StoredProcedureName, DataTableName, null);
        }

        /// <summary>
        /// Works like retreiveSchemaSqlQuery through the procedure command, so the procedure
        /// executes. Errors are logged directly instead of through CatchErrorHandler, though
        /// CloseOnError is still called.
        /// </summary>
        public DataTable retreiveSchemaStoredProc(string StoredProcedureName, string DataTableName, SqlParameter[] Sqlparameter)
        {
            var dtReturn = new DataTable(DataTableName);
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                
                    dtReturn = dbReader.GetSchemaTable();
                dbReader.Close();
                    dbReader.Dispose();
                
            }

            catch (Exception ex)
            {
                Log.WriteCritical("Exception :" + ex);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }


            return dtReturn;
        }

        public int executeStoredProcToInt(string StoredProcedureName)
        {
            return executeStoredProcToInt(StoredProcedureName, null);
        }

        /// <summary>
        /// Reads column 0, keeping the value from the last row read; SingleRow signals that only
        /// one row is wanted. The result stays -1 when there is no row or the first value is NULL.
        /// A decimal column goes through decimal.ToInt32, which truncates toward zero (12.9 becomes
        /// 12) and throws OverflowException beyond the int range. Any type other than decimal or
        /// int makes GetInt32 throw InvalidCastException.
        /// </summary>
        public int executeStoredProcToInt(string StoredProcedureName, SqlParameter[] Sqlparameter)
        {
            var result = -1;

            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSqlStoredProcedure.Prepare();
                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.SingleRow);

                if (dbReader.HasRows)
                {
                    while (dbReader.Read())
                    {
                        if (dbReader.IsDBNull(0))
                        {
                            break;
                        }
                        if (dbReader.GetFieldType(0).Equals(typeof(decimal)))
                        {
                            Log.WriteInformation("Stored Procedure returned decimal, however Int was expected, casting now. (This could cause loss of precision)");
                            result = decimal.ToInt32(dbReader.GetDecimal(0));
                        }
                        else
                        {
                            result = dbReader.GetInt32(0);
                        }
                    }
                }
                dbReader.Close();
                dbReader.Dispose();
                return result;

            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return result;
        }

        public int executeSqlQueryToInt(string SqlQuery)
        {
            // Passes an empty array, which the Count check skips just as it skips null.
            return executeSqlQueryToInt(SqlQuery, new SqlParameter[0]);
        }

        /// <summary>
        /// Converts the value the same way as executeStoredProcToInt, but a NULL first value is not
        /// checked, so GetInt32 or GetDecimal throws SqlNullValueException. The catch does not call
        /// CloseOnError, so with rethrowing off the method returns -1 and never exits the process.
        /// </summary>
        public int executeSqlQueryToInt(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            var result = -1;

            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.SingleRow);

                if (dbReader.HasRows)
                {
                    while (dbReader.Read())
                    {
                        if (dbReader.GetFieldType(0).Equals(typeof(decimal)))
                        {
                            Log.WriteInformation("Query returned decimal, however Int was expected, casting now. (This could cause loss of precision)");
                            result = decimal.ToInt32(dbReader.GetDecimal(0));
                        }
                        else
                        {
                            result = dbReader.GetInt32(0);
                        }
                    }
                }


                dbReader.Close();
                dbReader.Dispose();
                return result;
            }

            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }



            }

            finally
            {
                dbConnect = SQLCloseConnection();
            }

            return result;
        }

        public void executeStoredProc(string StoredProcedureName)
        {
            executeStoredProc(StoredProcedureName, null);
        }

        /// <summary>
        /// Discards the row count returned by executeStoredProcNonQuery.
        /// </summary>
        public void executeStoredProc(string StoredProcedureName, SqlParameter[] Sqlparameter)
        {
            executeStoredProcNonQuery(StoredProcedureName, Sqlparameter);
        }

        public int executeStoredProcNonQuery(string StoredProcedureName)
        {
            return executeStoredProcNonQuery(StoredProcedureName, null);
        }

        /// <summary>
        /// Returns the count from ExecuteNonQuery, which includes rows changed by triggers. That
        /// count is -1 when the server reports none, for example under SET NOCOUNT ON. It is also
        /// left at -1 when an error is swallowed, so -1 alone cannot tell these cases apart.
        /// </summary>
        public int executeStoredProcNonQuery(string StoredProcedureName, SqlParameter[] sqlParameters)
        {
            int rowsEffected = -1;
            try
            {


                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (sqlParameters != null && sqlParameters.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(sqlParameters);
                }
                dbCommandSqlStoredProcedure.Prepare();

                rowsEffected = dbCommandSqlStoredProcedure.ExecuteNonQuery();



            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }

            finally
            {
                dbConnect = SQLCloseConnection();
            }

            return rowsEffected;
        }

        public void executeSqlQuery(string SqlQuery)
        {
            executeSqlQuery(SqlQuery, null);
        }

        /// <summary>
        /// Discards the row count returned by executeNonQuery.
        /// </summary>
        public void executeSqlQuery(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            executeNonQuery(SqlQuery, Sqlparameter);
        }

        public int executeNonQuery(string SqlQuery)
        {
            return executeNonQuery(SqlQuery, null);
        }

        /// <summary>
        /// Runs a batch that is not expected to return a result set; -1 follows the same rules as
        /// in executeStoredProcNonQuery. No reader is opened, so dbReader is left untouched.
        /// </summary>
        public int executeNonQuery(string SqlQuery, SqlParameter[] sqlParameters)
        {
            var rowsEffected = -1;
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Sql: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (sqlParameters != null && sqlParameters.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(sqlParameters);
                }

                dbCommandSql.Prepare();


                //return the number of rows effected by the sql query.. updates, deletes
                rowsEffected = dbCommandSql.ExecuteNonQuery();


            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }

            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return rowsEffected;
        }

        /// <summary>
        /// Returns the first column of the first row. It returns null when the batch yields no rows
        /// or an error is swallowed, and DBNull.Value when that value is NULL. DoesSqlObjectExists
        /// reads its version string through this method.
        /// </summary>
        public object executeScalar(string SqlQuery, SqlParameter[] sqlParameters)
        {
            object returnValue = null;
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Sql: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (sqlParameters != null && sqlParameters.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(sqlParameters);
                }

                dbCommandSql.Prepare();


                returnValue = dbCommandSql.ExecuteScalar();

            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }

            return returnValue;
        }

        public string executeStoredProcToString(string StoredProcedureName)
        {
            return executeStoredProcToString(StoredProcedureName, null);
        }

        /// <summary>
        /// Takes the string from column 0 of each row in turn, so the last row wins, and stops at
        /// the first NULL while keeping what was read before it. Example: rows 'a', 'b', NULL, 'c'
        /// give 'b', and no rows give an empty string. GetString throws InvalidCastException if the
        /// column is not a string type.
        /// </summary>
        public string executeStoredProcToString(string StoredProcedureName, SqlParameter[] Sqlparameter)
        {
            var query = "";
            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSqlStoredProcedure.Prepare();
                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if (dbReader.HasRows)
                {
                    while (dbReader.Read())
                    {
                        if (dbReader.IsDBNull(0))
                        {
                            break;
                        }
                        query = dbReader.GetString(0);
                    }
                }

                dbReader.Close();
                dbReader.Dispose();
                return query;

            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return query;
        }

        public string executeSqlQueryToString(string SqlQuery)
        {
            return executeSqlQueryToString(SqlQuery, null);
        }

        /// <summary>
        /// As in executeStoredProcToString, the last row's string wins. There is no NULL check
        /// here, so a NULL value makes GetString throw SqlNullValueException. No rows give an empty
        /// string.
        /// </summary>
        public string executeSqlQueryToString(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            var query = "";
            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);

                if (dbReader.HasRows)
                {
                    while (dbReader.Read())
                    {
                        query = dbReader.GetString(0);


                    }
                }

                dbReader.Close();
                dbReader.Dispose();
                return query;
            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return query;
        }

        public decimal executeSqlQueryToDecimal(string SqlQuery)
        {
            return executeSqlQueryToDecimal(SqlQuery, null);
        }

        /// <summary>
        /// Returns column 0 of the last row, or -1 when there are no rows or an error is swallowed.
        /// GetDecimal does no conversion, so the column must be decimal or numeric. An int column
        /// throws InvalidCastException, and NULL throws SqlNullValueException.
        /// </summary>
        public Decimal executeSqlQueryToDecimal(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            var result = -1m;
            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);

                if (dbReader.HasRows)
                {
                    while (dbReader.Read())
                    {
                        result = dbReader.GetDecimal(0);


                    }
                }

                dbReader.Close();
                dbReader.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return result;
        }

        public bool executeSqlQueryToBoolean(string SqlQuery)
        {
            return executeSqlQueryToBoolean(SqlQuery, null);
        }

        /// <summary>
        /// Returns column 0 of the last row, or false when there are no rows or an error is
        /// swallowed, so false alone does not show that a row was read. GetBoolean needs a bit
        /// column, and a NULL value throws SqlNullValueException.
        /// </summary>
        public bool executeSqlQueryToBoolean(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            var result = false;
            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);
                
                if (dbReader.HasRows)
                {
                    while (dbReader.Read())
                    {
                        result = dbReader.GetBoolean(0);


                    }
                }


                dbReader.Close();
                dbReader.Dispose();

            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }

            finally
            {
                dbConnect = SQLCloseConnection();
            }

            return result;
        }

        public SqlDataReader ExecuteStoredProcToDataReader(string SqlQuery)
        {
            return ExecuteStoredProcToDataReader(SqlQuery, null);
        }

        /// <summary>
        /// Returns the open reader, which the caller must read and close. Until it is closed, any
        /// other command on this connection throws InvalidOperationException unless the connection
        /// string enables MARS, so other calls on this instance have to wait. When an error is
        /// swallowed, the dbReader field is returned as it stands, which may be null or a reader
        /// from an earlier call.
        /// </summary>
        public SqlDataReader ExecuteStoredProcToDataReader(string StoredProcedureName, SqlParameter[] Sqlparameter)
        {

            try
            {
                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }

            return dbReader;
        }

        public SqlDataReader ExecuteSqlQueryToDataReader(string SqlQuery)
        {
            return ExecuteSqlQueryToDataReader(SqlQuery, null);
        }

        /// <summary>
        /// Returns the open reader as ExecuteStoredProcToDataReader does, but SQLCloseConnection
        /// runs in the finally block before the caller reads. With DoNotCloseSqlServerConnection
        /// true, that call does nothing. If it is false, the connection closes, and closing a
        /// connection also closes its reader.
        /// </summary>
        public SqlDataReader ExecuteSqlQueryToDataReader(string SqlQuery, SqlParameter[] Sqlparameter)
        {
            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }

                dbCommandSql.Prepare();
                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);
            }
            catch (Exception ex)
            {
                CatchErrorHandler(ex, SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
                CloseOnError();
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dbReader;
        }

        /// <summary>
        /// The last exception object that CatchErrorHandler logged, kept for the reference
        /// comparison there.
        /// </summary>
        Exception AlreadyUsedException;
        string AlreadyUsedQuery = "";
        /// <summary>
        /// Example: in ExecuteSqlQueryToModel the inner catch logs a mapping error and rethrows it,
        /// and the outer catch passes the same object here again, so the second call writes
        /// nothing. A new exception with the same message is still logged. An earlier exception is
        /// logged again if a different one came in between.
        /// </summary>
        public void CatchErrorHandler(Exception ex, string SqlQuery)
        {
            //make sure duplicate exceptions are not logged...
            if (ex != AlreadyUsedException)
            {
                Log.WriteCritical("Exception :" + ex + Environment.NewLine + "Sql Query: " + SqlQuery);
                AlreadyUsedException = ex;
                AlreadyUsedQuery = SqlQuery;
            }
        }

        /// <summary>
        /// Logs the exception with an empty query text.
        /// </summary>
        public void CatchErrorHandler(Exception ex)
        {
            CatchErrorHandler(ex, "");
        }

        /// <summary>
        /// Called at the end of most catch blocks, after the rethrow check.
        /// executeStoredProcToDatatable, executeSqlQueryToInt and the two obsolete class mappers do
        /// not call it, so they never exit the process.
        /// </summary>
        public void CloseOnError()
        {
            //Earlier version CloseOnException was tied to ThrowUptheChain and due to this  we had unexpected application 
            //close instead of a managable exception. This modification makes sure application crash only happens using CloseOnException
            if (!ThrowErrorsUpTheChain)
            {
                if (CloseOnException)
                {
                    // Exits the process with code 1, which reports failure. This happens only when
                    // ThrowErrorsUpTheChain is false and CloseOnException is true. With the
                    // defaults, both true, the exception is rethrown before this method is
                    // reached.
                    Environment.Exit(1);
                }
            }
        }

        [Obsolete("This overload is deprecated, use ExecuteSqlQueryToNamedClass")]
        public IList executeSqlQueryToClass(string SqlQuery, Type myType)
        {
            return executeSqlQueryToClass(SqlQuery, null, myType);
        }

        [Obsolete("This overload is deprecated, use ExecuteSqlQueryToNamedClass")]
        public IList executeSqlQueryToClass(string SqlQuery, SqlParameter[] Sqlparameter, Type myType)
        {
            // Builds a List of myType through reflection, so the items are typed although the
            // method returns IList. Adding an object of another type throws ArgumentException.
            var dtClass = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(myType));
            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing SQL: " + SqlQuery);
                dbCommandSql.Parameters.Clear();
                dbCommandSql.CommandText = SqlQuery;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSql.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSql.ExecuteReader(CommandBehavior.Default);

                if (dbReader.HasRows)
                {
                    //Check the fields
                    var fieldCount = dbReader.FieldCount;
                    var propertyCount = myType.GetProperties().Length;
                    if (fieldCount > propertyCount)
                    {
                        throw new Exception("Class Properties do not match sql query field count");
                    }

                    while (dbReader.Read())
                    {
                        // Activator needs a public parameterless constructor on myType; unlike the
                        // generic mappers, this method cannot pass constructor arguments.
                        var the_object = Activator.CreateInstance(myType);
                        var i = 0;
                        var propertiesVisited = 0;


                        foreach (PropertyInfo prop in myType.GetProperties())
                        {

                            // propertiesVisited counts the properties, and i is the next column.
                            // Properties past the column count are left unset.
                            propertiesVisited++;

                            if (propertiesVisited <= fieldCount)
                            {
                                var columntype = dbReader.GetValue(i).GetType();

                                if (columntype != prop.PropertyType)
                                {
                                    throw new Exception("Mistmatch between types " + columntype + " field incorrect: " + prop.Name);
                                }

                                prop.SetValue(the_object, Convert.ChangeType(dbReader.GetValue(i), columntype), null);
                                i++;
                            }
                        }
                        dtClass.Add(the_object);

                    }
                }
                dbReader.Close();
                dbReader.Dispose();
                return dtClass;
            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                // Logs only the exception message, not the full exception, and bypasses
                // CatchErrorHandler. CloseOnError is not called, so with rethrowing off the partly
                // filled list is returned.
                Log.WriteCritical("Data Connect Error: " + ex.Message + Environment.NewLine + "Sql Query: " + SqlQuery);
                if (ThrowErrorsUpTheChain) { throw; }
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dtClass;
        }

        [Obsolete("This overload is deprecated, use ExecuteSqlStoredToNamedClass")]
        public IList executeStoredProcToClass(string StoredProcedureName, Type myType)
        {
            return executeStoredProcToClass(StoredProcedureName, null, myType);
        }

        [Obsolete("This overload is deprecated, use ExecuteSqlStoredToNamedClass")]
        public IList executeStoredProcToClass(string StoredProcedureName, SqlParameter[] Sqlparameter, Type myType)
        {
            var dtClass = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(myType));
            try
            {

                dbConnect = SQLOpenConnection("", "");
                Log.WriteInformation("Executing Stored Procedure: " + StoredProcedureName);
                dbCommandSqlStoredProcedure.Parameters.Clear();
                dbCommandSqlStoredProcedure.CommandText = StoredProcedureName;

                if (Sqlparameter != null && Sqlparameter.Count() > 0)
                {
                    dbCommandSqlStoredProcedure.Parameters.AddRange(Sqlparameter);
                }
                dbCommandSqlStoredProcedure.Prepare();

                dbReader = dbCommandSqlStoredProcedure.ExecuteReader(CommandBehavior.Default);

                if (dbReader.HasRows)
                {
                    //Check the fields
                    var fieldCount = dbReader.FieldCount;
                    var propertyCount = myType.GetProperties().Length;
                    if (fieldCount > propertyCount)
                    {
                        throw new Exception("Class Properties do not match sql query field count");
                    }

                    while (dbReader.Read())
                    {
                        var the_object = Activator.CreateInstance(myType);
                        var i = 0;
                        var propertiesVisited = 0;


                        foreach (PropertyInfo prop in myType.GetProperties())
                        {

                            propertiesVisited++;

                            if (propertiesVisited <= fieldCount)
                            {
                                var columntype = dbReader.GetValue(i).GetType();

                                if (columntype != prop.PropertyType)
                                {
                                    throw new Exception("Mistmatch between types " + columntype + " field incorrect: " + prop.Name);
                                }

                                prop.SetValue(the_object, Convert.ChangeType(dbReader.GetValue(i), columntype), null);
                                i++;
                            }
                        }
                        dtClass.Add(the_object);

                    }
                }
                dbReader.Close();
                dbReader.Dispose();
                return dtClass;
            }
            catch (Exception ex)
            {
                if (dbReader != null && !dbReader.IsClosed) { dbReader.Close(); }
                // Logs the full exception with the procedure name. CloseOnError is not called, so
                // with rethrowing off the partly filled list is returned.
                Log.WriteCritical("Exception :" + ex + Environment.NewLine + "Sql Query: " + StoredProcedureName);
                if (ThrowErrorsUpTheChain) { throw; }
            }
            finally
            {
                dbConnect = SQLCloseConnection();
            }
            return dtClass;
        }

        #endregion Set Up MS SQL Database Member Functions
    }
}
