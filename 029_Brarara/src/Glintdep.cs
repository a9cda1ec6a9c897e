/*
 * Holds one row of the glintdep table in eleven SqlParameter objects and moves it to and from the
 * database through a shared SqlInterface. Open stores the table number that Find, Save, Reread,
 * Delete, ZeroFile and FileDef later pass on, so Open must run first. The typed properties and the
 * integer indexer read and write the parameter values directly. The same array is therefore both
 * the caller's record buffer and the argument list handed to SqlInterface. _found, _status and
 * _openStatus record the outcome of the last operation, and Utilities supplies the column-name and
 * DataTable helpers.
 */
namespace Brarara
{
  using System;
  using System.Data;
  using System.Data.SqlClient;

  public class Glintdep : AbstractTable
  {
    internal bool _fileIsOpen = false;
    internal bool _found = false;
    /// <summary>
    /// Lower bound for SPARE_DATE_1 writes: it is the earliest value SQL Server's datetime type
    /// accepts, so smaller DateTime values are raised to it before they reach the parameter.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    /// <summary>
    /// Mirrors _found after Find, Save and Reread; Reread only queries the database while it is
    /// true, and Clear, Delete, Close and ZeroFile reset it.
    /// </summary>
    internal bool _status = false;
    /// <summary>
    /// Set by Open from SqlOpenTable and 0 until then; it also selects the row of
    /// SqlInterface.NexusFieldNames that Contains and Ordinal search.
    /// </summary>
    internal int _tableNumber;
    internal Utilities Utilities = new Utilities();
    /// <summary>
    /// Position in this array is the column order: the indexer, AddCurrentRowToTable and
    /// CreateDataTable all walk it by index, so adding or moving a parameter means changing the
    /// constructor, Clear, the properties and both indexer switches together.
    /// </summary>
    internal SqlParameter[] paramSQLglintdep = new SqlParameter[11];
    /// <summary>
    /// Value Clear puts in SPARE_DATE_1; it lies above _sqlMinDate, so a cleared date is never
    /// altered by the clamp.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    internal string _fileName = "glintdep";
    internal int _fileMode = 0;
    internal int _openStatus = 0;
    /// <summary>
    /// Empty, so Contains and Ordinal scan exactly the eleven parameter columns; each entry added
    /// would widen that scan by one.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[] { };
    internal SqlInterface SqlInterface;
    
    /// <summary>
    /// Calling Clear after building the parameters gives every Value a non-null object, which the
    /// string getters need because they call ToString on it directly.
    /// </summary>
    public Glintdep( ref SqlInterface SQLInt ) : base (  )
    {
      this.SqlInterface = SQLInt;

      paramSQLglintdep[ 0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
      paramSQLglintdep[ 1] = new SqlParameter("@DEBIT_BRANCH",System.Data.SqlDbType.VarChar, 5);
      paramSQLglintdep[ 2] = new SqlParameter("@CREDIT_BRANCH",System.Data.SqlDbType.VarChar, 5);
      paramSQLglintdep[ 3] = new SqlParameter("@DR_INT_BRANCH",System.Data.SqlDbType.VarChar, 5);
      paramSQLglintdep[ 4] = new SqlParameter("@DR_INT_ACCOUNT",System.Data.SqlDbType.VarChar, 15);
      paramSQLglintdep[ 5] = new SqlParameter("@CR_INT_BRANCH",System.Data.SqlDbType.VarChar, 5);
      paramSQLglintdep[ 6] = new SqlParameter("@CR_INT_ACCOUNT",System.Data.SqlDbType.VarChar, 15);
      paramSQLglintdep[ 7] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
      paramSQLglintdep[ 8] = new SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
      paramSQLglintdep[ 9] = new SqlParameter("@SPARE_DATE_1",System.Data.SqlDbType.DateTime);
      paramSQLglintdep[10] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 65);

      Clear();
    }

    /// <summary>
    /// Strings become empty, numbers a boxed int 0 and the date _baseDate; dropping _found and
    /// _status means a following Reread makes no database call until a Find or Save succeeds.
    /// </summary>
    public override void Clear()
    {
      paramSQLglintdep[ 0].Value = 0;
      paramSQLglintdep[ 1].Value = string.Empty;
      paramSQLglintdep[ 2].Value = string.Empty;
      paramSQLglintdep[ 3].Value = string.Empty;
      paramSQLglintdep[ 4].Value = string.Empty;
      paramSQLglintdep[ 5].Value = string.Empty;
      paramSQLglintdep[ 6].Value = string.Empty;
      paramSQLglintdep[ 7].Value = 0;
      paramSQLglintdep[ 8].Value = 0;
      paramSQLglintdep[ 9].Value = _baseDate;
      paramSQLglintdep[10].Value = string.Empty;

      _status = false;
      _found = false;
    }

    /// <summary>
    /// Only the flags change and _openStatus goes to 0; SqlInterface is not called and the
    /// parameters keep the last record's values.
    /// </summary>
    public override void Close()
    {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }

    /// <summary>
    /// The flags are cleared whatever SqlDeleteRecord did, so Found then reports false and Reread
    /// is skipped.
    /// </summary>
    public override void Delete()
    {
      SqlInterface.SqlDeleteRecord( ref paramSQLglintdep, _tableNumber);
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills its missing ref arguments with local variables and
    /// delegates to the seven-argument version, so only the outputs the caller passed survive; this
    /// one keeps CurrentNumberOfRows and discards the other three counts.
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

    /// <summary>
    /// Flags, FileVersion and CompressionTable are fixed here; only the four size figures come from
    /// SqlGetTableStats for the opened table.
    /// </summary>
    public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable )
    {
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

    /// <summary>
    /// Reports the in-memory name, open status and mode; nothing is read from the database.
    /// </summary>
    public override void FileStat( ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    /// <summary>
    /// The single result of SqlGetRecord goes to FOUND, _found and _status; only a hit moves
    /// _openStatus to 3, so a miss leaves the previous value in place.
    /// </summary>
    public override void Find( ref bool FOUND, int relativeOperator, int index )
    {
      FOUND = _found = SqlInterface.SqlGetRecord( ref paramSQLglintdep, _tableNumber, relativeOperator, index );
      _status = _found;
      if ( _found ) _openStatus = 3;
    }

    /// <summary>
    /// _openStatus becomes 1, the same value ZeroFile restores.
    /// </summary>
    public override void Open()
    {
      _tableNumber = SqlInterface.SqlOpenTable("glintdep");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }

    public override void Relate()
    {
    }

    public override void Reread()
    {
      // When _status is false no call is made and _status simply takes _found's current value;
      // after Clear, Delete or Close both are false and stay false.
      if (_status) _found = SqlInterface.SqlReread( ref paramSQLglintdep, _tableNumber);
      _status = _found;
    }

    public override void Save()
    {
      // A successful put sets _status too, so a later Reread works without a Find first.
      _found = SqlInterface.SqlPutRecord( ref paramSQLglintdep, _tableNumber);
      _status = _found;
    }

    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    public override void ZeroFile()
    {
      // Found reports false afterwards whatever SqlTruncateTable returned; Clear then blanks the
      // buffer and _openStatus returns to 1, as after Open.
      _found = SqlInterface.SqlTruncateTable( _tableNumber );
      _status = false;
      _found = false;
      _openStatus = 1;
      Clear();
    }

    public void AddCurrentRowToTable( ref DataTable dt )
    {
      // Values are copied by position, so dt needs these columns in this order, as a table from
      // CreateDataTable has.
      Utilities.AddCurrentRowToTable( ref dt, ref paramSQLglintdep );
    }

    public bool Contains( string ColumnName )
    {
      // Searches 11 columns of this table's NexusFieldNames row: 11 parameters plus 0 overlap
      // fields.
      return Utilities.Contains( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglintdep.Length + overlapFieldNumbers.Length );
    }

    public DataTable CreateDataTable()
    {
      // Column types come from the current Values: right after Clear, RECNUM and EDIT_STATUS give
      // Int32 columns and SPARE_DATE_1 a DateTime column.
      return Utilities.CreateDataTable( _fileName, ref paramSQLglintdep );
    }

    public bool Found()
    {
      return _found;
    }

    public int MaxLength( string ColumnName )
    {
      // Only string columns report a size: "DEBIT_BRANCH" gives 5 and "SPARE_STR" 65, while
      // RECNUM, the decimals and the date give 0.
      return Utilities.MaxLength( ColumnName, ref paramSQLglintdep );
    }

    public int Ordinal( string ColumnName )
    {
      // The result is 1-based: a name matching the first entry of the row gives 1, and an unknown
      // name shows a message box and returns 0.
      return Utilities.Ordinal( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglintdep.Length + overlapFieldNumbers.Length );
    }

    public int Precision( string ColumnName )
    {
      return Utilities.Precision( ColumnName, ref paramSQLglintdep );
    }

    public int Scale( string ColumnName )
    {
      return Utilities.Scale( ColumnName, ref paramSQLglintdep );
    }

    public int TableNumber()
    {
      return _tableNumber;
    }

    public int RECNUM
    {
      get { return Convert.ToInt32( paramSQLglintdep[ 0].Value ); }
      set { paramSQLglintdep[ 0].Value = value; }
    }

    public string DEBIT_BRANCH
    {
      // Trailing spaces are trimmed on every read, so a stored "AB   " comes back as "AB"; the
      // other string properties behave the same.
      get { return paramSQLglintdep[ 1].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[ 1].Value = value; }
    }

    public string CREDIT_BRANCH
    {
      get { return paramSQLglintdep[ 2].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[ 2].Value = value; }
    }

    public string DR_INT_BRANCH
    {
      get { return paramSQLglintdep[ 3].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[ 3].Value = value; }
    }

    public string DR_INT_ACCOUNT
    {
      get { return paramSQLglintdep[ 4].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[ 4].Value = value; }
    }

    public string CR_INT_BRANCH
    {
      get { return paramSQLglintdep[ 5].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[ 5].Value = value; }
    }

    public string CR_INT_ACCOUNT
    {
      get { return paramSQLglintdep[ 6].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[ 6].Value = value; }
    }

    public decimal EDIT_STATUS
    {
      get { return Convert.ToDecimal( paramSQLglintdep[ 7].Value ); }
      set { paramSQLglintdep[ 7].Value = value; }
    }

    public decimal SPARE_NUM_1
    {
      get { return Convert.ToDecimal( paramSQLglintdep[ 8].Value ); }
      set { paramSQLglintdep[ 8].Value = value; }
    }

    public DateTime SPARE_DATE_1
    {
      get { return Convert.ToDateTime( paramSQLglintdep[ 9].Value ); }
      // Clamped: default(DateTime) lies below _sqlMinDate and is stored as _sqlMinDate, while a
      // later date is stored unchanged.
      set { paramSQLglintdep[ 9].Value = value > _sqlMinDate ? value : _sqlMinDate; }
    }

    public string SPARE_STR
    {
      get { return paramSQLglintdep[10].Value.ToString().TrimEnd(); }
      set { paramSQLglintdep[10].Value = value; }
    }

    /// <summary>
    /// Index 0 is RECNUM through 10 for SPARE_STR, in parameter order; reads return the same
    /// converted values as the named properties.
    /// </summary>
    public object this[ int index ]
    {
      get
      {
        switch ( index )
        {
          case  0: return Convert.ToInt32( paramSQLglintdep[ 0].Value );
          case  1: return paramSQLglintdep[ 1].Value.ToString().TrimEnd();
          case  2: return paramSQLglintdep[ 2].Value.ToString().TrimEnd();
          case  3: return paramSQLglintdep[ 3].Value.ToString().TrimEnd();
          case  4: return paramSQLglintdep[ 4].Value.ToString().TrimEnd();
          case  5: return paramSQLglintdep[ 5].Value.ToString().TrimEnd();
          case  6: return paramSQLglintdep[ 6].Value.ToString().TrimEnd();
          case  7: return Convert.ToDecimal( paramSQLglintdep[ 7].Value );
          case  8: return Convert.ToDecimal( paramSQLglintdep[ 8].Value );
          case  9: return Convert.ToDateTime( paramSQLglintdep[ 9].Value );
          case 10: return paramSQLglintdep[10].Value.ToString().TrimEnd();
          // An index outside 0 to 10 reads as an empty string rather than throwing.
          default: return string.Empty;
        }
      }
      set
      {
        // Values are stored as given, with no type conversion, and an index outside 0 to 10 is
        // ignored.
        switch ( index )
        {
          case  0: paramSQLglintdep[ 0].Value = value; break;
          case  1: paramSQLglintdep[ 1].Value = value; break;
          case  2: paramSQLglintdep[ 2].Value = value; break;
          case  3: paramSQLglintdep[ 3].Value = value; break;
          case  4: paramSQLglintdep[ 4].Value = value; break;
          case  5: paramSQLglintdep[ 5].Value = value; break;
          case  6: paramSQLglintdep[ 6].Value = value; break;
          case  7: paramSQLglintdep[ 7].Value = value; break;
          case  8: paramSQLglintdep[ 8].Value = value; break;
          // The object is kept if it converts to a date after _sqlMinDate, otherwise the floor is
          // stored; a string Convert.ToDateTime cannot parse throws FormatException.
          case  9: paramSQLglintdep[ 9].Value = Convert.ToDateTime( value ) > _sqlMinDate ? value : _sqlMinDate; break;
          case 10: paramSQLglintdep[10].Value = value; break;
        }
      }
    }

  }
}
