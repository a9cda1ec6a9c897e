/*
 * Keeps one row of the cdcomment table in six SqlParameter objects, one of them a DateTime, and
 * moves it to and from the database through a shared SqlInterface. Open gets the table number that
 * every later Find, Save, Delete, Reread, FileDef and ZeroFile call sends with the parameter
 * array, so it has to run first. The typed properties and the integer indexer share that array,
 * and both DATE write paths raise dates that are too early to _sqlMinDate before storing them.
 * _found and _status hold the outcome of the last call, and _openStatus moves between 0, 1 and 3,
 * which FileStat reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Cdcoment : AbstractTable
	{
		internal  SqlInterface SqlInterface;
		internal bool _fileIsOpen;
		internal bool _found;
		internal bool _status;
		/// <summary>
		/// Assigned only in Open and 0 until then; every SqlInterface call in this class passes it.
		/// </summary>
		internal int _tableNumber;

		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Current-record buffer: 0 RECNUM, 1 CLIENT_RECNUM, 2 DATE, 3 LINE_NO, 4 COMMENT, 5
		/// EDIT_STATUS; the properties, indexer, Clear and all SqlInterface calls rely on these
		/// positions.
		/// </summary>
		internal SqlParameter[] paramSQLcdcoment = new SqlParameter[6];
		internal int _fileMode;
		internal int _openStatus;
		/// <summary>
		/// Value that Clear puts in the DATE slot.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound for the DATE setters, the first day the SQL Server datetime type can hold.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "cdcoment";
		/// <summary>
		/// Empty, so Contains and Ordinal use a column count of 6 + 0 = 6.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];

		public Cdcoment(ref  SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLcdcoment[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLcdcoment[1] = new SqlParameter("@CLIENT_RECNUM", SqlDbType.Decimal);
			paramSQLcdcoment[2] = new SqlParameter("@DATE", SqlDbType.DateTime);
			paramSQLcdcoment[3] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLcdcoment[4] = new SqlParameter("@COMMENT", SqlDbType.VarChar, 65);
			paramSQLcdcoment[5] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			// Clear gives every slot a non-null value, so the getters can convert or call ToString
			// before any Find.
			Clear();
		}
		public override void Clear()
		{
			paramSQLcdcoment[0].Value = 0;
			paramSQLcdcoment[1].Value = 0;
			// Written straight to the slot without the setter's clamp; 1900-01-01 is above
			// _sqlMinDate, so nothing is lost.
			paramSQLcdcoment[2].Value = _baseDate;
			paramSQLcdcoment[3].Value = 0;
			paramSQLcdcoment[4].Value = string.Empty;
			paramSQLcdcoment[5].Value = 0;
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Resets only local state and makes no SqlInterface call; _tableNumber and the buffer
		/// values survive.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Deletes using the current buffer, then marks the record not found whatever the call did;
		/// the buffer values are kept.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLcdcoment, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each shorter FileDef fills the outputs it does not expose with throwaway locals and
		/// forwards to the seven-argument form, so the two-argument form returns only the current
		/// and maximum row counts.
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
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the four row
		/// and column figures come from SqlGetTableStats.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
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
		/// <summary>
		/// The result of SqlGetRecord becomes _found, _status and FOUND, and the buffer is passed
		/// by ref so the call can act on it. A hit sets _openStatus to 3; a miss keeps the earlier
		/// value.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLcdcoment, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("cdcoment");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		public override void Relate()
		{
			;
		}
		/// <summary>
		/// Calls SqlReread only when the last operation succeeded; otherwise no call is made and
		/// _status copies _found, which is false after Clear, Delete or a failed Find.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLcdcoment, _tableNumber);
			}
			_status = _found;
		}
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLcdcoment, _tableNumber);
			_status = _found;
		}
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// After the truncate, both flags are forced false, _openStatus returns to 1 and the buffer
		/// is cleared, DATE included.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			this.Clear();
		}

		// methods on the ADO TableAdapter typical of a type adapter class in the database
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcdcoment);
		}
		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number, with the column
		/// count 6.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLcdcoment.Length + this.overlapFieldNumbers.Length);
		}
		public DataTable CreateDataTable()
		{
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLcdcoment);
		}
		public bool Found()
		{
			return _found;
		}
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLcdcoment);
		}
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLcdcoment.Length + this.overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLcdcoment);
		}
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLcdcoment);
		}
		public int TableNumber()
		{
			return _tableNumber;
		}

		// read & write properties - members that correspond to the individual columns
		public int RECNUM
		{
			get { return Convert.ToInt32(paramSQLcdcoment[0].Value); }
			set { paramSQLcdcoment[0].Value = value; }
		}
		public decimal CLIENT_RECNUM
		{
			get { return Convert.ToDecimal(paramSQLcdcoment[1].Value); }
			set { paramSQLcdcoment[1].Value = value; }
		}
		public DateTime DATE
		{
			get { return Convert.ToDateTime(paramSQLcdcoment[2].Value); }
			// Only dates strictly later than _sqlMinDate are kept; any earlier DateTime, and
			// 1753-01-01 00:00:00 itself, are stored as _sqlMinDate.
			set { paramSQLcdcoment[2].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
		}
		public decimal LINE_NO
		{
			get { return Convert.ToDecimal(paramSQLcdcoment[3].Value); }
			set { paramSQLcdcoment[3].Value = value; }
		}
		public string COMMENT
		{
			// Trailing spaces are trimmed on read; the setter stores the value as given, without
			// trimming or a check against the 65 characters.
			get { return paramSQLcdcoment[4].Value.ToString().TrimEnd(); }
			set { paramSQLcdcoment[4].Value = value; }
		}
		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLcdcoment[5].Value); }
			set { paramSQLcdcoment[5].Value = value; }
		}

		// access methods - column values by position
		public object this[int index]
		{
			get
			{
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLcdcoment[0].Value);
					case 1:
						return Convert.ToDecimal(paramSQLcdcoment[1].Value);
					case 2:
						return Convert.ToDateTime(paramSQLcdcoment[2].Value);
					case 3:
						return Convert.ToDecimal(paramSQLcdcoment[3].Value);
					case 4:
						return paramSQLcdcoment[4].Value.ToString().TrimEnd();
					case 5:
						return Convert.ToDecimal(paramSQLcdcoment[5].Value);
					default:
						return string.Empty;
				}
			}
			set
			{
				switch(index)
				{
					case 0:
						paramSQLcdcoment[0].Value = value;
						break;
					case 1:
						paramSQLcdcoment[1].Value = value;
						break;
					case 2:
						// Same clamp as the DATE setter, but value is an object:
						// Convert.ToDateTime must be able to read it or this line throws, and a
						// value that passes the test is stored as the original object, e.g. a date
						// string stays a string, not the converted DateTime.
						paramSQLcdcoment[2].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 3:
						paramSQLcdcoment[3].Value = value;
						break;
					case 4:
						paramSQLcdcoment[4].Value = value;
						break;
					case 5:
						paramSQLcdcoment[5].Value = value;
						break;
				}
			}
		}
	}
}
