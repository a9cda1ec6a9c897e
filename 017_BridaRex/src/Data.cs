/*
 * Runs SQL text against the connection held in sqlInterface by reconfiguring the one shared
 * DbCommand on each call. Each call sets the text, clears the previous call's parameters, attaches
 * the connection, sets a 120-second timeout, chooses a transaction, executes, writes a verbose
 * trace line and returns the raw result. Positional values are bound by name: @Param for a single
 * value and @Param1, @Param2 and @Param3 for several, so the query text must use exactly those
 * names. FindARow copies only the first row of a result into a Columns and closes its reader
 * before it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Brarara;

namespace BridaRex
{
    /// <summary>
    /// The query helpers on the caller's SqlInterface connection and open transaction: scalar,
    /// non-query and one-row reads. TranNum and NEXSAC use an instance each, and the sales
    /// order classes' clsDataClass builds on it. Every method shares one SqlCommand, so an
    /// instance must never be used by two callers at once.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Verbosity threshold read by the params ExecuteNonQuery and by FindARow(SqlCommand);
        /// values above 2 turn on their listing of parameter values.
        /// </summary>
        public Int32 iDebugLevel = -1;
        /// <summary>
        /// Read at execution time rather than at construction for the connection, the open
        /// transaction and the inSqlTransaction flag. It must therefore be assigned before the
        /// first call, and it may be swapped between calls.
        /// </summary>
        public SqlInterface sqlInterface;
        /// <summary>
        /// Must be assigned before any call, because each method writes its trace line through it
        /// after the command has run; the params ExecuteNonQuery does so only above debug level 2.
        /// </summary>
        public EtLogTrace logTrace;

        public StringBuilder sSQLSelect = new StringBuilder();
        public StringBuilder sSQLUpdate = new StringBuilder();
        public StringBuilder sSQLDelete = new StringBuilder();
        public StringBuilder sSQLInsert = new StringBuilder();
        /// <summary>
        /// The single command that every method except FindARow(SqlCommand) reconfigures. Its
        /// Parameters keep the last call's values until the next call clears them, and the trace
        /// lines read those values back from it.
        /// </summary>
        public SqlCommand DbCommand = new SqlCommand();

        /// <summary>
        /// Returns the first column of the first row. The result is null when the query yields no
        /// rows and DBNull.Value when that cell is NULL, so callers must check both before
        /// converting.
        /// </summary>
        public object ExecuteScalar(string Query)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            // Without this step, the parameters from the previous call on this instance would be
            // sent again with this query.
            DbCommand.Parameters.Clear();
            DbCommand.Connection = sqlInterface.dbConnection;
            // 120 seconds, against the SqlCommand default of 30; a query still running after that
            // throws a SqlException.
            DbCommand.CommandTimeout = 120;

            // A command on a connection with an open local transaction must carry that
            // transaction, or SqlClient refuses to run it. When no transaction is open the field
            // is reset to null, so a transaction left over from an earlier call is not reused.
            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            object oRes = DbCommand.ExecuteScalar();
            // oRes?.ToString() keeps a null result (no rows) from throwing here; DBNull.Value
            // prints as an empty string.
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteScalar - LogPoint 10000: " + DbCommand.CommandText + " - Result: " + oRes?.ToString());
            return oRes;
        }

        public object ExecuteScalar(string Query, object Param)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            // AddWithValue infers the SQL type from the runtime type of Param; for example, a
            // string binds as nvarchar. A C# null is not turned into SQL NULL, so callers pass
            // DBNull.Value for that.
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            object oRes = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteScalar1 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + oRes?.ToString());
            return oRes;
        }

        public object ExecuteScalar(string Query, SqlParameter[] Param)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();

            // The caller's SqlParameter objects are added as they are, keeping their own names,
            // types and sizes. They stay in DbCommand's collection until the next call clears it,
            // so the same objects cannot be added to another command before then.
            for (int i = 0; i < Param.Length; i++)
            {
                DbCommand.Parameters.Add(Param[i]);
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            object oRes = DbCommand.ExecuteScalar();
            // Only the first parameter's value appears in the trace.
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteScalar1 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + oRes?.ToString());
            return oRes;
        }

        public object ExecuteScalar(string Query, object Param1, object Param2)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            // Values bind in argument order to @Param1 and @Param2, so the query must name them
            // that way, e.g. WHERE A = @Param1 AND B = @Param2.
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            object oRes = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteScalar2 - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + oRes?.ToString());
            return oRes;
        }
        /// <summary>
        /// Like the two-value ExecuteScalar, but Transaction is always null. It can therefore only
        /// be used while the connection has no open transaction.
        /// </summary>
        public object ExecuteScalarNoTA(string Query, object Param1, object Param2)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = null;
            object oRes = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteScalarNoTA1 - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + oRes?.ToString());
            return oRes;
        }
        
        public object ExecuteScalar(string Query, object Param1, object Param2, object Param3)
        {
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = Query;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Parameters.AddWithValue("@Param3", Param3);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            object oRes = DbCommand.ExecuteScalar();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteScalar3 - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + ", Param3: " + DbCommand.Parameters[2].Value?.ToString() + " Result: " + oRes?.ToString());
            return oRes;
        }

        /// <summary>
        /// Returns the number of rows affected as SQL Server reports it. The result is -1 for
        /// statements such as DDL that affect no rows, and also -1 when the batch sets NOCOUNT ON.
        /// </summary>
        public Int32 ExecuteNonQuery(string sQuery)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery - LogPoint 10000: " + DbCommand.CommandText + " - Result: " + iRes.ToString());
            return iRes;
        }

        public Int32 ExecuteNonQuery(string sQuery, object Param)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery1 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + iRes.ToString());
            return iRes;
        }

        /// <summary>
        /// Parameter ownership is the same as in the SqlParameter[] ExecuteScalar: the objects
        /// remain in DbCommand until the next call clears them.
        /// </summary>
        public Int32 ExecuteNonQuery(string sQuery, SqlParameter[] Param)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            for (int i = 0; i < Param.Length; i++)
            {
                DbCommand.Parameters.Add(Param[i]);
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery10 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + iRes.ToString());
            return iRes;
        }
        
        public Int32 ExecuteNonQuery(string sQuery, object Param1, object Param2)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", Param1);
            DbCommand.Parameters.AddWithValue("@Param2", Param2);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            // This overload and the three-value one attach whatever dbSqlTran holds without
            // checking inSqlTransaction; when dbSqlTran is null, the command runs outside any
            // transaction.
            DbCommand.Transaction = sqlInterface.dbSqlTran;
            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery2 - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: " + iRes.ToString());
            return iRes;
        }
        
        public Int32 ExecuteNonQuery(string sQuery, object Param1, object Param2, object Param3)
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
            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery3 - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + ", Param2: " + DbCommand.Parameters[1].Value?.ToString() + ", Param3: " + DbCommand.Parameters[2].Value?.ToString() + " Result: " + iRes.ToString());
            return iRes;
        }

        public Int32 ExecuteNonQuery(string sQuery, params object[] Params)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            // A single value gets the unnumbered @Param name, matching the one-value overloads;
            // any other count is numbered from 1.
            if (Params.Length == 1)
            {
                DbCommand.Parameters.AddWithValue("@Param", Params[0]);
            }
            else
            {
                Int32 iParams = Params.Length;
                for (int i = 0; i < Params.Length; i++)
                {
                    DbCommand.Parameters.AddWithValue("@Param" + ((i + 1).ToString()), Params[i]);
                }
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = sqlInterface.dbSqlTran;
            // At or below level 2 the command runs with no trace line at all.
            if (iDebugLevel > 2)
            {
                Int32 iRes = DbCommand.ExecuteNonQuery();
                string sP = " - Params: ";
                foreach (SqlParameter P in DbCommand.Parameters)
                {
                    // Values are joined with a trailing bar, so 5 and "AB" give " - Params:
                    // 5|AB|"; a null value prints as empty.
                    sP = sP + P.Value?.ToString() + "|";
                }
                logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQueryN - LogPoint 10000: " + DbCommand.CommandText + sP + " Result: " + iRes.ToString());
                return iRes;
            }
            else
                return DbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Same rule as ExecuteScalarNoTA: it can only be used while the connection has no open
        /// transaction.
        /// </summary>
        public Int32 ExecuteNonQueryNoTA(string sQuery, object Param)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", Param);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = null;
            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery1 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + iRes.ToString());
            return iRes;
        }

        public Int32 ExecuteNonQueryNoTA(string sQuery, SqlParameter[] Param)
        {
            DbCommand.CommandType = System.Data.CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            for (int i = 0; i < Param.Length; i++)
            {
                DbCommand.Parameters.Add(Param[i]);
            }
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;
            DbCommand.Transaction = null;
            Int32 iRes = DbCommand.ExecuteNonQuery();
            logTrace.WriteVersbose("MidaLix.clsDataClass.ExecuteNonQuery1 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: " + iRes.ToString());
            return iRes;
        }

        /// <summary>
        /// Returns the first row's columns in select-list order, or an empty Columns when the query
        /// returns nothing. Any rows after the first are discarded when the reader closes.
        /// </summary>
        public Columns FindARow(string sQuery, object oParam)
        {
            Columns atColumns = new Columns();
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param", oParam);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                // HasRows decides only which trace line is written; the Read call that follows is
                // what actually positions the reader on the row.
                if (DbReader.HasRows == true)
                {
                    logTrace.WriteVersbose("MidaLix.clsDataClass.FindARow1 - LogPoint 10000: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: True");
                    if (DbReader.Read())
                    {
                        for (int iC = 0; iC < DbReader.FieldCount; iC++)
                        {
                            // GetValue returns DBNull.Value for a NULL cell, which Column reads as
                            // its empty value. GetFieldType gives the .NET type the provider maps
                            // the column to.
                            Column col = new Column(DbReader.GetName(iC), DbReader.GetFieldType(iC), DbReader.GetValue(iC));
                            atColumns.Add(col);
                        }
                    }
                    // The reader must be closed before returning, because a SqlConnection without
                    // MARS allows only one open reader, and the next command on this connection
                    // would otherwise fail.
                    DbReader.Close();
                    DbReader.Dispose();
                    return atColumns;
                }
                else
                    logTrace.WriteVersbose("MidaLix.clsDataClass.FindARow1 - LogPoint 10001: " + DbCommand.CommandText + " - Param: " + DbCommand.Parameters[0].Value?.ToString() + " Result: False");
            }
            catch (Exception ex)
            {
                // The reader is closed on failure too, so the connection stays usable for the
                // caller's next command or rollback.
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                // Rethrown as a plain Exception that carries the query text and the inner message.
                // The original exception type, such as SqlException, is not kept, so callers
                // cannot catch it by type.
                throw new Exception("ZALROTIX.FindARow1: Query: " + sQuery + " Ex: " + ex.Message.ToString());
            }
            // Reached only when the query returned no rows; the reader is still open at this
            // point.
            if (DbReader != null)
            {
                DbReader.Close();
                DbReader.Dispose();
            }
            return atColumns;
        }

        public Columns FindARow(string sQuery, object oParam1, object oParam2)
        {
            Columns atColumns = new Columns();
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sQuery;
            DbCommand.Parameters.Clear();
            DbCommand.Parameters.AddWithValue("@Param1", oParam1);
            DbCommand.Parameters.AddWithValue("@Param2", oParam2);
            DbCommand.Connection = sqlInterface.dbConnection;
            DbCommand.CommandTimeout = 120;

            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            SqlDataReader DbReader = null;

            try
            {
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (DbReader.HasRows == true)
                {
                    logTrace.WriteVersbose("MidaLix.clsDataClass.FindARow2 - LogPoint 10000: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: True");
                    if (DbReader.Read())
                    {
                        for (int iC = 0; iC < DbReader.FieldCount; iC++)
                        {
                            Column col = new Column(DbReader.GetName(iC), DbReader.GetFieldType(iC), DbReader.GetValue(iC));
                            atColumns.Add(col);
                        }
                    }
                    DbReader.Close();
                    DbReader.Dispose();
                    return atColumns;
                }
                else
                    logTrace.WriteVersbose("MidaLix.clsDataClass.FindARow2 - LogPoint 10001: " + DbCommand.CommandText + " - Param1: " + DbCommand.Parameters[0].Value?.ToString() + " Param2: " + DbCommand.Parameters[1].Value?.ToString() + " Result: Fales");

            }
            catch (Exception ex)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                throw new Exception("ZALROTIX.FindARow2: Query: " + sQuery + " Ex: " + ex.Message.ToString());
            }
            if (DbReader != null)
            {
                DbReader.Close();
                DbReader.Dispose();
            }
            return atColumns;
        }

        /// <summary>
        /// Runs a command the caller has built, keeping its own text, type, timeout and parameters;
        /// only Connection and Transaction are overwritten. The parameter shadows the shared
        /// DbCommand field, so the shared command is left untouched.
        /// </summary>
        public Columns FindARow(SqlCommand DbCommand)
        {
            string sP = string.Empty;
            Columns atColumns = new Columns();

            DbCommand.Connection = sqlInterface.dbConnection;
            if (sqlInterface.inSqlTransaction == true)
                DbCommand.Transaction = sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;
            
            SqlDataReader DbReader = null;
            try
            {
                // The parameter listing is built before execution and only above level 2; at lower
                // levels the trace line is still written, with an empty list.
                if (iDebugLevel > 2)
                {
                    sP = " - Params: ";
                    foreach (SqlParameter P in DbCommand.Parameters)
                    {
                        sP = sP + P.Value?.ToString() + "|";
                    }
                }
                DbReader = DbCommand.ExecuteReader(CommandBehavior.Default);
                if (DbReader.HasRows == true)
                {
                    logTrace.WriteVersbose("MidaLix.clsDataClass.FindARowC - LogPoint 10000: " + DbCommand.CommandText + sP + " Result: True");
                    if (DbReader.Read())
                    {
                        for (int iC = 0; iC < DbReader.FieldCount; iC++)
                        {
                            Column col = new Column(DbReader.GetName(iC), DbReader.GetFieldType(iC), DbReader.GetValue(iC));
                            atColumns.Add(col);
                        }
                    }
                    DbReader.Close();
                    DbReader.Dispose();
                    return atColumns;
                }
                else
                    logTrace.WriteVersbose("MidaLix.clsDataClass.FindARowC - LogPoint 10000: " + DbCommand.CommandText + sP + " Result: False");

            }
            catch (Exception ex)
            {
                if (DbReader != null)
                {
                    DbReader.Close();
                    DbReader.Dispose();
                }
                // The command's own text is used here, since this overload takes no query string.
                throw new Exception("ZALROTIX.FindARowC: Query: " + DbCommand.CommandText + " Ex: " + ex.Message.ToString());
            }
            if (DbReader != null)
            {
                DbReader.Close();
                DbReader.Dispose();
            }
            return atColumns;
        }
    }
}
