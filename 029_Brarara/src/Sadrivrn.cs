/*
 * Holds one row of the "sadrivrn" table in an array of thirteen SqlParameter objects, which serve
 * both as the record buffer and as the arguments handed to SqlInterface. Typed properties and an
 * integer indexer read and write those parameter values: they convert on read and clamp dates on
 * write. Open gets the table number that Find, Save, Delete, Reread, ZeroFile and FileDef pass on;
 * until Open runs that number is 0. Each data call records its outcome in _found and _status, and
 * Clear resets the buffer to defaults. Column metadata helpers forward the same array to
 * Utilities.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Sadrivrn : AbstractTable 
	{
		public int RECNUM
		{
			get 
			{
				// After Clear this reads 0, because the stored value starts as the integer 0.
				return Convert.ToInt32(paramSQLsadrivrn[0].Value);
			}
			set
			{
				paramSQLsadrivrn[0].Value = value;
			}
		}
		public DateTime DELIVERY_DATE
		{
			get 
			{
				return Convert.ToDateTime(paramSQLsadrivrn[1].Value);
			}
			set
			{
				// Any date not later than 1753-01-01 is stored as 1753-01-01, so DateTime.MinValue
				// or 1700-06-01 both become 1753-01-01, while 1900-01-01 passes through unchanged.
				paramSQLsadrivrn[1].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}
		public string DELIVERY_RUN
		{
			get 
			{
				// Trailing padding is removed on read, so a stored "R12   " comes back as "R12".
				return paramSQLsadrivrn[2].Value.ToString().TrimEnd();
			}
			set
			{
				// The value is stored as given; the parameter is declared VarChar(10), but the
				// length is not checked here.
				paramSQLsadrivrn[2].Value = value;
			}
		}
		public string DRIVER_CODE
		{
			get 
			{
				return paramSQLsadrivrn[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadrivrn[3].Value = value;
			}
		}
		public string DRIVER_NAME
		{
			get 
			{
				return paramSQLsadrivrn[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadrivrn[4].Value = value;
			}
		}
		public string NEXUS_USER
		{
			get 
			{
				return paramSQLsadrivrn[5].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadrivrn[5].Value = value;
			}
		}
		public DateTime DATE_CREATED
		{
			get 
			{
				return Convert.ToDateTime(paramSQLsadrivrn[6].Value);
			}
			set
			{
				paramSQLsadrivrn[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}
		public decimal EDIT_STATUS
		{
			get 
			{
				// Values come back as decimal, so the integer 0 that Clear stores reads as 0m.
				return Convert.ToDecimal(paramSQLsadrivrn[7].Value);
			}
			set
			{
				paramSQLsadrivrn[7].Value = value;
			}
		}
		public decimal SPARE_NUM_1
		{
			get 
			{
				return Convert.ToDecimal(paramSQLsadrivrn[8].Value);
			}
			set
			{
				paramSQLsadrivrn[8].Value = value;
			}
		}
		public decimal SPARE_NUM_2
		{
			get 
			{
				return Convert.ToDecimal(paramSQLsadrivrn[9].Value);
			}
			set
			{
				paramSQLsadrivrn[9].Value = value;
			}
		}
		public decimal SPARE_NUM_3
		{
			get 
			{
				return Convert.ToDecimal(paramSQLsadrivrn[10].Value);
			}
			set
			{
				paramSQLsadrivrn[10].Value = value;
			}
		}
		public DateTime SPARE_DATE
		{
			get 
			{
				return Convert.ToDateTime(paramSQLsadrivrn[11].Value);
			}
			set
			{
				paramSQLsadrivrn[11].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}
		public string SPARE_STR
		{
			get 
			{
				return paramSQLsadrivrn[12].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadrivrn[12].Value = value;
			}
		}

		/// <summary>
		/// Shared gateway that every record, table and unlock operation goes through.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Set by Open and cleared by Close; nothing in this class reads it.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Save or Reread, and what Found() reports.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Tracks whether the buffer holds a record, and gates Reread; Delete, Clear, Close and
		/// ZeroFile set it to false.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable that identifies this table in every SqlInterface call.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Never assigned in this class, so FileStat reports 0 for it.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// 0 after Close, 1 after Open or ZeroFile, and 3 once a Find succeeds.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// Default that Clear writes into every date column.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound for date setters, matching the earliest value a SQL Server datetime accepts.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Index order is fixed by the constructor and is the column order the indexer uses.
		/// </summary>
		internal SqlParameter[] paramSQLsadrivrn = new SqlParameter[13];
		internal string _fileName = "sadrivrn";
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Empty, so Contains and Ordinal are passed a column count of 13 + 0 = 13.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[] {  };

		/// <summary>
		/// Indexes 0 to 12 follow the parameter array order; reading any other index returns
		/// string.Empty and writing one does nothing.
		/// </summary>
		public object this [int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						return Convert.ToInt32(paramSQLsadrivrn[0].Value);
					case 1:
						return Convert.ToDateTime(paramSQLsadrivrn[1].Value);
					case 2:
						return paramSQLsadrivrn[2].Value.ToString().TrimEnd();
					case 3:
						return paramSQLsadrivrn[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLsadrivrn[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLsadrivrn[5].Value.ToString().TrimEnd();
					case 6:
						return Convert.ToDateTime(paramSQLsadrivrn[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLsadrivrn[7].Value);
					case 8:
						return Convert.ToDecimal(paramSQLsadrivrn[8].Value);
					case 9:
						return Convert.ToDecimal(paramSQLsadrivrn[9].Value);
					case 10:
						return Convert.ToDecimal(paramSQLsadrivrn[10].Value);
					case 11:
						return Convert.ToDateTime(paramSQLsadrivrn[11].Value);
					case 12:
						return paramSQLsadrivrn[12].Value.ToString().TrimEnd();
					default:
						return string.Empty;
				}
			}
			set
			{
				switch (index)
				{
					case 0:
						paramSQLsadrivrn[0].Value = value;
						return;
					case 1:
						// Uses the same 1753-01-01 clamp as the DELIVERY_DATE property.
						paramSQLsadrivrn[1].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						return;
					case 2:
						paramSQLsadrivrn[2].Value = value;
						return;
					case 3:
						paramSQLsadrivrn[3].Value = value;
						return;
					case 4:
						paramSQLsadrivrn[4].Value = value;
						return;
					case 5:
						paramSQLsadrivrn[5].Value = value;
						return;
					case 6:
						paramSQLsadrivrn[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						return;
					case 7:
						paramSQLsadrivrn[7].Value = value;
						return;
					case 8:
						paramSQLsadrivrn[8].Value = value;
						return;
					case 9:
						paramSQLsadrivrn[9].Value = value;
						return;
					case 10:
						paramSQLsadrivrn[10].Value = value;
						return;
					case 11:
						paramSQLsadrivrn[11].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						return;
					case 12:
						paramSQLsadrivrn[12].Value = value;
						return;
				}
			}
		}

		/// <summary>
		/// The parameter names, SQL types and sizes set here define the column layout for every
		/// SqlInterface call. Clear runs at the end so every Value is non-null before any getter
		/// reads it.
		/// </summary>
		public Sadrivrn(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLsadrivrn[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsadrivrn[1] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
			paramSQLsadrivrn[2] = new SqlParameter("@DELIVERY_RUN", SqlDbType.VarChar, 10);
			paramSQLsadrivrn[3] = new SqlParameter("@DRIVER_CODE", SqlDbType.VarChar, 10);
			paramSQLsadrivrn[4] = new SqlParameter("@DRIVER_NAME", SqlDbType.VarChar, 100);
			paramSQLsadrivrn[5] = new SqlParameter("@NEXUS_USER", SqlDbType.VarChar, 10);
			paramSQLsadrivrn[6] = new SqlParameter("@DATE_CREATED", SqlDbType.DateTime);
			paramSQLsadrivrn[7] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLsadrivrn[8] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLsadrivrn[9] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLsadrivrn[10] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLsadrivrn[11] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
			paramSQLsadrivrn[12] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			Clear();
		}

		/// <summary>
		/// Dates are reset to 1900-01-01 rather than the 1753 floor, and numbers to 0. Resetting
		/// both flags makes a following Reread skip the database.
		/// </summary>
		public override void Clear()
		{
			paramSQLsadrivrn[0].Value = 0;
			paramSQLsadrivrn[1].Value = _baseDate;
			paramSQLsadrivrn[2].Value = string.Empty;
			paramSQLsadrivrn[3].Value = string.Empty;
			paramSQLsadrivrn[4].Value = string.Empty;
			paramSQLsadrivrn[5].Value = string.Empty;
			paramSQLsadrivrn[6].Value = _baseDate;
			paramSQLsadrivrn[7].Value = 0;
			paramSQLsadrivrn[8].Value = 0;
			paramSQLsadrivrn[9].Value = 0;
			paramSQLsadrivrn[10].Value = 0;
			paramSQLsadrivrn[11].Value = _baseDate;
			paramSQLsadrivrn[12].Value = string.Empty;
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only resets the local flags; it makes no SqlInterface call and keeps _tableNumber.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>
		/// The whole current buffer is passed to SqlDeleteRecord; afterwards both flags are false,
		/// but the buffer values remain.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsadrivrn, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the outputs it lacks with throwaway locals and
		/// forwards to the seven-argument version.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			// These three outputs are constants here: Flags 0, FileVersion 1 and an empty
			// compression table. Only the row and column statistics come from SqlGetTableStats.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Reports the fixed name "sadrivrn" together with the current open status and file mode.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			// relativeOperator and index are passed through to SqlGetRecord unchanged; its boolean
			// result becomes both _found and _status.
			_found = SqlInterface.SqlGetRecord(ref paramSQLsadrivrn, _tableNumber, relativeOperator, index);
			_status = _found;
			// A failed Find leaves _openStatus at its previous value, for example 1 right after
			// Open.
			if (_found) 
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}

		public override void Open()
		{
			// Opens by the same literal name that _fileName holds and keeps the returned handle
			// for later calls.
			_tableNumber = SqlInterface.SqlOpenTable("sadrivrn");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		public override void Relate()
		{
		}

		public override void Reread()
		{
			// The database is queried only when the last operation left a record; after Clear or
			// Delete, _status just takes the current _found, which is false.
			if (_status) 
			{
				_found = SqlInterface.SqlReread(ref paramSQLsadrivrn, _tableNumber);
			}
			_status = _found;
		}

		public override void Save()
		{
			// SqlPutRecord receives the whole buffer, and its result sets both flags, so a failed
			// save also disables Reread.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsadrivrn, _tableNumber);
			_status = _found;
		}

		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		public override void ZeroFile()
		{
			// After the truncate, both flags are set to false whatever SqlTruncateTable returned.
			// _openStatus goes back to 1 and the buffer is reset to defaults.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Appends the buffer's current values as a row of dt, using the same parameter array
			// that CreateDataTable builds columns from.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsadrivrn);
		}

		public bool Contains(string ColumnName)
		{
			// Looks the name up in SqlInterface.NexusFieldNames for this table number, limited to
			// the 13 columns counted above.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadrivrn.Length + overlapFieldNumbers.Length);
		}

		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLsadrivrn);
		}

		public bool Found()
		{
			return _found;
		}

		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsadrivrn);
		}

		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadrivrn.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsadrivrn);
		}

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsadrivrn);
		}

		public int TableNumber()
		{
			return _tableNumber;
		}
	}

}
