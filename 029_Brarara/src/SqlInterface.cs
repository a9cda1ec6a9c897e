using System.Reflection;
using System.Data.SqlClient;
using System.Data;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Brarara
{
	/// <summary>
	/// One connection, reusable commands and per-table layout caches indexed by table number 0 to
	/// 511. Every method shares dbReader and the command objects, so calls must not overlap.
	/// </summary>
	public class SqlInterface
	{
		#region Database command objects declarations

		public SqlConnection dbConnection = new SqlConnection();
		public SqlCommand dbCommandSqlDelete = new SqlCommand();
		public SqlCommand dbCommandSqlFind = new SqlCommand();
		public SqlCommand dbCommandSqlReRead = new SqlCommand();
		public SqlCommand dbCommandSqlFindRecnum = new SqlCommand();
		public SqlCommand dbCommandSqlOpen = new SqlCommand();
		public SqlCommand dbCommandSqlSave = new SqlCommand();
		public SqlCommand dbCommandSqlVarious = new SqlCommand();
		/// <summary>
		/// Each method closes and disposes this shared reader in its finally block before
		/// returning.
		/// </summary>
		public SqlDataReader dbReader;
		public SqlTransaction dbSqlTran;

		#region Database Command Objects Setup

		public SqlParameter[] paramSqlFind = new SqlParameter[16];
		public SqlParameter paramSqlFindRecnum = new SqlParameter(
			"@INDEXVALUE", DbType.Int32);
		public SqlParameter paramSqlReRead = new SqlParameter(
			"@INDEXVALUE", DbType.Int32);
		public SqlParameter paramSqlDeleteRecnum = new SqlParameter(
			"@RECNUM", DbType.Int32);
		public SqlParameter paramSqlOpen = new SqlParameter(
			"@INDEXVALUE", DbType.Int32);

		#endregion Database Command Objects Setup

		#endregion Database command objects declarations


		#region Nexus Records Declarations
		/// <summary>
		/// Seconds: 300 (5 minutes) for single-record commands; the bulk value 1800 (30 minutes)
		/// for truncate, stats and ad hoc queries.
		/// </summary>
		public int iCommandTimeOut = 300;
		public int iCommandTimeOutBulk = 1800;
		//Get/Save Record Section
		public int LogMaxSize = 2000000; //~ 2Mb
		/// <summary>
		/// The layout is [table, column, value] for up to 512 tables of 255 columns. Values 0 to 3
		/// come from NexusFields columns 3 to 6, stored in OrdinalPosition order. SqlBuildIndex
		/// treats value 0 equal to 3 as a column with no parameter of its own.
		/// </summary>
		public int[,,] NexusFields = new int[512, 255, 4];
		/// <summary>
		/// The layout is [table, index, slot]. Slot 0 is the segment count and slot 1 the segment
		/// length. Each of the 16 segments then takes four slots starting at 2 + 4*s: type, buffer
		/// start, length and field number. That gives 2 + 16*4 = 66 slots. For example, the field
		/// number of segment 3 (s = 2) is in slot 13.
		/// </summary>
		public int[,,] NexusIndexes = new int[512, 16, 66];
		public int[] NexusTableNumberOfColumns = new int[512];

		//System Table Declarations
		public int[] NexusTableNumberOfOverlapColumns = new int[512];
		public int[] NexusTableRecordLength = new int[512];
		/// <summary>
		/// Nonzero marks a one-record table. SqlGetRecord then forces record 1, and
		/// SqlGetTableStats reports a maximum of 1.
		/// </summary>
		public int[] NexusTableSystemTable = new int[512];
		//############################
		public bool bCheckSQLConnection;
		public bool deleteSqlParametersAdded = false;
		public bool findSqlParametersAdded = false;
		/// <summary>
		/// While this is true, the commands attach dbSqlTran; otherwise their Transaction is set to
		/// null.
		/// </summary>
		public bool inSqlTransaction = false;
		public bool inSqlTransactionApplied = false;

		//Simple tranlation to FindType for better read of codr
		public string[] FindTypes = { "NOT USED", "EQ", "NE", "LT", "LE", "GT", "GE" };

		//Simple tranlation Table Name from number to name ugly processing.
		//into SQL Table Named Nexus with three columns
		//tablenumber, tablename, systemtable
		public string LogPath = Path.Combine(
			Path.GetDirectoryName(
			Assembly.GetCallingAssembly().Location.ToString()), "TableClasses.log");

		//    TABLE NexusFields
		//(
		//[tablenumber] [int] NOT NULL,
		//[fieldnumber] [tinyint] NOT NULL,
		//[fieldtype] [tinyint] NOT NULL,
		//[fieldposition] [int] NOT NULL,
		//[fieldlength] [int] NOT NULL
		//)

		//NexusFields[x,j,0] = and array containing all the fields
		public string[] NexusTableName = new string[512];
		public bool ReReadSqlParametersAdded = false;
		public bool systemTable;
		public DateTime tempDate = new DateTime();
		public string sSqlConnect = String.Empty;
		public string sSqlConnectionString = String.Empty;
		public string sSqlPassword = String.Empty;
		public string sSqlPFXINIPath = String.Empty;
		public string sSqlUserID = String.Empty;
		/// <summary>
		/// 1900-01-01 is the date SQL Server datetime stores as zero.
		/// </summary>
		public DateTime baseDate = Convert.ToDateTime("1900-01-01 00:00:00.0000");
		/// <summary>
		/// 1753-01-01 is the earliest date SQL Server datetime accepts.
		/// </summary>
		public DateTime sqlMinDate = Convert.ToDateTime("1753/01/01");
		/// <summary>
		/// 0 logs nothing; above 0 logs connection steps and exceptions; above 1 also logs saved
		/// record numbers. It is read from iUserSetup1 in pfx.ini.
		/// </summary>
		public int inDebug = 0;
		/// <summary>
		/// The key is tableNumber * 255 + column, so table 2 column 10 is key 520. Columns stay
		/// within 0 to 254, so keys from different tables do not collide.
		/// </summary>
		public Dictionary<int, string> NexusFieldNames = new Dictionary<int, string>();
		public string[] sSqlServerAndCatalog;

		#endregion Nexus Records Declarations

		#region SQLInterface addtional functions

		//get table number from name in cache (faster)
		public int GetCachedTableNumber(string tableName)
		{
			int tableNumber = 0;
			tableName = tableName.ToLower();
			for (int inX = 0; inX < 512; inX++)
			{
				if (NexusTableName[inX] == tableName)
				{
					tableNumber = inX;
					break;
				}
			}
			// 0 means the name is not cached. A table cached in slot 0 is therefore never matched
			// and is looked up again. An unknown name also returns 0.
			if (tableNumber == 0)
			{
				tableNumber = GetTableNumber(tableName);
				SqlOpenTable(tableNumber);
			}
			return tableNumber;
		}

		//get table number from name
		public int GetTableNumber(string tableName)
		{
			// Stays 0 when no row matches. With duplicate names, the last row read wins.
			int iTableNumber = 0;
			try
			{
				bCheckSQLConnection = SQLOpenConnection();

				dbCommandSqlOpen.Connection = dbConnection;
				dbCommandSqlOpen.CommandType = CommandType.Text;
				if (inSqlTransaction)
				{
					dbCommandSqlOpen.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlOpen.Transaction = null;
				}

				// These session options stay on the connection for every later command. They are
				// the settings SQL Server requires to use indexes on computed columns and indexed
				// views.
				dbCommandSqlOpen.CommandText = @"set ANSI_PADDING,ANSI_WARNINGS,CONCAT_NULL_YIELDS_NULL,ARITHABORT,QUOTED_IDENTIFIER,ANSI_NULLS on " +
				"";
				dbCommandSqlOpen.ExecuteNonQuery();
				dbCommandSqlOpen.CommandText = @"set NUMERIC_ROUNDABORT off";
				dbCommandSqlOpen.ExecuteNonQuery();

				dbCommandSqlOpen.Parameters.Clear();
				dbCommandSqlOpen.Parameters.AddWithValue("@TableName", tableName.Trim());
				dbCommandSqlOpen.CommandText = "select TableNumber from NexusTables where TableName = @TableName";

				dbReader = dbCommandSqlOpen.ExecuteReader();
				while (dbReader.Read())
				{
					iTableNumber = dbReader.GetInt32(0);
				}
				dbReader.Close();
				dbReader.Dispose();
			}
            catch (Exception ex)
            {
                // Every failure, including a failed connection, is rethrown with the original text
                // instead of returning 0.
                throw new Exception("Cannot open table " + ex.ToString());
            }
            finally
            {
                // The parameters are cleared so the shared command carries no @TableName into the
                // text queries of SqlOpenTable.
                dbCommandSqlOpen.Parameters.Clear();
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
            }
            return iTableNumber;
		}

		//Log processing time to a text file (base debugging)
		internal void logToTextFile(string msg, string source)
		{
			// Logging never throws to the caller. Once the file reaches LogMaxSize (2,000,000
			// bytes) nothing more is written, and the file is not rotated.
			if (LogPath != null && msg != null && source != null)
			{
				try
				{
					if (System.IO.File.Exists(LogPath))
					{
						//if the log file gets too big (default 2Mb) dont write to it
						if (new System.IO.FileInfo(LogPath).Length < LogMaxSize)
						{
							WriteToFile(msg, source, true);
						}
					}
					else
					{
						WriteToFile(msg, source, false);
					}
				}
				catch
				{
				}
			}
		}

		// options helpful in connection debugging
		public string PFSQLGetServerVersion()
		{
			// This does not open the connection. A closed connection or any error gives "UnKnown".
			string sVersion = "";
			try
			{
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.CommandType = CommandType.Text;
				dbCommandSqlVarious.CommandText = "Select @@Version";
				sVersion = dbCommandSqlVarious.ExecuteScalar().ToString();
			}
			catch
			{
				sVersion = "UnKnown";
			}
			return sVersion;
		}

		public bool SQLOpenConnection()
		{
			try
			{
				// The string is built only once, and only when neither sSqlConnectionString nor
				// dbConnection.ConnectionString is set. A caller can preset either one to skip the
				// INI file.
				if (String.IsNullOrEmpty(sSqlConnectionString) && String.IsNullOrEmpty(dbConnection.ConnectionString))
				{
					Profile.Ini oPFXIni;
					oPFXIni = new Profile.Ini(Path.Combine(sSqlPFXINIPath, "pfx.ini"));
					SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();

					if (inDebug > 0)
					{
						logToTextFile("Opening Ini File :" + Path.Combine(sSqlPFXINIPath, "pfx.ini"),
							"SQLOpenConnection");
					}

					// These debug lines use inDebug before it is read from the INI file below.
					// They appear only when the caller set inDebug before the first connect.
					sSqlUserID = oPFXIni.GetValue("ConnectInfo", "sSqlUserID", "");
					if (inDebug > 0)
					{
						logToTextFile("Reading Ini File sSqlUserID:" + sSqlUserID,
							"SQLOpenConnection");
					}
					sSqlPassword = oPFXIni.GetValue("ConnectInfo", "sSqlPassword", "");
					if (inDebug > 0)
					{
						logToTextFile("Reading Ini File sSqlPassword:" + (String.IsNullOrEmpty(sSqlPassword) ? "" : "********"),
							"SQLOpenConnection");
					}
					sSqlConnect = oPFXIni.GetValue("ConnectInfo", "sSqlConnect", "");
					if (inDebug > 0)
					{
						logToTextFile("Reading Ini File sSqlConnect:" + sSqlConnect,
							"SQLOpenConnection");
					}
					sSqlUserID = oPFXIni.GetValue("ConnectInfo", "sSqlUserID", "");
					sSqlPassword = oPFXIni.GetValue("ConnectInfo", "sSqlPassword", "");
					sSqlConnect = oPFXIni.GetValue("ConnectInfo", "sSqlConnect", "");

					// A non-numeric iUserSetup1 throws into the catch below. The connection string
					// is then left unset, so Open fails and the method returns false.
					inDebug = Convert.ToInt32(oPFXIni.GetValue("ConnectInfo", "iUserSetup1", "0"));

					// sSqlConnect must be "server,database". Without a comma, index 1 throws, and
					// the failure is only logged.
					sSqlServerAndCatalog = sSqlConnect.Split(',');
					csb.DataSource = sSqlServerAndCatalog[0];
					csb.InitialCatalog = sSqlServerAndCatalog[1];
					// A blank user ID selects Windows authentication; otherwise a SQL login is
					// used.
					if (String.IsNullOrEmpty(sSqlUserID.TrimEnd()))
					{
						csb.IntegratedSecurity = true;
					}
					else
					{
						csb.IntegratedSecurity = false;
						csb.UserID = sSqlUserID;
						csb.Password = sSqlPassword;
						// This keeps the password in ConnectionString after the connection opens.
						// The logged copy below has it removed.
						csb.PersistSecurityInfo = true;
					}
					sSqlConnectionString = csb.ConnectionString;
					if (inDebug > 0)
					{
						SqlConnectionStringBuilder logCsb = new SqlConnectionStringBuilder(sSqlConnectionString);
						logCsb.Remove("Password");
						logToTextFile("Database Connection String :" + logCsb.ConnectionString,
							"SQLOpenConnection");
					}
					dbConnection.ConnectionString = csb.ConnectionString;
				}
			}
			catch (Exception e)
			{
				logToTextFile("Exception :" + e.ToString(),
					"SQLOpenConnection");
			}

			try
			{
				if (dbConnection.State == System.Data.ConnectionState.Closed)
				{
					// The 16 find parameters @SEGMENT1 to @SEGMENT16 are recreated each time the
					// connection is found closed, before Open.
					for (int inX = 0; inX < 16; inX++)
					{
						paramSqlFind[inX] = new SqlParameter();
						paramSqlFind[inX].ParameterName = "@SEGMENT" + (inX + 1).ToString();
					}

					dbConnection.Open();
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SQLOpenConnection");
				}
				// Failure is reported as false, not thrown. Callers only store the result, so
				// their next command fails and their own catch handles it.
				return false;
			}
			return true;
		}

		public bool SqlCloseConnection()
		{
			try
			{
				if (dbConnection.State != System.Data.ConnectionState.Closed)
				{
					dbConnection.Close();
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlCloseConnection");
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes the record whose number is in paramInput[0]. It returns true once the procedure
		/// has run, whatever the number of rows affected.
		/// </summary>
		public bool SqlDeleteRecord(ref SqlParameter[] paramInput, int tableNumber)
		{
			int iRecordNumber = 0;
			bool blnDeleteSqlComplete = false;
			try
			{
				iRecordNumber = Convert.ToInt32(paramInput[0].Value);

				bCheckSQLConnection = SQLOpenConnection();
				if (!deleteSqlParametersAdded)
				{
					dbCommandSqlDelete.Connection = dbConnection;
					dbCommandSqlDelete.CommandTimeout = iCommandTimeOut;
					dbCommandSqlDelete.Parameters.Clear();
					dbCommandSqlDelete.CommandType = CommandType.StoredProcedure;
					// The collection is cleared before the shared parameter is added again. A
					// SqlParameter may belong to only one collection at a time.
					dbCommandSqlDelete.Parameters.Add(paramSqlDeleteRecnum);
				}

				if (inSqlTransaction)
				{
					dbCommandSqlDelete.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlDelete.Transaction = null;
				}

				// The procedure name uses the cached lowercase table name, so SqlOpenTable must
				// have run for this table.
				dbCommandSqlDelete.CommandText = "dbo.et_" +
					NexusTableName[tableNumber] + "_Delete";
				dbCommandSqlDelete.Parameters[0].Value = iRecordNumber;
				dbCommandSqlDelete.Prepare();
				dbReader = dbCommandSqlDelete.ExecuteReader(CommandBehavior.Default);
				blnDeleteSqlComplete = true;
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Deleting record in table :" + tableNumber +
						" Record Number :",
						"pfxPFSQLDelRecord");
					logToTextFile("Exception :" + e.ToString(),
						"pfxPFSQLDelRecord");
				}
				blnDeleteSqlComplete = false;
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
            }
            return blnDeleteSqlComplete;
		}

		/// <summary>
		/// For index 0, paramInput[0] holds the record number; for other indexes the key comes from
		/// the cached segment layout. On a match, every element of paramInput is overwritten by the
		/// reader column at the same position. Not found and any error both return false.
		/// </summary>
		public bool SqlGetRecord(ref SqlParameter[] paramInput, int tableNumber, int findtype, int index)
		{
			int iRecordNumber = 0;
			bool blnFound = false;
			systemTable = false;
			try
			{
				iRecordNumber = Convert.ToInt32(paramInput[0].Value);

				bCheckSQLConnection = SQLOpenConnection();

				if (inDebug > 0)
				{
					logToTextFile("Reading Record Table:" + tableNumber.ToString() +
						" Record :" + iRecordNumber.ToString() + " FindType :" + findtype.ToString() +
						" Index :" + index.ToString()
						, "SqlGetRecord");
				}

				// A system table holds one record, so the lookup is forced to record 1 on index 0
				// with EQ. This overwrites the caller's key value.
				if (NexusTableSystemTable[tableNumber] > 0)
				{
					paramInput[0].Value = 1;
					index = 0;
					findtype = 1; //EQ
					systemTable = true;
				}

				if (!findSqlParametersAdded)
				{
					dbCommandSqlFind.Connection = dbConnection;
					dbCommandSqlFindRecnum.Connection = dbConnection;
					dbCommandSqlFind.CommandTimeout = iCommandTimeOut;
					dbCommandSqlFindRecnum.CommandTimeout = iCommandTimeOut;
					dbCommandSqlFind.CommandType = CommandType.StoredProcedure;
					dbCommandSqlFindRecnum.CommandType = CommandType.StoredProcedure;
					findSqlParametersAdded = true;
				}
				if (inSqlTransaction)
				{
					dbCommandSqlFind.Transaction = dbSqlTran;
					dbCommandSqlFindRecnum.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlFind.Transaction = null;
					dbCommandSqlFindRecnum.Transaction = null;
				}

				if (index == 0)
				{
					dbCommandSqlFindRecnum.Parameters.Clear();
					SqlParameter paramSqlClone = new SqlParameter();
					// The caller's parameter is cloned and renamed, so the original is never added
					// to this command's collection.
					paramSqlClone = (SqlParameter)((ICloneable)paramInput[0]).Clone();
					paramSqlClone.ParameterName = "@INDEXVALUE";
					dbCommandSqlFindRecnum.Parameters.Add(paramSqlClone);
					// The procedure name has no underscore before "Select". Table "customer",
					// findtype 5 and index 0 give "dbo.et_customerSelectGTIndex_0". findtype must
					// be 0 to 6 to index FindTypes.
					dbCommandSqlFindRecnum.CommandText = "dbo.et_" + NexusTableName[tableNumber] + "Select" + FindTypes[findtype] + "Index_" + index;
					dbCommandSqlFindRecnum.Prepare();
					// With SingleRow only the first row is returned, so the read loop runs at most
					// once.
					dbReader = dbCommandSqlFindRecnum.ExecuteReader(CommandBehavior.SingleRow);
				}
				else
				{
					dbCommandSqlFind.Parameters.Clear();
					dbCommandSqlFind.CommandText = "dbo.et_" + NexusTableName[tableNumber] + "Select" + FindTypes[findtype] + "Index_" + index;
					SqlBuildIndex(ref paramInput, ref tableNumber, ref index, ref iRecordNumber);
					dbCommandSqlFind.Prepare();
					dbReader = dbCommandSqlFind.ExecuteReader(CommandBehavior.SingleRow);
				}

				if (dbReader.HasRows)
				{
					while (dbReader.Read())
					{
						blnFound = true;
						for (int inX = 0; inX < paramInput.Length; inX++)
						{
							paramInput[inX].Value = dbReader.GetValue(inX);
						}
					}
				}
			}
			catch (DataException ex)
			{
				if (inDebug > 0)
				{
					logToTextFile("DataException :" + ex.ToString(),
						"SqlGetRecord");
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetRecord");
				}
			}
            finally
            {
                if( dbReader != null )
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
            }
            return blnFound;
		}

		/// <summary>
		/// Loads the index layout, table row and field layout for one table into the caches. Errors
		/// are rethrown, so a layout that cannot be loaded is not taken as opened.
		/// </summary>
		public int SqlOpenTable(int tableNumber)
		{
			int _selectRowNumber = 0;
			int _currentColumn = 0;
			string _fieldName = string.Empty;
			try
			{
				bCheckSQLConnection = SQLOpenConnection();

				dbCommandSqlOpen.Connection = dbConnection;
				dbCommandSqlOpen.Parameters.Clear();
				dbCommandSqlOpen.CommandType = CommandType.Text;
				dbCommandSqlOpen.CommandText = @"set ANSI_PADDING,ANSI_WARNINGS,CONCAT_NULL_YIELDS_NULL,ARITHABORT,QUOTED_IDENTIFIER,ANSI_NULLS on " +
					"";
				dbCommandSqlOpen.ExecuteNonQuery();
				dbCommandSqlOpen.CommandText = @"set NUMERIC_ROUNDABORT off";
				dbCommandSqlOpen.ExecuteNonQuery();

				dbCommandSqlOpen.CommandText =

					//TableNumber=1, IndexNumber=1, NumberOfSegments=6, SegmentLength=7,
					"Select TableNumber, IndexNumber, NumberOfSegments, SegmentLength, " +
					"Type1, BufferStart1, Length1, FieldNumber1, " +
					"Type2, BufferStart2, Length2, FieldNumber2, " +
					"Type3, BufferStart3, Length3, FieldNumber3, " +
					"Type4, BufferStart4, Length4, FieldNumber4, " +
					"Type5, BufferStart5, Length5, FieldNumber5, " +
					"Type6, BufferStart6, Length6, FieldNumber6, " +
					"Type7, BufferStart7, Length7, FieldNumber7, " +
					"Type8, BufferStart8, Length8, FieldNumber8, " +
					"Type9, BufferStart9, Length9, FieldNumber9, " +
					"Type10, BufferStart10, Length10, FieldNumber10, " +
					"Type11, BufferStart11, Length11, FieldNumber11, " +
					"Type12, BufferStart12, Length12, FieldNumber12, " +
					"Type13, BufferStart13, Length13, FieldNumber13, " +
					"Type14, BufferStart14, Length14, FieldNumber14, " +
					"Type15, BufferStart15, Length15, FieldNumber15, " +
					"Type16, BufferStart16, Length16, FieldNumber16 " +
					" from NexusIndexes where TableNumber =" + tableNumber +
					" order by IndexNumber";

				dbReader = dbCommandSqlOpen.ExecuteReader();

				while (dbReader.Read())
				{
					// IndexNumber is used directly as the second array index, so it must be 0 to
					// 15. A larger value throws, and the remaining layout is not loaded.
					_selectRowNumber = dbReader.GetInt32(1);
					NexusIndexes[tableNumber, _selectRowNumber, 0] = dbReader.GetInt32(2); //NumberOfSegments
					NexusIndexes[tableNumber, _selectRowNumber, 1] = dbReader.GetInt32(3); //SegmentLength
					for (int inX = 0; inX < 16; inX++)
					{
						// Reader column 4 + 4*s lands in slot 2 + 4*s, an offset of two. Type1
						// (column 4) goes to slot 2, and FieldNumber16 (column 67) to slot 65.
						// GetInt32 throws on a NULL segment column, which aborts the rest of the
						// load.
						NexusIndexes[tableNumber, _selectRowNumber, 2 + (inX * 4)] = dbReader.GetInt32(4 + (inX * 4)); ; //Type
						NexusIndexes[tableNumber, _selectRowNumber, 3 + (inX * 4)] = dbReader.GetInt32(5 + (inX * 4)); ; //BufferStart
						NexusIndexes[tableNumber, _selectRowNumber, 4 + (inX * 4)] = dbReader.GetInt32(6 + (inX * 4)); ; //Length
						NexusIndexes[tableNumber, _selectRowNumber, 5 + (inX * 4)] = dbReader.GetInt32(7 + (inX * 4)); ; //FieldNumber
					}
					_selectRowNumber++;
				}
				dbReader.Close();

				dbCommandSqlOpen.CommandText =
					"select TableName,MemoryRecordLength,SystemTable,NumberOfColumns,NumberOfOverlapColumns from NexusTables where TableNumber =" + tableNumber;
				dbReader = dbCommandSqlOpen.ExecuteReader();
				while (dbReader.Read())
				{
					// The name is trimmed and lowercased. Procedure names and GetCachedTableNumber
					// depend on this form.
					NexusTableName[tableNumber] = dbReader.GetString(0).Trim().ToLower();
					NexusTableRecordLength[tableNumber] = dbReader.GetInt32(1);
					NexusTableSystemTable[tableNumber] = dbReader.GetInt32(2);
					NexusTableNumberOfColumns[tableNumber] = dbReader.GetInt32(3);
					NexusTableNumberOfOverlapColumns[tableNumber] = dbReader.GetInt32(4);
				}
				dbReader.Close();
				dbReader.Dispose();

				dbCommandSqlOpen.Parameters.Clear();
				dbCommandSqlOpen.CommandType = CommandType.Text;
				// Select * reads by position: column 1 is the field name and columns 3 to 6 the
				// four integers. A change to the NexusFields column order changes what is cached.
				dbCommandSqlOpen.CommandText = @"Select * from NexusFields where tablenumber = " + tableNumber +
					" order by OrdinalPosition";
				dbReader = dbCommandSqlOpen.ExecuteReader();

				_currentColumn = 0;
				while (dbReader.Read())
				{
					_fieldName = dbReader.GetString(1).Trim().ToUpper();
					// The first name loaded for a key is kept when a table is opened again, while
					// NexusFields values are overwritten on every open.
					if (!NexusFieldNames.ContainsKey(tableNumber * 255 + _currentColumn))
					{
						NexusFieldNames.Add(tableNumber * 255 + _currentColumn, _fieldName);
					}
					NexusFields[tableNumber, _currentColumn, 0] = dbReader.GetInt32(3);
					NexusFields[tableNumber, _currentColumn, 1] = dbReader.GetInt32(4);
					NexusFields[tableNumber, _currentColumn, 2] = dbReader.GetInt32(5);
					NexusFields[tableNumber, _currentColumn, 3] = dbReader.GetInt32(6);
					_currentColumn++;
				}
				dbReader.Close();
				dbReader.Dispose();
			}
			catch
			{
				throw;
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
            }
            return tableNumber;
		}

		/// <summary>
		/// Returns 0, and loads nothing, when the name is not in NexusTables. Errors are rethrown.
		/// </summary>
		public int SqlOpenTable(string tableName)
		{
			int table = 0;
			tableName = tableName.ToLower();
			try
			{
				//get table number from TableName
				table = GetTableNumber(tableName);
				if (table > 0)
				{
					SqlOpenTable(table);
				}
			}
            catch (Exception ex)
            {
                throw new Exception("Cannot open table "+ ex.ToString());
            }
            return table;
		}

		/// <summary>
		/// paramInput[0] is the record number. A value of 0 inserts using the remaining parameters;
		/// any other value updates using all of them. The procedure must return the record number
		/// in the first column. Unlike the other methods, errors are logged and then rethrown.
		/// </summary>
		public bool SqlPutRecord(ref SqlParameter[] paramInput, int tableNumber)
		{
			bool completed = true;
			try
			{
				bCheckSQLConnection = SQLOpenConnection();

				//Use Transaction so we can identify and rollback if database gets killed
				//besides - Helps with concurrency
				if (inSqlTransaction)
				{
					dbCommandSqlSave.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlSave.Transaction = null;
				}
				dbCommandSqlSave.Connection = dbConnection;
				dbCommandSqlSave.CommandTimeout = iCommandTimeOut;
				dbCommandSqlSave.Parameters.Clear();
				dbCommandSqlSave.CommandType = CommandType.StoredProcedure;
				// The cast needs Value to hold a boxed int. Any other type throws
				// InvalidCastException.
				if ((int)paramInput[0].Value == 0)
				{
					dbCommandSqlSave.CommandText = "dbo.et_" + NexusTableName[tableNumber] + "_Insert";
					//Skip first element since its the recnum
					SqlParameter[] sqlInsertParameters = new SqlParameter[paramInput.Length - 1];
					Array.Copy(paramInput, 1, sqlInsertParameters, 0, paramInput.Length - 1);
					// These are the caller's own parameter objects. They stay in this command's
					// collection until the next save clears it.
					dbCommandSqlSave.Parameters.AddRange(sqlInsertParameters);
				}
				else
				{
					dbCommandSqlSave.CommandText = "dbo.et_" + NexusTableName[tableNumber] + "_Update";
					dbCommandSqlSave.Parameters.AddRange(paramInput);
				}

				dbReader = dbCommandSqlSave.ExecuteReader(CommandBehavior.SingleRow);
				while (dbReader.Read())
				{
					//Set the return recnum of the insert to the recnum of the sql input
					paramInput[0].Value = Convert.ToInt32(dbReader.GetValue(0));
				}
				if (inDebug > 1)
				{
					logToTextFile("Saved record number :" + paramInput[0].Value,
						"SqlPutRecord");
				}
				dbReader.Close();
				dbReader.Dispose();
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlPutRecord");
				}
				completed = false;
				throw;
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
            }
            return completed;
		}

		/// <summary>
		/// Reads one record by record number through dbo.et_&lt;name&gt;RereadEQIndex_0 inside a
		/// transaction. Found columns overwrite paramInput in order, as in SqlGetRecord.
		/// </summary>
		public bool SqlReread(ref SqlParameter[] paramInput, int tableNumber)
		{
			bool blnFound = false;
			int iRecordNumber = 0;
			string findtype = "EQ";
			try
			{
				//for some reason the sp_getapplock does not work
				//if we are not in transaction
				if (inDebug > 0)
				{
					logToTextFile("In Reread with inTransaction set to " + inSqlTransaction.ToString(),
						"SqlReread");
				}
				if (!inSqlTransaction)
				{
					// BeginTransaction runs before SQLOpenConnection, so the connection must
					// already be open. Otherwise the exception is logged and false is returned. A
					// transaction started here stays open until SqlUnlock or SqlRollBack.
					dbSqlTran = dbConnection.BeginTransaction();
					inSqlTransaction = true;
					inSqlTransactionApplied = false;
				}
				bCheckSQLConnection = SQLOpenConnection();

				if (inDebug > 0)
				{
					logToTextFile("ReReading Record Table:" + tableNumber.ToString() +
						" Record :" + iRecordNumber.ToString() + " FindType :" + findtype.ToString() +
						" Index :0"
						, "SqlReread");
				}

				if (!ReReadSqlParametersAdded)
				{
					dbCommandSqlReRead.Connection = dbConnection;
					dbCommandSqlReRead.CommandTimeout = iCommandTimeOut;
					dbCommandSqlReRead.CommandType = CommandType.StoredProcedure;
					ReReadSqlParametersAdded = true;

				}

				if (!inSqlTransactionApplied)
				{
					dbCommandSqlReRead.Transaction = dbSqlTran;
				}

				dbCommandSqlReRead.Parameters.Clear();
				SqlParameter paramSqlClone = new SqlParameter();
				paramSqlClone = (SqlParameter)((ICloneable)paramInput[0]).Clone();
				paramSqlClone.ParameterName = "@INDEXVALUE";
				dbCommandSqlReRead.Parameters.Add(paramSqlClone);
				dbCommandSqlReRead.CommandText = "dbo.et_" + NexusTableName[tableNumber] + "RereadEQIndex_0";
				dbCommandSqlReRead.Prepare();
				dbReader = dbCommandSqlReRead.ExecuteReader(CommandBehavior.SingleRow);


				if (dbReader.HasRows)
				{
					while (dbReader.Read())
					{
						blnFound = true;
						for (int inX = 0; inX < paramInput.Length; inX++)
						{
							paramInput[inX].Value = dbReader.GetValue(inX);
						}
					}
				}
				dbReader.Close();
				dbReader.Dispose();

			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlReread");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
            }
            return blnFound;
		}

		public void SqlRollBack()
		{
			if (inSqlTransaction)
			{
				try
				{
					// The flags are cleared only after Rollback returns without an exception.
					dbSqlTran.Rollback();
					inSqlTransaction = false;
					inSqlTransactionApplied = false;
					if (inDebug > 0)
					{
						logToTextFile("RollBack Transaction",
							"pfxPFSQLUnlock");
					}
				}
				catch (Exception ex)
				{
					if (inDebug > 0)
					{
						logToTextFile("Rollback Transaction:" + ex.ToString(),
							"pfxPFSQLUnlock");
					}
				}
			}
		}

		public bool SqlTruncateTable(int tableNumber)
		{
			int iReturnValue = 0;
			bool blnTruncated = false;
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.CommandType = CommandType.StoredProcedure;
				// Truncation uses the bulk timeout of 1800 seconds, not the 300-second
				// single-record timeout.
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.Parameters.Clear();
				dbCommandSqlVarious.CommandType = CommandType.StoredProcedure;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				dbCommandSqlVarious.CommandText = "dbo.et_" +
					NexusTableName[tableNumber] + "_Truncate";
				// The procedure's return value decides the result: greater than 0 is failure, and
				// 0 or negative is success. The scalar result itself is not used.
				SqlParameter paramReturnValue = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
				paramReturnValue.Direction = ParameterDirection.ReturnValue;
				dbCommandSqlVarious.Parameters.Add(paramReturnValue);
				dbCommandSqlVarious.Prepare();
				Convert.ToInt32(dbCommandSqlVarious.ExecuteScalar());
				iReturnValue = Convert.ToInt32(dbCommandSqlVarious.Parameters["@RETURN_VALUE"].Value);
				if (iReturnValue > 0)
				{
					blnTruncated = false;
				}
				else
				{
					blnTruncated = true;
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Truncate table :" + tableNumber +
						" : " + NexusTableName[tableNumber],
						"SqlTruncateTable");
					logToTextFile("Exception :" + e.ToString(),
						"SqlTruncateTable");
				}
				blnTruncated = false;
			}
			return blnTruncated;
		}

		/// <summary>
		/// Commits the open transaction. If Commit throws, the transaction is rolled back. The
		/// transaction flag is cleared either way, but an exception from that Rollback escapes to
		/// the caller.
		/// </summary>
		public void SqlUnlock()
		{
			if (inSqlTransaction)
			{
				try
				{
					dbSqlTran.Commit();
					inSqlTransaction = false;
					inSqlTransactionApplied = false;
					if (inDebug > 0)
					{
						logToTextFile("Commit Transaction",
							"pfxPFSQLUnlock");
					}
				}
				catch
				{
					dbSqlTran.Rollback();
					if (inDebug > 0)
					{
						logToTextFile("Rollback Transaction",
							"pfxPFSQLUnlock");
					}
					inSqlTransaction = false;
				}
			}
			else
			{
				if (inDebug > 0)
				{
					logToTextFile("Commit outside inTransaction",
						"pfxPFSQLUnlock");
				}
			}
			inSqlTransaction = false;
		}

		/// <summary>
		/// Builds the key parameters for dbCommandSqlFind from the cached index layout, so
		/// SqlOpenTable must have loaded this table first. Any error is swallowed, leaving a
		/// partial parameter list, and the find then fails or matches on fewer segments.
		/// </summary>
		public void SqlBuildIndex(ref SqlParameter[] paramInput, ref int tablenumber, ref int indexnumber, ref int recnum)
		{
			int iFieldsSkipped = 0;
			try
			{
				dbCommandSqlFind.Parameters.Clear();
				for (int x = 0; x < NexusIndexes[tablenumber, indexnumber, 0]; x++)
				{
					iFieldsSkipped = 0;
					for (int y = 0; y < NexusIndexes[tablenumber, indexnumber, (5 + x * 4)]; y++)
					{
						if (NexusFields[tablenumber, y, 0] == 3)
						{
							iFieldsSkipped++;
						}
					}
					SqlParameter paramSqlClone = new SqlParameter();
					// The parameter position is the field number minus the number of earlier
					// columns whose cached type is 3, because those columns have no entry in
					// paramInput. For example, field 6 with columns 1 and 4 of type 3 gives
					// paramInput[4]. Segments are bound as @SEGMENT1, @SEGMENT2 and so on, in
					// index order.
					paramSqlClone = (SqlParameter)((ICloneable)paramInput[NexusIndexes[tablenumber, indexnumber, (5 + x * 4)] - iFieldsSkipped]).Clone();
					paramSqlClone.ParameterName = "@SEGMENT" + (x + 1);
					dbCommandSqlFind.Parameters.Add(paramSqlClone);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// RecordLength and NumberOfFields come from the cache. The maximum is 1 for system tables
		/// and Int32.MaxValue otherwise. The current count is read from column 1 of sp_spaceused
		/// and is left unchanged on failure.
		/// </summary>
		public void SqlGetTableStats(int Tablenumber, ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords, ref int NumberOfFields, ref int RecordLength)
		{
			try
			{
				//Get Stats does not play by the same rules
				RecordLength = NexusTableRecordLength[Tablenumber];
				if (NexusTableSystemTable[Tablenumber] > 0)
				{
					MaximumNumberOfRecords = 1;
				}
				else
				{
					MaximumNumberOfRecords = Int32.MaxValue;
				}

				NumberOfFields = NexusTableNumberOfColumns[Tablenumber];

				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.Parameters.Clear();
				dbCommandSqlVarious.CommandType = CommandType.StoredProcedure;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = @"sp_spaceused";
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				// 776 matches the declared length of sp_spaceused's @objname parameter.
				SqlParameter paramsp_spaceused = new SqlParameter("@objname", System.Data.SqlDbType.NVarChar, 776);
				paramsp_spaceused.Value = NexusTableName[Tablenumber];
				dbCommandSqlVarious.Parameters.Add(paramsp_spaceused);
				dbCommandSqlVarious.Prepare();
				dbReader = dbCommandSqlVarious.ExecuteReader();
				while (dbReader.Read())
				{
					CurrentNumberOfRecords = Convert.ToInt32(dbReader.GetString(1).Trim());
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetTableStats");
				}
			}
            finally
            {
                if( dbReader != null )
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
        }

		/// <summary>
		/// Only the values in parameters are bound; SQLQuery runs as written. The caller's
		/// parameters are released by the Clear in finally. Any error gives an empty table.
		/// </summary>
		public DataTable SqlGetDataTableFromQuery(string SQLQuery, SqlParameter[] parameters)
		{
			System.Data.DataTable SQLDataTable = new System.Data.DataTable();
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.Parameters.Clear();
				dbCommandSqlVarious.CommandType = CommandType.Text;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = SQLQuery;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				for (int inI = 0; inI < parameters.Length; inI++)
				{
					dbCommandSqlVarious.Parameters.Add(parameters[inI]);
				}

				dbCommandSqlVarious.Prepare();
				dbReader = dbCommandSqlVarious.ExecuteReader();
				SQLDataTable.Load(dbReader);
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetDataTableFromQuery");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
            return SQLDataTable;
		}
		public DataTable SqlGetDataTableFromStoredProcedure(string SQLStoredProcedureName, SqlParameter[] parameters)
		{
			System.Data.DataTable SQLDataTable = new System.Data.DataTable();
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.Parameters.Clear();
				dbCommandSqlVarious.CommandType = CommandType.StoredProcedure;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = SQLStoredProcedureName;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				for (int inI = 0; inI < parameters.Length; inI++)
				{
					dbCommandSqlVarious.Parameters.Add(parameters[inI]);
				}

				dbCommandSqlVarious.Prepare();
				dbReader = dbCommandSqlVarious.ExecuteReader();
				SQLDataTable.Load(dbReader);
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetDataTableFromStoredProcedure");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
            return SQLDataTable;
		}

		public DataTable SqlGetDataTableFromQuery(string SQLQuery)
		{
			System.Data.DataTable SQLDataTable = new System.Data.DataTable();
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.Parameters.Clear();
				dbCommandSqlVarious.CommandType = CommandType.Text;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = SQLQuery;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				dbReader = dbCommandSqlVarious.ExecuteReader();
				SQLDataTable.Load(dbReader);
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetDataTableFromQuery");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
            return SQLDataTable;
		}

		public DataTable SqlGetDataTableFromStoredProcedure(string SQLStoredProcedureName)
		{
			System.Data.DataTable SQLDataTable = new System.Data.DataTable();
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.Parameters.Clear();
				dbCommandSqlVarious.CommandType = CommandType.StoredProcedure;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = SQLStoredProcedureName;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				dbReader = dbCommandSqlVarious.ExecuteReader();
				SQLDataTable.Load(dbReader);
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetDataTableFromStoredProcedure");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
            return SQLDataTable;
		}


        /// <summary>
        /// Returns column 1 of the last row read, so the result needs at least two columns and an
        /// int in the second. No rows or any error gives 0.
        /// </summary>
        public int SqlGetInt32FromStoredProcedure(string SQLStoredProcedureName)
		{
			System.Data.DataTable SQLDataTable = new System.Data.DataTable();
			int iReturnValue = 0;
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.CommandType = CommandType.StoredProcedure;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = SQLStoredProcedureName;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				dbReader = dbCommandSqlVarious.ExecuteReader();
				while (dbReader.Read())
				{
					iReturnValue = dbReader.GetInt32(1);
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetInt32FromStoredProcedure");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
            return iReturnValue;
		}

        /// <summary>
        /// Returns column 1 of the last row read; no rows or any error gives 0.
        /// </summary>
        public int SqlGetInt32FromSQLQuery(string SQLQuery)
		{
			System.Data.DataTable SQLDataTable = new System.Data.DataTable();
			int iReturnValue = 0;
			try
			{
				bCheckSQLConnection = SQLOpenConnection();
				dbCommandSqlVarious.Connection = dbConnection;
				dbCommandSqlVarious.CommandType = CommandType.Text;
				dbCommandSqlVarious.CommandTimeout = iCommandTimeOutBulk;
				dbCommandSqlVarious.CommandText = SQLQuery;
				if (inSqlTransaction)
				{
					dbCommandSqlVarious.Transaction = dbSqlTran;
				}
				else
				{
					dbCommandSqlVarious.Transaction = null;
				}
				dbReader = dbCommandSqlVarious.ExecuteReader();
				while (dbReader.Read())
				{
					iReturnValue = dbReader.GetInt32(1);
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"SqlGetInt32FromSQLQuery");
				}
			}
            finally
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                    dbCommandSqlVarious.Parameters.Clear();
                }
            }
            return iReturnValue;
		}
		#endregion SQLInterface addtional functions

		#region String Helpers

		public unsafe void ToUpper(string str)
		{
			fixed (char* fixed_str = str)
				for (char* pstr = fixed_str; *pstr != '\0'; pstr++)
					*pstr = char.ToUpper(*pstr);
		}

		public unsafe void ToLower(string str)
		{
			fixed (char* fixed_str = str)
				for (char* pstr = fixed_str; *pstr != '\0'; pstr++)
					*pstr = char.ToLower(*pstr);
		}

		#endregion String Helpers



		#region PRIVATE functions

		/// <summary>
		/// The file is opened and closed for each message. Each line is local time, source and
		/// message, ending in CRLF.
		/// </summary>
		private void WriteToFile(string msg, string source, bool append)
		{
			using (System.IO.StreamWriter sw = new System.IO.StreamWriter(LogPath, append))
			{
				sw.Write(DateTime.Now.ToString() + " In function " + source +
					" " + msg + "\r\n");
				sw.Close();
			}
		}

		#endregion PRIVATE functions

		#region Debugging Helpers
		/// <summary>
		/// Writes 32 bytes per line, each shown as '-' followed by two hex digits, then two blank
		/// lines. 40 bytes give a line of 32 and a line of 8. The file goes in the current
		/// directory, not next to LogPath.
		/// </summary>
		public void showBytes(byte[] theBytes)
		{
			try
			{
				string hexstring = string.Empty;
				int byteCount = 0;
				for (int x = 0; x < theBytes.Length; x++)
				{
					if (x % 32 == 0 & x != 0)
					{
						byteCount += 32;
						hexstring += "\r\n";
					}
					hexstring = hexstring + '-' + theBytes[x].ToString("X2");
				}
				hexstring += "\r\n";
				hexstring += "\r\n";
				FileInfo ourLog = new FileInfo("TableClassesHexDump.txt");
				if (!ourLog.Exists)
				{
					StreamWriter sw = ourLog.CreateText();
					sw.Write(hexstring);
					sw.Close();
				}
				else
				{
					StreamWriter sw = ourLog.AppendText();
					sw.Write(hexstring);
					sw.Close();
				}
			}
			catch (Exception e)
			{
				if (inDebug > 0)
				{
					logToTextFile("Exception :" + e.ToString(),
						"showBytes");
				}
			}
		}
		#endregion Debugging Helpers
	}

	// Settings profiles: Ini reads and writes INI files such as pfx.ini.
	namespace Profile
	{
		/// <summary>
		/// Base class for defining profiles.
		/// </summary>
		/// <remarks>
		/// This class provides the core functionality for profiles.
		/// </remarks>
		public abstract class Profile : IProfile
		{
			/// <summary>
			/// Default name for profiles.
			/// </summary>
			/// <remarks>
			/// If defining a new profile class, always overload this property to return
			/// the default name of the profile.
			/// </remarks>
			abstract public string DefaultName { get; }
			string m_name;
			bool m_readOnly;
			ProfileChangingHandler m_changingHandler;
			ProfileChangedHandler m_changedHandler;

			/// <summary>
			/// Constructs a profile with the default name.
			/// </summary>
			protected Profile()
			{
				// This calls the derived DefaultName before the derived constructor body runs, so
				// an override must not depend on derived fields.
				m_name = DefaultName;
			}

			/// <summary>
			/// Constructs a profile with a specified name.
			/// </summary>
			/// <remarks>
			/// A name is the name of the entity (INI file, registry key, database, etc) associated with the profile.
			/// </remarks>
			/// <param name="name"></param>
			protected Profile(string name)
			{
				m_name = name;
			}

			/// <summary>
			/// Copy constructor.
			/// </summary>
			/// <param name="profile"></param>
			protected Profile(Profile profile)
			{
				m_name = profile.m_name;
				m_readOnly = profile.m_readOnly;
				m_changingHandler = profile.m_changingHandler;
				m_changedHandler = profile.m_changedHandler;
			}

			/// <summary>
			/// Method that returns a string reflecting the data store, INI file,
			/// registry key or database and table associated with the profile.
			/// </summary>
			/// <remarks>
			/// For an INI profile the name is the path to the INI file.
			/// This property is not a constant value but is read-write.
			/// </remarks>
			public string Name
			{
				get
				{
					return m_name;
				}
				set
				{
					VerifyNotReadOnly();
					// A null value throws here. Change events receive the untrimmed value, but the
					// name is stored trimmed.
					if (m_name == value.Trim())
						return;
					if (!RaiseChangeEvent(true, ProfileChangeType.Name, null, null, value))
						return;
					m_name = value.Trim();
					RaiseChangeEvent(false, ProfileChangeType.Name, null, null, value);
				}
			}

			/// <summary>
			/// Returns true if the profile is marked as read-only.
			/// </summary>
			public bool ReadOnly
			{
				get
				{
					return m_readOnly;
				}
				set
				{
					// The read-only check runs first, so once ReadOnly is true it can never be set
					// back to false.
					VerifyNotReadOnly();

					// we don't want an unnecessary change event to fire
					if (m_readOnly == value)
						return;

					if (!RaiseChangeEvent(true, ProfileChangeType.ReadOnly, null, null, value))
						return;
					m_readOnly = value;
					RaiseChangeEvent(false, ProfileChangeType.ReadOnly, null, null, value);
				}
			}

			/// <summary>
			/// Method that returns a deep copy of the profile.
			/// </summary>
			/// <returns></returns>
			abstract public object Clone();

			/// <summary>
			/// Method that sets a value for a given section/entry.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="value">
			/// The parameter can be any type of value, including null. If a null
			/// value is specified, the outcome is the same as calling
			/// <see cref="RemoveEntry"/>.
			/// </param>
			abstract public void SetValue(string section, string entry, object value);

			/// <summary>
			/// Method that returns the value for a given section/entry.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <returns>
			/// Returns the value stored for the given section/entry or null
			/// if either the section or entry do not exist. Callers should be sensitive
			/// to return values of null.
			/// </returns>
			abstract public object GetValue(string section, string entry);

			/// <summary>
			/// Method that returns the value for a given section/entry or
			/// a default value if the section/entry does not exist.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			virtual public string GetValue(string section, string entry, string defaultValue)
			{
				object val = GetValue(section, entry);
				if (val == null)
					return defaultValue;
				return val.ToString();
			}

			/// <summary>
			/// Method that returns the value for a given section/entry or
			/// a default value if the section/entry does not exist.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			virtual public int GetValue(string section, string entry, int defaultValue)
			{
				object val = GetValue(section, entry);
				if (val == null)
					return defaultValue;
				try
				{
					// A value that cannot be converted returns 0, not defaultValue.
					return Convert.ToInt32(val);
				}
				catch
				{
					return 0;
				}
			}

			/// <summary>
			/// Method that returns the value for a given section/entry or
			/// a default value if the section/entry does not exist.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			virtual public double GetValue(string section, string entry, double defaultValue)
			{
				object val = GetValue(section, entry);
				if (val == null)
					return defaultValue;
				try
				{
					// A value that cannot be converted returns 0, not defaultValue.
					return Convert.ToDouble(val);
				}
				catch
				{
					return 0;
				}
			}

			/// <summary>
			/// Method that returns the value for a given section/entry or
			/// a default value if the section/entry does not exist.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			virtual public bool GetValue(string section, string entry, bool defaultValue)
			{
				object val = GetValue(section, entry);
				if (val == null)
					return defaultValue;
				try
				{
					// A value that cannot be converted returns false, not defaultValue.
					return Convert.ToBoolean(val);
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Method that returns true if the specified entry exists in a section.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <returns></returns>
			virtual public bool HasEntry(string section, string entry)
			{
				string[] entries = GetEntryNames(section);
				if (entries == null)
					return false;
				VerifyAndAdjustEntry(ref entry);
				// The entry is trimmed, then matched by exact ordinal comparison against the
				// returned names.
				return Array.IndexOf(entries, entry) >= 0;
			}

			/// <summary>
			/// Method that returns true if the specified has been defined for the profile.
			/// </summary>
			/// <param name="section"></param>
			/// <returns></returns>
			virtual public bool HasSection(string section)
			{
				string[] sections = GetSectionNames();
				if (sections == null)
					return false;
				VerifyAndAdjustSection(ref section);
				return Array.IndexOf(sections, section) >= 0;
			}

			/// <summary>
			/// Method that removes a given entry from a section.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			abstract public void RemoveEntry(string section, string entry);

			/// <summary>
			/// Method that removes an entire section from the profile.
			/// </summary>
			/// <param name="section"></param>
			abstract public void RemoveSection(string section);

			/// <summary>
			/// Method that returns the entry names of a specified section.
			/// </summary>
			/// <param name="section"></param>
			/// <returns></returns>
			abstract public string[] GetEntryNames(string section);

			/// <summary>
			/// Method that returns all section names for the given profile.
			/// </summary>
			/// <returns></returns>
			abstract public string[] GetSectionNames();

			/// <summary>
			/// Returns a read-only copy of the profile.
			/// </summary>
			/// <returns></returns>
			virtual public IReadOnlyProfile CloneReadOnly()
			{
				Profile profile = (Profile)Clone();
				// The field is set directly, so no change events fire and the read-only check is
				// skipped. The copy constructor carries over the handlers.
				profile.m_readOnly = true;
				return profile;
			}

			/// <summary>
			/// Returns a DataSet representation of an instance of this class.
			/// The DataSet can later be passed to SetDataSet to assign the values to
			/// another instance of a Profile-derived class.
			/// </summary>
			/// <returns></returns>
			virtual public DataSet GetDataSet()
			{
				VerifyName();
				string[] sections = GetSectionNames();
				if (sections == null)
					return null;
				DataSet ds = new DataSet(Name);
				foreach (string section in sections)
				{
					DataTable dt = ds.Tables.Add(section);
					string[] entryNames = GetEntryNames(section);
					DataColumn[] dataColumns = new DataColumn[entryNames.Length];;
					object[] rows = new object[entryNames.Length];
					int i = 0;
					foreach (string entry in entryNames)
					{
						object val = GetValue(section, entry);
						// A null value throws here. For Ini every value is a string, so every
						// column is typed string.
						dataColumns[i] = new DataColumn(entry, val.GetType());
						rows[i++] = val;
					}
					dt.Columns.AddRange(dataColumns);
					dt.Rows.Add(rows);
				}
				return ds;
			}

			/// <summary>
			/// Adds/modifies/deletes all of the sections/entries in a DataSet as important
			/// settings for the profile.
			/// </summary>
			/// <param name="ds"></param>
			virtual public void SetDataSet(DataSet ds)
			{
				if (ds == null)
					throw new ArgumentNullException("ds");

				foreach (DataTable dataTable in ds.Tables)
				{
					string sectionName = dataTable.TableName;
					DataRowCollection dataRows = dataTable.Rows;
					if (dataRows.Count == 0)
						continue;
					foreach (DataColumn dataColumn in dataTable.Columns)
					{
						string entry = dataColumn.ColumnName;
						// Only the first row of each table is used. A DBNull value is not null, so
						// SetValue writes it as its empty ToString text instead of removing the
						// entry.
						object val = dataRows[0][dataColumn];
						SetValue(sectionName, entry, val);
					}
				}
			}

			/// <summary>
			/// Helper method to both verify the given section name is appropriate
			/// for this type of profile and to do any 'trimming' necessary to reflect the section name as
			/// it relates to the profile.
			/// </summary>
			/// <remarks>
			/// Override this method and call the base method from it in your derived classes to insure
			/// the given section name is correct for your profile.
			/// </remarks>
			/// <param name="section">Section name to verify and possibly modify to return a value inline with the profile.</param>
			virtual protected void VerifyAndAdjustSection(ref string section)
			{
				if (section == null)
					throw new ArgumentNullException("section");
				section = section.Trim();
			}

			/// <summary>
			/// Helper method to both verify the given entry name is appropriate
			/// for this type of profile and to do any 'trimming' necessary to reflect the section name as
			/// it relates to the profile.
			/// </summary>
			/// <remarks>
			/// Override this method and call the base method from it in your derived classes to insure
			/// the given entry name is correct for your profile.
			/// </remarks>
			/// <param name="entry">Entry name to verify and possibly modify to return a value inline with the profile.</param>
			virtual protected void VerifyAndAdjustEntry(ref string entry)
			{
				if (entry == null)
					throw new ArgumentNullException("entry");
				entry = entry.Trim();
			}

			/// <summary>
			/// Method that raises an exception if the profile name is null or an empty string.
			/// </summary>
			virtual protected void VerifyName()
			{
				if (m_name == null || m_name == "")
					throw new InvalidOperationException("Operation not allowed because Name property is null or empty.");
			}

			/// <summary>
			/// Method that raises an exception if the ReadOnly property is true.
			/// </summary>
			virtual protected void VerifyNotReadOnly()
			{
				if (m_readOnly)
					throw new InvalidOperationException("Operation not allowed because ReadOnly property is true.");
			}

            /// <summary>
			/// Notify observers of an impending change.
			/// </summary>
			/// <param name="changing"></param>
			/// <param name="changeType"></param>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="value"></param>
			/// <returns></returns>
			protected bool RaiseChangeEvent(bool changing, ProfileChangeType changeType,
				string section, string entry, object value)
			{
				// In the changing phase, false means a handler cancelled. The changed phase always
				// returns true.
				if (changing)
				{
					if (m_changingHandler == null)
						return true;
					ProfileChangingArgs e = new ProfileChangingArgs(changeType, section, entry, value);
					OnChanging(e);
					return !e.Cancel;
				}
				else
				{
					if (m_changedHandler != null)
						OnChanged(new ProfileChangedArgs(changeType, section, entry, value));
					return true;
				}
			}

			/// <summary>
			/// Notify impending changes to the profile.
			/// </summary>
			/// <param name="e"></param>
			virtual protected void OnChanging(ProfileChangingArgs e)
			{
				if (m_changingHandler == null)
					return;
				// Handlers run one at a time, and the loop stops at the first Cancel, so later
				// handlers are not called.
				foreach (ProfileChangingHandler handler in m_changingHandler.GetInvocationList())
				{
					handler(this, e);
					if (e.Cancel)
						return;
				}
			}

			/// <summary>
			/// Notify that changes to the profile have occurred.
			/// </summary>
			/// <param name="e"></param>
			virtual protected void OnChanged(ProfileChangedArgs e)
			{
				if (m_changedHandler != null)
					m_changedHandler(this, e);
			}

			/// <summary>
			/// Event to be fired prior to a change to the profile.
			/// </summary>
			public event ProfileChangingHandler Changing
			{
				add { m_changingHandler = (ProfileChangingHandler)Delegate.Combine(m_changingHandler, value); }
				remove { m_changingHandler = (ProfileChangingHandler)Delegate.Remove(m_changingHandler, value); }
			}

			/// <summary>
			/// Event raised when profile changes are made.
			/// </summary>
			public event ProfileChangedHandler Changed
			{
				add { m_changedHandler = (ProfileChangedHandler)Delegate.Combine(m_changedHandler, value); }
				remove { m_changedHandler = (ProfileChangedHandler)Delegate.Remove(m_changedHandler, value); }
			}
		}

		/// <summary>
		/// Delegate to tie a method to a Changing event.
		/// </summary>
		public delegate void ProfileChangingHandler(object sender, ProfileChangingArgs e);

		/// <summary>
		/// Delegate to tie a method to a Changed event.
		/// </summary>
		public delegate void ProfileChangedHandler(object sender, ProfileChangedArgs e);

		/// <summary>
		/// Interface that defines the structure of read-write settings profiles.
		/// </summary>
		public interface IProfile : IReadOnlyProfile
		{
			/// <summary>
			/// Property that provides for getting and setting the name of the settings
			/// collection.
			/// </summary>
			/// <remarks>
			/// For an INI profile, the name is the file path to the INI file.
			/// </remarks>
			new string Name { get; set; }

			/// <summary>
			/// Property that returns the default name of the profile.
			/// </summary>
			string DefaultName { get; }

			/// <summary>
			/// Property that gets/sets whether the current profile supports
			/// operations that write the profile data to an underlying resource
			/// like a data file. Once this property is set to true, it cannot be
			/// reset to false.
			/// </summary>
			bool ReadOnly { get; set; }

			/// <summary>
            /// Method that sets a value for a specific section/entry.
            /// </summary>
            /// <param name="section"></param>
            /// <param name="entry"></param>
            /// <param name="value">
            /// The parameter can be any type of value, including null. If a null
            /// value is specified, the outcome is the same as calling
            /// <see cref="RemoveEntry"/>.
            /// </param>
            void SetValue(string section, string entry, object value);

			/// <summary>
            /// Method that removes a given entry from a section.
            /// </summary>
            /// <param name="section"></param>
            /// <param name="entry"></param>
            void RemoveEntry(string section, string entry);

			/// <summary>
            /// Method that removes an entire section from the profile.
            /// </summary>
            /// <param name="section"></param>
            void RemoveSection(string section);

            /// <summary>
            /// Method that adds/modifies/deletes all of the sections/entries in a DataSet as important
            /// settings for the profile.
            /// </summary>
            /// <param name="ds"></param>
            void SetDataSet(DataSet ds);

			/// <summary>
			/// Returns a read-only copy of the profile.
			/// </summary>
			/// <returns></returns>
			IReadOnlyProfile CloneReadOnly();

			/// <summary>
			/// Events that signals when a profile is about to change.
			/// </summary>
			event ProfileChangingHandler Changing;

            /// <summary>
            /// Event that signals when a profile has changed.
            /// </summary>
            event ProfileChangedHandler Changed;
		}

		/// <summary>
		/// Interface that defines read-only functionality for a settings profile.
		/// </summary>
		public interface IReadOnlyProfile : ICloneable
		{
			/// <summary>
			/// Property that that returns a string representation of the profile.
			/// </summary>
			string Name { get; }

			/// <summary>
			/// Method that looks up a value for a specified section/entry
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <returns></returns>
			object GetValue(string section, string entry);

			/// <summary>
			/// Method that looks up a value for a specified section/entry.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			string GetValue(string section, string entry, string defaultValue);

			/// <summary>
			/// Method that looks up a value for a specified section/entry.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			int GetValue(string section, string entry, int defaultValue);

			/// <summary>
			/// Method that looks up a value for a specified section/entry.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			double GetValue(string section, string entry, double defaultValue);

			/// <summary>
			/// Method that looks up a value for a specified section/entry.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <param name="defaultValue"></param>
			/// <returns></returns>
			bool GetValue(string section, string entry, bool defaultValue);

			/// <summary>
			/// Method that returns true if the specified entry exists in a section.
			/// </summary>
			/// <param name="section"></param>
			/// <param name="entry"></param>
			/// <returns></returns>
			bool HasEntry(string section, string entry);

			/// <summary>
			/// Method that returns true if the specified has been defined for the profile.
			/// </summary>
			/// <param name="section"></param>
			/// <returns></returns>
			bool HasSection(string section);

			/// <summary>
			/// Method that returns the entry names (or keys) of a specified section.
			/// </summary>
			/// <param name="section"></param>
			/// <returns></returns>
			string[] GetEntryNames(string section);

			/// <summary>
			/// Method that returns a string array of all the section names in the profile.
			/// A null return value indicates the profile is empty or uninitialized.
			/// </summary>
			/// <returns></returns>
			string[] GetSectionNames();

			/// <summary>
			/// Method that returns a DataSet representation of an instance of the profile
			/// class. The DataSet can later be passed to SetDataSet to assign the
			/// values to another instance of a Profile-derived class.
			/// </summary>
			/// <remarks>
			/// Note that this method does not return anything if the profile is uninitialized.
			/// It does not throw an exception. To test for a null return value:
			/// <code>
			/// DataSet ds = profile.GetDataSet();
			/// if(ds == null)
			/// {
			///	   // zero section or entries in profile
			/// }
			/// </code>
			/// </remarks>
			/// <returns></returns>
			DataSet GetDataSet();
		}

        /// <summary>
        /// Profile change types
        /// </summary>
        public enum ProfileChangeType
        {
            Name,
            ReadOnly,
            SetValue,
            RemoveEntry,
            RemoveSection,
            Other
        }

		/// <summary>
		/// Class defining event arguments for changed profiles.
		/// </summary>
		/// <remarks>
		/// This class also serves as the base class of the event arguments for impending changes
		/// to profiles.
		/// </remarks>
		public class ProfileChangedArgs : EventArgs
		{
			private readonly ProfileChangeType m_changeType;
			private readonly string m_section;
			private readonly string m_entry;
			private readonly object m_value;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <remarks>
			/// Not all change types populate all the parameters. Those not populated are null.
			/// </remarks>
			/// <param name="changeType">Type of change.</param>
			/// <param name="section">Section affected by the change (if applicable).</param>
			/// <param name="entry">Entry affected by the change (if applicable).</param>
			/// <param name="value">Profile value (if applicable), for those dealing with name or state changes, this value is irrelevant.</param>
			public ProfileChangedArgs(ProfileChangeType changeType, string section, string entry, object value)
			{
				m_changeType = changeType;
				m_section = section;
				m_entry = entry;
				m_value = value;
			}

			/// <summary>
			/// Change type.
			/// </summary>
			public ProfileChangeType ChangeType
			{
				get { return m_changeType; }
			}

			/// <summary>
			/// Section of the profile modified by the change.
			/// </summary>
			public string Section
			{
				get { return m_section; }
			}

			/// <summary>
			/// Entry affected by the change.
			/// </summary>
			public string Entry
			{
				get { return m_entry; }
			}

			/// <summary>
			/// Value of the change.
			/// </summary>
			public object Value
			{
				get { return m_value; }
			}
		}

		/// <summary>
		/// Class describing event arguments for impending changes to profiles.
		/// </summary>
		public class ProfileChangingArgs : ProfileChangedArgs
		{
			bool m_cancel;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="changeType">Type of change</param>
			/// <param name="section">Section of the profile affected by the change.</param>
			/// <param name="entry">Entry of the profile affected by the change.</param>
			/// <param name="value">Value of the entry affected by the change.</param>
			public ProfileChangingArgs(ProfileChangeType changeType, string section,
				string entry, object value) : base(changeType, section, entry, value)
			{
			}

			/// <summary>
			/// Settable property that indicates whether or not the change should be cancelled.
			/// </summary>
			public bool Cancel
			{
				get { return m_cancel; }
				set { m_cancel = value; }
			}
		}

		/// <summary>
        /// Settings storage mechanism that stores settings in an INI file.
        /// </summary>
        public class Ini : Profile
        {
            /// <summary>
            /// These are the kernel32 INI functions. The overloads taking an int for section, key
            /// or value exist so that 0 can be passed as a null pointer. With no CharSet given they
            /// use ANSI strings, which is why the byte buffers below are decoded as ASCII.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("kernel32")]
            static extern int WritePrivateProfileString(string section,
                string key, string value, string fileName);

            [System.Runtime.InteropServices.DllImport("kernel32")]
            static extern int WritePrivateProfileString(string section,
                        string key, int value, string fileName);

            [System.Runtime.InteropServices.DllImport("kernel32")]
            static extern int WritePrivateProfileString(string section,
                        int key, string value, string fileName);

            [System.Runtime.InteropServices.DllImport("kernel32")]
            static extern int GetPrivateProfileString(string section,
                        string key, string defaultValue,
                        System.Text.StringBuilder result, int size, string fileName);

            [System.Runtime.InteropServices.DllImport("kernel32")]
            static extern int GetPrivateProfileString(string section,
                        int key, string defaultValue,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
                        byte[] result, int size, string fileName);

            [System.Runtime.InteropServices.DllImport("kernel32")]
            static extern int GetPrivateProfileString(int section,
                        string key, string defaultValue,
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]
                        byte[] result, int size, string fileName);

            /// <summary>
            /// Constructs an uninitialized INI profile.
            /// </summary>
            public Ini() {}

			/// <summary>
			/// Constructs an INI profile with the specified name.
			/// </summary>
			/// <remarks>
			/// The name corresponds to the file path to the actual INI file that should be associated
			/// with the profile.
			/// </remarks>
			/// <param name="fileName">File path to the INI file.</param>
            public Ini(string fileName) : base(fileName) {}

			/// <summary>
			/// Copy constructor.
			/// </summary>
			/// <param name="ini">Instance of an INI profile.</param>
            public Ini(Ini ini) : base((Profile) ini) {}

            /// <summary>
            /// Returns a default name in case one is not provided when instantiating the profile.
            /// </summary>
            override public string DefaultName
            {
                get
                {
                    // The default is the entry assembly's path plus ".ini": "app.exe" gives
                    // "app.exe.ini".
                    return System.Reflection.Assembly.GetEntryAssembly().Location + ".ini";
                }
            }

            /// <summary>
            /// Creates and returns a deep copy of the profile.
            /// </summary>
            /// <returns></returns>
            override public object Clone()
            {
                return new Ini(this);
            }

            /// <summary>
            /// Writes a profile entry to the file.
            /// </summary>
            /// <param name="section"></param>
            /// <param name="entry"></param>
            /// <param name="value">
            /// Any value, including null. If the value is null, entry is removed (same as calling
            /// <see cref="RemoveEntry"/>.
            /// </param>
            override public void SetValue(string section, string entry, object value)
            {
				// A null value removes the entry. Removal does its own checks and raises no events
				// when the entry is missing.
				if (value == null)
				{
					RemoveEntry(section, entry);
					return;
				}

                VerifyNotReadOnly();
                VerifyName();
                VerifyAndAdjustSection(ref section);
                VerifyAndAdjustEntry(ref entry);

				if (!RaiseChangeEvent(true, ProfileChangeType.SetValue, section, entry, value))
					return;
                WritePrivateProfileString(section, entry, value.ToString(), Name);
				RaiseChangeEvent(false, ProfileChangeType.SetValue, section, entry, value);
            }

            /// <summary>
            /// Reads a value for a given section/entry
            /// </summary>
            /// <param name="section"></param>
            /// <param name="entry"></param>
            /// <returns>
            /// A string representation of the value from the INI file. If the entry doesn't
            /// exist, returns null.
            /// </returns>
			override public object GetValue(string section, string entry)
			{
				VerifyName();
                VerifyAndAdjustSection(ref section);
                VerifyAndAdjustEntry(ref entry);

				// A return of size minus 1 means the value was cut off, so the buffer doubles:
				// 250, then 500, then 1000.
				int bufferSize = 250;
				while (true)
				{
					System.Text.StringBuilder buf = new System.Text.StringBuilder(bufferSize);
					int bytesReturned = GetPrivateProfileString(section, entry, "", buf, bufferSize, Name);
					if (bytesReturned < bufferSize - 1)
					{
						// A return of 0 means either an empty value or a missing entry. HasEntry
						// tells them apart, returning null for a missing entry and "" for an empty
						// one.
						if (bytesReturned == 0 && !HasEntry(section, entry))
							return null;
						return buf.ToString();
					}
					// enlarge the buffer and try again
					bufferSize *= 2;
				}
			}

			/// <summary>
            /// Removes an entry from the profile.
            /// </summary>
            /// <param name="section"></param>
            /// <param name="entry"></param>
            override public void RemoveEntry(string section, string entry)
            {
                // A missing entry returns before the read-only check, so no events fire for it.
                if (!HasEntry(section, entry))
                    return;

                VerifyNotReadOnly();
                VerifyName();
                VerifyAndAdjustSection(ref section);
                VerifyAndAdjustEntry(ref entry);

                if (!RaiseChangeEvent(true, ProfileChangeType.RemoveEntry, section, entry, null))
					return;
				// Passing 0 as the value sends a null string, which makes Windows delete the key.
				WritePrivateProfileString(section, entry, 0, Name);
				RaiseChangeEvent(false, ProfileChangeType.RemoveEntry, section, entry, null);
            }

            /// <summary>
            /// Removes an entire section from the profile.
            /// </summary>
            /// <param name="section"></param>
            override public void RemoveSection(string section)
            {
                if (!HasSection(section))
                    return;

                VerifyNotReadOnly();
                VerifyName();
                VerifyAndAdjustSection(ref section);

				if (!RaiseChangeEvent(true, ProfileChangeType.RemoveSection, section, null, null))
					return;
				// Passing 0 as the key sends a null key name, which makes Windows delete the whole
				// section.
				WritePrivateProfileString(section, 0, "", Name);
				RaiseChangeEvent(false, ProfileChangeType.RemoveSection, section, null, null);
            }

            /// <summary>
            /// Method that returns the entry names of a specified section.
            /// </summary>
            /// <param name="section"></param>
            /// <returns></returns>
            override public string[] GetEntryNames(string section)
            {
                if (!HasSection(section))
                    return null;

                VerifyAndAdjustSection(ref section);

                int bufferSize = 500;
                while (true)
                {
                    byte[] buf = new byte[bufferSize];
                    // A null key (0) asks for every key in the section, returned as a
                    // null-separated list.
                    int bytesReturned = GetPrivateProfileString(section, 0, "", buf, bufferSize, Name);
                    // For list reads, a return of size minus 2 means the list was cut short. The
                    // buffer doubles, 500, 1000 and so on, until the whole list fits.
                    if (bytesReturned < bufferSize - 2)
                    {
                        // The API returns the count without the final terminator, so one more byte
                        // is dropped before splitting. For the buffer "a\0b\0\0" it returns 4, the
                        // first 3 bytes "a\0b" are kept, and the split gives {"a", "b"}.
                        string str = System.Text.Encoding.ASCII.GetString(buf, 0, bytesReturned - (bytesReturned > 0 ? 1 : 0));
                        if( str == "" )
                            return new string[0];
                        else
                            return str.Split((char) 0);
                    }
                    // enlarge the buffer and try again
                    bufferSize *= 2;
                }
            }

            /// <summary>
            /// Method that returns all section names for the given profile.
            /// </summary>
            /// <returns></returns>
            override public string[] GetSectionNames()
            {
                // A missing file gives null. HasSection then returns false and GetEntryNames
                // returns null.
                if (!System.IO.File.Exists(Name))
                    return null;

                int bufferSize = 500;
                while (true)
                {
                    byte[] buf = new byte[bufferSize];
                    // A null section name (0) asks for every section name, returned as a
                    // null-separated list.
                    int bytesReturned = GetPrivateProfileString(0, "", "", buf, bufferSize, Name);
                    if (bytesReturned < bufferSize - 2)
                    {
                        string str = System.Text.Encoding.ASCII.GetString(buf, 0, bytesReturned - (bytesReturned > 0 ? 1 : 0));
                        if (str == "")
                            return new string[0];
                        else
                            return str.Split((char) 0);
                    }
                    // enlarge the buffer and try again
                    bufferSize *= 2;
                }
            }
		}
	}
}
