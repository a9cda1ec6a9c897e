/*
 * Keeps one row of the cdcateg table in three SqlParameter objects and moves it to and from the
 * database through a shared SqlInterface. Open gets a table number from SqlOpenTable, and every
 * later database call sends that number with the parameter array, so Open has to run before Find,
 * Save, Delete, Reread, FileDef or ZeroFile. The typed properties and the integer indexer read and
 * write the same array, so a value set either way is what Save sends. _found and _status hold the
 * outcome of the last call, and _openStatus moves between 0, 1 and 3, which FileStat reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Cdcateg : AbstractTable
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
		/// Current-record buffer with slot 0 for RECNUM, 1 for CODE and 2 for DESCRIPTION; the
		/// properties, indexer, Clear and all SqlInterface calls rely on these positions.
		/// </summary>
		internal SqlParameter[] paramSQLcdcateg = new SqlParameter[3];
		internal int _fileMode;
		internal int _openStatus;
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "cdcateg";
		/// <summary>
		/// Empty, so Contains and Ordinal work with a column count equal to the parameter count
		/// alone: 3 + 0 = 3.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];

		public Cdcateg(ref  SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLcdcateg[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLcdcateg[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 3);
			paramSQLcdcateg[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 20);
			// Clear gives every slot a non-null value, so the getters can convert or call ToString
			// before any Find.
			Clear();
		}
		/// <summary>
		/// Resets the buffer to 0 and empty strings and drops both flags; _tableNumber and
		/// _openStatus are left alone.
		/// </summary>
		public override void Clear()
		{
			paramSQLcdcateg[0].Value = 0;
			paramSQLcdcateg[1].Value = string.Empty;
			paramSQLcdcateg[2].Value = string.Empty;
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
			SqlInterface.SqlDeleteRecord(ref paramSQLcdcateg, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each shorter FileDef fills the outputs it does not expose with throwaway locals and
		/// forwards to the seven-argument form, so the one-argument form yields only
		/// CurrentNumberOfRows.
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
		/// value, e.g. 1 after Open.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLcdcateg, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("cdcateg");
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
				_found = SqlInterface.SqlReread(ref paramSQLcdcateg, _tableNumber);
			}
			_status = _found;
		}
		/// <summary>
		/// A failed write leaves both flags false, so a following Reread makes no call.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLcdcateg, _tableNumber);
			_status = _found;
		}
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// After the truncate, both flags are forced false, _openStatus returns to 1 and the buffer
		/// is cleared, as if freshly opened.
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
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcdcateg);
		}
		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number, with the column
		/// count 3.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLcdcateg.Length + this.overlapFieldNumbers.Length);
		}
		public DataTable CreateDataTable()
		{
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLcdcateg);
		}
		public bool Found()
		{
			return _found;
		}
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLcdcateg);
		}
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLcdcateg.Length + this.overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLcdcateg);
		}
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLcdcateg);
		}
		public int TableNumber()
		{
			return _tableNumber;
		}

		// read & write properties - members that correspond to the individual columns
		public int RECNUM
		{
			get { return Convert.ToInt32(paramSQLcdcateg[0].Value); }
			set { paramSQLcdcateg[0].Value = value; }
		}
		public string CODE
		{
			// Trailing spaces are trimmed, so a stored "AB " reads as "AB"; the setter stores the
			// value as given, without trimming or a length check.
			get { return paramSQLcdcateg[1].Value.ToString().TrimEnd(); }
			set { paramSQLcdcateg[1].Value = value; }
		}
		public string DESCRIPTION
		{
			get { return paramSQLcdcateg[2].Value.ToString().TrimEnd(); }
			set { paramSQLcdcateg[2].Value = value; }
		}

		// access methods - column values by position
		public object this[int index]
		{
			get
			{
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLcdcateg[0].Value);
					case 1:
						return paramSQLcdcateg[1].Value.ToString().TrimEnd();
					case 2:
						return paramSQLcdcateg[2].Value.ToString().TrimEnd();
					default:
						return string.Empty;
				}
			}
			set
			{
				switch(index)
				{
					case 0:
						paramSQLcdcateg[0].Value = value;
						break;
					case 1:
						paramSQLcdcateg[1].Value = value;
						break;
					case 2:
						paramSQLcdcateg[2].Value = value;
						break;
				}
			}
		}
	}
}
