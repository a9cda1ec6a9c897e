/*
 * Runs SQL text on the connection held by sqlInterface through one reused SqlCommand, in scalar
 * and non-query forms that differ only in how parameters are bound and whether a transaction is
 * attached. Every method rewrites the command's text, parameters, connection and timeout before
 * executing, so only the command object itself carries over between calls. Most overloads attach
 * sqlInterface.dbSqlTran only while inSqlTransaction is set, and the NoTA variants always run with
 * no transaction. sqlInterface must be assigned before the first call. GetDecPlaces is a separate
 * helper that counts the decimal places of a number.
 */
using System;
using System.Security.Cryptography;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace GalriZa
{
	class clsDataClass
	{
		
			/// <summary>
			/// Supplies the connection and the transaction state read by every execute method; it
			/// is never created here, so it must be set from outside first.
			/// </summary>
			internal Brarara.SqlInterface sqlInterface;
			/// <summary>
			/// Only ExecuteNonQuery(string, Object[]) reads this, and only to test whether it is
			/// above 2.
			/// </summary>
			internal int iDebugLevel = -1;
			internal StringBuilder sSQLSelect = new StringBuilder();
			internal StringBuilder sSQLUpdate = new StringBuilder();
			internal StringBuilder sSQLDelete = new StringBuilder();
			internal StringBuilder sSQLInsert = new StringBuilder();
			/// <summary>
			/// Shared by all methods, so calls on one instance must not overlap, because each call
			/// replaces the text and parameters of the same command.
			/// </summary>
			internal SqlCommand DbCommand = new SqlCommand();
			internal string sabatch_DESCRIPTION = string.Empty;
			internal DateTime sabatch_EXPIRY = new DateTime(1900, 01, 01);

			internal Object ExecuteScalar(string Query)
			{
				DbCommand.CommandType = CommandType.Text;
				DbCommand.CommandText = Query;
				DbCommand.Parameters.Clear();
				DbCommand.Connection = sqlInterface.dbConnection;
				// Timeout is in seconds.
				DbCommand.CommandTimeout = 120;
				
				// The transaction follows the shared flag, so scalar reads inside an open
				// transaction see its uncommitted changes.
				if (sqlInterface.inSqlTransaction)
				{
					 DbCommand.Transaction = sqlInterface.dbSqlTran;
				} //if
				else
				{
					 DbCommand.Transaction = null;
				} //else
									
				// ADO.NET returns the first column of the first row, null when there are no rows,
				// and DBNull.Value when that cell is NULL.
				return DbCommand.ExecuteScalar();
			} //ExecuteScalar

				internal Object ExecuteScalar(string Query, Object Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			// The query text must name its placeholder exactly @Param for this value to bind.
			DbCommand.Parameters.AddWithValue("@Param", Param);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;

			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteScalar();
		} //ExecuteScalar

		internal Object ExecuteScalar(string Query, SqlParameter[] Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			// Adds the caller's SqlParameter objects as they are, so their names, types and
			// directions must already match the query.
			for (int i = 0; i < Param.Length; ++i)
				DbCommand.Parameters.Add(Param[i]);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;

			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteScalar();
		} //ExecuteScalar

		internal Object ExecuteScalar(string Query, Object Param1, Object Param2)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;

			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteScalar();
		} //ExecuteScalar

		internal Object ExecuteScalarNoTA(string Query, Object Param1, Object Param2)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			// With SqlClient, a command whose Transaction is null fails while a local transaction
			// is pending on its connection, so this variant is for use outside a transaction.
			DbCommand.Transaction = null;
			return DbCommand.ExecuteScalar();

		} //ExecuteScalarNoTA


		internal Object ExecuteScalar(string Query, Object Param1, Object Param2, Object Param3)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = Query;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Parameters.AddWithValue("@Param3", Param3);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;

			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteScalar();
		} //ExecuteScalar

		internal int ExecuteNonQuery(string sQuery)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;


			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param", Param);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;


			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteNonQuery();
		}


		internal int ExecuteNonQuery(string sQuery, SqlParameter[] Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			for (int i = 0; i < Param.Length; ++i)
				DbCommand.Parameters.Add(Param[i]);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;


			if (sqlInterface.inSqlTransaction)
			{
				DbCommand.Transaction = sqlInterface.dbSqlTran;
			} //if
			else
			{
				DbCommand.Transaction = null;
			} //else

			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object Param1, Object Param2)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param1", Param1);
			DbCommand.Parameters.AddWithValue("@Param2", Param2);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			// Unlike the one-value overloads, this takes dbSqlTran directly without checking
			// inSqlTransaction, so whatever it holds, null or not, is attached.
			DbCommand.Transaction = sqlInterface.dbSqlTran;
			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object Param1, Object Param2, Object Param3)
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
			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQuery(string sQuery, Object[] Params)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			// One value binds as @Param and more bind as @Param1 to @ParamN, which matches the
			// naming of the fixed-arity overloads. For example, three values become @Param1,
			// @Param2 and @Param3, and an empty array binds nothing.
			if (Params.Length == 1)
				DbCommand.Parameters.AddWithValue("@Param", Params[0]);
			else
			{
				for (int i = 0; i < Params.Length; ++i)
				{
					DbCommand.Parameters.AddWithValue("@Param" + (i + 1).ToString(), Params[i]);
				}
			}
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			// Like the two- and three-value overloads, this attaches dbSqlTran without consulting
			// inSqlTransaction.
			DbCommand.Transaction = sqlInterface.dbSqlTran;
			if (iDebugLevel > 2)
			{
				int returnvalue = DbCommand.ExecuteNonQuery();
				string trace = " - Params: ";
				foreach (SqlParameter par in DbCommand.Parameters)
				{
					trace += par.Value?.ToString() + "|";
				}
				return returnvalue;
			}
			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQueryNoTA(string sQuery, Object Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			DbCommand.Parameters.AddWithValue("@Param", Param);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = null;
			return DbCommand.ExecuteNonQuery();
		}

		internal int ExecuteNonQueryNoTA(string sQuery, SqlParameter[] Param)
		{
			DbCommand.CommandType = CommandType.Text;
			DbCommand.CommandText = sQuery;
			DbCommand.Parameters.Clear();
			for (int i = 0; i < Param.Length; ++i)
				DbCommand.Parameters.Add(Param[i]);
			DbCommand.Connection = sqlInterface.dbConnection;
			DbCommand.CommandTimeout = 120;
			DbCommand.Transaction = null;
			return DbCommand.ExecuteNonQuery();
		}
		/// <summary>
		/// Returns the smallest power i from 0 to 10 for which the number times 10^i has no
		/// fractional part. For example, 1.25 gives 12.5 at i=1 and 125 at i=2, so the result is 2.
		/// If even 10^10 leaves a fraction, the loop runs out and the result is 11.
		/// </summary>
		internal ushort GetDecPlaces(decimal dcNumber)
		{
			ushort i;
			for (i = 0; i < 11; ++i)
			{
				// Math.Pow returns a double, but the powers 10^0 through 10^10 convert to decimal
				// exactly. A product outside decimal's range throws OverflowException.
				decimal x = (dcNumber * (decimal)Math.Pow(10, i));
				// Truncate drops the fraction, so the two are equal only when x is already whole.
				// Whole inputs, including zero, stop at i=0.
				if (x == decimal.Truncate(x))
				{
					break;
				}
			}
			return i;
		}
	}
}
