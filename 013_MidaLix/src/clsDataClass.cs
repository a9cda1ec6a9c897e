/*
 * Keeps the last row looked up from each of several tables (ARMASTER, ARSALES, SYSBRNCH, SAWHOUSE,
 * SAMASTER, ARDISSEC) in fields. Each table has its own Found flag, a Clear method and one or two
 * FIND methods. Every FIND reuses the same DbCommand and sSQLSelect buffer, so calls must run one
 * at a time, and each call rebuilds the command text, parameters, connection and transaction
 * before it runs. A FIND clears its table's fields, reads at most the first matching row and
 * copies its columns into the fields; callers then read those fields and the Found flag. The class
 * also fills caller-supplied DataTables from a one-parameter query, runs a two-stage credit check
 * switched by CHECK_DOLLAR and CHECK_TERMS, and counts the decimal places in a number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Brarara;

namespace MidaLix
{
    internal class clsDataClass : BridaRex.Data
    {
        #region "MidaLix Methods"
        // ARMASTER
        internal String armaster_CODE = String.Empty;
        internal String armaster_BRANCH = String.Empty;
        internal String armaster_SALES_BRANCH = String.Empty;
        internal String armaster_CENTRAL_DEBTOR = String.Empty;
        internal String armaster_CREATION_ORDER = String.Empty;
        
        /// <summary>
        /// Resets every ARMASTER field and the Found flag. ARMASTER_FIND calls this before
        /// querying, so no values from an earlier row survive a miss or a failed query.
        /// </summary>
        internal void Clear_ARMASTER_Fields()
        {
            armaster_CODE = string.Empty;
            armaster_BRANCH = string.Empty;
            armaster_SALES_BRANCH = string.Empty;
            armaster_CENTRAL_DEBTOR = String.Empty;
            armaster_CREATION_ORDER = String.Empty;
            ARMASTER_Found = false;
        }

        /// <summary>
        /// Copies an Armaster object's values into the fields without querying. The record counts
        /// as found only when its RECNUM is non-zero, so an object with RECNUM 0 fills the fields
        /// but leaves ARMASTER_Found false.
        /// </summary>
        internal void Populate_ARMASTER_Fields(ref Armaster ARMASTER)
        {
            armaster_CODE = ARMASTER.CODE;
            armaster_BRANCH = ARMASTER.BRANCH; 
            armaster_SALES_BRANCH = ARMASTER.SALES_BRANCH;
            armaster_CENTRAL_DEBTOR = ARMASTER.CENTRAL_DEBTOR;
            armaster_CREATION_ORDER = ARMASTER.CREATION_ORDER;
            ARMASTER_Found = ARMASTER.RECNUM != 0;
        }

        /// <summary>
        /// True only when the last ARMASTER_FIND read a row, or the last Populate_ARMASTER_Fields
        /// call received a non-zero RECNUM.
        /// </summary>
        internal Boolean ARMASTER_Found = false;
        /// <summary>
        /// Looks up one debtor row by CODE and returns whether it exists; ARMASTER_Found holds the
        /// same result. CODE is not in the select list, so armaster_CODE comes from the argument
        /// after the query.
        /// </summary>
        internal Boolean ARMASTER_FIND(String CODE)
        {

            // Setting Length to 0 empties the shared StringBuilder, so no text from the previous
            // query is left in front of this one.
            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [CENTRAL_DEBTOR], [BRANCH], [SALES_BRANCH], [CREATION_ORDER] FROM ARMASTER ");
            sSQLSelect.Append("WHERE [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            // The shared command may still hold parameters from a previous call, so they are
            // removed before the single @Code parameter is added.
            DbCommand.Parameters.Clear();
            // Trailing spaces are trimmed, so "AB1   " and "AB1" search for the same key. A null
            // CODE throws here, before Clear_ARMASTER_Fields runs, so the earlier values stay in
            // place.
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            // SqlClient refuses to run a command on a connection with a pending local transaction
            // unless the command's Transaction is set. The command therefore joins the open
            // transaction when there is one, and otherwise drops any transaction left from an
            // earlier call.
            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            // Clearing first means a miss returns false with every field empty, not with the
            // values of the previous lookup.
            Clear_ARMASTER_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                // Read moves to the first row only. Any further matches are ignored, so the fields
                // describe whichever row the server returns first.
                ARMASTER_Found = DbReader.Read();
                logTrace.WriteVersbose("MidaLix.clsDataClass.ARMASTER_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + ARMASTER_Found.ToString());

                if (ARMASTER_Found == true)
                {
                    // ToString turns a DBNull column into an empty string, so a null column and a
                    // blank one look the same in these fields.
                    armaster_CENTRAL_DEBTOR = DbReader["CENTRAL_DEBTOR"].ToString();
                    armaster_BRANCH = DbReader["BRANCH"].ToString();
                    armaster_SALES_BRANCH = DbReader["SALES_BRANCH"].ToString();
                    armaster_CREATION_ORDER = DbReader["CREATION_ORDER"].ToString();
                }
                // The reader is closed before DbCommand can run again. A SqlConnection allows only
                // one open reader unless multiple active result sets are enabled.
                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                // DbReader is still null when ExecuteReader itself threw, which is why it is
                // checked before closing.
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                // The new exception carries the original message and the SQL text, and the full
                // exception is logged just above. armaster_CODE stays empty after a failure
                // because the assignment below is skipped.
                throw new Exception("clsDataClass.ARMASTER_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            // The untrimmed argument is stored, so armaster_CODE can keep trailing spaces the
            // query did not use. It is set after a miss as well as after a hit.
            armaster_CODE = CODE;
            return ARMASTER_Found;
        }

        // ARSALES
        internal String arsales_CODE = String.Empty;
        internal String arsales_DESCRIPTION = String.Empty;
        internal Decimal arsales_COMMISSION = 0.00M;

        internal void Clear_ARSALES_Fields()
        {
            arsales_CODE = string.Empty;
            arsales_DESCRIPTION = string.Empty;
            arsales_COMMISSION = 0.00M;
            ARSALES_Found = false;
        }
        internal Boolean ARSALES_Found = false;
        /// <summary>
        /// Follows the ARMASTER_FIND pattern for one ARSALES row: DESCRIPTION and COMMISSION are
        /// read, and CODE is taken from the argument.
        /// </summary>
        internal Boolean ARSALES_FIND(String CODE)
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

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            Clear_ARSALES_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                ARSALES_Found = DbReader.Read();
                logTrace.WriteVersbose("MidaLix.clsDataClass.ARSALES_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + ARSALES_Found.ToString());

                if (ARSALES_Found == true)
                {
                    arsales_DESCRIPTION = DbReader["DESCRIPTION"].ToString();
                    // Convert.ToDecimal throws InvalidCastException on a DBNull COMMISSION. The
                    // catch block then rethrows it as a general Exception; arsales_DESCRIPTION
                    // keeps the value already read and ARSALES_Found stays true.
                    arsales_COMMISSION = Convert.ToDecimal(DbReader["COMMISSION"]);
                }
                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                throw new Exception("clsDataClass.ARSALES_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            arsales_CODE = CODE;
            return ARSALES_Found;
        }

        // SYSBRNCH
        internal String sysbrnch_BRANCH = String.Empty;
        internal String sysbrnch_DEFAULT_WAREHSE = String.Empty;

        internal void Clear_SYSBRNCH_Fields()
        {
            sysbrnch_BRANCH = string.Empty;
            sysbrnch_DEFAULT_WAREHSE = string.Empty; ;
            SYSBRNCH_Found = false;
        }
        internal Boolean SYSBRNCH_Found = false;
        /// <summary>
        /// Looks up the DEFAULT_WAREHSE of one branch. sysbrnch_BRANCH is set from the untrimmed
        /// argument after the query.
        /// </summary>
        internal Boolean SYSBRNCH_FIND(String BRANCH)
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

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            Clear_SYSBRNCH_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                SYSBRNCH_Found = DbReader.Read();
                logTrace.WriteVersbose("MidaLix.clsDataClass.SYSBRNCH_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + SYSBRNCH_Found.ToString());

                if (SYSBRNCH_Found == true)
                {
                    sysbrnch_DEFAULT_WAREHSE = DbReader["DEFAULT_WAREHSE"].ToString();
                }
                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                throw new Exception("clsDataClass.SYSBRNCH_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            sysbrnch_BRANCH = BRANCH;
            return SYSBRNCH_Found;
        }

        // SAWHOUSE
        internal String sawhouse_CODE = String.Empty;
        internal String sawhouse_BRANCH = String.Empty;

        internal void Clear_SAWHOUSE_Fields()
        {
            sawhouse_CODE = string.Empty;
            sawhouse_BRANCH = string.Empty; 
            SAWHOUSE_Found = false;
        }
        internal Boolean SAWHOUSE_Found = false;
        /// <summary>
        /// Looks up the branch stored on one warehouse row, following the same clear, read and
        /// store-key steps as the other FIND methods.
        /// </summary>
        internal Boolean SAWHOUSE_FIND(String CODE)
        {

            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [BRANCH] FROM SAWHOUSE ");
            sSQLSelect.Append("WHERE [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            Clear_SAWHOUSE_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                SAWHOUSE_Found = DbReader.Read();
                logTrace.WriteVersbose("MidaLix.clsDataClass.SAWHOUSE_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + SAWHOUSE_Found.ToString());

                if (SAWHOUSE_Found == true)
                {
                    sawhouse_BRANCH = DbReader["BRANCH"].ToString();
                }
                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                throw new Exception("clsDataClass.SAWHOUSE_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            sawhouse_CODE = CODE;
            return SAWHOUSE_Found;
        }

        // SAMASTER
        internal String samaster_WAREHOUSE = String.Empty;
        internal String samaster_CODE = String.Empty;
        internal String samaster_DESCRIPTION = String.Empty;
        internal String samaster_TYPE = String.Empty;
        internal String samaster_ALLOC_METHOD = String.Empty;
        internal String samaster_ASSEMBLY = String.Empty;
        internal String samaster_SALES_DISS = String.Empty;
        internal String samaster_COST_DISS = String.Empty;
        internal String samaster_PROD_GROUP = String.Empty;
        internal String samaster_PROD_CLASS = String.Empty;
        internal String samaster_BRAND = String.Empty;
        internal Decimal samaster_DECIMAL_PLACES = 0M;
        internal Decimal samaster_AVAILABLE = 0.0000M;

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
            samaster_DECIMAL_PLACES = 0M;
            samaster_AVAILABLE = 0.0000M;
            SAMASTER_Found = false;
        }
        internal Boolean SAMASTER_Found = false;
        /// <summary>
        /// Looks up an item by CODE alone, across warehouses. TOP 1 with ORDER BY CODE, WAREHOUSE
        /// reads the row with the lowest WAREHOUSE in the column's sort order; with rows for
        /// warehouses 02 and 01, the 01 row is read. WAREHOUSE is not selected, so
        /// samaster_WAREHOUSE stays empty after this overload.
        /// </summary>
        internal Boolean SAMASTER_FIND(String CODE)
        {

            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT TOP 1 [TYPE], [ALLOC_METHOD], [ASSEMBLY], [SALES_DISS], [COST_DISS], [DECIMAL_PLACES], [AVAILABLE], ");
            sSQLSelect.Append("[PROD_GROUP], [PROD_CLASS], [BRAND], [DESCRIPTION] FROM SAMASTER WHERE [CODE] = @Code ");
            sSQLSelect.Append("ORDER BY [CODE], [WAREHOUSE]");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            Clear_SAMASTER_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                SAMASTER_Found = DbReader.Read();
                logTrace.WriteVersbose("MidaLix.clsDataClass.SAMASTER_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + SAMASTER_Found.ToString());

                if (SAMASTER_Found == true)
                {
                    samaster_DESCRIPTION = DbReader["DESCRIPTION"].ToString();
                    samaster_TYPE = DbReader["TYPE"].ToString();
                    samaster_ALLOC_METHOD = DbReader["ALLOC_METHOD"].ToString();
                    samaster_ASSEMBLY = DbReader["ASSEMBLY"].ToString();
                    samaster_SALES_DISS = DbReader["SALES_DISS"].ToString();
                    samaster_COST_DISS = DbReader["COST_DISS"].ToString();
                    samaster_PROD_GROUP = DbReader["PROD_GROUP"].ToString();
                    samaster_PROD_CLASS = DbReader["PROD_CLASS"].ToString();
                    samaster_BRAND = DbReader["BRAND"].ToString();
                    // A DBNull in DECIMAL_PLACES or AVAILABLE makes Convert.ToDecimal throw, which
                    // leads to the catch block. The fields copied above keep their values and
                    // SAMASTER_Found stays true, because the clear is not run again.
                    samaster_DECIMAL_PLACES = Convert.ToDecimal(DbReader["DECIMAL_PLACES"]);
                    samaster_AVAILABLE = Convert.ToDecimal(DbReader["AVAILABLE"]);
                }
                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                throw new Exception("clsDataClass.SAMASTER_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            samaster_CODE = CODE;
            return SAMASTER_Found;
        }

        /// <summary>
        /// Looks up one item in one warehouse. Both keys are trimmed for the query and stored
        /// untrimmed afterwards; this overload and Populate_SAMASTER_Fields are the only places
        /// that fill samaster_WAREHOUSE. There is no TOP or ORDER BY here, and only the first row
        /// read is used.
        /// </summary>
        internal Boolean SAMASTER_FIND(String WAREHOUSE, String CODE)
        {

            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [TYPE], [ALLOC_METHOD], [ASSEMBLY], [SALES_DISS], [COST_DISS], [DECIMAL_PLACES], [AVAILABLE], ");
            sSQLSelect.Append("[PROD_GROUP], [PROD_CLASS], [BRAND], [DESCRIPTION] FROM SAMASTER WHERE [WAREHOUSE] = @Wh AND [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Wh", WAREHOUSE.TrimEnd());
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            Clear_SAMASTER_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                SAMASTER_Found = DbReader.Read();
                // Parameters are logged by position: index 0 is @Wh and index 1 is @Code, matching
                // the order in which they were added.
                logTrace.WriteVersbose("MidaLix.clsDataClass.SAMASTER_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + SAMASTER_Found.ToString());

                if (SAMASTER_Found == true)
                {
                    samaster_DESCRIPTION = DbReader["DESCRIPTION"].ToString();
                    samaster_TYPE = DbReader["TYPE"].ToString();
                    samaster_ALLOC_METHOD = DbReader["ALLOC_METHOD"].ToString();
                    samaster_ASSEMBLY = DbReader["ASSEMBLY"].ToString();
                    samaster_SALES_DISS = DbReader["SALES_DISS"].ToString();
                    samaster_COST_DISS = DbReader["COST_DISS"].ToString();
                    samaster_PROD_GROUP = DbReader["PROD_GROUP"].ToString();
                    samaster_PROD_CLASS = DbReader["PROD_CLASS"].ToString();
                    samaster_BRAND = DbReader["BRAND"].ToString();
                    samaster_DECIMAL_PLACES = Convert.ToDecimal(DbReader["DECIMAL_PLACES"]);
                    samaster_AVAILABLE = Convert.ToDecimal(DbReader["AVAILABLE"]);
                }
                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                // The SAMASTER_FIND2 tag sets this overload's error message apart from the
                // single-key one, although both trace lines use the plain name.
                throw new Exception("clsDataClass.SAMASTER_FIND2 - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            samaster_WAREHOUSE = WAREHOUSE;
            samaster_CODE = CODE;
            return SAMASTER_Found;
        }

        // ARDISSEC
        internal Boolean ARDISSEC_Found = false;
        internal String ardissec_BRANCH = String.Empty;
        internal String ardissec_CODE = String.Empty;

        internal void Clear_ARDISSEC_Fields()
        {
            ardissec_BRANCH = string.Empty;
            ardissec_CODE = string.Empty;
            ARDISSEC_Found = false;
        }
        /// <summary>
        /// Only checks whether a row exists for the BRANCH and CODE pair. The return value of Read
        /// is the whole answer, and no column is copied.
        /// </summary>
        internal Boolean ARDISSEC_FIND(String BRANCH, String CODE)
        {

            sSQLSelect.Length = 0;
            sSQLSelect.Append("SELECT [RECNUM] FROM ARDISSEC ");
            sSQLSelect.Append("WHERE [BRANCH] = @Branch AND [CODE] = @Code");

            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Branch", BRANCH.TrimEnd());
            DbCommand.Parameters.AddWithValue("@Code", CODE.TrimEnd());
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            Clear_ARDISSEC_Fields();
            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                ARDISSEC_Found = DbReader.Read();
                // Logs @Branch as Param1 and @Code as Param2, in the order they were added.
                logTrace.WriteVersbose("MidaLix.clsDataClass.ARDISSEC_FIND - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + ARDISSEC_Found.ToString());

                DbReader.Close();
                DbReader.Dispose();
            }
            catch (Exception err)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                logTrace.WriteException(err);
                throw new Exception("clsDataClass.ARDISSEC_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }
            ardissec_BRANCH = BRANCH;
            ardissec_CODE = CODE;
            return ARDISSEC_Found;
        }
        #endregion

        internal void PopulateHeaderTable(String SQLQuery, object Param, ref System.Data.DataTable Table)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = SQLQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.Transaction = null;
            DbCommand.CommandTimeout = 120;
            SqlDataAdapter DbAdapter = new SqlDataAdapter();
            DbAdapter.SelectCommand = DbCommand;

            // Clear removes the old rows but keeps the columns. A table reused across calls
            // therefore keeps its schema, and Fill adds any new result columns under the adapter's
            // default mapping.
            Table.Clear();
            // BeginLoadData turns off notifications, index upkeep and constraint checks during
            // Fill. EndLoadData turns them back on and can throw ConstraintException if a loaded
            // row breaks a constraint.
            Table.BeginLoadData();
            DbAdapter.Fill(Table);
            Table.EndLoadData();
            DbAdapter.Dispose();
            // A RowVersion column returned by the query is dropped after loading. CanRemove
            // returns false when the column belongs to a constraint or relation or is used by an
            // expression, and in that case the column stays.
            if (Table.Columns.Contains("RowVersion"))
            {
                if (Table.Columns.CanRemove(Table.Columns["RowVersion"]))
                {
                    Table.Columns.Remove(Table.Columns["RowVersion"]);
                }
            }
        }

        /// <summary>
        /// The body matches PopulateHeaderTable line for line, so a change made to one of them is
        /// not picked up by the other.
        /// </summary>
        internal void PopulateDetailTable(String SQLQuery, object Param, ref System.Data.DataTable Table)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = SQLQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.Transaction = null;
            DbCommand.CommandTimeout = 120;
            SqlDataAdapter DbAdapter = new SqlDataAdapter();
            DbAdapter.SelectCommand = DbCommand;

            Table.Clear();
            Table.BeginLoadData();
            DbAdapter.Fill(Table);
            Table.EndLoadData();
            DbAdapter.Dispose();
            if (Table.Columns.Contains("RowVersion"))
            {
                if (Table.Columns.CanRemove(Table.Columns["RowVersion"]))
                {
                    Table.Columns.Remove(Table.Columns["RowVersion"]);
                }
            }
        }

        /// <summary>
        /// Copies every item value from a Samaster object, warehouse included. SAMASTER_Found is
        /// set to true with no check, whereas Populate_ARMASTER_Fields tests RECNUM.
        /// </summary>
        internal void Populate_SAMASTER_Fields(ref Samaster SAMASTER)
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

        // ARMASTER Credit Check
        internal Boolean CHECK_DOLLAR = false;
        internal Boolean CHECK_TERMS = false;
        internal Boolean LIMIT_EXCEEDED = false;
        /// <summary>
        /// Runs a balance check and then a terms check for a debtor and the value of a new order or
        /// quote. Either check can set LIMIT_EXCEEDED, and a failed balance check returns before
        /// the terms check runs.
        /// </summary>
        internal void DoCreditCheckLimit(String CENTRAL_DEBTOR, Decimal NEW_ORDER_OR_QUOTE_VALUE)
        {
            // Reset first, so a result from an earlier call never carries over when both checks
            // are off or both pass.
            LIMIT_EXCEEDED = false;
            if (CHECK_DOLLAR == true)
            {
                sSQLSelect.Length = 0;
                // The query returns what is left of the limit after adding the new value:
                // CREDIT_LIMIT minus (TOTAL_DUE + FUTURE + UNPRINTED_INV + UNRELEASED_ORD +
                // @Param1). With a limit of 5000, due 3000, future 500, unprinted 400, unreleased
                // 600 and a new value of 800, the result is 5000 - 5300 = -300, so the limit is
                // exceeded. A new value of 500 gives exactly 0, which passes. A limit of 0 or less
                // returns 0.00, so that debtor always passes this check.
                sSQLSelect.Append("SELECT CASE WHEN CREDIT_LIMIT > 0 THEN ");
                sSQLSelect.Append("(CREDIT_LIMIT - (TOTAL_DUE + FUTURE + UNPRINTED_INV + UNRELEASED_ORD + @Param1)) ");
                sSQLSelect.Append("ELSE 0.00 END FROM ARMASTER WHERE CODE = @Param2");
                // ExecuteScalar receives the new value and then the debtor code, in the order
                // @Param1 and @Param2 appear in the text. The result is cast straight to decimal
                // and only a negative value counts as exceeded.
                LIMIT_EXCEEDED = ((decimal)ExecuteScalar(sSQLSelect.ToString(), NEW_ORDER_OR_QUOTE_VALUE, CENTRAL_DEBTOR) < 0.00M);
                if (LIMIT_EXCEEDED == true) return;  //Credit Limit on Balance will be exceeded!
            }

            if (CHECK_TERMS == true)
            {
                // The shared command is switched to a stored procedure here. Every method in this
                // file that uses DbCommand sets CommandType itself, so this setting does not carry
                // into them.
                DbCommand.CommandType = CommandType.StoredProcedure;
                DbCommand.CommandText = "MidaLix_CHECKTERMSCREDITLIMIT";
                DbCommand.Parameters.Clear();
                // The debtor is sent as VarChar(10), and a longer value is cut to ten characters
                // when sent. Unlike the FIND keys, it is not trimmed.
                DbCommand.Parameters.Add("@CENTRAL_DEBTOR", SqlDbType.VarChar, 10).Value = CENTRAL_DEBTOR;
                // @TOTAL_DUE is a decimal(12,4) in/out parameter that starts at 0. After the call
                // it holds whatever the procedure wrote, and here it is only logged.
                DbCommand.Parameters.Add("@TOTAL_DUE", SqlDbType.Decimal);
                DbCommand.Parameters[1].Direction = ParameterDirection.InputOutput;
                DbCommand.Parameters[1].Precision = 12;
                DbCommand.Parameters[1].Scale = 4;
                DbCommand.Parameters[1].Value = 0.00M;
                // @LIMIT_EXCEEDED is an int in/out parameter that starts at 0. It is read back
                // after the call and compared with 1.
                DbCommand.Parameters.Add("@LIMIT_EXCEEDED", SqlDbType.Int).Value = 0;
                DbCommand.Parameters[2].Direction = ParameterDirection.InputOutput;

                DbCommand.Connection = sqlInterface.dbConnection;
                DbCommand.CommandTimeout = 120;

                if (sqlInterface.inSqlTransaction == true)
                    DbCommand.Transaction = sqlInterface.dbSqlTran;
                else
                    DbCommand.Transaction = null;
                // Prepare needs an explicit size on the VarChar parameter and a precision and
                // scale on the decimal one, which is why those are set above.
                DbCommand.Prepare();
                // Output parameter values become readable once ExecuteScalar has finished and
                // closed its reader, so they are read after this line. The scalar itself must
                // unbox to Int32 or the cast throws.
                Int32 iRes = (Int32)DbCommand.ExecuteScalar();
                // Only the value 1 sets LIMIT_EXCEEDED. Any other value leaves it false, which it
                // must already be to reach this point.
                if ((Int32)DbCommand.Parameters[2].Value == 1) LIMIT_EXCEEDED = true;
                logTrace.WriteVersbose("MidaLix.clsDataClass.DoCreditCheckLimit (CHECK_TERMS) - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Param3: " + LIMIT_EXCEEDED.ToString());
            }
        }

        /// <summary>
        /// Returns how many decimal places dcNumber needs, by multiplying it by 10^0, 10^1 and so
        /// on until the product is whole. For 12.345 the products are 12.345, 123.45, 1234.5 and
        /// 12345, so the result is 3. For 5 the result is 0 at once, and for 1.50 it is 1, because
        /// trailing zeros do not count. If no power up to 10^10 makes the number whole, the loop
        /// ends and 11 is returned.
        /// </summary>
        internal UInt16 GetDecPlaces(decimal dcNumber)
        {
            decimal dNum;
            UInt16 i = 0;
            for (; i < 11; i++)
            {
                // Math.Pow returns a double, but every power of ten up to 10^10 is exact in a
                // double, so the cast to decimal gives an exact factor.
                dNum = dcNumber * (decimal)Math.Pow(10, i);
                // Truncate drops the fraction toward zero, so negative numbers work the same way:
                // -2.5 becomes -25 at i = 1, which equals its truncation.
                if (dNum == decimal.Truncate(dNum))
                {
                    break;
                }
            }
            return i;
        }

        internal String sabatch_DESCRIPTION = String.Empty;
        internal DateTime sabatch_EXPIRY = new DateTime(1900, 1, 1);
    }
}
