/*
 * Keeps one smhistry row in four SqlParameter slots and hands that array by reference to
 * SqlInterface for every table operation, using the table number Open obtains. Call order matters:
 * Open sets _tableNumber, Find or Save sets _found and _status, and Reread depends on _status.
 * Delete, Clear, Close and ZeroFile drop the flags again. _openStatus reads 0 after Close, 1 after
 * Open or ZeroFile, and 3 after a successful Find. Utilities reads the same array to build
 * DataTables and answer column questions.
 */
using System.Data.SqlClient;
using System;
using System.Data;

namespace Brarara
{
	/// <summary>
	/// Record buffer for the smhistry table (service call history, keyed by ID): the parameter array holds the current row, and
	/// every read, save and delete goes through SqlInterface using it. Columns are those its
	/// callers use (013, 014).
	/// </summary>
	public class Smhistry : AbstractTable
	{
		internal SqlInterface SqlInterface;
		internal Utilities Utilities = new Utilities();
		internal SqlParameter[] paramSQLsmhistry = new SqlParameter[4];
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "smhistry";
		internal bool _fileIsOpen;
		internal bool _found;
		internal bool _status;
		internal int _tableNumber;
		internal int _fileMode;
		internal int _openStatus;

		/// <summary>
		/// No overlapping fields, so the count given to Contains and Ordinal is 4 + 0 = 4.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];

		/// <summary>
		/// Slots are created in this fixed order, and Clear then fills each one, so no getter meets
		/// an unset slot.
		/// </summary>
		public Smhistry(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;

			// Parameter order sets the column positions used by the indexer, Clear and the copy
			// into DataTables.
			paramSQLsmhistry[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsmhistry[1] = new SqlParameter("@ID", SqlDbType.VarChar, 10);
			paramSQLsmhistry[2] = new SqlParameter("@INITIALTYPE", SqlDbType.VarChar, 1);
			paramSQLsmhistry[3] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 20);

			Clear();
		}//New
		/// <summary>
		/// Convert.ToInt32 on the slot value gives 0 for a cleared buffer.
		/// </summary>
		public int RECNUM
		{
			get
			{
				return Convert.ToInt32(paramSQLsmhistry[0].Value);
			}
			set
			{
				paramSQLsmhistry[0].Value = value;
			}
		}
		/// <summary>
		/// The getter trims trailing spaces and the setter stores as given. For example, "X12   "
		/// is kept in the slot but reads back as "X12".
		/// </summary>
		public string ID
		{
			get
			{
				return paramSQLsmhistry[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsmhistry[1].Value = value;
			}
		}
		public string INITIALTYPE
		{
			get
			{
				return paramSQLsmhistry[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsmhistry[2].Value = value;
			}
		}
		public string REFERENCE
		{
			get
			{
				return paramSQLsmhistry[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsmhistry[3].Value = value;
			}
		}
		/// <summary>
		/// Reading maps 0 to 3 onto the typed properties, with strings trimmed and RECNUM as an
		/// int, and returns String.Empty for any other index. Writing puts the raw object into the
		/// slot and skips indexes outside 0 to 3 without error.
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
				if (index >= 0 && index < paramSQLsmhistry.Length)
				{
					paramSQLsmhistry[index].Value = value;
				}//if
			}
		}
		/// <summary>
		/// Does not touch _tableNumber, _fileIsOpen or _openStatus, so the buffer can be reset
		/// while the table stays open.
		/// </summary>
		public override void Clear()
		{
			paramSQLsmhistry[0].Value = 0;
			paramSQLsmhistry[1].Value = String.Empty;
			paramSQLsmhistry[2].Value = String.Empty;
			paramSQLsmhistry[3].Value = String.Empty;
			_status = false;
			_found = false;
		}//Clear
		/// <summary>
		/// Resets state on this object only; SqlInterface is not called.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}//Close
		/// <summary>
		/// Flags are cleared even if SqlDeleteRecord fails, so Reread will not run again before the
		/// next successful Find.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsmhistry, _tableNumber);
			_status = false;
			_found = false;
		}//Delete
		/// <summary>
		/// Each overload fills the next missing out argument with a zero local and forwards, until
		/// the seven-argument form does the work.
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
		/// Only the table statistics come from SqlInterface. Flags, FileVersion and
		/// CompressionTable are always 0, 1 and empty.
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
		/// One result drives _found, _status and FOUND. _openStatus becomes 3 on a hit, while a
		/// miss keeps its earlier value.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsmhistry, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3; // Record found
			}//if
			FOUND = _found;
		}//Find
		/// <summary>
		/// Must precede any read, write or FileDef call, because they all pass _tableNumber, which
		/// stays 0 until this runs.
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
		/// With _status false, for example after a failed Find, SqlReread is not called and _status
		/// remains false.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLsmhistry, _tableNumber);
			}//if
			_status = _found;
		}//Reread
		/// <summary>
		/// The SqlPutRecord result becomes both flags, so after a successful Save a Reread goes
		/// ahead.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsmhistry, _tableNumber);
			_status = _found;
		}//Save
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}//Unlock
		/// <summary>
		/// Leaves the table open at status 1, with the buffer cleared and both flags false.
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
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmhistry);
		}//AddCurrentRowToTable

		/// <summary>
		/// Relies on NexusFieldNames and the table number from Open, whereas MaxLength, Precision
		/// and Scale use the parameter definitions.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmhistry.Length + overlapFieldNumbers.Length);
		}//Contains

		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLsmhistry);
		}//CreateDataTable

		public bool Found()
		{
			return _found;
		}//Found

		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLsmhistry);
		}//MaxLength

		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmhistry.Length + overlapFieldNumbers.Length);
		}//Ordinal

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsmhistry);
		}//Precision

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsmhistry);
		}//Scale

		/// <summary>
		/// Hides the base member, so this result is reached only through a Smhistry-typed
		/// reference.
		/// </summary>
		public new int TableNumber()
		{
			return _tableNumber;
		}//TableNumber
	} //Smhistry
}//namespace
