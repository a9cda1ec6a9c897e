/*
 * Keeps one grwdescs record in six SqlParameter objects and exchanges it with the database through
 * a shared SqlInterface. Open fetches the table number that every later database call and column
 * lookup uses. Find and Save set _found and _status from SqlInterface's answer, and Reread depends
 * on _status. Named properties and a 0 to 5 indexer give typed access to the same array, and
 * Utilities turns it into DataTable columns and rows.
 */
namespace Brarara
{
  using System;
  using System.Data;
  using System.Data.SqlClient;

  public class Grwdescs : AbstractTable
  {
    internal bool _fileIsOpen = false;
    internal bool _found = false;
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal bool _status = false;
    /// <summary>
    /// Zero until Open assigns it; Contains and Ordinal use it as the row index into
    /// NexusFieldNames, so they also need Open first.
    /// </summary>
    internal int _tableNumber;
    internal Utilities Utilities = new Utilities();
    /// <summary>
    /// Order is RECNUM, TYPE, NUMBER, TITLE, EDIT_STATUS, SPARE_STR; the indexer's 0 to 5 and the
    /// DataTable helpers rely on it.
    /// </summary>
    internal SqlParameter[] paramSQLgrwdescs = new SqlParameter[6];
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    internal string _fileName = "grwdescs";
    internal int _fileMode = 0;
    internal int _openStatus = 0;
    /// <summary>
    /// No overlap entries, so column lookups cover exactly 6 names.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[] { };
    internal SqlInterface SqlInterface;
    
    /// <summary>
    /// Clear runs last so that no Value is null when a getter first converts it.
    /// </summary>
    public Grwdescs( ref SqlInterface SQLInt ) : base (  )
    {
      this.SqlInterface = SQLInt;

      paramSQLgrwdescs[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
      // Size 1 limits TYPE to one character, and MaxLength("TYPE") reports 1.
      paramSQLgrwdescs[1] = new SqlParameter("@TYPE",System.Data.SqlDbType.VarChar, 1);
      paramSQLgrwdescs[2] = new SqlParameter("@NUMBER",System.Data.SqlDbType.Decimal);
      paramSQLgrwdescs[3] = new SqlParameter("@TITLE",System.Data.SqlDbType.VarChar, 60);
      paramSQLgrwdescs[4] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
      paramSQLgrwdescs[5] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 8);

      Clear();
    }

    public override void Clear()
    {
      // Numeric fields get a boxed int 0; Convert.ToDecimal in the getters still reads it as 0m.
      paramSQLgrwdescs[0].Value = 0;
      paramSQLgrwdescs[1].Value = string.Empty;
      paramSQLgrwdescs[2].Value = 0;
      paramSQLgrwdescs[3].Value = string.Empty;
      paramSQLgrwdescs[4].Value = 0;
      paramSQLgrwdescs[5].Value = string.Empty;

      _status = false;
      _found = false;
    }

    /// <summary>
    /// Nothing is sent to SqlInterface; the record buffer keeps its values and _openStatus drops to
    /// 0.
    /// </summary>
    public override void Close()
    {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }

    public override void Delete()
    {
      // Whatever the outcome, _found and _status are cleared afterwards, so Reread will not
      // re-fetch the deleted row.
      SqlInterface.SqlDeleteRecord( ref paramSQLgrwdescs, _tableNumber);
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Every shorter overload supplies locals for the outputs it lacks and forwards to the
    /// seven-argument FileDef, whose extra values are then dropped.
    /// </summary>
    public override void FileDef( ref int CurrentNumberOfRows )
    {
      int Debug = 0;
      int x2 = 0;
      int x3 = 0;
      int x4 = 0;
      int x5 = 0;
      string x6 = string.Empty;
      FileDef ( ref CurrentNumberOfRows, ref Debug, ref x2, ref x3, ref x4, ref x5, ref x6 );
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows )
    {
      int Debug = 0;
      int x3 = 0;
      int x4 = 0;
      int x5 = 0;
      string x6 = string.Empty;
      FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref Debug, ref x3, ref x4, ref x5, ref x6 );
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns )
    {
      int Debug = 0;
      int x4 = 0; ;
      int x5 = 0;
      string x6 = string.Empty;
      FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref Debug, ref x4, ref x5, ref x6 );
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength )
    {
      int Debug = 0;
      int x5 = 0;
      string x6 = string.Empty;
      FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Debug, ref x5, ref x6 );
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags )
    {
      int Debug = 0;
      string x6 = string.Empty;
      FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Debug, ref x6 );
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion )
    {
      string x6 = string.Empty;
      FileDef ( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x6 );
    }

    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable )
    {
      // Constants are returned for these three; the row and column figures come from
      // SqlGetTableStats.
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      SqlInterface.SqlGetTableStats ( _tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength );
    }

    public override void FileStat( ref string Filename, ref int OpenStatus )
    {
      int x = 0;
      FileStat ( ref Filename, ref OpenStatus, ref x );
    }

    public override void FileStat( ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      // Values come straight from the fields; _fileName is fixed to "grwdescs".
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    public override void Find( ref bool FOUND, int relativeOperator, int index )
    {
      // A miss sets all three flags to false but leaves _openStatus unchanged; a hit sets it to 3.
      FOUND = _found = SqlInterface.SqlGetRecord( ref paramSQLgrwdescs, _tableNumber, relativeOperator, index );
      _status = _found;
      if ( _found ) _openStatus = 3;
    }

    public override void Open()
    {
      // The table name is passed literally, so the fetched number belongs to grwdescs.
      _tableNumber = SqlInterface.SqlOpenTable("grwdescs");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }

    public override void Relate()
    {
    }

    public override void Reread()
    {
      // Refreshes from the database only after a successful Find or Save; otherwise _status is
      // just recopied from _found.
      if (_status) _found = SqlInterface.SqlReread( ref paramSQLgrwdescs, _tableNumber);
      _status = _found;
    }

    public override void Save()
    {
      // _status follows the put result, letting Reread use the saved row directly.
      _found = SqlInterface.SqlPutRecord( ref paramSQLgrwdescs, _tableNumber);
      _status = _found;
    }

    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    public override void ZeroFile()
    {
      // The truncate result is replaced by false, Clear empties the buffer, and _openStatus is set
      // back to 1.
      _found = SqlInterface.SqlTruncateTable( _tableNumber );
      _status = false;
      _found = false;
      _openStatus = 1;
      Clear();
    }

    public void AddCurrentRowToTable( ref DataTable dt )
    {
      // Row values go in parameter order, matching the columns CreateDataTable builds.
      Utilities.AddCurrentRowToTable( ref dt, ref paramSQLgrwdescs );
    }

    public bool Contains( string ColumnName )
    {
      // Matching ignores case, so "title" and "TITLE" both count.
      return Utilities.Contains( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLgrwdescs.Length + overlapFieldNumbers.Length );
    }

    public DataTable CreateDataTable()
    {
      // The table is named "grwdescs", and each column is named after its parameter without the
      // '@'.
      return Utilities.CreateDataTable( _fileName, ref paramSQLgrwdescs );
    }

    public bool Found()
    {
      return _found;
    }

    public int MaxLength( string ColumnName )
    {
      // "TITLE" gives 60 and "SPARE_STR" 8; "NUMBER", a decimal, gives 0.
      return Utilities.MaxLength( ColumnName, ref paramSQLgrwdescs );
    }

    public int Ordinal( string ColumnName )
    {
      // A name found at position 3 of the NexusFieldNames row gives 4; an unknown name shows a
      // message box and gives 0.
      return Utilities.Ordinal( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLgrwdescs.Length + overlapFieldNumbers.Length );
    }

    public int Precision( string ColumnName )
    {
      // Checks the runtime type of the NUMBER or EDIT_STATUS value, not the declared SqlDbType; a
      // non-decimal value gives 0.
      return Utilities.Precision( ColumnName, ref paramSQLgrwdescs );
    }

    public int Scale( string ColumnName )
    {
      return Utilities.Scale( ColumnName, ref paramSQLgrwdescs );
    }

    public int TableNumber()
    {
      return _tableNumber;
    }

    public int RECNUM
    {
      get { return Convert.ToInt32( paramSQLgrwdescs[0].Value ); }
      set { paramSQLgrwdescs[0].Value = value; }
    }

    public string TYPE
    {
      // Trailing spaces are removed, so a TYPE of "A " reads as "A".
      get { return paramSQLgrwdescs[1].Value.ToString().TrimEnd(); }
      set { paramSQLgrwdescs[1].Value = value; }
    }

    public decimal NUMBER
    {
      get { return Convert.ToDecimal( paramSQLgrwdescs[2].Value ); }
      set { paramSQLgrwdescs[2].Value = value; }
    }

    public string TITLE
    {
      get { return paramSQLgrwdescs[3].Value.ToString().TrimEnd(); }
      set { paramSQLgrwdescs[3].Value = value; }
    }

    public decimal EDIT_STATUS
    {
      get { return Convert.ToDecimal( paramSQLgrwdescs[4].Value ); }
      set { paramSQLgrwdescs[4].Value = value; }
    }

    public string SPARE_STR
    {
      get { return paramSQLgrwdescs[5].Value.ToString().TrimEnd(); }
      set { paramSQLgrwdescs[5].Value = value; }
    }

    /// <summary>
    /// Index 0 is RECNUM through 5 for SPARE_STR; reads convert like the named properties.
    /// </summary>
    public object this[ int index ]
    {
      get
      {
        switch ( index )
        {
          case 0: return Convert.ToInt32( paramSQLgrwdescs[0].Value );
          case 1: return paramSQLgrwdescs[1].Value.ToString().TrimEnd();
          case 2: return Convert.ToDecimal( paramSQLgrwdescs[2].Value );
          case 3: return paramSQLgrwdescs[3].Value.ToString().TrimEnd();
          case 4: return Convert.ToDecimal( paramSQLgrwdescs[4].Value );
          case 5: return paramSQLgrwdescs[5].Value.ToString().TrimEnd();
          // An index outside 0 to 5 returns an empty string.
          default: return string.Empty;
        }
      }
      set
      {
        // Writes store the object unconverted, and an index outside 0 to 5 is silently ignored.
        switch ( index )
        {
          case 0: paramSQLgrwdescs[0].Value = value; break;
          case 1: paramSQLgrwdescs[1].Value = value; break;
          case 2: paramSQLgrwdescs[2].Value = value; break;
          case 3: paramSQLgrwdescs[3].Value = value; break;
          case 4: paramSQLgrwdescs[4].Value = value; break;
          case 5: paramSQLgrwdescs[5].Value = value; break;
        }
      }
    }

  }
}
