/*
 * Keeps one smhistry row in four SqlParameter slots and passes that array by reference to
 * SqlInterface for each find, reread, save, delete and truncate. Open must run first: it stores
 * the table number SqlInterface returns, and every later call is keyed by it, including FileDef
 * and the Contains and Ordinal lookups. Find, Save and Reread record their outcome in _found and
 * _status. _openStatus is set to 0 by Close, 1 by Open and ZeroFile, and 3 by a successful Find.
 * Utilities builds DataTables and column metadata from the same array.
 */
using System.Data.SqlClient;
using System;
using System.Data;

namespace Brarara
{
	/// <summary>
	/// Record buffer for the smcurent table (current service calls, keyed by ID): the parameter array holds the current row, and
	/// every read, save and delete goes through SqlInterface using it. Columns are those its
	/// callers use (013, 014).
	/// </summary>
	public class Smcurent : AbstractTable
	{
		internal SqlInterface SqlInterface;
		internal Utilities Utilities = new Utilities();
		internal SqlParameter[] paramSQLsmcurent = new SqlParameter[4];
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "smcurent";
		internal bool _fileIsOpen;
		internal bool _found;
		internal bool _status;
		internal int _tableNumber;
		internal int _fileMode;
		internal int _openStatus;

		/// <summary>
		/// This array is empty, so Contains and Ordinal pass a column count of 4 + 0 = 4 to
		/// Utilities.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];

		/// <summary>
		/// The SqlInterface reference is shared with the caller and receives every table call.
		/// Clear at the end gives all four slots a value, so the property getters have something to
		/// convert before the first read.
		/// </summary>
		public Smcurent(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;

			// Parameter order sets the column positions used by the indexer, Clear and the copy
			// into DataTables.
			paramSQLsmcurent[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsmcurent[1] = new SqlParameter("@ID", SqlDbType.VarChar, 10);
			paramSQLsmcurent[2] = new SqlParameter("@INITIALTYPE", SqlDbType.VarChar, 1);
			paramSQLsmcurent[3] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 20);

			Clear();
		}//New
		/// <summary>
		/// Reads through Convert.ToInt32, so it gives 0 right after Clear.
		/// </summary>
		public int RECNUM
		{
			get
			{
				return Convert.ToInt32(paramSQLsmcurent[0].Value);
			}
			set
			{
				paramSQLsmcurent[0].Value = value;
			}
		}
		/// <summary>
		/// Trailing blanks are trimmed on read but not on write. For example, setting "AB  " stores
		/// it unchanged, and it reads back as "AB".
		/// </summary>
		public string ID
		{
			get
			{
				return paramSQLsmcurent[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsmcurent[1].Value = value;
			}
		}
		public string INITIALTYPE
		{
			get
			{
				return paramSQLsmcurent[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsmcurent[2].Value = value;
			}
		}
		public string REFERENCE
		{
			get
			{
				return paramSQLsmcurent[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsmcurent[3].Value = value;
			}
		}
		/// <summary>
		/// Get goes through the typed properties, so RECNUM comes back as an int and the strings
		/// come back trimmed. Any index outside 0 to 3 gives String.Empty rather than an exception.
		/// Set writes the raw value straight into the slot and ignores an out-of-range index.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						return RECNUM;
					case 1:
						return ID;
					case 2:
						return INITIALTYPE;
					case 3:
						return REFERENCE;
					default:
						return String.Empty;
				}//switch
			}
			set
			{
				if (index >= 0 && index < paramSQLsmcurent.Length)
				{
					paramSQLsmcurent[index].Value = value;
				}//if
			}
		}
		/// <summary>
		/// Resets the buffer and both flags only. The table stays open, and _openStatus and
		/// _tableNumber are untouched.
		/// </summary>
		public override void Clear()
		{
			paramSQLsmcurent[0].Value = 0;
			paramSQLsmcurent[1].Value = String.Empty;
			paramSQLsmcurent[2].Value = String.Empty;
			paramSQLsmcurent[3].Value = String.Empty;
			_status = false;
			_found = false;
		}//Clear
		/// <summary>
		/// Only local flags change here. No call reaches SqlInterface, and _tableNumber keeps its
		/// value.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}//Close
		/// <summary>
		/// Both flags fall afterwards whatever SqlDeleteRecord returns, so a following Reread does
		/// nothing until another Find succeeds.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsmcurent, _tableNumber);
			_status = false;
			_found = false;
		}//Delete
		/// <summary>
		/// Each overload in this chain supplies one more out value from a local zero and calls the
		/// next, ending in the seven-argument form.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows);
		}//FileDef_a
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns);
		}//FileDef_b
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}//FileDef_c
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags);
		}//Filedef_d
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion);
		}//Filedef_e
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}//Filedef_f
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. The row and column
		/// figures come from SqlGetTableStats for the table number that Open set.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}//Filedef_g
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}//FileStat_a
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}//FileStat_b
		/// <summary>
		/// The bool from SqlGetRecord sets _found, _status and FOUND alike. Only a hit moves
		/// _openStatus to 3; a miss leaves it at its previous value, such as 1 after Open.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsmcurent, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3; // Record found
			}//if
			FOUND = _found;
		}//Find
		/// <summary>
		/// _tableNumber is 0 until this runs, and every other SqlInterface call passes it.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable(_fileName);
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1; //OK File Open;
		}//Open
		public override void Relate()
		{
		}//Relate
		/// <summary>
		/// Calls SqlReread only when the last Find, Save or Reread succeeded. After a miss, _status
		/// is false, the call is skipped and _status stays false.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLsmcurent, _tableNumber);
			}//if
			_status = _found;
		}//Reread
		/// <summary>
		/// A successful SqlPutRecord counts as a found row, so a Reread right after a good Save
		/// goes ahead.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsmcurent, _tableNumber);
			_status = _found;
		}//Save
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}//Unlock
		/// <summary>
		/// Ends with the table still open at status 1, an empty buffer and both flags false.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}//ZeroFile

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmcurent);
		}//AddCurrentRowToTable

		/// <summary>
		/// Matches the name against SqlInterface.NexusFieldNames for this table number, so it needs
		/// Open to have run. MaxLength, Precision and Scale read the parameter definitions instead.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmcurent.Length + overlapFieldNumbers.Length);
		}//Contains

		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLsmcurent);
		}//CreateDataTable

		public bool Found()
		{
			return _found;
		}//Found

		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsmcurent);
		}//MaxLength

		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmcurent.Length + overlapFieldNumbers.Length);
		}//Ordinal

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsmcurent);
		}//Precision

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsmcurent);
		}//Scale

		/// <summary>
		/// Declared with new, it hides the base member, so a caller holding the object as
		/// AbstractTable gets the base version, not this one.
		/// </summary>
		public new int TableNumber()
		{
			return _tableNumber;
		}//TableNumber
	} //Smcurent
}//namespace
