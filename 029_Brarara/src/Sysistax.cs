/*
 * Keeps one row of the sysistax table in a fixed array of 32 SqlParameter objects that serve as
 * the record buffer. The named properties and the integer indexer read and write the Value of
 * these parameters. Find, Save, Reread and Delete hand the whole array by reference to
 * SqlInterface, which fills it from the table or writes it back. Open must run before any of
 * these, since it obtains the table number that those calls, FileDef, ZeroFile, Contains and
 * Ordinal pass along. _found and _status record whether the buffer holds a row that was read or
 * written successfully, and Reread only queries the database while _status is set.
 */
using System;


using System.Data.SqlClient;

namespace Brarara
{
	public class Sysistax : AbstractTable
	{
		 /// <summary>
		 /// Builds the parameters in column order, so each array position is the column ordinal
		 /// used by the indexer and by the properties. VarChar sizes are 1, 25, 2 and 100, and the
		 /// Decimal parameters get no precision or scale here. Clear runs last so every Value is
		 /// non-null before any getter runs; without it, a fresh object would throw
		 /// NullReferenceException from Value.ToString() in the string getters.
		 /// </summary>
		 public Sysistax(ref Brarara.SqlInterface SQLInt)
		 {
			this.SqlInterface = SQLInt;
			paramSQLsysistax[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
			paramSQLsysistax[1] = new SqlParameter("@TYPE",System.Data.SqlDbType.VarChar,1);
			paramSQLsysistax[2] = new SqlParameter("@CODE",System.Data.SqlDbType.VarChar,25);
			paramSQLsysistax[3] = new SqlParameter("@SUFFIX1",System.Data.SqlDbType.VarChar,2);
			paramSQLsysistax[4] = new SqlParameter("@SUFFIX2",System.Data.SqlDbType.VarChar,2);
			paramSQLsysistax[5] = new SqlParameter("@SUFFIX3",System.Data.SqlDbType.VarChar,2);
			paramSQLsysistax[6] = new SqlParameter("@SUFFIX4",System.Data.SqlDbType.VarChar,2);
			paramSQLsysistax[7] = new SqlParameter("@SUFFIX5",System.Data.SqlDbType.VarChar,2);
			paramSQLsysistax[8] = new SqlParameter("@SUFFIX6",System.Data.SqlDbType.VarChar,2);
			paramSQLsysistax[9] = new SqlParameter("@TAX_CODE1",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[10] = new SqlParameter("@TAX_CODE2",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[11] = new SqlParameter("@TAX_CODE3",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[12] = new SqlParameter("@TAX_CODE4",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[13] = new SqlParameter("@TAX_CODE5",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[14] = new SqlParameter("@TAX_CODE6",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[15] = new SqlParameter("@FLAT_VALUE1",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[16] = new SqlParameter("@FLAT_VALUE2",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[17] = new SqlParameter("@FLAT_VALUE3",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[18] = new SqlParameter("@FLAT_VALUE4",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[19] = new SqlParameter("@FLAT_VALUE5",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[20] = new SqlParameter("@FLAT_VALUE6",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[21] = new SqlParameter("@RECOV_RATE_VAL1",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[22] = new SqlParameter("@RECOV_RATE_VAL2",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[23] = new SqlParameter("@RECOV_RATE_VAL3",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[24] = new SqlParameter("@RECOV_RATE_VAL4",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[25] = new SqlParameter("@RECOV_RATE_VAL5",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[26] = new SqlParameter("@RECOV_RATE_VAL6",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[27] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[28] = new SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[29] = new SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[30] = new SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);
			paramSQLsysistax[31] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,100);
			Clear();
		 }
		 /// <summary>
		 /// Shared database handle kept from the constructor argument; every table operation in
		 /// this class goes through it.
		 /// </summary>
		 internal Brarara.SqlInterface	SqlInterface;
		 internal Brarara.Utilities Utilities = new Brarara.Utilities();
   		 /// <summary>
   		 /// The record buffer. Its length of 32 also feeds the column count passed to Utilities by
   		 /// Contains and Ordinal.
   		 /// </summary>
   		 internal SqlParameter[] paramSQLsysistax = new SqlParameter[32];
   		 internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
   		 internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
   		 /// <summary>
   		 /// Set to true by Open and false by Close; no other method in this class reads it.
   		 /// </summary>
   		 internal bool _fileIsOpen;
		 /// <summary>
		 /// True when the last Find, Save or Reread succeeded; Found() returns it.
		 /// </summary>
		 internal bool _found;
		 /// <summary>
		 /// Gate for Reread. Find and Save set it equal to _found, and Open, Clear, Close, Delete
		 /// and ZeroFile set it to false.
		 /// </summary>
		 internal bool _status;
		 /// <summary>
		 /// Handle returned by SqlOpenTable in Open; it stays zero until Open runs and is not reset
		 /// by Close.
		 /// </summary>
		 internal int _tableNumber;
   		 /// <summary>
   		 /// Reported by FileStat and used as the DataTable name by CreateDataTable; Open passes its
   		 /// own literal instead of this field.
   		 /// </summary>
   		 internal string _fileName  = "sysistax";
		 /// <summary>
		 /// Reported by FileStat; nothing in this class assigns it, so it keeps its default of 0.
		 /// </summary>
		 internal int _fileMode;
		 /// <summary>
		 /// Is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find; a failed
		 /// Find leaves it unchanged.
		 /// </summary>
		 internal int _openStatus;
		 /// <summary>
		 /// Empty, so the column count given to Contains and Ordinal is 32 + 0 = 32.
		 /// </summary>
		 internal int[] overlapFieldNumbers = new int[0];
		#region methods
		/// <summary>
		/// Resets the buffer to empty strings and zeros and clears both flags, so a stale row
		/// cannot let Reread query the database. It leaves _tableNumber and _openStatus as they
		/// are.
		/// </summary>
		public override void Clear()
		{
			paramSQLsysistax[0].Value = 0;
			paramSQLsysistax[1].Value = string.Empty;
			paramSQLsysistax[2].Value = string.Empty;
			paramSQLsysistax[3].Value = string.Empty;
			paramSQLsysistax[4].Value = string.Empty;
			paramSQLsysistax[5].Value = string.Empty;
			paramSQLsysistax[6].Value = string.Empty;
			paramSQLsysistax[7].Value = string.Empty;
			paramSQLsysistax[8].Value = string.Empty;
			paramSQLsysistax[9].Value = 0;
			paramSQLsysistax[10].Value = 0;
			paramSQLsysistax[11].Value = 0;
			paramSQLsysistax[12].Value = 0;
			paramSQLsysistax[13].Value = 0;
			paramSQLsysistax[14].Value = 0;
			paramSQLsysistax[15].Value = 0;
			paramSQLsysistax[16].Value = 0;
			paramSQLsysistax[17].Value = 0;
			paramSQLsysistax[18].Value = 0;
			paramSQLsysistax[19].Value = 0;
			paramSQLsysistax[20].Value = 0;
			paramSQLsysistax[21].Value = 0;
			paramSQLsysistax[22].Value = 0;
			paramSQLsysistax[23].Value = 0;
			paramSQLsysistax[24].Value = 0;
			paramSQLsysistax[25].Value = 0;
			paramSQLsysistax[26].Value = 0;
			paramSQLsysistax[27].Value = 0;
			paramSQLsysistax[28].Value = 0;
			paramSQLsysistax[29].Value = 0;
			paramSQLsysistax[30].Value = 0;
			paramSQLsysistax[31].Value = string.Empty;
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Resets only local state and makes no SqlInterface call, so the table number and the
		/// buffer contents survive until the next Open or Clear.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// SqlInterface picks the row to remove from the buffer passed to it. The flags are cleared
		/// whatever happens there, and the buffer keeps the deleted row's values.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsysistax,_tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each shorter FileDef overload supplies locals for the values it does not expose and
		/// forwards to the seven-argument version, so the caller only receives the values it passed
		/// in.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. The four counts
		/// come from the table statistics, so they need a valid _tableNumber, which only Open
		/// provides.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0; FileVersion = 1; CompressionTable = string.Empty;

			SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
		}
		/// <summary>
		/// Discards the file mode by forwarding with a local.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename,ref OpenStatus,ref FileMode);
		}
		/// <summary>
		/// Copies the three fields out without touching the database, so OpenStatus reflects the
		/// last Open, Find, ZeroFile or Close.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;OpenStatus = _openStatus;FileMode = _fileMode;
		}
		/// <summary>
		/// relativeOperator and index go to SqlGetRecord unchanged, along with the buffer to fill.
		/// _found and _status both take the result; on a miss after Open, _openStatus stays 1 and
		/// FOUND is false.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsysistax,_tableNumber,relativeOperator,index);
			_status = _found;
			if(_found)
			{
				_openStatus=3;
			}
			FOUND = _found;
		}
		/// <summary>
		/// Gets the table number for "sysistax" and marks the file open. It does not clear the
		/// buffer or _found, and it sets _openStatus to 1.
		/// </summary>
		public override void Open()
		{
			_tableNumber=SqlInterface.SqlOpenTable("sysistax");
			_fileIsOpen=true;
			_status=false;
			_openStatus=1;
		}
		/// <summary>
		/// Left empty, so calling it has no effect on the buffer or the flags.
		/// </summary>
		public override void Relate()
		{
		}
		/// <summary>
		/// While _status is false no query runs and _status simply takes _found's value. Open sets
		/// _status false but leaves _found, so Find succeeding, then Open, then Reread skips the
		/// query and sets _status back to true.
		/// </summary>
		public override void Reread()
		{
			if(_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLsysistax,_tableNumber);
			}
			_status = _found;
		}
		/// <summary>
		/// Writes the buffer and takes the success result into both flags, so a failed save blocks
		/// the next Reread.
		/// </summary>
		public override void Save()
		{
			_found  = SqlInterface.SqlPutRecord(ref paramSQLsysistax,_tableNumber);
			_status = _found;
		}
		/// <summary>
		/// Passes no table number, so SqlInterface decides what is unlocked.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Leaves the object as Open does: _openStatus 1, both flags false and the buffer cleared.
		/// The caller gets no success indication from this method.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		/// <summary>
		/// Utilities appends the current buffer values to dt as a new row.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt,ref paramSQLsysistax);
		}
		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number, across 32
		/// columns.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLsysistax.Length+overlapFieldNumbers.Length);
		}
		/// <summary>
		/// The table is named after _fileName, and its columns come from the parameter array.
		/// </summary>
		public System.Data.DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName,ref paramSQLsysistax);
		}
		/// <summary>
		/// Reports the result of the last Find, Save or Reread. Delete, Clear, Close and ZeroFile
		/// reset it to false.
		/// </summary>
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// Read from the parameter definitions rather than from the database.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
		    return Utilities.MaxLength(ColumnName,ref paramSQLsysistax);
		}
		/// <summary>
		/// Resolved through NexusFieldNames like Contains, so it depends on Open having set
		/// _tableNumber.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLsysistax.Length+overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Reads the decimal metadata from the local parameter array; no database call is made.
		/// </summary>
		public int Precision(string ColumnName)
		{
		    return Utilities.Precision(ColumnName,ref paramSQLsysistax);
		}
		/// <summary>
		/// Like Precision, answered from the local parameter array.
		/// </summary>
		public int Scale(string ColumnName)
		{
		    return Utilities.Scale(ColumnName,ref paramSQLsysistax);
		}
		/// <summary>
		/// Stays 0 until Open runs.
		/// </summary>
		public int TableNumber()
		{
			return _tableNumber;
		}
		#endregion

		#region properties
		/// <summary>
		/// The getter converts with Convert.ToInt32, so a value stored as a string or decimal
		/// through the indexer is converted on read, e.g. "12" reads as 12. The setter stores the
		/// int unchanged.
		/// </summary>
		public int RECNUM
		{
			get
			{
				return System.Convert.ToInt32(paramSQLsysistax[0].Value);
			}
			set
			{
				paramSQLsysistax[0].Value = value;
			}
		}
		/// <summary>
		/// String getters trim trailing spaces, so a stored "A  " reads back as "A". Setters store
		/// the value exactly as given, with no trimming or length check in this class.
		/// </summary>
		public string TYPE
		{
			get
			{
				return paramSQLsysistax[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[1].Value = value;
			}
		}
		public string CODE
		{
			get
			{
				return paramSQLsysistax[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[2].Value = value;
			}
		}
		public string SUFFIX1
		{
			get
			{
				return paramSQLsysistax[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[3].Value = value;
			}
		}
		public string SUFFIX2
		{
			get
			{
				return paramSQLsysistax[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[4].Value = value;
			}
		}
		public string SUFFIX3
		{
			get
			{
				return paramSQLsysistax[5].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[5].Value = value;
			}
		}
		public string SUFFIX4
		{
			get
			{
				return paramSQLsysistax[6].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[6].Value = value;
			}
		}
		public string SUFFIX5
		{
			get
			{
				return paramSQLsysistax[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[7].Value = value;
			}
		}
		public string SUFFIX6
		{
			get
			{
				return paramSQLsysistax[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[8].Value = value;
			}
		}
		/// <summary>
		/// Decimal getters convert with Convert.ToDecimal, so the int 0 stored by Clear reads as
		/// 0m. A string set through the indexer is parsed under the current culture, and a
		/// non-numeric string throws FormatException.
		/// </summary>
		public decimal TAX_CODE1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[9].Value);
			}
			set
			{
				paramSQLsysistax[9].Value = value;
			}
		}
		public decimal TAX_CODE2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[10].Value);
			}
			set
			{
				paramSQLsysistax[10].Value = value;
			}
		}
		public decimal TAX_CODE3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[11].Value);
			}
			set
			{
				paramSQLsysistax[11].Value = value;
			}
		}
		public decimal TAX_CODE4
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[12].Value);
			}
			set
			{
				paramSQLsysistax[12].Value = value;
			}
		}
		public decimal TAX_CODE5
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[13].Value);
			}
			set
			{
				paramSQLsysistax[13].Value = value;
			}
		}
		public decimal TAX_CODE6
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[14].Value);
			}
			set
			{
				paramSQLsysistax[14].Value = value;
			}
		}
		public decimal FLAT_VALUE1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[15].Value);
			}
			set
			{
				paramSQLsysistax[15].Value = value;
			}
		}
		public decimal FLAT_VALUE2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[16].Value);
			}
			set
			{
				paramSQLsysistax[16].Value = value;
			}
		}
		public decimal FLAT_VALUE3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[17].Value);
			}
			set
			{
				paramSQLsysistax[17].Value = value;
			}
		}
		public decimal FLAT_VALUE4
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[18].Value);
			}
			set
			{
				paramSQLsysistax[18].Value = value;
			}
		}
		public decimal FLAT_VALUE5
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[19].Value);
			}
			set
			{
				paramSQLsysistax[19].Value = value;
			}
		}
		public decimal FLAT_VALUE6
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[20].Value);
			}
			set
			{
				paramSQLsysistax[20].Value = value;
			}
		}
		public decimal RECOV_RATE_VAL1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[21].Value);
			}
			set
			{
				paramSQLsysistax[21].Value = value;
			}
		}
		public decimal RECOV_RATE_VAL2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[22].Value);
			}
			set
			{
				paramSQLsysistax[22].Value = value;
			}
		}
		public decimal RECOV_RATE_VAL3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[23].Value);
			}
			set
			{
				paramSQLsysistax[23].Value = value;
			}
		}
		public decimal RECOV_RATE_VAL4
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[24].Value);
			}
			set
			{
				paramSQLsysistax[24].Value = value;
			}
		}
		public decimal RECOV_RATE_VAL5
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[25].Value);
			}
			set
			{
				paramSQLsysistax[25].Value = value;
			}
		}
		public decimal RECOV_RATE_VAL6
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[26].Value);
			}
			set
			{
				paramSQLsysistax[26].Value = value;
			}
		}
		/// <summary>
		/// Stored and converted like the other decimal columns; nothing in this class reads or sets
		/// it apart from Clear.
		/// </summary>
		public decimal EDIT_STATUS
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[27].Value);
			}
			set
			{
				paramSQLsysistax[27].Value = value;
			}
		}
		public decimal SPARE_NUM_1
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[28].Value);
			}
			set
			{
				paramSQLsysistax[28].Value = value;
			}
		}
		public decimal SPARE_NUM_2
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[29].Value);
			}
			set
			{
				paramSQLsysistax[29].Value = value;
			}
		}
		public decimal SPARE_NUM_3
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLsysistax[30].Value);
			}
			set
			{
				paramSQLsysistax[30].Value = value;
			}
		}
		/// <summary>
		/// Declared as VarChar of size 100; the getter trims trailing spaces like the other string
		/// columns.
		/// </summary>
		public string SPARE_STR
		{
			get
			{
				return paramSQLsysistax[31].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysistax[31].Value = value;
			}
		}
		/// <summary>
		/// Positions match the parameter array: 0 is int, 1 to 8 and 31 are trimmed strings, and 9
		/// to 30 are decimals.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch(index)
				{
				case 0: return System.Convert.ToInt32(paramSQLsysistax[0].Value);
				case 1: return paramSQLsysistax[1].Value.ToString().TrimEnd();
				case 2: return paramSQLsysistax[2].Value.ToString().TrimEnd();
				case 3: return paramSQLsysistax[3].Value.ToString().TrimEnd();
				case 4: return paramSQLsysistax[4].Value.ToString().TrimEnd();
				case 5: return paramSQLsysistax[5].Value.ToString().TrimEnd();
				case 6: return paramSQLsysistax[6].Value.ToString().TrimEnd();
				case 7: return paramSQLsysistax[7].Value.ToString().TrimEnd();
				case 8: return paramSQLsysistax[8].Value.ToString().TrimEnd();
				case 9: return System.Convert.ToDecimal(paramSQLsysistax[9].Value);
				case 10: return System.Convert.ToDecimal(paramSQLsysistax[10].Value);
				case 11: return System.Convert.ToDecimal(paramSQLsysistax[11].Value);
				case 12: return System.Convert.ToDecimal(paramSQLsysistax[12].Value);
				case 13: return System.Convert.ToDecimal(paramSQLsysistax[13].Value);
				case 14: return System.Convert.ToDecimal(paramSQLsysistax[14].Value);
				case 15: return System.Convert.ToDecimal(paramSQLsysistax[15].Value);
				case 16: return System.Convert.ToDecimal(paramSQLsysistax[16].Value);
				case 17: return System.Convert.ToDecimal(paramSQLsysistax[17].Value);
				case 18: return System.Convert.ToDecimal(paramSQLsysistax[18].Value);
				case 19: return System.Convert.ToDecimal(paramSQLsysistax[19].Value);
				case 20: return System.Convert.ToDecimal(paramSQLsysistax[20].Value);
				case 21: return System.Convert.ToDecimal(paramSQLsysistax[21].Value);
				case 22: return System.Convert.ToDecimal(paramSQLsysistax[22].Value);
				case 23: return System.Convert.ToDecimal(paramSQLsysistax[23].Value);
				case 24: return System.Convert.ToDecimal(paramSQLsysistax[24].Value);
				case 25: return System.Convert.ToDecimal(paramSQLsysistax[25].Value);
				case 26: return System.Convert.ToDecimal(paramSQLsysistax[26].Value);
				case 27: return System.Convert.ToDecimal(paramSQLsysistax[27].Value);
				case 28: return System.Convert.ToDecimal(paramSQLsysistax[28].Value);
				case 29: return System.Convert.ToDecimal(paramSQLsysistax[29].Value);
				case 30: return System.Convert.ToDecimal(paramSQLsysistax[30].Value);
				case 31: return paramSQLsysistax[31].Value.ToString().TrimEnd();
				// An index outside 0 to 31 returns an empty string instead of throwing, so
				// this[32] reads as "".
				default:return string.Empty;
				}
			}
			set
			{
				// Stores the object with no type conversion, so this[9] = "1.5" keeps a string
				// that TAX_CODE1 later converts to 1.5m. Any index outside 0 to 31 is silently
				// ignored.
				switch(index)
				{
				case 0: 
					 paramSQLsysistax[0].Value = value;
					 break;
				case 1: 
					 paramSQLsysistax[1].Value = value;
					 break;
				case 2: 
					 paramSQLsysistax[2].Value = value;
					 break;
				case 3: 
					 paramSQLsysistax[3].Value = value;
					 break;
				case 4: 
					 paramSQLsysistax[4].Value = value;
					 break;
				case 5: 
					 paramSQLsysistax[5].Value = value;
					 break;
				case 6: 
					 paramSQLsysistax[6].Value = value;
					 break;
				case 7: 
					 paramSQLsysistax[7].Value = value;
					 break;
				case 8: 
					 paramSQLsysistax[8].Value = value;
					 break;
				case 9: 
					 paramSQLsysistax[9].Value = value;
					 break;
				case 10: 
					 paramSQLsysistax[10].Value = value;
					 break;
				case 11: 
					 paramSQLsysistax[11].Value = value;
					 break;
				case 12: 
					 paramSQLsysistax[12].Value = value;
					 break;
				case 13: 
					 paramSQLsysistax[13].Value = value;
					 break;
				case 14: 
					 paramSQLsysistax[14].Value = value;
					 break;
				case 15: 
					 paramSQLsysistax[15].Value = value;
					 break;
				case 16: 
					 paramSQLsysistax[16].Value = value;
					 break;
				case 17: 
					 paramSQLsysistax[17].Value = value;
					 break;
				case 18: 
					 paramSQLsysistax[18].Value = value;
					 break;
				case 19: 
					 paramSQLsysistax[19].Value = value;
					 break;
				case 20: 
					 paramSQLsysistax[20].Value = value;
					 break;
				case 21: 
					 paramSQLsysistax[21].Value = value;
					 break;
				case 22: 
					 paramSQLsysistax[22].Value = value;
					 break;
				case 23: 
					 paramSQLsysistax[23].Value = value;
					 break;
				case 24: 
					 paramSQLsysistax[24].Value = value;
					 break;
				case 25: 
					 paramSQLsysistax[25].Value = value;
					 break;
				case 26: 
					 paramSQLsysistax[26].Value = value;
					 break;
				case 27: 
					 paramSQLsysistax[27].Value = value;
					 break;
				case 28: 
					 paramSQLsysistax[28].Value = value;
					 break;
				case 29: 
					 paramSQLsysistax[29].Value = value;
					 break;
				case 30: 
					 paramSQLsysistax[30].Value = value;
					 break;
				case 31: 
					 paramSQLsysistax[31].Value = value;
					 break;
				default:break;
				}
			}
		}
		#endregion
	}
}
