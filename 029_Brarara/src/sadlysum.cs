/*
 * Keeps one row of the "sadlysum" table in memory as an array of SQL parameters and moves it to
 * and from the database through the shared SqlInterface. Open obtains the table number that every
 * later call passes to SqlInterface, so Open must run before Find, Save, Delete, Reread, FileDef
 * or ZeroFile. Find and Reread fill the parameter array in place, the typed properties and the
 * integer indexer read or change it, and Save or Delete send it back. The flags _found and _status
 * record the outcome of the last database call, and _openStatus tracks the open state that
 * FileStat reports.
 */
using System;

namespace Brarara
{

  /// <summary>
  /// Table wrapper for "sadlysum" that overrides the AbstractTable operations and adds typed column
  /// properties plus an indexer with one extra virtual column.
  /// </summary>
  public class Sadlysum : Brarara.AbstractTable
  {
    /// <summary>
    /// Shared database gateway, stored from the constructor argument; every record operation goes
    /// through it with _tableNumber.
    /// </summary>
    internal Brarara.SqlInterface SqlInterface;

    /// <summary>
    /// State flags: _found and _status are set from the result of the last Find, Save or Reread,
    /// and reset to false by Clear, Close, Delete and ZeroFile; _openStatus is 0 after Close, 1
    /// after Open or ZeroFile and 3 after a successful Find; _fileMode is not assigned in this
    /// class.
    /// </summary>
    internal bool _fileIsOpen;
    internal bool _found;
    internal bool _status;
    internal int _tableNumber;
    internal int _fileMode;
    internal int _openStatus;

    internal Brarara.Utilities Utilities = new Brarara.Utilities();
    /// <summary>
    /// Current row buffer, one parameter per stored column; the array order fixes which slot each
    /// property and indexer position uses, and the array is passed by ref to SqlInterface for every
    /// record call.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLsadlysum = new System.Data.SqlClient.SqlParameter[26];
    /// <summary>
    /// Value that Clear puts into the DATE column of an empty row.
    /// </summary>
    internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lowest date the DATE setters will store, matching the smallest value of the SQL Server
    /// datetime type.
    /// </summary>
    internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    /// <summary>
    /// Name returned by FileStat; Open passes the same literal to SqlOpenTable.
    /// </summary>
    internal string _fileName = "sadlysum";        
        
    //virtual field pointers
    internal int[] overlapFieldNumbers = new int[] { 12 };

    /// <summary>
    /// Builds the 26 parameters with their SQL types, and sizes for the string columns, then clears
    /// them.
    /// </summary>
    public Sadlysum(ref Brarara.SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;
      paramSQLsadlysum[0] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
      paramSQLsadlysum[1] = new System.Data.SqlClient.SqlParameter("@TYPE",System.Data.SqlDbType.VarChar,1);
      paramSQLsadlysum[2] = new System.Data.SqlClient.SqlParameter("@SHIFT_NUM",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[3] = new System.Data.SqlClient.SqlParameter("@NR_OPERATOR",System.Data.SqlDbType.VarChar,10);
      paramSQLsadlysum[4] = new System.Data.SqlClient.SqlParameter("@DATE",System.Data.SqlDbType.DateTime);
      paramSQLsadlysum[5] = new System.Data.SqlClient.SqlParameter("@TRAN_NO",System.Data.SqlDbType.VarChar,20);
      paramSQLsadlysum[6] = new System.Data.SqlClient.SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[7] = new System.Data.SqlClient.SqlParameter("@BRANCH",System.Data.SqlDbType.VarChar,5);
      paramSQLsadlysum[8] = new System.Data.SqlClient.SqlParameter("@DEBTOR",System.Data.SqlDbType.VarChar,10);
      paramSQLsadlysum[9] = new System.Data.SqlClient.SqlParameter("@SALESPERSON",System.Data.SqlDbType.VarChar,5);
      paramSQLsadlysum[10] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE",System.Data.SqlDbType.VarChar,25);
      paramSQLsadlysum[11] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE",System.Data.SqlDbType.VarChar,5);
      paramSQLsadlysum[12] = new System.Data.SqlClient.SqlParameter("@DISSECTION",System.Data.SqlDbType.VarChar,10);
      paramSQLsadlysum[13] = new System.Data.SqlClient.SqlParameter("@DISSECTION_COS",System.Data.SqlDbType.VarChar,10);
      paramSQLsadlysum[14] = new System.Data.SqlClient.SqlParameter("@PROD_GROUP",System.Data.SqlDbType.VarChar,5);
      paramSQLsadlysum[15] = new System.Data.SqlClient.SqlParameter("@DECIMAL_PLACES",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[16] = new System.Data.SqlClient.SqlParameter("@QUANTITY",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[17] = new System.Data.SqlClient.SqlParameter("@PRICE",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[18] = new System.Data.SqlClient.SqlParameter("@DISCOUNT",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[19] = new System.Data.SqlClient.SqlParameter("@TAX",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[20] = new System.Data.SqlClient.SqlParameter("@EXTENSION",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[21] = new System.Data.SqlClient.SqlParameter("@COST",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[22] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[23] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[24] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
      paramSQLsadlysum[25] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,100);
      // Gives every parameter a non-null value, so the string getters, which call ToString on
      // Value, and the Convert getters work on a new object before any Find.
      Clear();
    }

    /// <summary>
    /// Resets the row buffer to zero, empty strings and _baseDate, and clears the result flags; the
    /// open state and table number are left as they are.
    /// </summary>
    public override void Clear()
    {
      paramSQLsadlysum[0].Value = 0;
      paramSQLsadlysum[1].Value = string.Empty;
      paramSQLsadlysum[2].Value = 0;
      paramSQLsadlysum[3].Value = string.Empty;
      paramSQLsadlysum[4].Value = _baseDate;
      paramSQLsadlysum[5].Value = string.Empty;
      paramSQLsadlysum[6].Value = 0;
      paramSQLsadlysum[7].Value = string.Empty;
      paramSQLsadlysum[8].Value = string.Empty;
      paramSQLsadlysum[9].Value = string.Empty;
      paramSQLsadlysum[10].Value = string.Empty;
      paramSQLsadlysum[11].Value = string.Empty;
      paramSQLsadlysum[12].Value = string.Empty;
      paramSQLsadlysum[13].Value = string.Empty;
      paramSQLsadlysum[14].Value = string.Empty;
      paramSQLsadlysum[15].Value = 0;
      paramSQLsadlysum[16].Value = 0;
      paramSQLsadlysum[17].Value = 0;
      paramSQLsadlysum[18].Value = 0;
      paramSQLsadlysum[19].Value = 0;
      paramSQLsadlysum[20].Value = 0;
      paramSQLsadlysum[21].Value = 0;
      paramSQLsadlysum[22].Value = 0;
      paramSQLsadlysum[23].Value = 0;
      paramSQLsadlysum[24].Value = 0;
      paramSQLsadlysum[25].Value = string.Empty;

      // An empty row counts as not found, so a following Reread will not query the database.
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Only resets the local flags and open state; no SqlInterface call is made and _tableNumber
    /// keeps its value.
    /// </summary>
    public override void Close()
    {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }

    /// <summary>
    /// Deletes using the current parameter values, then marks the buffer as not found; the values
    /// themselves stay in the buffer.
    /// </summary>
    public override void Delete()
    {
      SqlInterface.SqlDeleteRecord(ref paramSQLsadlysum, _tableNumber);
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills the outputs it lacks with local dummies and forwards
    /// them to the seven-argument version, so all of them share one implementation.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      int maximumNumberOfRows = 0;
      int numberOfColumns = 0;
      int rowLength = 0;
      int flags = 0;
      int fileVersion = 0;
      string compressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref maximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int numberOfColumns = 0;
      int rowLength = 0;
      int flags = 0;
      int fileVersion = 0;
      string compressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int rowLength = 0;
      int flags = 0;
      int fileVersion = 0;
      string compressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int flags = 0;
      int fileVersion = 0;
      string compressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref flags, ref fileVersion, ref compressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      int fileVersion = 0;
      string compressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref fileVersion, ref compressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      string compressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref compressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      // Flags, version and compression table are fixed constants here; only the four size values
      // come from the database.
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      // Row counts, column count and row length are filled by SqlInterface for the table opened by
      // Open.
      SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Forwards with a discarded file-mode output.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      int fileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref fileMode);
    }

    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    /// <summary>
    /// Fills the parameter array from the row that SqlGetRecord selects using relativeOperator and
    /// index, and reports the result both in FOUND and in _found.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      _found = SqlInterface.SqlGetRecord(ref paramSQLsadlysum, _tableNumber, relativeOperator, index);
      _status = _found;
      if (_found)
      {
        // A successful Find moves _openStatus to 3; a failed Find leaves it at its earlier value.
        _openStatus = 3;
      }
      FOUND = _found;
    }

    /// <summary>
    /// Must precede any record call because the table number returned here is the handle every
    /// other SqlInterface call uses.
    /// </summary>
    public override void Open()
    {
      _tableNumber = SqlInterface.SqlOpenTable("sadlysum");
      _fileIsOpen = true;
      // Open resets _status, so a Reread straight after Open will not reach the database.
      _status = false;
      _openStatus = 1;
    }

    public override void Relate()
    {

    }

    /// <summary>
    /// Refreshes the buffered row from the database, but only when the last operation left _status
    /// true.
    /// </summary>
    public override void Reread()
    {
      if (_status)
      {
        _found = SqlInterface.SqlReread(ref paramSQLsadlysum, _tableNumber);
      }
      // When no reread happened, _status takes the current value of _found.
      _status = _found;
    }

    /// <summary>
    /// Writes the buffered row; the success result becomes both _found and _status, so a Reread
    /// after a successful Save reloads that row.
    /// </summary>
    public override void Save()
    {
      _found = SqlInterface.SqlPutRecord(ref paramSQLsadlysum, _tableNumber);
      _status = _found;
    }

    /// <summary>
    /// SqlUnlock is called without a table number.
    /// </summary>
    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Empties the whole table, then resets the flags, sets the open state back to 1 and clears the
    /// buffer.
    /// </summary>
    public override void ZeroFile()
    {
      _found = SqlInterface.SqlTruncateTable(_tableNumber);
      _status = false;
      // Both flags end up false whatever the truncate call returned.
      _found = false;
      _openStatus = 1;
      Clear();
    }

    /// <summary>
    /// Appends the buffered values as a new row of dt.
    /// </summary>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
      Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsadlysum);
    }
    
    /// <summary>
    /// Checks the column name against the field names that SqlInterface holds for this table
    /// number, using 27 columns (26 stored plus the virtual one).
    /// </summary>
    public bool Contains(string ColumnName)
    {
      return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadlysum.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Builds an empty DataTable named after the table from the parameter definitions.
    /// </summary>
    public System.Data.DataTable CreateDataTable()
    {
      return Utilities.CreateDataTable(_fileName, ref paramSQLsadlysum);
    }

    /// <summary>
    /// Result of the last Find, Save or Reread, false after Clear, Close, Delete or ZeroFile.
    /// </summary>
    public bool Found()
    {
      return _found;
    }

    /// <summary>
    /// MaxLength, Precision and Scale look the column up in the parameter array through Utilities.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLsadlysum);
    }

    /// <summary>
    /// Position of a column among the 27 names SqlInterface holds for this table, the same count
    /// Contains uses.
    /// </summary>
    public int Ordinal(string ColumnName)
    {
      return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadlysum.Length + overlapFieldNumbers.Length);
    }

    public int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLsadlysum);
    }

    public int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLsadlysum);
    }

    /// <summary>
    /// Zero until Open has run.
    /// </summary>
    public int TableNumber()
    {
      return _tableNumber;
    }
    
    /// <summary>
    /// The typed properties below read and write one parameter each; numeric getters go through
    /// Convert, so a value set as another type is converted on read.
    /// </summary>
    public int RECNUM
    {
      get
      {
        return Convert.ToInt32(paramSQLsadlysum[0].Value);
      }
      set
      {
        paramSQLsadlysum[0].Value= value;
      }
    }

    public string TYPE
    {
      get
      {
        // Trailing spaces are removed on read, so a value stored padded, as the CODE_AND_WH setter
        // does, comes back without them.
        return paramSQLsadlysum[1].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[1].Value= value;
      }
    }

    public decimal SHIFT_NUM
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[2].Value);
      }
      set
      {
        paramSQLsadlysum[2].Value= value;
      }
    }

    public string NR_OPERATOR
    {
      get
      {
        return paramSQLsadlysum[3].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[3].Value= value;
      }
    }

    public System.DateTime DATE
    {
      get
      {
        // Returns whatever is stored; after Clear that is _baseDate.
        return Convert.ToDateTime(paramSQLsadlysum[4].Value);
      }
      set
      {
        // Dates at or before _sqlMinDate are stored as _sqlMinDate, e.g. a default DateTime of
        // year 1 is saved as 1753-01-01, while 2020-05-01 is stored unchanged.
        paramSQLsadlysum[4].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
      }
    }

    public string TRAN_NO
    {
      get
      {
        return paramSQLsadlysum[5].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[5].Value= value;
      }
    }

    public decimal LINE_NO
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[6].Value);
      }
      set
      {
        paramSQLsadlysum[6].Value= value;
      }
    }

    public string BRANCH
    {
      get
      {
        return paramSQLsadlysum[7].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[7].Value= value;
      }
    }

    public string DEBTOR
    {
      get
      {
        return paramSQLsadlysum[8].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[8].Value= value;
      }
    }

    public string SALESPERSON
    {
      get
      {
        return paramSQLsadlysum[9].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[9].Value= value;
      }
    }

    public string STOCK_CODE
    {
      get
      {
        return paramSQLsadlysum[10].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[10].Value= value;
      }
    }

    public string WAREHOUSE
    {
      get
      {
        return paramSQLsadlysum[11].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[11].Value= value;
      }
    }

    /// <summary>
    /// Virtual column combining STOCK_CODE and WAREHOUSE; it has no parameter of its own and
    /// appears only as indexer position 12.
    /// </summary>
    public string CODE_AND_WH
    {
      get
      {
        // STOCK_CODE is padded or cut to exactly 25 characters, then WAREHOUSE cut to 5 and
        // trimmed; e.g. "AB" and "W1" give "AB" followed by 23 spaces and "W1", 27 characters in
        // all.
        return STOCK_CODE.PadRight(25).Substring(0, 25) + WAREHOUSE.PadRight(5).Substring(0, 5).TrimEnd();
      }
      // Splits the value at a fixed width: the first 25 characters go to STOCK_CODE and the next 5
      // to WAREHOUSE, after padding the value to 30.
      set
      {
        // Padding the old code to 25 and removing 25 characters leaves an empty string, so only
        // the first 25 characters of the padded value remain; e.g. "AB" gives "AB" plus 23 spaces,
        // stored with those spaces.
        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(0, 25)).Substring(0, 25);
        // Takes characters 25 to 29 of the value padded to 30; a value of 25 characters or fewer
        // leaves WAREHOUSE as five spaces, and anything past 30 characters is dropped.
        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(25, 5)).Substring(0, 5);
      }
    }

    public string DISSECTION
    {
       get
      {
        return paramSQLsadlysum[12].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[12].Value= value;
      }
    }

    public string DISSECTION_COS
    {
       get
      {
        return paramSQLsadlysum[13].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[13].Value= value;
      }
    }

    public string PROD_GROUP
    {
      get
      {
        return paramSQLsadlysum[14].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[14].Value= value;
      }
    }

    public decimal DECIMAL_PLACES
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[15].Value);
      }
      set
      {
        paramSQLsadlysum[15].Value= value;
      }
    }

    public decimal QUANTITY
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[16].Value);
      }
      set
      {
        paramSQLsadlysum[16].Value= value;
      }
    }

    public decimal PRICE
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[17].Value);
      }
      set
      {
        paramSQLsadlysum[17].Value= value;
      }
    }

    public decimal DISCOUNT
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[18].Value);
      }
      set
      {
        paramSQLsadlysum[18].Value= value;
      }
    }

    public decimal TAX
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[19].Value);
      }
      set
      {
        paramSQLsadlysum[19].Value= value;
      }
    }

    public decimal EXTENSION
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[20].Value);
      }
      set
      {
        paramSQLsadlysum[20].Value= value;
      }
    }

    public decimal COST
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[21].Value);
      }
      set
      {
        paramSQLsadlysum[21].Value= value;
      }
    }

    public decimal EDIT_STATUS
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[22].Value);
      }
      set
      {
        paramSQLsadlysum[22].Value= value;
      }
    }

    public decimal SPARE_NUM_1
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[23].Value);
      }
      set
      {
        paramSQLsadlysum[23].Value= value;
      }
    }

    public decimal SPARE_NUM_2
    {
      get
      {
        return Convert.ToDecimal(paramSQLsadlysum[24].Value);
      }
      set
      {
        paramSQLsadlysum[24].Value= value;
      }
    }

    public string SPARE_STR
    {
      get
      {
        return paramSQLsadlysum[25].Value.ToString().TrimEnd();
      }
      set
      {
        paramSQLsadlysum[25].Value= value;
      }
    }
    
    /// <summary>
    /// Reads and writes columns by position 0 to 26; positions up to 11 match the parameter slots,
    /// 12 is CODE_AND_WH, and each position from 13 on uses parameter slot position minus one.
    /// </summary>
    public object this[int index]
    {
      get
      {
        // Each case converts in the same way as the matching typed property, so the result is
        // boxed as int, string, decimal or DateTime.
        switch (index)
        {
          case 0:
            return Convert.ToInt32(paramSQLsadlysum[0].Value);
          case 1:
            return paramSQLsadlysum[1].Value.ToString().TrimEnd();
          case 2:
            return Convert.ToDecimal(paramSQLsadlysum[2].Value);
          case 3:
            return paramSQLsadlysum[3].Value.ToString().TrimEnd();
          case 4:
            return Convert.ToDateTime(paramSQLsadlysum[4].Value);
          case 5:
            return paramSQLsadlysum[5].Value.ToString().TrimEnd();
          case 6:
            return Convert.ToDecimal(paramSQLsadlysum[6].Value);
          case 7:
            return paramSQLsadlysum[7].Value.ToString().TrimEnd();
          case 8:
            return paramSQLsadlysum[8].Value.ToString().TrimEnd();
          case 9:
            return paramSQLsadlysum[9].Value.ToString().TrimEnd();
          case 10:
            return paramSQLsadlysum[10].Value.ToString().TrimEnd();
          case 11:
            return paramSQLsadlysum[11].Value.ToString().TrimEnd();
          case 12:
            // Same calculation as the CODE_AND_WH getter.
            return STOCK_CODE.PadRight(25).Substring(0, 25) + WAREHOUSE.PadRight(5).Substring(0, 5).TrimEnd();
          case 13:
            // From here the parameter slot is one less than the position, because position 12 is
            // the virtual column.
            return paramSQLsadlysum[12].Value.ToString().TrimEnd();
          case 14:
            return paramSQLsadlysum[13].Value.ToString().TrimEnd();
          case 15:
            return paramSQLsadlysum[14].Value.ToString().TrimEnd();
          case 16:
            return Convert.ToDecimal(paramSQLsadlysum[15].Value);
          case 17:
            return Convert.ToDecimal(paramSQLsadlysum[16].Value);
          case 18:
            return Convert.ToDecimal(paramSQLsadlysum[17].Value);
          case 19:
            return Convert.ToDecimal(paramSQLsadlysum[18].Value);
          case 20:
            return Convert.ToDecimal(paramSQLsadlysum[19].Value);
          case 21:
            return Convert.ToDecimal(paramSQLsadlysum[20].Value);
          case 22:
            return Convert.ToDecimal(paramSQLsadlysum[21].Value);
          case 23:
            return Convert.ToDecimal(paramSQLsadlysum[22].Value);
          case 24:
            return Convert.ToDecimal(paramSQLsadlysum[23].Value);
          case 25:
            return Convert.ToDecimal(paramSQLsadlysum[24].Value);
          case 26:
            return paramSQLsadlysum[25].Value.ToString().TrimEnd();
        
          // Positions outside 0 to 26 read as an empty string instead of throwing.
          default:
            return string.Empty;
        }
      }
    // Writes the value unconverted into the slot for the position; only positions 4 and 12 apply
    // extra handling.
    set
    {
      switch (index)
      {
        case 0:
          paramSQLsadlysum[0].Value = value;
          break;
        case 1:
          paramSQLsadlysum[1].Value = value;
          break;
        case 2:
          paramSQLsadlysum[2].Value = value;
          break;
        case 3:
          paramSQLsadlysum[3].Value = value;
          break;
        case 4:
          // Same date floor as the DATE setter.
          paramSQLsadlysum[4].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
          break;
        case 5:
          paramSQLsadlysum[5].Value = value;
          break;
        case 6:
          paramSQLsadlysum[6].Value = value;
          break;
        case 7:
          paramSQLsadlysum[7].Value = value;
          break;
        case 8:
          paramSQLsadlysum[8].Value = value;
          break;
        case 9:
          paramSQLsadlysum[9].Value = value;
          break;
        case 10:
          paramSQLsadlysum[10].Value = value;
          break;
        case 11:
          paramSQLsadlysum[11].Value = value;
          break;
        case 12:
          // Same fixed-width split as the CODE_AND_WH setter: 25 characters to STOCK_CODE, then 5
          // to WAREHOUSE.
          STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(0, 25)).Substring(0, 25);
          WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(25, 5)).Substring(0, 5);
          break;
        // Parameter slot is again the position minus one for all positions after the virtual
        // column.
        case 13:
          paramSQLsadlysum[12].Value = value;
          break;
        case 14:
          paramSQLsadlysum[13].Value = value;
          break;
        case 15:
          paramSQLsadlysum[14].Value = value;
          break;
        case 16:
          paramSQLsadlysum[15].Value = value;
          break;
        case 17:
          paramSQLsadlysum[16].Value = value;
          break;
        case 18:
          paramSQLsadlysum[17].Value = value;
          break;
        case 19:
          paramSQLsadlysum[18].Value = value;
          break;
        case 20:
          paramSQLsadlysum[19].Value = value;
          break;
        case 21:
          paramSQLsadlysum[20].Value = value;
          break;
        case 22:
          paramSQLsadlysum[21].Value = value;
          break;
        case 23:
          paramSQLsadlysum[22].Value = value;
          break;
        case 24:
          paramSQLsadlysum[23].Value = value;
          break;
        case 25:
          paramSQLsadlysum[24].Value = value;
          break;
        case 26:
          paramSQLsadlysum[25].Value = value;
          break;        
        // Writes to positions outside 0 to 26 are ignored.
        default:
          break;
      }
    }
    }
  }
}
