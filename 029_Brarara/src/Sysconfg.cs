/*
 * Keeps one row of the "sysconfg" SQL table in memory and reads and writes it through a shared
 * SqlInterface. The row lives in an array of three SqlParameters. That array is both the storage
 * behind the typed properties and the indexer, and the argument set passed to SqlInterface for
 * find, reread, save and delete. Open must come first, because it supplies the table number that
 * every later database and column lookup uses. Find, Save and Reread then keep _found and _status
 * in step, and _openStatus tracks the lifecycle. Column metadata and DataTable building are passed
 * to Utilities along with the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;


namespace Brarara
{
	public class Sysconfg : AbstractTable
	{
		/// <summary>
		/// Shared SQL gateway from the constructor; every record, table and lock operation in this
		/// class goes through it.
		/// </summary>
		internal SqlInterface SqlInterface;
		 internal Utilities Utilities = new Utilities();
		 internal bool _fileIsOpen;
		 internal bool _found;
		 internal bool _status;
		 internal int _tableNumber;
		 internal int _fileMode;
		 internal int _openStatus;
		 /// <summary>
		 /// Current-row buffer: index 0 holds the record number, 1 the name, 2 the values.
		 /// Properties and indexer read and write each parameter's Value directly, so these
		 /// positions must match the indexer cases.
		 /// </summary>
		 internal SqlParameter[] paramSQLsysconfg = new SqlParameter[3];
		 internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		 internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		 internal string _fileName = "sysconfg";
		 /// <summary>
		 /// Empty, so the field count given to Utilities is just the parameter count, 3 + 0 = 3.
		 /// </summary>
		 internal int[] overlapFieldNumbers = new int[0];  


	public Sysconfg(ref SqlInterface SQLInt )
	{
		this.SqlInterface  = SQLInt;
		paramSQLsysconfg[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLsysconfg[1] = new SqlParameter("@CONFG_NAME", SqlDbType.VarChar, 25);
		paramSQLsysconfg[2] = new SqlParameter("@CONFG_VALUES", SqlDbType.Text);
		// A new SqlParameter has a null Value, and the string getters call ToString on it; Clear
		// fills defaults so reads before the first Find do not throw.
		Clear();
	}


	#region TableData Members
	/// <summary>
	/// Resets the buffer to 0 and empty strings and marks no current row, so a following Reread
	/// will not query the database.
	/// </summary>
	public override void Clear()
	{
		paramSQLsysconfg[0].Value = 0;
		paramSQLsysconfg[1].Value = string.Empty;
		paramSQLsysconfg[2].Value = string.Empty;
		_status = false;
		_found = false;
	}
	#endregion


	#region FileData Members
	/// <summary>
	/// Only resets local flags; no SqlInterface call is made and _tableNumber keeps its value.
	/// </summary>
	public override void Close()
	{
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}
	#endregion


	#region Data Members
	public bool Contains( string ColumnName )
	{
		// Looks the column up by table number in the shared name list; _tableNumber is 0 until
		// Open assigns it.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysconfg.Length + overlapFieldNumbers.Length));
	}
	#endregion


	#region FileData Members
	public override void Delete()
	{
		// The flags are cleared whatever the delete call does, so a Reread right after a Delete
		// skips the database.
		SqlInterface.SqlDeleteRecord(ref paramSQLsysconfg, _tableNumber);
		_status = false;
		_found = false;
	}
	#endregion


	#region FileData Members
	/// <summary>
	/// Each shorter overload fills the outputs it does not expose with throwaway locals and
	/// forwards to the seven-argument form, which holds the only logic.
	/// </summary>
	public override void FileDef( ref int CurrentNumberOfRows)
	{
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
	}

	public override void FileDef( ref int CurrentNumberOfRows,  ref int MaximumNumberOfRows)
	{
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion , ref CompressionTable); 
	}

	public override void FileDef( ref int CurrentNumberOfRows,  ref int MaximumNumberOfRows,  ref int NumberOfColumns)
	{
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion , ref CompressionTable); 
	}

	public override void FileDef( ref int CurrentNumberOfRows,  ref int MaximumNumberOfRows,  ref int NumberOfColumns,  ref int RowLength)
	{
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion , ref CompressionTable); 
	}

	public override void FileDef( ref int CurrentNumberOfRows,  ref int MaximumNumberOfRows,  ref int NumberOfColumns, ref int RowLength, ref int Flags)
	{
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion , ref CompressionTable); 
	}

	public override void FileDef( ref int CurrentNumberOfRows,  ref int MaximumNumberOfRows,  ref int NumberOfColumns,  ref int RowLength, ref int Flags,  ref int FileVersion)
	{
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion , ref CompressionTable); 
	}

	public override void FileDef( ref int CurrentNumberOfRows,  ref int MaximumNumberOfRows,  ref int NumberOfColumns,  ref int RowLength, ref int Flags,  ref int FileVersion,  ref string CompressionTable)
	{
		// Flags, version and compression table are fixed here; only the four counts come from the
		// database for the opened table.
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;
		SqlInterface.SqlGetTableStats( _tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}
	#endregion


	#region FileData Members
	public override void FileStat( ref string Filename, ref int OpenStatus)
	{
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}

	/// <summary>
	/// Reports cached state without a database call: _openStatus is 0 after Close, 1 after Open or
	/// ZeroFile, 3 once a Find succeeds.
	/// </summary>
	public override void FileStat( ref string Filename, ref int OpenStatus,  ref int FileMode)
	{
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}
	#endregion


	#region FileData Members
	public override void Find(ref bool FOUND, int relativeOperator, int index)
	{
		// The lookup result sets both _found and _status; on a miss _openStatus keeps its earlier
		// value, e.g. it stays 1 after Open.
		_found = SqlInterface.SqlGetRecord(ref paramSQLsysconfg, _tableNumber, relativeOperator, index );
		_status = _found;
		if (_found)
			_openStatus = 3;
		FOUND = _found;
	}
	#endregion

	public  bool Found()
	{
		return _found;
	}

	#region FileData Members
	public override void Open()
	{
		// The returned number identifies this table in every later SqlInterface and Utilities
		// call.
		_tableNumber = SqlInterface.SqlOpenTable( "sysconfg" );
		_fileIsOpen = true;
		_status = false;
		_openStatus = 1;
	}
	#endregion

	#region Data Members
	public int RECNUM
	{ 
		// Convert.ToInt32 yields 0 for a null Value.
		get{ return Convert.ToInt32(paramSQLsysconfg[0].Value); }
		set{ paramSQLsysconfg[0].Value = value ; }
	}
	public string CONFG_NAME
	{ 
		// Trailing spaces are trimmed on read, so a padded stored name comes back shorter than its
		// 25-character column.
		get{ return paramSQLsysconfg[1].Value.ToString().TrimEnd(); }
		set{ paramSQLsysconfg[1].Value = value ; }
	}
	public string CONFG_VALUES
	{ 
		get{ return paramSQLsysconfg[2].Value.ToString().TrimEnd(); }
		set{ paramSQLsysconfg[2].Value = value ; }
	}
	#endregion

	#region TableData Members
	/// <summary>
	/// Positions follow the parameter array. Reads past 2 return an empty string, and writes past 2
	/// are ignored without error.
	/// </summary>
	public Object this[int index]
	{
		get
		{
			switch (index)
			{
				case 0:
					return  Convert.ToInt32(paramSQLsysconfg[0].Value) ;
				case 1:
					return  paramSQLsysconfg[1].Value.ToString().TrimEnd() ;
				case 2:
					return  paramSQLsysconfg[2].Value.ToString().TrimEnd() ;
				default:
					return string.Empty;
			}
		}
		set
		{
			switch (index)
			{
		case 0:
			// Stored as given with no conversion, so a wrong type only shows when a getter
			// converts it. For example, "abc" at index 0 makes Convert.ToInt32 throw.
			paramSQLsysconfg[0].Value = value;
			break;
		case 1:
			paramSQLsysconfg[1].Value = value;
			break;
		case 2:
			paramSQLsysconfg[2].Value = value;
			break;
			}
		}
	}
	#endregion

	#region FileData Members
	public override void Relate()
	{
	}
	#endregion

	#region FileData Members
	public override void Reread()
	{
		// Re-fetches only when the last Find or Save succeeded. Otherwise _status just copies
		// _found. After a failed Find both are false, so no query runs.
		if (_status)
		{
			_found = SqlInterface.SqlReread(ref paramSQLsysconfg, _tableNumber);
		}
		_status = _found;
	}
	#endregion

	 #region  ADO Members
	 public void AddCurrentRowToTable( ref DataTable dt)
	 {
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysconfg);
	 }
	 #endregion

	 #region  ADO Members
	 public DataTable CreateDataTable()
	 {
		// The table is named after _fileName, and its columns come from the same parameter array.
		return Utilities.CreateDataTable(_fileName, ref paramSQLsysconfg);
	 }
	 #endregion

	#region FileData Members
	public override void Save()
	{
		// A successful put marks the buffered row current, so a following Reread will query again.
		_found = SqlInterface.SqlPutRecord(ref paramSQLsysconfg, _tableNumber);
		_status = _found;
	}
	#endregion

	 #region Data Members
	 public int MaxLength( string ColumnName)
	 {
		// Unlike Contains and Ordinal, these metadata calls take the parameter array and no table
		// number.
		return Utilities.MaxLength(ColumnName, ref paramSQLsysconfg);
    }
	#endregion

	 #region  ADO Members
	 public int Ordinal( string ColumnName)
	 {
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysconfg.Length + overlapFieldNumbers.Length));
    }
	#endregion

	 #region Data Members
	 public int Precision( string ColumnName)
	 {
		return Utilities.Precision(ColumnName, ref paramSQLsysconfg);
    }
	#endregion

	 #region Data Members
	 public int Scale( string ColumnName)
	 {
		return Utilities.Scale(ColumnName, ref paramSQLsysconfg);
    }
	#endregion

	#region Data Members
	public int TableNumber()
	{
		return _tableNumber;
	}
	#endregion

	#region FileData Members
	public override void Unlock()
	{
		SqlInterface.SqlUnlock();
	}
	#endregion

	#region FileData Members
	public override void ZeroFile()
	{
		// Truncates the opened table, then resets the flags, sets _openStatus back to 1 and clears
		// the buffer so no old row remains.
		_found = SqlInterface.SqlTruncateTable(_tableNumber);
		_status = false;
		_found = false;
		_openStatus = 1;
		Clear();
	}
	#endregion
}
}
