/*
 * Holds one row of the aptemp table in an array of 13 SqlParameter objects and passes that array
 * by ref to SqlInterface to read, save, delete or re-read rows. Open must run first: it gets the
 * table handle from SqlInterface, and every later call uses that handle. Until then the handle is
 * 0. Typed properties and an integer indexer read and write the parameter values directly, so the
 * buffer is the only copy of the current row. The flags _found and _status record whether the last
 * database call succeeded. Reread and Found read them back. Column metadata and DataTable helpers
 * go through Utilities, using the same parameter array.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using Brarara;

namespace Brarara
{
	/// <summary>
	/// Row-buffer table class: every data method works on paramSQLaptemp, and the field order in
	/// that array fixes the column positions used by the indexer.
	/// </summary>
	public class Aptemp : AbstractTable
	{
		//-----------------------------------------------------------------------------
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Set to true by Open and back to false by Close.
		/// </summary>
		internal bool _fileIsOpen = new bool();
		/// <summary>
		/// Result of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
		/// ZeroFile reset it to false.
		/// </summary>
		internal bool _found = new bool();
		/// <summary>
		/// True only while the buffer is known to match a row from the last successful Find, Save
		/// or Reread; Reread fetches again only when this is true.
		/// </summary>
		internal bool _status = new bool();
		internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Reported by FileStat and used as the DataTable name in CreateDataTable; Open passes its
		/// own literal table name rather than this field.
		/// </summary>
		internal string _fileName = "aptemp";
		/// <summary>
		/// Handle returned by SqlOpenTable. Every SqlInterface call in this class passes it to
		/// select the table.
		/// </summary>
		internal int _tableNumber = new int();
		internal int _fileMode = new int();
		/// <summary>
		/// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; a failed Find leaves
		/// the previous value.
		/// </summary>
		internal int _openStatus = new int();
		/// <summary>
		/// Empty here, so Contains and Ordinal pass a field count of 13 + 0 = 13.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// The current row. Index 0 is RECNUM, and indexes 1 to 12 follow the order of the
		/// properties below.
		/// </summary>
		internal SqlParameter[] paramSQLaptemp = new SqlParameter[13];
		//-----------------------------------------------------------------------------
		//-----------------------------------------------------------------------------
		public Aptemp(ref SqlInterface SQLInt)
		{
			// Only the reference is kept, so every Aptemp built with the same SqlInterface shares
			// its connection state and field-name list.
			this.SqlInterface = SQLInt;
			//-----------------------------------------------------------------------------
			paramSQLaptemp[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			paramSQLaptemp[1] = new SqlParameter("@TRAN_NO", System.Data.SqlDbType.VarChar, 8);
			paramSQLaptemp[2] = new SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
			paramSQLaptemp[3] = new SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
			paramSQLaptemp[4] = new SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
			paramSQLaptemp[5] = new SqlParameter("@QUANTITY", System.Data.SqlDbType.Decimal);
			paramSQLaptemp[6] = new SqlParameter("@PURCH_VOL", System.Data.SqlDbType.Decimal);
			paramSQLaptemp[7] = new SqlParameter("@JOB_NO", System.Data.SqlDbType.VarChar, 10);
			paramSQLaptemp[8] = new SqlParameter("@JOB_CH_CODE", System.Data.SqlDbType.VarChar, 5);
			paramSQLaptemp[9] = new SqlParameter("@JOB_LINENO", System.Data.SqlDbType.Decimal);
			paramSQLaptemp[10] = new SqlParameter("@JOB_RET_QTY", System.Data.SqlDbType.Decimal);
			paramSQLaptemp[11] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
			paramSQLaptemp[12] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
			//-----------------------------------------------------------------------------
			Clear();
			//-----------------------------------------------------------------------------
		}
		//-----------------------------------------------------------------------------
		public override void Clear()
		{
			// Numeric slots reset to 0 and string slots to an empty string, so the getters can
			// convert them without meeting a null right after construction or Clear.
			paramSQLaptemp[0].Value = 0;
			paramSQLaptemp[1].Value = String.Empty;
			paramSQLaptemp[2].Value = 0;
			paramSQLaptemp[3].Value = String.Empty;
			paramSQLaptemp[4].Value = String.Empty;
			paramSQLaptemp[5].Value = 0;
			paramSQLaptemp[6].Value = 0;
			paramSQLaptemp[7].Value = String.Empty;
			paramSQLaptemp[8].Value = String.Empty;
			paramSQLaptemp[9].Value = 0;
			paramSQLaptemp[10].Value = 0;
			paramSQLaptemp[11].Value = 0;
			paramSQLaptemp[12].Value = String.Empty;
			// Clearing both flags also stops Reread from fetching until a new Find or Save
			// succeeds.
			_status = false;
			_found = false;
		}
		//-----------------------------------------------------------------------------
		public override void Close()
		{
			// No SqlInterface call is made here; _tableNumber keeps its value and the buffer
			// contents are left untouched.
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		//-----------------------------------------------------------------------------
		public override void Delete()
		{
			// The whole buffer is handed to SqlDeleteRecord. The flags are cleared whatever the
			// outcome, but the field values stay, so the deleted row's data can still be read.
			SqlInterface.SqlDeleteRecord(ref paramSQLaptemp, _tableNumber);
			_status = false;
			_found = false;
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			// Placeholder locals receive the outputs the caller did not ask for, and the call
			// forwards to the seven-argument overload; the other shorter overloads below work the
			// same way.
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		//-----------------------------------------------------------------------------
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			// Only the four count values come from the database; Flags is always 0, FileVersion
			// always 1 and CompressionTable always empty.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		//-----------------------------------------------------------------------------
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			// The file mode is fetched into a local and discarded.
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		//-----------------------------------------------------------------------------
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// Reports cached fields only; nothing is read from the database.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		//-----------------------------------------------------------------------------
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			// relativeOperator and index pass straight through to SqlGetRecord. The buffer goes by
			// ref so the matched row can be written into it, and its return value sets both flags.
			_found = (SqlInterface.SqlGetRecord(ref paramSQLaptemp, _tableNumber, relativeOperator, index));
			_status = _found;
			if (_found)
			{
				// Marks the table as positioned on a row; a failed Find keeps the earlier open
				// status.
				_openStatus = 3;
			}
			FOUND = _found;
		}
		//-----------------------------------------------------------------------------
		public override void Open()
		{
			// Calling Open again requests a new handle and replaces the old one. It also clears
			// _status but not _found.
			_tableNumber = (SqlInterface.SqlOpenTable("aptemp"));
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		//-----------------------------------------------------------------------------
		public override void Relate()
		{
		}
		//-----------------------------------------------------------------------------
		public override void Reread()
		{
			// Example: Find succeeds (_found and _status true), then Open runs (_status false),
			// then Reread. No fetch happens, but _status becomes true again from the old _found.
			if (_status)
			{
				_found = (SqlInterface.SqlReread(ref paramSQLaptemp, _tableNumber));
			}
			// When no fetch happened, _status simply copies _found; when a fetch failed, both end
			// false.
			_status = _found;
		}
		//-----------------------------------------------------------------------------
		public override void Save()
		{
			// The outcome of SqlPutRecord sets both flags, so a successful Save allows a later
			// Reread of the same row.
			_found = (SqlInterface.SqlPutRecord(ref paramSQLaptemp, _tableNumber));
			_status = _found;
		}
		//-----------------------------------------------------------------------------
		public override void Unlock()
		{
			// Delegates to SqlInterface; neither the flags nor the buffer change.
			SqlInterface.SqlUnlock();
		}
		//-----------------------------------------------------------------------------
		public override void ZeroFile()
		{
			// The truncate result is not kept: both flags end false, the open status goes back to
			// 1, and the buffer is reset to defaults.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		//-----------------------------------------------------------------------------
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			// Copies the current buffer values into dt as a new row through Utilities.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLaptemp);
		}
		//-----------------------------------------------------------------------------
		public Boolean Contains(String ColumnName)
		{
			// The name is looked up in SqlInterface.NexusFieldNames for this table, within the
			// first 13 fields (buffer length plus overlap count).
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaptemp.Length + overlapFieldNumbers.Length);
		}
		//-----------------------------------------------------------------------------
		public DataTable CreateDataTable()
		{
			// Builds an empty DataTable named after _fileName from the parameter definitions.
			return Utilities.CreateDataTable(_fileName, ref paramSQLaptemp);
		}
		//-----------------------------------------------------------------------------
		public Boolean Found()
		{
			return _found;
		}
		//-----------------------------------------------------------------------------
		public int MaxLength(String ColumnName)
		{
			// Length metadata comes from the parameter definitions, not from the database.
			return Utilities.MaxLength(ColumnName, ref paramSQLaptemp);
		}
		//-----------------------------------------------------------------------------
		public int Ordinal(string ColumnName)
		{
			// Uses the same lookup list and field count as Contains, so both agree on which names
			// exist.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaptemp.Length + overlapFieldNumbers.Length);
		}
		//-----------------------------------------------------------------------------
		public int Precision(String ColumnName)
		{
			// Precision and Scale below read the parameter definitions, like MaxLength.
			return Utilities.Precision(ColumnName, ref paramSQLaptemp);
		}
		//-----------------------------------------------------------------------------
		public int Scale(String ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLaptemp);
		}
		//-----------------------------------------------------------------------------
		public int TableNumber()
		{
			// Returns 0 if Open has not been called.
			return _tableNumber;
		}
		//-----------------------------------------------------------------------------
		public int RECNUM
		{
			get
			{
				// Convert.ToInt32 accepts any convertible boxed value, for example one stored
				// through the indexer.
				return Convert.ToInt32(paramSQLaptemp[0].Value);
			}
			set
			{
				paramSQLaptemp[0].Value = value;
			}
		}
		public string TRAN_NO
		{
			get
			{
				// Trailing blanks are trimmed on read, so a stored "AB   " reads back as "AB"; the
				// setter stores the value exactly as given.
				return paramSQLaptemp[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLaptemp[1].Value = value;
			}
		}
		public decimal LINE_NO
		{
			get
			{
				// Convert.ToDecimal turns whatever was stored in the slot into a decimal; the
				// other decimal properties read their slots the same way.
				return Convert.ToDecimal(paramSQLaptemp[2].Value);
			}
			set
			{
				paramSQLaptemp[2].Value = value;
			}
		}
		public string WAREHOUSE
		{
			get
			{
				return paramSQLaptemp[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLaptemp[3].Value = value;
			}
		}
		public string STOCK_CODE
		{
			get
			{
				return paramSQLaptemp[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLaptemp[4].Value = value;
			}
		}
		public decimal QUANTITY
		{
			get
			{
				return Convert.ToDecimal(paramSQLaptemp[5].Value);
			}
			set
			{
				paramSQLaptemp[5].Value = value;
			}
		}
		public decimal PURCH_VOL
		{
			get
			{
				return Convert.ToDecimal(paramSQLaptemp[6].Value);
			}
			set
			{
				paramSQLaptemp[6].Value = value;
			}
		}
		public string JOB_NO
		{
			get
			{
				return paramSQLaptemp[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLaptemp[7].Value = value;
			}
		}
		public string JOB_CH_CODE
		{
			get
			{
				return paramSQLaptemp[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLaptemp[8].Value = value;
			}
		}
		public decimal JOB_LINENO
		{
			get
			{
				return Convert.ToDecimal(paramSQLaptemp[9].Value);
			}
			set
			{
				paramSQLaptemp[9].Value = value;
			}
		}
		public decimal JOB_RET_QTY
		{
			get
			{
				return Convert.ToDecimal(paramSQLaptemp[10].Value);
			}
			set
			{
				paramSQLaptemp[10].Value = value;
			}
		}
		public decimal EDIT_STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLaptemp[11].Value);
			}
			set
			{
				paramSQLaptemp[11].Value = value;
			}
		}
		public string SPARE_STR
		{
			get
			{
				return paramSQLaptemp[12].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLaptemp[12].Value = value;
			}
		}
		//-----------------------------------------------------------------------------
		public object this[int index]
		{
			get
			{
				// Each case returns the same conversion as the matching property, boxed as object.
				switch (index)
				{
					//-----------------------------------------------------------------------------
					case 0:
						return Convert.ToInt32(paramSQLaptemp[0].Value);
					//-----------------------------------------------------------------------------
					case 1:
						return paramSQLaptemp[1].Value.ToString().TrimEnd();
					//-----------------------------------------------------------------------------
					case 2:
						return Convert.ToDecimal(paramSQLaptemp[2].Value);
					//-----------------------------------------------------------------------------
					case 3:
						return paramSQLaptemp[3].Value.ToString().TrimEnd();
					//-----------------------------------------------------------------------------
					case 4:
						return paramSQLaptemp[4].Value.ToString().TrimEnd();
					//-----------------------------------------------------------------------------
					case 5:
						return Convert.ToDecimal(paramSQLaptemp[5].Value);
					//-----------------------------------------------------------------------------
					case 6:
						return Convert.ToDecimal(paramSQLaptemp[6].Value);
					//-----------------------------------------------------------------------------
					case 7:
						return paramSQLaptemp[7].Value.ToString().TrimEnd();
					//-----------------------------------------------------------------------------
					case 8:
						return paramSQLaptemp[8].Value.ToString().TrimEnd();
					//-----------------------------------------------------------------------------
					case 9:
						return Convert.ToDecimal(paramSQLaptemp[9].Value);
					//-----------------------------------------------------------------------------
					case 10:
						return Convert.ToDecimal(paramSQLaptemp[10].Value);
					//-----------------------------------------------------------------------------
					case 11:
						return Convert.ToDecimal(paramSQLaptemp[11].Value);
					//-----------------------------------------------------------------------------
					case 12:
						return paramSQLaptemp[12].Value.ToString().TrimEnd();
						//------------------------------------------------------------------------------
				}
				//------------------------------------------------------------------------------
				return string.Empty;
			}
			set
			{
				// Values are stored without conversion or type checks. For example, this[5] =
				// "2.5" stores a string, and QUANTITY later converts it to 2.5m through
				// Convert.ToDecimal.
				switch (index)
				{
					//-----------------------------------------------------------------------------
					case 0:
						paramSQLaptemp[0].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 1:
						paramSQLaptemp[1].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 2:
						paramSQLaptemp[2].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 3:
						paramSQLaptemp[3].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 4:
						paramSQLaptemp[4].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 5:
						paramSQLaptemp[5].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 6:
						paramSQLaptemp[6].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 7:
						paramSQLaptemp[7].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 8:
						paramSQLaptemp[8].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 9:
						paramSQLaptemp[9].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 10:
						paramSQLaptemp[10].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 11:
						paramSQLaptemp[11].Value = value;
						break;
					//-----------------------------------------------------------------------------
					case 12:
						paramSQLaptemp[12].Value = value;
						// An index outside 0 to 12 matches no case, so the assignment is ignored
						// silently.
						break;
				}
			}
		}
		//------------------------------------------------------------------------------
	}
}
