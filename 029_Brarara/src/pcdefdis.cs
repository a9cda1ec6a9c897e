// Pcdefdis
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace Brarara
{
  /// <summary>
  /// Holds one row of the pcdefdis table in an array of twelve SqlParameter objects that serves as
  /// the record buffer: the typed properties and the integer indexer read and write the parameter
  /// values, and the SqlInterface calls fill or consume that same array. Open obtains the table
  /// number that Find, Save, Delete, Reread, FileDef and ZeroFile pass on; until Open runs,
  /// _tableNumber stays 0 and that value is used. Find, Save and Reread set _found and _status, and
  /// Reread only queries when _status is true. _openStatus becomes 1 after Open or ZeroFile, 3
  /// after a successful Find, and 0 after Close.
  /// </summary>
  public class Pcdefdis : AbstractTable
  {    
    /// <summary>
    /// Shared interface through which every database call on this table is made; the constructor
    /// stores the caller's instance here.
    /// </summary>
    internal SqlInterface SqlInterface;

    /// <summary>
    /// Set by Open and cleared by Close.
    /// </summary>
    internal bool _fileIsOpen;

    /// <summary>
    /// Result of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
    /// ZeroFile reset it to false.
    /// </summary>
    internal bool _found;

    /// <summary>
    /// True only while the buffer holds a row that was read or written successfully; Reread uses it
    /// to decide whether to query.
    /// </summary>
    internal bool _status;

    /// <summary>
    /// Handle returned by SqlOpenTable, passed to every per-table SqlInterface call.
    /// </summary>
    internal int _tableNumber;

    /// <summary>
    /// Only reported by FileStat; no shown code assigns it, so it stays 0.
    /// </summary>
    internal int _fileMode;

    /// <summary>
    /// 0 when closed, 1 after Open or ZeroFile, 3 after a successful Find.
    /// </summary>
    internal int _openStatus;

    public Pcdefdis(ref SqlInterface SQLInt)
    {
      SqlInterface = SQLInt;
      // The slot order fixed here is the column order used by the properties, the indexer and the
      // Utilities helpers, so any change must be made in all of them.
      paramSQLpcdefdis[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
      paramSQLpcdefdis[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
      paramSQLpcdefdis[2] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
      paramSQLpcdefdis[4] = new SqlParameter("@STOCK_DISSN", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[5] = new SqlParameter("@PROCESS_DISSN", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[6] = new SqlParameter("@TSHEET_DISSN", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[7] = new SqlParameter("@STOCK_O_DISSN", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[8] = new SqlParameter("@PROCESS_O_DISSN", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[9] = new SqlParameter("@TSHEET_O_DISSN", SqlDbType.VarChar, 10);
      paramSQLpcdefdis[10] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
      paramSQLpcdefdis[11] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 22);
      // A new SqlParameter has a null Value, and the string getters call Value.ToString(), so
      // Clear must run before any property is read.
      Clear();
    }

    /// <summary>
    /// Resets every buffer value to 0 or an empty string and drops the found flags; the table
    /// number, _fileIsOpen and _openStatus are left as they are.
    /// </summary>
    public override void Clear()
    {
      paramSQLpcdefdis[0].Value = 0;
      paramSQLpcdefdis[1].Value = string.Empty;
      paramSQLpcdefdis[2].Value = string.Empty;
      paramSQLpcdefdis[3].Value = string.Empty;
      paramSQLpcdefdis[4].Value = string.Empty;
      paramSQLpcdefdis[5].Value = string.Empty;
      paramSQLpcdefdis[6].Value = string.Empty;
      paramSQLpcdefdis[7].Value = string.Empty;
      paramSQLpcdefdis[8].Value = string.Empty;
      paramSQLpcdefdis[9].Value = string.Empty;
      paramSQLpcdefdis[10].Value = 0;
      paramSQLpcdefdis[11].Value = string.Empty;
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Only resets local state; no SqlInterface call is made and the buffer values stay in place.
    /// </summary>
    public override void Close()
    {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }

    /// <summary>
    /// Passes the buffer as it stands, so it needs to hold the row to remove, for example after a
    /// successful Find. Afterwards both flags are false, so Reread will not query, but the field
    /// values are not cleared.
    /// </summary>
    public override void Delete()
    {
      SqlInterface.SqlDeleteRecord(ref paramSQLpcdefdis, _tableNumber);
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload creates throwaway locals for the values it does not return and
    /// forwards to the seven-argument version, so only the caller's refs are written back.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      int FileVersion = 0;
      int Flags = 0;
      int NumberOfColumns = 0;
      int MaximumNumberOfRows = 0;
      int RowLength = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int FileVersion = 0;
      int Flags = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int FileVersion = 0;
      int Flags = 0;
      int RowLength = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int FileVersion = 0;
      int Flags = 0;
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
    /// Flags, FileVersion and CompressionTable are fixed constants; only the four size figures come
    /// from SqlGetTableStats.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Discards the file mode through a local.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      int FileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    /// <summary>
    /// Filename is always "pcdefdis" from _fileName.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    /// <summary>
    /// SqlGetRecord fills the buffer for the given operator and index, whose meaning is decided
    /// inside SqlInterface. A miss leaves _openStatus unchanged: after Open it stays 1 on a miss
    /// and becomes 3 on a hit.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      _found = SqlInterface.SqlGetRecord(ref paramSQLpcdefdis, _tableNumber, relativeOperator, index);
      _status = _found;
      if (_found)
      {
        _openStatus = 3;
      }
      FOUND = _found;
    }

    /// <summary>
    /// The literal table name matches _fileName. Only _status is reset, not _found or the buffer,
    /// so Reread after Open does not query.
    /// </summary>
    public override void Open()
    {
      _tableNumber = SqlInterface.SqlOpenTable("pcdefdis");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }

    /// <summary>
    /// Empty override, so calling it has no effect.
    /// </summary>
    public override void Relate()
    {
    }

    /// <summary>
    /// When _status is false no query runs and _status takes the current _found. For example, after
    /// a failed Find both flags are false and stay false. After Open following an earlier
    /// successful Find, _found is still true, so _status becomes true without a read.
    /// </summary>
    public override void Reread()
    {
      if (_status)
      {
        _found = SqlInterface.SqlReread(ref paramSQLpcdefdis, _tableNumber);
      }
      _status = _found;
    }

    /// <summary>
    /// Whether SqlPutRecord inserts or updates is decided inside SqlInterface. Its success sets
    /// both flags, so a later Reread will query.
    /// </summary>
    public override void Save()
    {
      _found = SqlInterface.SqlPutRecord(ref paramSQLpcdefdis, _tableNumber);
      _status = _found;
    }

    /// <summary>
    /// Takes no table number, so the unlock is not tied to this table's handle.
    /// </summary>
    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// After truncating, the flags are forced false, _openStatus returns to 1 as after Open, and
    /// Clear empties the buffer so no stale row remains.
    /// </summary>
    public override void ZeroFile()
    {
      _found = SqlInterface.SqlTruncateTable(_tableNumber);
      _status = false;
      _found = false;
      _openStatus = 1;
      Clear();
    }
		
	
		// UtilityMethods

	  public void AddCurrentRowToTable (ref System.Data.DataTable dt) {
	    // Appends the current buffer values as a new row of dt.
	    Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpcdefdis);
	  }

	  public bool Contains(string ColumnName)  {
	    // The column count is 12 + 0 = 12, because overlapFieldNumbers is empty. Name lookup uses
	    // SqlInterface.NexusFieldNames for this table, while MaxLength, Precision and Scale read
	    // the parameter definitions instead.
	    return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcdefdis.Length + overlapFieldNumbers.Length);
	  }

	  public System.Data.DataTable CreateDataTable ()
	  {
	    // Builds a table named "pcdefdis" with columns derived from the parameter array.
	    return Brarara.Utilities.CreateDataTable (_fileName, ref paramSQLpcdefdis);
	  }

	  public bool Found () {
	    return _found;
	  }

	  public int MaxLength(string ColumnName)
	  {
	    return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLpcdefdis);
	  }

	  public int Ordinal(string ColumnName)  {
	    return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcdefdis.Length + overlapFieldNumbers.Length);
	  }

	  public int Precision(string ColumnName)
	  {
	    return Brarara.Utilities.Precision(ColumnName, ref paramSQLpcdefdis);
	  }

	  public int Scale(string ColumnName)
	  {
	    return Brarara.Utilities.Scale(ColumnName, ref paramSQLpcdefdis);
	  }

	  public int TableNumber () {
	    return _tableNumber;
	  }


		// Utilities

    internal Utilities Utilities = new Utilities();

    /// <summary>
    /// Twelve slots, one per column, filled in the constructor.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLpcdefdis = new System.Data.SqlClient.SqlParameter[12];

    internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

    internal string _fileName = "pcdefdis";

    /// <summary>
    /// Empty, so it adds nothing to the column counts passed by Contains and Ordinal.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];
    
    // Fields
    public int RECNUM
    {
      get
      {
        // The setter stores the value without conversion, and the getter converts on each read.
        return Convert.ToInt32(paramSQLpcdefdis[0].Value);
      }
      set
      {
        paramSQLpcdefdis[0].Value = value;
      }
    }

    public string BRANCH
    {
      get
      {
        // TrimEnd(null) strips trailing whitespace, so a padded "AB   " reads back as "AB". The
        // setter stores the string as given and does not cut it to the declared size.
        return paramSQLpcdefdis[1].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[1].Value = value;
      }
    }

    public string CODE
    {
      get
      {
        return paramSQLpcdefdis[2].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[2].Value = value;
      }
    }

    public string DESCRIPTION
    {
      get
      {
        return paramSQLpcdefdis[3].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[3].Value = value;
      }
    }

    public string STOCK_DISSN
    {
      get
      {
        return paramSQLpcdefdis[4].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[4].Value = value;
      }
    }

    public string PROCESS_DISSN
    {
      get
      {
        return paramSQLpcdefdis[5].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[5].Value = value;
      }
    }

    public string TSHEET_DISSN
    {
      get
      {
        return paramSQLpcdefdis[6].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[6].Value = value;
      }
    }

    public string STOCK_O_DISSN
    {
      get
      {
        return paramSQLpcdefdis[7].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[7].Value = value;
      }
    }

    public string PROCESS_O_DISSN
    {
      get
      {
        return paramSQLpcdefdis[8].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[8].Value = value;
      }
    }

    public string TSHEET_O_DISSN
    {
      get
      {
        return paramSQLpcdefdis[9].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[9].Value = value;
      }
    }
    public decimal EDIT_STATUS
    {
      get
      {
        // Converts whatever object is stored; for example, an int 0 set by Clear reads back as 0m.
        return Convert.ToDecimal(paramSQLpcdefdis[10].Value);
      }
      set
      {
        paramSQLpcdefdis[10].Value = value;
      }
    }

    public string SPARE_STR
    {
      get
      {
        return paramSQLpcdefdis[11].Value.ToString().TrimEnd(null);
      }
      set
      {
        paramSQLpcdefdis[11].Value = value;
      }
    }
    /// <summary>
    /// Uses the same slot order as the named properties. An index outside 0 to 11 returns
    /// String.Empty on read and is silently ignored on write.
    /// </summary>
    public object this[int index]
    {
      get
      {
        int i = index;
        switch (i)
        {
          case 0:
            return Convert.ToInt32(paramSQLpcdefdis[0].Value);
          case 1:
            return paramSQLpcdefdis[1].Value.ToString().TrimEnd(null);
          case 2:
            return paramSQLpcdefdis[2].Value.ToString().TrimEnd(null);
          case 3:
            return paramSQLpcdefdis[3].Value.ToString().TrimEnd(null);
          case 4:
            return paramSQLpcdefdis[4].Value.ToString().TrimEnd(null);
          case 5:
            return paramSQLpcdefdis[5].Value.ToString().TrimEnd(null);
          case 6:
            return paramSQLpcdefdis[6].Value.ToString().TrimEnd(null);
          case 7:
            return paramSQLpcdefdis[7].Value.ToString().TrimEnd(null);
          case 8:
            return paramSQLpcdefdis[8].Value.ToString().TrimEnd(null);
          case 9:
            return paramSQLpcdefdis[9].Value.ToString().TrimEnd(null);
          case 10:
            return Convert.ToDecimal(paramSQLpcdefdis[10].Value);
          case 11:
            return paramSQLpcdefdis[11].Value.ToString().TrimEnd(null);
          default:
            return String.Empty;
        }
      }
      // Stores the object without any type conversion. For example, this[0] = "5" keeps a string,
      // which the getter later turns into 5 through Convert.ToInt32.
      set
      {
        int i = index;
        switch (i)
        {
          case 0:
            paramSQLpcdefdis[0].Value = value;
            return;
          case 1:
            paramSQLpcdefdis[1].Value = value;
            return;
          case 2:
            paramSQLpcdefdis[2].Value = value;
            return;
          case 3:
            paramSQLpcdefdis[3].Value = value;
            return;
          case 4:
            paramSQLpcdefdis[4].Value = value;
            return;
          case 5:
            paramSQLpcdefdis[5].Value = value;
            return;
          case 6:
            paramSQLpcdefdis[6].Value = value;
            return;
          case 7:
            paramSQLpcdefdis[7].Value = value;
            return;
          case 8:
            paramSQLpcdefdis[8].Value = value;
            return;
          case 9:
            paramSQLpcdefdis[9].Value = value;
            return;
          case 10:
            paramSQLpcdefdis[10].Value = value;
            return;
          case 11:
            paramSQLpcdefdis[11].Value = value;
            return;
        }
      }
    }
  }
}
