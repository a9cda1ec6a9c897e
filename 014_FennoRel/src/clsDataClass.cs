/*
 * Gives the application one object for running SQL Server statements and keeping the results of
 * single-record lookups. A single SqlCommand field is reused by every method. Each call overwrites
 * its command type, text, parameters, connection, timeout and transaction before executing, so
 * nothing carries over from the previous call. The *_FIND methods each clear their cached fields,
 * run a parameterised SELECT, set the matching *_Found flag from the first Read, and copy that
 * row's columns into fields that callers read afterwards. The ExecuteScalar, ExecuteNonQuery,
 * FindARow and Populate*Table helpers run caller-supplied SQL whose parameter names must match the
 * names these helpers add.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Brarara;

namespace FennoRel
{
	/// <summary>
	/// Holds mutable state shared between calls, so callers read the *_Found flags and cached
	/// column fields right after the matching FIND call and before the next one overwrites them.
	/// sqlInterface and logTrace are read by every query method and must be assigned before the
	/// first call.
	/// </summary>
	internal class clsDataClass
	{
        /// <summary>
        /// Only values above 2 turn on parameter-value logging in the params-array ExecuteNonQuery
        /// and in FindARow(SqlCommand). With the default of -1, the params-array overload writes no
        /// log line at all.
        /// </summary>
        internal int iDebugLevel = -1;

        /// <summary>
        /// Supplies dbConnection, inSqlTransaction and dbSqlTran, which each method reads at call
        /// time to bind the shared command to the current connection and, where it checks, the open
        /// transaction.
        /// </summary>
        internal SqlInterface sqlInterface;
        /// <summary>
        /// Receives a verbose line after most statements and the original exception before a FIND
        /// method rethrows.
        /// </summary>
        internal EtLogTrace logTrace;

        /// <summary>
        /// Scratch buffer for the fixed SELECT text; each FIND method empties it by setting Length
        /// to 0, and the catch blocks append its text to the rethrown message.
        /// </summary>
        internal StringBuilder sSQLSelect = new StringBuilder();
        internal StringBuilder sSQLUpdate = new StringBuilder();
        internal StringBuilder sSQLDelete = new StringBuilder();
        internal StringBuilder sSQLInsert = new StringBuilder();

        /// <summary>
        /// Because this one command object serves every call, a data reader opened on it is closed
        /// on both the success and the error paths before the method returns, so the next call can
        /// execute on the same connection.
        /// </summary>
        internal System.Data.SqlClient.SqlCommand DbCommand = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Each table's fields form a small cache of the last lookup. Clear_* sets them to empty or
        /// zero with Found false, and a FIND refills them only when a row is read.
        /// </summary>
        internal bool ARMASTER_Found = false;
        internal string armaster_CODE = string.Empty;
        internal string armaster_BRANCH = string.Empty;
        internal string armaster_SALES_BRANCH = string.Empty;
        internal string armaster_CENTRAL_DEBTOR = string.Empty;
        internal string armaster_CREATION_ORDER = string.Empty;
        internal bool ARSALES_Found = false;
        internal string arsales_CODE = string.Empty;
        internal string arsales_DESCRIPTION = string.Empty;
        /// <summary>
        /// The double constructor with 0.00 yields decimal zero, the same value
        /// Clear_ARSALES_Fields restores.
        /// </summary>
        internal decimal arsales_COMMISSION = new decimal(0.00);

        internal bool SYSBRNCH_Found = false;
        internal string sysbrnch_DEFAULT_WAREHSE = string.Empty;
        internal string sysbrnch_BRANCH = string.Empty;

        internal bool SAWHOUSE_Found = false;
        internal string sawhouse_CODE = string.Empty;
        internal string sawhouse_BRANCH = string.Empty;
        /// <summary>
        /// Filled by both SAMASTER_FIND overloads and by Populate_SAMASTER_Fields. Only the two-key
        /// FIND and Populate set samaster_WAREHOUSE to a non-empty value.
        /// </summary>
        internal string samaster_WAREHOUSE = string.Empty;
        internal string samaster_CODE = string.Empty;
        internal string samaster_DESCRIPTION = string.Empty;
        internal string samaster_TYPE = string.Empty;
        internal string samaster_ALLOC_METHOD = string.Empty;
        internal string samaster_ASSEMBLY = string.Empty;
        internal string samaster_SALES_DISS = string.Empty;
        internal string samaster_COST_DISS = string.Empty;
        internal string samaster_PROD_GROUP = string.Empty;
        internal string samaster_PROD_CLASS = string.Empty;
        internal string samaster_BRAND = string.Empty;
        internal decimal samaster_DECIMAL_PLACES = 0.0M;
        internal decimal samaster_AVAILABLE = new decimal(0.0000);
        internal bool SAMASTER_Found = false;

        internal bool ARDISSEC_Found = false;
        internal string ardissec_BRANCH = string.Empty;
        internal string ardissec_CODE = string.Empty;

        /// <summary>
        /// Set by callers to choose which checks DoCreditCheckLimit performs: the credit-limit
        /// arithmetic, the stored-procedure terms check, or both.
        /// </summary>
        internal bool CHECK_DOLLAR = false;
        internal bool CHECK_TERMS = false;

        /// <summary>
        /// Reset to false at the start of DoCreditCheckLimit and set true by whichever enabled
        /// check finds the limit exceeded.
        /// </summary>
        internal bool LIMIT_EXCEEDED = false;

        #region BackOrder Mapping
        internal string sabatch_DESCRIPTION = string.Empty;
        internal System.DateTime sabatch_EXPIRY = new DateTime(1900, 1, 1);
        #endregion

        #region Sql Execute Scalar Routines

        /// <summary>
        /// Runs the query text with no parameters and returns the first column of the first row.
        /// ADO.NET returns null when there are no rows and DBNull.Value when that column is NULL,
        /// so callers test for both before casting. The timeout is 120 seconds.
        /// </summary>
        internal object ExecuteScalar(string Query)
		{
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            // SqlClient requires a command on a connection with an open local transaction to carry
            // that transaction. Setting null otherwise removes one left on the shared command by
            // an earlier call.
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            object Result = DbCommand.ExecuteScalar();
            // A null Result concatenates as an empty string, so a no-row result logs as "Result: "
            // with nothing after it.
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteScalar - LogPoint 10000: " +
                DbCommand.CommandText + " - Result: " + (Result != null ? Result.ToString() : null));

            return Result;
		}

        internal object ExecuteScalar(string Query, object Param)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            object Result = DbCommand.ExecuteScalar();
            // Parameters[0] is the @Param just added, so its value is logged next to the query
            // text.
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteScalar1 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() 
                + " Result: " + (Result != null ? Result.ToString() : null));

            return Result;
        }

        internal object ExecuteScalar(string Query, object Param1, object Param2)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            object Result = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteScalar2 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + 
                " Result: " + (Result != null ? Result.ToString() : null));

            return Result;
        }

        /// <summary>
        /// Added ExecuteScalar NoTa as in the final part of
        /// the DoUpdateWH procedure with the ARTRANS and ARTMP stuff,
        /// we getting the Genxxx fields, we were getting an error
        /// which suggested that the DbCommand object already
        /// belonged to another connection.
        /// 
        /// The fix we applied was to set the Transaction property to
        /// null, by checking the inSqlTransaction property and
        /// taking care of the ExecuteScalar() and ExecuteReader()
        /// methods.
        /// </summary>
        internal object ExecuteScalarNoTA(string Query, object Param1, object Param2)
        {
            // Builds the same two-parameter command as ExecuteScalar(Query, Param1, Param2), but
            // never consults inSqlTransaction.
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            // The transaction is cleared unconditionally, so the statement is sent with no
            // transaction attached even while sqlInterface reports one open.
            DbCommand.Transaction = null;
            object Result = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteScalarNoTA1 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                ", Param2: " + DbCommand.Parameters[1].Value?.ToString() +
                " Result: " + (Result != null ? Result.ToString() : null));

            return Result;
        }

        internal object ExecuteScalar(string Query, object Param1, object Param2, object Param3)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Parameters.AddWithValue("@Param3", Param3);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            object Result = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteScalar3 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                ", Param2: " + DbCommand.Parameters[1].Value?.ToString() +
                ", Param3: " + DbCommand.Parameters[2].Value?.ToString() +
                " Result: " + (Result != null ? Result.ToString() : null));

            return Result;
        }

        #endregion

        #region Sql Execute NonQuery Routines

        /// <summary>
        /// Runs a statement with no parameters and returns SqlClient's affected-row count. That
        /// count is -1 for statements that report no rows, such as DDL or batches under SET NOCOUNT
        /// ON.
        /// </summary>
        internal int ExecuteNonQuery(string sQuery)
		{
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120; //2 Mins
            // This one conditional expression does the same job as the if/else used in the scalar
            // methods: it attaches dbSqlTran only while inSqlTransaction is true.
            DbCommand.Transaction = this.sqlInterface.inSqlTransaction ? this.sqlInterface.dbSqlTran : null;
            int nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery - LogPoint 10000: " +
                DbCommand.CommandText + " - Result: " + nRowsAffected.ToString());

            return nRowsAffected;
		}

        internal int ExecuteNonQuery(string sQuery, object Param)
		{
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = this.sqlInterface.inSqlTransaction ? this.sqlInterface.dbSqlTran : null;
            int nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery1 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + 
                " Result: " + nRowsAffected.ToString());

            return nRowsAffected;
		}

        internal int ExecuteNonQuery(string sQuery, object Param1, object Param2)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = sqlInterface.dbSqlTran;
            int nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery2 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + 
                ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + 
                " Result: " + nRowsAffected.ToString());

            return nRowsAffected;
        }

        internal int ExecuteNonQuery(string sQuery, object Param1, object Param2, object Param3)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Parameters.AddWithValue("@Param3", Param3);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = sqlInterface.dbSqlTran;
            int nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery3 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                ", Param2: " + DbCommand.Parameters[1].Value?.ToString() +
                ", Param3: " + DbCommand.Parameters[2].Value?.ToString() +
                " Result: " + nRowsAffected.ToString());

            return nRowsAffected;
        }

        /// <summary>
        /// Adds the caller's own SqlParameter objects, so their names, types and directions come
        /// from the caller. ADO.NET lets a SqlParameter belong to only one collection at a time;
        /// the Clear at the start of the next call releases them for reuse.
        /// </summary>
        internal int ExecuteNonQuery(string sQuery, SqlParameter[] Param)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            int nRowsAffected;
            // Loop adds parameters in array order; the log below reports only the first one's
            // value.
            for (int iCounter = 0; iCounter < Param.Length; iCounter++)
            {
                DbCommand.Parameters.Add(Param[iCounter]);
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery10 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                " Result: " + nRowsAffected.ToString());

            return nRowsAffected;
        }

        internal int ExecuteNonQuery(string sQuery, params object[] Params)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            if (Params.Length == 1)
            {
                DbCommand.Parameters.AddWithValue("@Param", Params[0]);
            }
            else
            {
                for (int i = 0; i < Params.Length; i++)
                {
                    DbCommand.Parameters.AddWithValue("@Param" + (i + 1).ToString(), Params[i]);
                }
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = sqlInterface.dbSqlTran;
            // Parameter values are concatenated only at debug level 3 or higher. For values "A"
            // and 5 the suffix is " - Params: A|5|". At lower levels the statement runs without
            // any log line.
            if (iDebugLevel > 2)
            {
                int nRowsAffected = DbCommand.ExecuteNonQuery();
                string sParams = " - Params: ";
                foreach (SqlParameter sp in DbCommand.Parameters)
                {
                    sParams = sParams + (sp.Value?.ToString()) + "|";
                }
                logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQueryN - LogPoint 10000: " +
                    DbCommand.CommandText + sParams + " Result: " + nRowsAffected.ToString());

                return nRowsAffected;
            }
            else
                return DbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Same as ExecuteNonQuery(sQuery, Param), but the command is sent with no transaction
        /// regardless of inSqlTransaction. Note that its log line uses the same label as the
        /// transactional one-parameter version.
        /// </summary>
        internal int ExecuteNonQueryNoTA(string sQuery, object Param)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = null;
            int nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery1 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() 
                + " Result: " + nRowsAffected.ToString());

            return nRowsAffected;
        }

        /// <summary>
        /// Caller-built SqlParameter array executed with the transaction cleared. The same
        /// one-collection-per-parameter rule as the transactional array overload applies.
        /// </summary>
        internal int ExecuteNonQueryNoTA(string sQuery, SqlParameter[] Param)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            int nRowsAffected;
            for (int iCounter = 0; iCounter < Param.Length; iCounter++)
            {
                DbCommand.Parameters.Add(Param[iCounter]);
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = null;
            nRowsAffected = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("FennoRel.clsDataClass.ExecuteNonQuery1 - LogPoint 10000: " +
                DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                " Result: " + nRowsAffected.ToString());

            return nRowsAffected;
        }

        #endregion

        /// <summary>
        /// Restores the ARMASTER cache to empty strings with ARMASTER_Found false. ARMASTER_FIND
        /// calls it before querying, so a miss or a failure never leaves the previous debtor's
        /// values behind.
        /// </summary>
        internal void Clear_ARMASTER_Fields()
        {
            armaster_CODE = String.Empty;
            armaster_BRANCH = String.Empty;
            armaster_SALES_BRANCH = String.Empty;
            armaster_CENTRAL_DEBTOR = String.Empty;
            armaster_CREATION_ORDER = String.Empty;
            ARMASTER_Found = false;
        }

        /// <summary>
        /// Fills the ARMASTER cache from an already loaded Brarara.Armaster record instead of
        /// querying, copying the same five fields ARMASTER_FIND sets.
        /// </summary>
        internal void Populate_ARMASTER_Fields(ref Brarara.Armaster ARMASTER)
        {
            armaster_CODE = ARMASTER.CODE;
            armaster_BRANCH = ARMASTER.BRANCH;
            armaster_SALES_BRANCH = ARMASTER.SALES_BRANCH;
            armaster_CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
            armaster_CREATION_ORDER = ARMASTER.CREATION_ORDER;
            // Test ARMASTER.RECNUM, as this method is sometimes called when ARMASTER doesn't exist
            ARMASTER_Found = (ARMASTER.RECNUM != 0);
        }

		/// <summary>
		/// Looks up one debtor by CODE and returns whether a row was found. When found, it caches
		/// CENTRAL_DEBTOR, BRANCH, SALES_BRANCH and CREATION_ORDER. Only the first row is read if
		/// several match.
		/// </summary>
		internal bool ARMASTER_FIND(string CODE)
		{
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [CENTRAL_DEBTOR], [BRANCH], [SALES_BRANCH], [CREATION_ORDER] FROM ARMASTER ");
            sSQLSelect.Append("WHERE [CODE] = @Code");
            
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            // Trailing spaces are trimmed from the search value. A null CODE throws here, outside
            // the try block, before the cache is cleared.
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            // Clearing before the try means any exception below leaves the cache empty and not
            // found rather than holding stale values.
            Clear_ARMASTER_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                // Read advances to the first row and returns false when the query produced none,
                // which becomes the method's result.
                ARMASTER_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.ARMASTER_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Result: " + ARMASTER_Found.ToString());
                if (ARMASTER_Found)
                {
                    // Indexer values go through ToString, so a NULL column arrives as an empty
                    // string rather than null.
                    armaster_CENTRAL_DEBTOR = Dr["CENTRAL_DEBTOR"].ToString();
                    armaster_BRANCH = Dr["BRANCH"].ToString();
                    armaster_SALES_BRANCH = Dr["SALES_BRANCH"].ToString();
                    armaster_CREATION_ORDER = Dr["CREATION_ORDER"].ToString();
                }
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                // The reader is closed before rethrowing so the shared command and connection can
                // run the next statement. The caller receives a new Exception holding the original
                // message plus the SELECT text.
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.ARMASTER_FIND - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }

            // Reached only when no exception occurred. The cached code is the argument as passed,
            // including any trailing spaces that were trimmed for the query.
            armaster_CODE = CODE;
			return ARMASTER_Found;
		}

        /// <summary>
        /// Resets the sales cache, including commission back to decimal zero.
        /// </summary>
        internal void Clear_ARSALES_Fields()
        {
            arsales_CODE = String.Empty;
            arsales_DESCRIPTION = String.Empty;
            arsales_COMMISSION = new decimal(0.00);
            ARSALES_Found = false;
        }

        /// <summary>
        /// Fetches DESCRIPTION and COMMISSION for one CODE. Convert.ToDecimal throws
        /// InvalidCastException for a NULL COMMISSION, which reaches the caller wrapped by the
        /// catch below.
        /// </summary>
        internal bool ARSALES_FIND(string CODE)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [DESCRIPTION], [COMMISSION] FROM ARSALES ");
            sSQLSelect.Append("WHERE [CODE] = @Code");
            
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            // Cleared before the query so a miss returns false with empty description and zero
            // commission.
            Clear_ARSALES_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                ARSALES_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.ARSALES_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Result: " + ARSALES_Found.ToString());
                if (ARSALES_Found)
                {
                    arsales_DESCRIPTION = Dr["DESCRIPTION"].ToString();
                    arsales_COMMISSION = Convert.ToDecimal(Dr["COMMISSION"]);
                }
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.ARSALES_FIND - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }

            // Stores the untrimmed argument, matching the other FIND methods.
            arsales_CODE = CODE;
            return ARSALES_Found;
        }

        internal void Clear_SYSBRNCH_Fields()
        {
            sysbrnch_BRANCH = String.Empty;
            sysbrnch_DEFAULT_WAREHSE = String.Empty;
            SYSBRNCH_Found = false;
        }

        /// <summary>
        /// Reads only DEFAULT_WAREHSE for one branch. sysbrnch_BRANCH is set to the argument
        /// afterwards, not taken from the row.
        /// </summary>
        internal bool SYSBRNCH_FIND(string BRANCH)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [DEFAULT_WAREHSE] FROM SYSBRNCH ");
            sSQLSelect.Append("WHERE [BRANCH] = @Branch");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Branch", BRANCH.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            Clear_SYSBRNCH_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                SYSBRNCH_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.SYSBRNCH_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Result: " + SYSBRNCH_Found.ToString());
                if (SYSBRNCH_Found)
                {
                    // A NULL default warehouse becomes an empty string, the same value a missing
                    // branch leaves, so callers use SYSBRNCH_Found to tell the two apart.
                    sysbrnch_DEFAULT_WAREHSE = Dr["DEFAULT_WAREHSE"].ToString();
                }
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.SYSBRNCH_FIND - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }

            sysbrnch_BRANCH = BRANCH;
            return SYSBRNCH_Found;
        }

        internal void Clear_SAWHOUSE_Fields()
        {
            sawhouse_CODE = string.Empty;
            sawhouse_BRANCH = string.Empty;
            SAWHOUSE_Found = false;
        }

        /// <summary>
        /// Looks up a warehouse by CODE and caches only its BRANCH column.
        /// </summary>
        internal bool SAWHOUSE_FIND(string CODE)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [BRANCH] FROM SAWHOUSE ");
            sSQLSelect.Append("WHERE [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            Clear_SAWHOUSE_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                SAWHOUSE_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.SAWHOUSE_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Result: " + SAWHOUSE_Found.ToString());
                if (SAWHOUSE_Found)
                {
                    sawhouse_BRANCH = Dr["BRANCH"].ToString();
                }
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.SAWHOUSE_FIND - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }

            sawhouse_CODE = CODE;
            return SAWHOUSE_Found;
        }

        /// <summary>
        /// Resets every SAMASTER field, including samaster_WAREHOUSE, which the single-key
        /// SAMASTER_FIND never refills.
        /// </summary>
        internal void Clear_SAMASTER_Fields()
        {
            samaster_WAREHOUSE = string.Empty;
            samaster_CODE = string.Empty;
            samaster_DESCRIPTION = string.Empty;
            samaster_TYPE = string.Empty;
            samaster_ALLOC_METHOD = string.Empty;
            samaster_ASSEMBLY = string.Empty;
            samaster_SALES_DISS = string.Empty;
            samaster_COST_DISS = string.Empty;
            samaster_PROD_GROUP = string.Empty;
            samaster_PROD_CLASS = string.Empty;
            samaster_BRAND = string.Empty;
            samaster_DECIMAL_PLACES = 0.0M;
            samaster_AVAILABLE = new decimal(0.0000);
            SAMASTER_Found = false;
        }

        /// <summary>
        /// Finds a stock item by CODE alone. TOP 1 with ORDER BY CODE, WAREHOUSE picks the row
        /// whose WAREHOUSE sorts first. For example, rows for warehouses "02" and "01" yield the
        /// "01" row. WAREHOUSE is not selected, so samaster_WAREHOUSE stays empty after this call.
        /// </summary>
        internal bool SAMASTER_FIND(string CODE)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT TOP 1 [TYPE], [ALLOC_METHOD], [ASSEMBLY], [SALES_DISS], [COST_DISS], [DECIMAL_PLACES], [AVAILABLE], ");
            sSQLSelect.Append("[PROD_GROUP], [PROD_CLASS], [BRAND], [DESCRIPTION] FROM SAMASTER WHERE [CODE] = @Code ");
            sSQLSelect.Append("ORDER BY [CODE], [WAREHOUSE]");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            // The code is trimmed for the query, but samaster_CODE keeps the argument as passed.
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            Clear_SAMASTER_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                SAMASTER_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.SAMASTER_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Result: " + SAMASTER_Found.ToString());
                if (SAMASTER_Found)
                {
                    samaster_DESCRIPTION = Dr["DESCRIPTION"].ToString();
                    samaster_TYPE = Dr["TYPE"].ToString();
                    samaster_ALLOC_METHOD = Dr["ALLOC_METHOD"].ToString();
                    samaster_ASSEMBLY = Dr["ASSEMBLY"].ToString();
                    samaster_SALES_DISS = Dr["SALES_DISS"].ToString();
                    samaster_COST_DISS = Dr["COST_DISS"].ToString();
                    samaster_PROD_GROUP = Dr["PROD_GROUP"].ToString();
                    samaster_PROD_CLASS = Dr["PROD_CLASS"].ToString();
                    samaster_BRAND = Dr["BRAND"].ToString();
                    // DECIMAL_PLACES and AVAILABLE go through Convert.ToDecimal, so a NULL in
                    // either throws InvalidCastException and reaches the caller wrapped by the
                    // catch below.
                    samaster_DECIMAL_PLACES = Convert.ToDecimal(Dr["DECIMAL_PLACES"]);
                    samaster_AVAILABLE = Convert.ToDecimal(Dr["AVAILABLE"]);
                }
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.SAMASTER_FIND - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            samaster_CODE = CODE;
            return SAMASTER_Found;
        }

        /// <summary>
        /// Finds the SAMASTER row for one warehouse and code pair. There is no TOP or ORDER BY, so
        /// if more than one row matched, whichever the server returns first is cached.
        /// </summary>
        internal bool SAMASTER_FIND(string WAREHOUSE, string CODE)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [TYPE], [ALLOC_METHOD], [ASSEMBLY], [SALES_DISS], [COST_DISS], [DECIMAL_PLACES], [AVAILABLE], ");
            sSQLSelect.Append("[PROD_GROUP], [PROD_CLASS], [BRAND], [DESCRIPTION] FROM SAMASTER WHERE [WAREHOUSE] = @Wh AND [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            // Both keys are trimmed and added as @Wh then @Code, which the log reports as Param1
            // and Param2.
            DbCommand.Parameters.AddWithValue("@Wh", WAREHOUSE.TrimEnd());
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            Clear_SAMASTER_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                SAMASTER_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.SAMASTER_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + SAMASTER_Found.ToString());
                if (SAMASTER_Found)
                {
                    samaster_DESCRIPTION = Dr["DESCRIPTION"].ToString();
                    samaster_TYPE = Dr["TYPE"].ToString();
                    samaster_ALLOC_METHOD = Dr["ALLOC_METHOD"].ToString();
                    samaster_ASSEMBLY = Dr["ASSEMBLY"].ToString();
                    samaster_SALES_DISS = Dr["SALES_DISS"].ToString();
                    samaster_COST_DISS = Dr["COST_DISS"].ToString();
                    samaster_PROD_GROUP = Dr["PROD_GROUP"].ToString();
                    samaster_PROD_CLASS = Dr["PROD_CLASS"].ToString();
                    samaster_BRAND = Dr["BRAND"].ToString();
                    samaster_DECIMAL_PLACES = Convert.ToDecimal(Dr["DECIMAL_PLACES"]);
                    samaster_AVAILABLE = Convert.ToDecimal(Dr["AVAILABLE"]);
                }
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.SAMASTER_FIND2 - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            // Both arguments are stored untrimmed, and only on success, so samaster_WAREHOUSE is
            // non-empty only after this overload or Populate_SAMASTER_Fields.
            samaster_WAREHOUSE = WAREHOUSE;
            samaster_CODE = CODE;
            return SAMASTER_Found;
        }

        internal void Clear_ARDISSEC_Fields()
        {
            ardissec_BRANCH = String.Empty;
            ardissec_CODE = String.Empty;
            ARDISSEC_Found = false;
        }

        /// <summary>
        /// An existence check only. RECNUM is selected, but no column is read, so the result is
        /// just whether a branch and code row exists.
        /// </summary>
        internal bool ARDISSEC_FIND(string BRANCH, string CODE)
        {
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [RECNUM] FROM ARDISSEC ");
            sSQLSelect.Append("WHERE [BRANCH] = @Branch AND [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Branch", BRANCH.TrimEnd());
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            Clear_ARDISSEC_Fields();
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                // The flag comes straight from Read; there is nothing else to copy for this table.
                ARDISSEC_Found = Dr.Read();
                logTrace.WriteVersbose("FennoRel.clsDataClass.ARDISSEC_FIND - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + 
                    " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + ARDISSEC_Found.ToString());
                Dr.Close();
                Dr.Dispose();
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                logTrace.WriteException(Ex);
                throw new System.Exception("clsDataClass.ARDISSEC_FIND - Ex:" + 
                    Ex.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            ardissec_BRANCH = BRANCH;
            ardissec_CODE = CODE;
            return ARDISSEC_Found;
        }

        internal void PopulateHeaderTable(string SQLQuery, object Param, ref DataTable Table)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = SQLQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.Transaction = null;
            DbCommand.CommandTimeout = 120;
            SqlDataAdapter Da = new SqlDataAdapter();
            Da.SelectCommand = DbCommand;
            Table.Clear();
            // BeginLoadData suspends notifications, index maintenance and constraints during Fill.
            // EndLoadData re-enables them and throws if the loaded rows break a constraint.
            Table.BeginLoadData();
            Da.Fill(Table);
            Table.EndLoadData();
            Da.Dispose();
            // A RowVersion column, when present, is dropped after loading. CanRemove returns false
            // if the column takes part in a constraint, relation or expression, in which case it
            // is kept.
            if (Table.Columns.Contains("RowVersion"))
            {
                if (Table.Columns.CanRemove(Table.Columns["RowVersion"]))
                {
                    Table.Columns.Remove(Table.Columns["RowVersion"]);
                }
            }
        }

        /// <summary>
        /// Same loading steps as PopulateHeaderTable, applied to the detail table. Any RowVersion
        /// column is removed the same way.
        /// </summary>
        internal void PopulateDetailTable(string SQLQuery, object Param, ref DataTable Table)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = SQLQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.Transaction = null;
            DbCommand.CommandTimeout = 120;
            SqlDataAdapter Da = new SqlDataAdapter();
            Da.SelectCommand = DbCommand; 
            Table.Clear();
            Table.BeginLoadData();
            Da.Fill(Table);
            Table.EndLoadData();
            Da.Dispose();
            if (Table.Columns.Contains("RowVersion"))
            {
                if (Table.Columns.CanRemove(Table.Columns["RowVersion"]))
                {
                    Table.Columns.Remove(Table.Columns["RowVersion"]);
                }
            }
        }

        /// <summary>
        /// Copies all thirteen cached SAMASTER fields from a loaded record. Unlike
        /// Populate_ARMASTER_Fields, it sets Found to true without testing whether the record
        /// exists.
        /// </summary>
        internal void Populate_SAMASTER_Fields(ref Brarara.Samaster SAMASTER)
        {
            samaster_WAREHOUSE = SAMASTER.WAREHOUSE;
            samaster_CODE = SAMASTER.CODE;
            samaster_DESCRIPTION = SAMASTER.DESCRIPTION;
            samaster_ALLOC_METHOD = SAMASTER.ALLOC_METHOD;
            samaster_ASSEMBLY = SAMASTER.ASSEMBLY;
            samaster_AVAILABLE = SAMASTER.AVAILABLE;
            samaster_COST_DISS = SAMASTER.COST_DISS;
            samaster_DECIMAL_PLACES = SAMASTER.DECIMAL_PLACES;
            samaster_SALES_DISS = SAMASTER.SALES_DISS;
            samaster_PROD_CLASS = SAMASTER.PROD_CLASS;
            samaster_PROD_GROUP = SAMASTER.PROD_GROUP;
            samaster_BRAND = SAMASTER.BRAND;
            samaster_TYPE = SAMASTER.TYPE;
            SAMASTER_Found = true;
        }

        /// <summary>
        /// 
        /// CATEGORY:
        ///    Risk - Use of Obsolete Methods.
        /// 
        /// REASON:
        ///    Use of CheckUserCredit() method in ZALROTIX, and
        ///    done through business logic.
        /// 
        /// </summary>
        [Obsolete("Do not use this method. Use CheckUserCredit() method in ZALROTIX", true)]
        internal void DoCreditCheckLimit(string CENTRAL_DEBTOR, 
            decimal NEW_ORDER_OR_QUOTE_VALUE)
        {
            // Cleared first, so the flag only reflects the checks this call performs. With both
            // checks off it stays false.
            LIMIT_EXCEEDED = false;
            if (CHECK_DOLLAR)
            {
                // Updated to ensure that as a current order is updated
                // or rewritten the calculation is always heeds the credit
                // limit. It simple means that you can make a mistake on an
                // existing order and update it. Previously you off what was
                // already existing due or on the order soo would be trapped
                // and not be able to resolve the mistake.
                sSQLSelect.Length = 0;
                // Remaining credit is CREDIT_LIMIT minus TOTAL_DUE, FUTURE, UNPRINTED_INV,
                // UNRELEASED_ORD and the new value. For example, 1000 − (600 + 0 + 100 + 200 +
                // 150) = −50, which is below zero and so exceeded. A limit of zero or less yields
                // 0.00, which is never exceeded.
                sSQLSelect.Append("SELECT CASE WHEN CREDIT_LIMIT > 0 THEN ");
                sSQLSelect.Append("(CREDIT_LIMIT - (TOTAL_DUE + FUTURE + UNPRINTED_INV + UNRELEASED_ORD + @Param1)) ");
                sSQLSelect.Append("ELSE 0.00 END FROM ARMASTER WHERE CODE = @Param2");
                // The unboxing cast needs a row. No matching debtor makes ExecuteScalar return
                // null and the cast throw, and a NULL result would fail the same way.
                LIMIT_EXCEEDED = ((decimal)ExecuteScalar(sSQLSelect.ToString(), 
                    NEW_ORDER_OR_QUOTE_VALUE, CENTRAL_DEBTOR) < 0.00M);
                // A dollar-limit breach returns at once, so the terms procedure runs only when the
                // dollar check passes or is disabled.
                if (LIMIT_EXCEEDED)
                    return;
            }

            if (CHECK_TERMS)
            {
                // Calls a stored procedure with the debtor code as VarChar(10) and two InputOutput
                // values: @TOTAL_DUE as decimal(12,4) starting at 0, and @LIMIT_EXCEEDED as int
                // starting at 0.
                DbCommand.CommandType = CommandType.StoredProcedure;
                DbCommand.CommandText = "MidaLix_CHECKTERMSCREDITLIMIT";
                DbCommand.Parameters.Clear();
                DbCommand.Parameters.Add("@CENTRAL_DEBTOR", SqlDbType.VarChar, 10).Value = CENTRAL_DEBTOR;
                DbCommand.Parameters.Add("@TOTAL_DUE", SqlDbType.Decimal);
                DbCommand.Parameters[1].Direction = ParameterDirection.InputOutput;
                DbCommand.Parameters[1].Precision = 12;
                DbCommand.Parameters[1].Scale = 4;
                DbCommand.Parameters[1].Value = 0.0;
                DbCommand.Parameters.Add("@LIMIT_EXCEEDED", SqlDbType.Int).Value = 0;
                DbCommand.Parameters[2].Direction = ParameterDirection.InputOutput;
                DbCommand.Connection = this.sqlInterface.dbConnection;
                DbCommand.CommandTimeout = 120;
                if (this.sqlInterface.inSqlTransaction)
                    DbCommand.Transaction = sqlInterface.dbSqlTran;
                else
                    DbCommand.Transaction = null;
                // Prepare needs explicit sizes, precision and scale on parameters, which is why
                // they are set above. Output values are readable once ExecuteScalar has finished.
                DbCommand.Prepare();
                int nRowsAffected = (int)DbCommand.ExecuteScalar();
                // Only a returned @LIMIT_EXCEEDED of exactly 1 sets the flag; any other value
                // leaves it false.
                if ((int)DbCommand.Parameters[2].Value == 1)
                    LIMIT_EXCEEDED = true;
                logTrace.WriteVersbose("FennoRel.clsDataClass.DoCreditCheckLimit (CHECK_TERMS) - LogPoint 10000: " +
                    DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                    " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Param3: " + LIMIT_EXCEEDED.ToString());
            }
        }

        /// <summary>
        /// Counts the decimal places in use by scaling the value by powers of ten until the product
        /// has no fraction. For 1.25, the products are 1.25, 12.5 and then 125, so it returns 2. A
        /// whole number returns 0. A value still fractional after ten places returns 11, because
        /// the loop ends with intplace at 11.
        /// </summary>
        internal ushort GetDecPlaces(decimal dcNumber)
        {
            ushort intplace = 0;
            decimal result;
            
            for (; intplace < 11; intplace++)
            {
                // Math.Pow gives a double, but every power from 10^0 to 10^10 is exact, so the
                // cast to decimal adds no rounding to the product.
                result = dcNumber * (decimal)Math.Pow(10.0, intplace);
                if (result == Math.Truncate(result))
                {
                    break;
                }
            }
            return intplace;
        }

        internal Columns FindARow(string sQuery, object oParam)
        {
            Columns oColumns = new Columns();

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", oParam);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                // HasRows separates the found and not-found log lines; Read then positions on the
                // first row before the fields are copied.
                if (Dr.HasRows)
                {
                    logTrace.WriteVersbose("FennoRel.clsDataClass.FindARow1 - LogPoint 10000: " +
                        DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                        " Result: True");
                    if (Dr.Read())
                    {
                        for (int iCounter = 0; iCounter < Dr.FieldCount; iCounter++)
                        {
                            // GetValue returns DBNull.Value for NULL columns, and that value is
                            // stored in the Column as is.
                            Column cColumn = new Column(Dr.GetName(iCounter), Dr.GetFieldType(iCounter),
                                Dr.GetValue(iCounter));
                            oColumns.Add(cColumn);
                        }
                    }
                    Dr.Close();
                    Dr.Dispose();
                    return oColumns;
                }
                else
                {
                    logTrace.WriteVersbose("FennoRel.clsDataClass.FindARow1 - LogPoint 10001: " +
                        DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() +
                        " Result: False");
                }
            }
            catch(Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                // Unlike the FIND methods, this path does not pass the exception to logTrace. The
                // rethrown message carries the query and the original message.
                throw new System.Exception("ZALROTIX.FindARow1: Query: " + sQuery + " Ex: " + 
                    Ex.Message.ToString());
            }
            // Reached only on the no-rows path, where the reader is still open and must be closed
            // before the shared command is reused.
            if (Dr != null)
            {
                Dr.Close();
                Dr.Dispose();
            }
            return oColumns;
        }

        internal Columns FindARow(string sQuery, object oParam1, object oParam2)
        {
            Columns oColumns = new Columns();

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", oParam1);
            DbCommand.Parameters.AddWithValue("@Param2", oParam2);
            DbCommand.Connection = this.sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;
            try
            {
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (Dr.HasRows)
                {
                    logTrace.WriteVersbose("FennoRel.clsDataClass.FindARow2 - LogPoint 10000: " +
                        DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + 
                        " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: True");
                    if (Dr.Read())
                    {
                        for (int iCounter = 0; iCounter < Dr.FieldCount; iCounter++)
                        {
                            Column cColumn = new Column(Dr.GetName(iCounter), Dr.GetFieldType(iCounter), 
                                Dr.GetValue(iCounter));
                            oColumns.Add(cColumn);
                        }
                    }
                    Dr.Close();
                    Dr.Dispose();
                    return oColumns;
                }
                else
                {
                    logTrace.WriteVersbose("FennoRel.clsDataClass.FindARow2 - LogPoint 10001: " +
                        DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() +
                        " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: Fales");
                }
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                throw new System.Exception("ZALROTIX.FindARow2: Query: " + sQuery + " Ex: " + 
                    Ex.Message.ToString());
            }
            if (Dr != null)
            {
                Dr.Close();
                Dr.Dispose();
            }
            return oColumns;
        }

        /// <summary>
        /// Runs a command the caller has fully built: text, type, parameters and timeout. The
        /// parameter shadows the DbCommand field, so the shared command is not touched here. Only
        /// the connection and transaction are assigned. Because the timeout is not set, the
        /// command's own value applies, 30 seconds unless the caller changed it.
        /// </summary>
        internal Columns FindARow(SqlCommand DbCommand)
        {
            String sParams = string.Empty;
            Columns oColumns = new Columns();

            DbCommand.Connection = this.sqlInterface.dbConnection;
            if (this.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader Dr = null;

            try
            {
                // Parameter values are joined only at debug level 3 or higher; otherwise both log
                // lines omit them.
                if (iDebugLevel > 2)
                {
                    sParams = " - Params: ";
                    foreach (SqlParameter sp in DbCommand.Parameters)
                    {
                        sParams = sParams + (sp.Value?.ToString()) + "|";
                    }
                }
                // Reading the first row and returning an empty collection on no rows work exactly
                // as in the other FindARow overloads.
                Dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (Dr.HasRows)
                {
                    logTrace.WriteVersbose("FennoRel.clsDataClass.FindARowC - LogPoint 10000: " +
                        DbCommand.CommandText + sParams + " Result: True");
                    if (Dr.Read())
                    {
                        for (int iCounter = 0; iCounter < Dr.FieldCount; iCounter++)
                        {
                            Column cColumn = new Column(Dr.GetName(iCounter), Dr.GetFieldType(iCounter),
                                Dr.GetValue(iCounter));
                            oColumns.Add(cColumn);
                        }
                    }

                    Dr.Close();
                    Dr.Dispose();
                    return oColumns;
                }
                else
                {
                    logTrace.WriteVersbose("FennoRel.clsDataClass.FindARowC - LogPoint 10000: " +
                        DbCommand.CommandText + sParams + " Result: False");
                }
            }
            catch (Exception Ex)
            {
                if (Dr != null)
                {
                    Dr.Close();
                    Dr.Dispose();
                }
                // The message uses the command's own text because there is no query string
                // argument in this overload.
                throw new System.Exception("ZALROTIX.FindARowC: Query: " + DbCommand.CommandText + " Ex: " + 
                    Ex.Message.ToString());
            }

            if (Dr != null)
            {
                Dr.Close();
                Dr.Dispose();
            }
            return oColumns;
        }
    }
}
