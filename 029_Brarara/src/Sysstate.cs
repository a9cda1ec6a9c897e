/*
 * Keeps one row of the "sysstate" SQL table in a five-slot SqlParameter array. The array serves as
 * the typed properties, as the positional indexer and as the argument set for SqlInterface record
 * calls. The caller opens the table to get its number, then locates a row with Find. After that,
 * the row can be reread, saved or deleted. The outcome of each call is tracked in _found, _status
 * and _openStatus. Utilities works from the same array and the shared field-name list to answer
 * column questions and to copy the row into an ADO.NET DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;


namespace Brarara
{
	public class Sysstate : AbstractTable
	{
		/// <summary>
		/// Gateway passed in by reference at construction; table opening, record I/O, truncation
		/// and unlocking all go through it.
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
		 /// Row buffer in column order: record number, code, name, edit status, spare. The indexer
		 /// cases and Utilities calls rely on this order, and the VarChar sizes 5, 30 and 100 are
		 /// the limits MaxLength can report.
		 /// </summary>
		 internal SqlParameter[] paramSQLsysstate = new SqlParameter[5];
		 internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		 internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		 internal string _fileName = "sysstate";
		 /// <summary>
		 /// No overlapping fields, so Contains and Ordinal are given 5 + 0 = 5 as the field count.
		 /// </summary>
		 internal int[] overlapFieldNumbers = new int[0];  


	public Sysstate(ref SqlInterface SQLInt )
	{
		this.SqlInterface  = SQLInt;
		paramSQLsysstate[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLsysstate[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 5);
		paramSQLsysstate[2] = new SqlParameter("@NAME", SqlDbType.VarChar, 30);
		paramSQLsysstate[3] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		paramSQLsysstate[4] = new SqlParameter("@SPARE", SqlDbType.VarChar, 100);
		// Clear runs here so no Value stays null; the string getters call ToString and would throw
		// on a null.
		Clear();
	}


	#region TableData Members
	/// <summary>
	/// Sets every slot to a default and drops the current-row flags. EDIT_STATUS gets the int 0,
	/// which Convert.ToDecimal later reads as 0m.
	/// </summary>
	public override void Clear()
	{
		paramSQLsysstate[0].Value = 0;
		paramSQLsysstate[1].Value = string.Empty;
		paramSQLsysstate[2].Value = string.Empty;
		paramSQLsysstate[3].Value = 0;
		paramSQLsysstate[4].Value = string.Empty;
		_status = false;
		_found = false;
	}
	#endregion


	#region FileData Members
	/// <summary>
	/// Resets flags and _openStatus to 0 without any SqlInterface call; _tableNumber stays as Open
	/// left it.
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
		// Resolves the column through the shared name list for this table; before Open,
		// _tableNumber is 0.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysstate.Length + overlapFieldNumbers.Length));
	}
	#endregion


	#region FileData Members
	public override void Delete()
	{
		// Flags are cleared after the delete call no matter its outcome, so Reread then does
		// nothing.
		SqlInterface.SqlDeleteRecord(ref paramSQLsysstate, _tableNumber);
		_status = false;
		_found = false;
	}
	#endregion


	#region FileData Members
	/// <summary>
	/// Shorter overloads supply throwaway locals for the outputs they hide and forward to the full
	/// seven-argument version.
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
		// Only the row count, maximum rows, column count and row length come from
		// SqlGetTableStats. The other three outputs are always 0, 1 and empty.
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
	/// Returns cached values only. _openStatus moves 0 on Close, 1 on Open or ZeroFile, and 3 when
	/// a Find succeeds.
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
		// Success sets _found, _status and _openStatus 3; a miss leaves _openStatus unchanged and
		// both flags false.
		_found = SqlInterface.SqlGetRecord(ref paramSQLsysstate, _tableNumber, relativeOperator, index );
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
		// Every later SqlInterface and Utilities call identifies this table by the number returned
		// here.
		_tableNumber = SqlInterface.SqlOpenTable( "sysstate" );
		_fileIsOpen = true;
		_status = false;
		_openStatus = 1;
	}
	#endregion

	#region Data Members
	public int RECNUM
	{ 
		get{ return Convert.ToInt32(paramSQLsysstate[0].Value); }
		set{ paramSQLsysstate[0].Value = value ; }
	}
	public string CODE
	{ 
		// Values are read with trailing spaces trimmed, so a two-letter code padded to the
		// 5-character column comes back as two letters.
		get{ return paramSQLsysstate[1].Value.ToString().TrimEnd(); }
		set{ paramSQLsysstate[1].Value = value ; }
	}
	public string NAME
	{ 
		get{ return paramSQLsysstate[2].Value.ToString().TrimEnd(); }
		set{ paramSQLsysstate[2].Value = value ; }
	}
	public decimal EDIT_STATUS
	{ 
		// Convert.ToDecimal accepts the int 0 stored by Clear, as well as any numeric or
		// numeric-string Value; a non-numeric string would throw.
		get{ return Convert.ToDecimal(paramSQLsysstate[3].Value); }
		set{ paramSQLsysstate[3].Value = value ; }
	}
	public string SPARE
	{ 
		get{ return paramSQLsysstate[4].Value.ToString().TrimEnd(); }
		set{ paramSQLsysstate[4].Value = value ; }
	}
	#endregion

	#region TableData Members
	/// <summary>
	/// Index 0 to 4 maps to the parameter array; the getter converts 0 to int and 3 to decimal, and
	/// returns an empty string for any other index.
	/// </summary>
	public Object this[int index]
	{
		get
		{
			switch (index)
			{
				case 0:
					return  Convert.ToInt32(paramSQLsysstate[0].Value) ;
				case 1:
					return  paramSQLsysstate[1].Value.ToString().TrimEnd() ;
				case 2:
					return  paramSQLsysstate[2].Value.ToString().TrimEnd() ;
				case 3:
					return  Convert.ToDecimal(paramSQLsysstate[3].Value) ;
				case 4:
					return  paramSQLsysstate[4].Value.ToString().TrimEnd() ;
				default:
					return string.Empty;
			}
		}
		set
		{
			switch (index)
			{
		// Values are stored as passed, without conversion; indexes outside 0 to 4 are ignored
		// silently.
		case 0:
			paramSQLsysstate[0].Value = value;
			break;
		case 1:
			paramSQLsysstate[1].Value = value;
			break;
		case 2:
			paramSQLsysstate[2].Value = value;
			break;
		case 3:
			paramSQLsysstate[3].Value = value;
			break;
		case 4:
			paramSQLsysstate[4].Value = value;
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
		// A database re-read happens only while _status is true, i.e. after a successful Find or
		// Save; otherwise _status simply becomes _found.
		if (_status)
		{
			_found = SqlInterface.SqlReread(ref paramSQLsysstate, _tableNumber);
		}
		_status = _found;
	}
	#endregion

	 #region  ADO Members
	 public void AddCurrentRowToTable( ref DataTable dt)
	 {
		// The row's current values come from the same parameter array that Find and Save use.
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysstate);
	 }
	 #endregion

	 #region  ADO Members
	 public DataTable CreateDataTable()
	 {
		// The DataTable is named "sysstate" via _fileName, and its columns come from the parameter
		// definitions.
		return Utilities.CreateDataTable(_fileName, ref paramSQLsysstate);
	 }
	 #endregion

	#region FileData Members
	public override void Save()
	{
		// The put result drives both flags; false leaves the row marked as not current, and Reread
		// then skips the database.
		_found = SqlInterface.SqlPutRecord(ref paramSQLsysstate, _tableNumber);
		_status = _found;
	}
	#endregion

	 #region Data Members
	 public int MaxLength( string ColumnName)
	 {
		// Column metadata is taken from the parameter array, not from the shared field-name list
		// used by Contains and Ordinal.
		return Utilities.MaxLength(ColumnName, ref paramSQLsysstate);
    }
	#endregion

	 #region  ADO Members
	 public int Ordinal( string ColumnName)
	 {
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysstate.Length + overlapFieldNumbers.Length));
    }
	#endregion

	 #region Data Members
	 public int Precision( string ColumnName)
	 {
		return Utilities.Precision(ColumnName, ref paramSQLsysstate);
    }
	#endregion

	 #region Data Members
	 public int Scale( string ColumnName)
	 {
		return Utilities.Scale(ColumnName, ref paramSQLsysstate);
    }
	#endregion

	#region Data Members
	public int TableNumber()
	{
		// 0 until Open assigns the number returned by SqlOpenTable.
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
		// After truncating, the flags go false and _openStatus returns to 1 as after Open. Clear
		// then empties the buffer so no deleted row lingers in memory.
		_found = SqlInterface.SqlTruncateTable(_tableNumber);
		_status = false;
		_found = false;
		_openStatus = 1;
		Clear();
	}
	#endregion
}
}
