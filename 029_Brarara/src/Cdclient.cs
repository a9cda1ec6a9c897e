/*
 * Keeps one row of the cdclient table in memory as 29 SqlParameter objects, which serve both as
 * the current record buffer and as the argument list handed to SqlInterface. Open gets a table
 * number from SqlInterface. Find, Save, Reread, Delete and ZeroFile then pass the buffer and that
 * number back, and record the outcome in the _found and _status flags. The named properties and
 * the integer indexer read and write the same parameter Values by position, trimming strings on
 * read and raising early dates to the SQL Server datetime minimum on write. Because _tableNumber
 * stays 0 until Open runs, Open must come before any record or statistics call.
 */
namespace Brarara
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  
  /// <summary>
  /// Implements the AbstractTable operations for the cdclient table by forwarding them to the
  /// shared SqlInterface and keeping the record state in the fields below.
  /// </summary>
  public class Cdclient : AbstractTable
  {
    /// <summary>
    /// Holds the reference passed to the constructor, so every table object built from the same
    /// SqlInterface works through that one instance.
    /// </summary>
    internal SqlInterface SqlInterface;
    internal bool _fileIsOpen;
    /// <summary>
    /// Set from SqlGetRecord, SqlReread or SqlPutRecord results, and reset to false by Clear,
    /// Close, Delete and ZeroFile.
    /// </summary>
    internal bool _found;
    /// <summary>
    /// True while the buffer holds a record read or written successfully; Reread checks it before
    /// going to the database.
    /// </summary>
    internal bool _status;
    internal int _tableNumber;
    internal int _fileMode;
    /// <summary>
    /// Reported by FileStat: Close sets 0, Open and ZeroFile set 1, and a successful Find sets 3.
    /// </summary>
    internal int _openStatus;
    internal Utilities Utilities = new Utilities();
    /// <summary>
    /// Array position equals column position: index 0 is RECNUM, 1 to 28 follow the constructor
    /// order, and the indexer uses the same numbering.
    /// </summary>
    internal SqlParameter[] paramSQLcdclient = new SqlParameter[29];
	/// <summary>
	/// Clear puts this date into the three DateTime columns to mean no date; at 1900 it lies inside
	/// the SQL Server datetime range.
	/// </summary>
	internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
	/// <summary>
	/// Lower bound for the date setters, because SQL Server datetime cannot store anything earlier
	/// than 1753-01-01.
	/// </summary>
	internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
	internal string _fileName = "cdclient";
	/// <summary>
	/// Empty, so it adds nothing to the column count that Contains and Ordinal pass on (29 + 0 =
	/// 29).
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0] {  };
    /// <summary>
    /// Builds each parameter with its SQL type and, for VarChar columns, its maximum length, then
    /// clears the buffer.
    /// </summary>
    public Cdclient(ref SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;
      paramSQLcdclient[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
      paramSQLcdclient[1] = new SqlParameter("@SURNAME", SqlDbType.VarChar,20);
      paramSQLcdclient[2] = new SqlParameter("@FIRST_NAME", SqlDbType.VarChar,20);
      paramSQLcdclient[3] = new SqlParameter("@INITIALS", SqlDbType.VarChar,3);
      paramSQLcdclient[4] = new SqlParameter("@TITLE", SqlDbType.VarChar,4);
      paramSQLcdclient[5] = new SqlParameter("@POSITION", SqlDbType.VarChar,20);
      paramSQLcdclient[6] = new SqlParameter("@RATING", SqlDbType.VarChar,1);
      paramSQLcdclient[7] = new SqlParameter("@FIRST_CONTACT", SqlDbType.DateTime);
      paramSQLcdclient[8] = new SqlParameter("@LAST_CONTACT", SqlDbType.DateTime);
      paramSQLcdclient[9] = new SqlParameter("@FOLLOW_UP", SqlDbType.DateTime);
      paramSQLcdclient[10] = new SqlParameter("@CONSULTANT", SqlDbType.VarChar,10);
      paramSQLcdclient[11] = new SqlParameter("@SOURCE", SqlDbType.VarChar,20);
      paramSQLcdclient[12] = new SqlParameter("@CATEGORY", SqlDbType.VarChar,3);
      paramSQLcdclient[13] = new SqlParameter("@INTEREST", SqlDbType.VarChar,3);
      paramSQLcdclient[14] = new SqlParameter("@COMPANY", SqlDbType.VarChar,35);
      paramSQLcdclient[15] = new SqlParameter("@BUSINESS_TYPE", SqlDbType.VarChar,20);
      paramSQLcdclient[16] = new SqlParameter("@ADDRESS1", SqlDbType.VarChar,30);
      paramSQLcdclient[17] = new SqlParameter("@ADDRESS2", SqlDbType.VarChar,30);
      paramSQLcdclient[18] = new SqlParameter("@ADDRESS3", SqlDbType.VarChar,30);
      paramSQLcdclient[19] = new SqlParameter("@SUBURB", SqlDbType.VarChar,15);
      paramSQLcdclient[20] = new SqlParameter("@POST_CODE", SqlDbType.VarChar,10);
      paramSQLcdclient[21] = new SqlParameter("@COUNTRY", SqlDbType.VarChar,20);
      paramSQLcdclient[22] = new SqlParameter("@PHONE_W1", SqlDbType.VarChar,15);
      paramSQLcdclient[23] = new SqlParameter("@PHONE_W2", SqlDbType.VarChar,15);
      paramSQLcdclient[24] = new SqlParameter("@PHONE_H", SqlDbType.VarChar,15);
      paramSQLcdclient[25] = new SqlParameter("@COMMENT1", SqlDbType.VarChar,60);
      paramSQLcdclient[26] = new SqlParameter("@COMMENT2", SqlDbType.VarChar,60);
      paramSQLcdclient[27] = new SqlParameter("@COMMENT3", SqlDbType.VarChar,60);
      paramSQLcdclient[28] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,100);
      // Every parameter Value is null until this runs, and the string getters call ToString on
      // Value, so they would throw without it.
      Clear();
    }
    /// <summary>
    /// Resets the buffer to empty values: 0 for RECNUM, empty strings for text and _baseDate for
    /// the three dates. The record flags are cleared as well; table number and open state stay as
    /// they are.
    /// </summary>
    public override void Clear()
    {
      {
        paramSQLcdclient[0].Value = 0;
        paramSQLcdclient[1].Value = string.Empty;
        paramSQLcdclient[2].Value = string.Empty;
        paramSQLcdclient[3].Value = string.Empty;
        paramSQLcdclient[4].Value = string.Empty;
        paramSQLcdclient[5].Value = string.Empty;
        paramSQLcdclient[6].Value = string.Empty;
        // Assigns _baseDate directly instead of going through the date setters; this needs no
        // clamping because 1900 is later than 1753.
        paramSQLcdclient[7].Value = _baseDate;
        paramSQLcdclient[8].Value = _baseDate;
        paramSQLcdclient[9].Value = _baseDate;
        paramSQLcdclient[10].Value = string.Empty;
        paramSQLcdclient[11].Value = string.Empty;
        paramSQLcdclient[12].Value = string.Empty;
        paramSQLcdclient[13].Value = string.Empty;
        paramSQLcdclient[14].Value = string.Empty;
        paramSQLcdclient[15].Value = string.Empty;
        paramSQLcdclient[16].Value = string.Empty;
        paramSQLcdclient[17].Value = string.Empty;
        paramSQLcdclient[18].Value = string.Empty;
        paramSQLcdclient[19].Value = string.Empty;
        paramSQLcdclient[20].Value = string.Empty;
        paramSQLcdclient[21].Value = string.Empty;
        paramSQLcdclient[22].Value = string.Empty;
        paramSQLcdclient[23].Value = string.Empty;
        paramSQLcdclient[24].Value = string.Empty;
        paramSQLcdclient[25].Value = string.Empty;
        paramSQLcdclient[26].Value = string.Empty;
        paramSQLcdclient[27].Value = string.Empty;
        paramSQLcdclient[28].Value = string.Empty;
        _status = false;
        _found = false;
      }
    }
    /// <summary>
    /// Changes only local state: the flags and _openStatus are reset, and SqlInterface is not
    /// called, so _tableNumber keeps its last value.
    /// </summary>
    public override void Close()
    {
      {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
      }
    }
    /// <summary>
    /// Sends the whole parameter buffer to SqlDeleteRecord. The buffer values stay in place, but
    /// the flags then report no current record.
    /// </summary>
    public override void Delete()
    {
      {
        SqlInterface.SqlDeleteRecord(ref paramSQLcdclient, _tableNumber);
        _status = false;
        _found = false;
      }
    }
    /// <summary>
    /// Each shorter FileDef overload fills the arguments it lacks with throwaway locals and calls
    /// the next longer overload, so every call ends in the seven-argument version.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      {
        int x2 = 0;
        int x3 = 0;
        int x4 = 0;
        int x5 = 0;
        int x6 = 0;
        string x7 = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref x2, ref x3, ref x4, ref x5, ref x6, ref x7);
      }
    }
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      {
        int x2 = 0;
        int x3 = 0;
        int x4 = 0;
        int x5 = 0;
        string x6 = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x2, ref x3, ref x4, ref x5, ref x6);
      }
    }
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      {
        int x2 = 0;
        int x3 = 0;
        int x4 = 0;
        string x5 = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x2, ref x3, ref x4, ref x5);
      }
    }
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      {
        int x2 = 0;
        int x3 = 0;
        string x4 = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x2, ref x3, ref x4);
      }
    }
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      {
        int x2 = 0;
        string x3 = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref x2, ref x3);
      }
    }
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      {
        string x2 = string.Empty;
        this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x2);
      }
    }
    /// <summary>
    /// Overwrites the caller's Flags, FileVersion and CompressionTable with fixed values whatever
    /// they held before, then has SqlGetTableStats fill the four size figures for this table
    /// number.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      {
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
      }
    }
    /// <summary>
    /// Supplies a throwaway local for FileMode and delegates to the three-argument overload.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      {
        int x2 = 0;
        this.FileStat(ref Filename, ref OpenStatus, ref x2);
      }
    }
    /// <summary>
    /// Reports the fixed table name and the current _openStatus and _fileMode, with no database
    /// call.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
      }
    }
    /// <summary>
    /// Passes relativeOperator and index unchanged to SqlGetRecord, which reads into
    /// paramSQLcdclient by ref. The bool it returns becomes _found, _status and the caller's FOUND.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      {
        _found = SqlInterface.SqlGetRecord(ref paramSQLcdclient, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found)
        {
          // A miss leaves _openStatus at its previous value, for example 1 after Open.
          _openStatus = 3;
        };
        FOUND = _found;
      }
    }
    /// <summary>
    /// Stores the number SqlOpenTable returns for the name "cdclient"; every later SqlInterface
    /// call in this class identifies the table by that number.
    /// </summary>
    public override void Open()
    {
      {
        _tableNumber = SqlInterface.SqlOpenTable("cdclient");
        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
      }
    }
    /// <summary>
    /// Empty body; calling it has no effect on this table.
    /// </summary>
    public override void Relate()
    {
    }
    /// <summary>
    /// Refreshes the buffer from the database only when a current record exists.
    /// </summary>
    public override void Reread()
    {
      {
        // With _status false the database is skipped, and the line below just copies _found into
        // _status.
        if (_status)
        {
          _found = SqlInterface.SqlReread(ref paramSQLcdclient, _tableNumber);
        };
        _status = _found;
      }
    }
    /// <summary>
    /// Writes the buffer through SqlPutRecord and keeps its result as both _found and _status, so a
    /// failed save leaves no current record.
    /// </summary>
    public override void Save()
    {
      {
        _found = SqlInterface.SqlPutRecord(ref paramSQLcdclient, _tableNumber);
        _status = _found;
      }
    }
    /// <summary>
    /// Calls SqlUnlock with no table number, so this class does not pass any table-specific scope.
    /// </summary>
    public override void Unlock()
    {
      {
        SqlInterface.SqlUnlock();
      }
    }
    /// <summary>
    /// Empties the table through SqlTruncateTable, then resets the flags, sets _openStatus to 1 and
    /// clears the buffer.
    /// </summary>
    public override void ZeroFile()
    {
      {
        _found = SqlInterface.SqlTruncateTable(_tableNumber);
        _status = false;
        // Sets _found to false here, so the bool stored from SqlTruncateTable on the line above is
        // replaced before anything reads it.
        _found = false;
        _openStatus = 1;
        this.Clear();
      }
    }
    /// <summary>
    /// Gives Utilities the caller's DataTable and the current parameter buffer, so a row is built
    /// from whatever the buffer holds at call time.
    /// </summary>
    public void AddCurrentRowToTable(ref DataTable dt)
    {
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcdclient);
    }
    /// <summary>
    /// Looks up the name in SqlInterface.NexusFieldNames for this table number, limited to the 29
    /// column slots computed on the next line.
    /// </summary>
    public bool Contains(string ColumnName)
    {
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLcdclient.Length + this.overlapFieldNumbers.Length);
    }
    /// <summary>
    /// Builds the table from _fileName and the parameter array, which carry the column names, SQL
    /// types and sizes set in the constructor.
    /// </summary>
    public DataTable CreateDataTable()
    {
      return Utilities.CreateDataTable(_fileName, ref paramSQLcdclient);
    }
    /// <summary>
    /// Returns the flag left by the last Find, Save, Reread, Delete, Clear, Close or ZeroFile.
    /// </summary>
    public bool Found()
    {
      return _found;
    }
    /// <summary>
    /// Precision and Scale below follow the same pattern as this method: each receives the
    /// parameter array and so works from the definitions set in the constructor.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLcdclient);
    }
    /// <summary>
    /// Resolves the column name through the same field-name list and 29-column count as Contains.
    /// </summary>
    public int Ordinal(string ColumnName)
    {
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLcdclient.Length + this.overlapFieldNumbers.Length);
    }
    public int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLcdclient);
    }
    public int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLcdclient);
    }
    public int TableNumber()
    {
      return _tableNumber;
    }
    /// <summary>
    /// Convert.ToInt32 also accepts a Value of another numeric type or a numeric string, for
    /// example one stored through the indexer setter.
    /// </summary>
    public int RECNUM
    {
      get
      {
        return Convert.ToInt32(paramSQLcdclient[0].Value);
      }
      set
      {
        paramSQLcdclient[0].Value = value;
      }
    }
    public string SURNAME
    {
      get
      {
        // TrimEnd with an empty character array removes trailing white space, so "SMITH   " reads
        // back as "SMITH". The setter stores the value untrimmed.
        return this.paramSQLcdclient[1].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[1].Value = value;
      }
    }
    public string FIRST_NAME
    {
      get
      {
        return this.paramSQLcdclient[2].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[2].Value = value;
      }
    }
    public string INITIALS
    {
      get
      {
        return this.paramSQLcdclient[3].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[3].Value = value;
      }
    }
    public string TITLE
    {
      get
      {
        return this.paramSQLcdclient[4].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[4].Value = value;
      }
    }
    public string POSITION
    {
      get
      {
        return this.paramSQLcdclient[5].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[5].Value = value;
      }
    }
    public string RATING
    {
      get
      {
        return this.paramSQLcdclient[6].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[6].Value = value;
      }
    }
    /// <summary>
    /// Each date getter converts whatever object is stored, so a string placed at index 7 through
    /// the indexer is parsed here.
    /// </summary>
    public DateTime FIRST_CONTACT
    {
      get
      {
        return Convert.ToDateTime(paramSQLcdclient[7].Value);
      }
      set
      {
        // Values at or before 1753-01-01 become _sqlMinDate. For example, DateTime.MinValue
        // (0001-01-01) is stored as 1753-01-01, while 1900-01-01 passes through unchanged.
        paramSQLcdclient[7].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
      }
    }
    public DateTime LAST_CONTACT
    {
      get
      {
        return Convert.ToDateTime(paramSQLcdclient[8].Value);
      }
      set
      {
        paramSQLcdclient[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
      }
    }
    public DateTime FOLLOW_UP
    {
      get
      {
        return Convert.ToDateTime(paramSQLcdclient[9].Value);
      }
      set
      {
        paramSQLcdclient[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
      }
    }
    public string CONSULTANT
    {
      get
      {
        return this.paramSQLcdclient[10].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[10].Value = value;
      }
    }
    public string SOURCE
    {
      get
      {
        return this.paramSQLcdclient[11].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[11].Value = value;
      }
    }
    public string CATEGORY
    {
      get
      {
        return this.paramSQLcdclient[12].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[12].Value = value;
      }
    }
    public string INTEREST
    {
      get
      {
        return this.paramSQLcdclient[13].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[13].Value = value;
      }
    }
    public string COMPANY
    {
      get
      {
        return this.paramSQLcdclient[14].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[14].Value = value;
      }
    }
    public string BUSINESS_TYPE
    {
      get
      {
        return this.paramSQLcdclient[15].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[15].Value = value;
      }
    }
    public string ADDRESS1
    {
      get
      {
        return this.paramSQLcdclient[16].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[16].Value = value;
      }
    }
    public string ADDRESS2
    {
      get
      {
        return this.paramSQLcdclient[17].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[17].Value = value;
      }
    }
    public string ADDRESS3
    {
      get
      {
        return this.paramSQLcdclient[18].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[18].Value = value;
      }
    }
    public string SUBURB
    {
      get
      {
        return this.paramSQLcdclient[19].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[19].Value = value;
      }
    }
    public string POST_CODE
    {
      get
      {
        return this.paramSQLcdclient[20].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[20].Value = value;
      }
    }
    public string COUNTRY
    {
      get
      {
        return this.paramSQLcdclient[21].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[21].Value = value;
      }
    }
    public string PHONE_W1
    {
      get
      {
        return this.paramSQLcdclient[22].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[22].Value = value;
      }
    }
    public string PHONE_W2
    {
      get
      {
        return this.paramSQLcdclient[23].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[23].Value = value;
      }
    }
    public string PHONE_H
    {
      get
      {
        return this.paramSQLcdclient[24].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[24].Value = value;
      }
    }
    public string COMMENT1
    {
      get
      {
        return this.paramSQLcdclient[25].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[25].Value = value;
      }
    }
    public string COMMENT2
    {
      get
      {
        return this.paramSQLcdclient[26].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[26].Value = value;
      }
    }
    public string COMMENT3
    {
      get
      {
        return this.paramSQLcdclient[27].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[27].Value = value;
      }
    }
    /// <summary>
    /// Setters from here back to SURNAME store the value unchecked; length limits are left to the
    /// VarChar sizes declared in the constructor.
    /// </summary>
    public string SPARE_STR
    {
      get
      {
        return this.paramSQLcdclient[28].Value.ToString().TrimEnd(new char[0]);
      }
      set
      {
        paramSQLcdclient[28].Value = value;
      }
    }
    /// <summary>
    /// Gives numbered access to the same columns as the named properties, using positions 0 to 28
    /// from the constructor.
    /// </summary>
    public object this[int index]
    {
      get
      {
        // Each case goes through the named property, so the integer conversion, string trimming
        // and date conversion apply here too.
        switch (index)
        {
          case 0:
            return this.RECNUM;
          case 1:
            return this.SURNAME;
          case 2:
            return this.FIRST_NAME;
          case 3:
            return this.INITIALS;
          case 4:
            return this.TITLE;
          case 5:
            return this.POSITION;
          case 6:
            return this.RATING;
          case 7:
            return this.FIRST_CONTACT;
          case 8:
            return this.LAST_CONTACT;
          case 9:
            return this.FOLLOW_UP;
          case 10:
            return this.CONSULTANT;
          case 11:
            return this.SOURCE;
          case 12:
            return this.CATEGORY;
          case 13:
            return this.INTEREST;
          case 14:
            return this.COMPANY;
          case 15:
            return this.BUSINESS_TYPE;
          case 16:
            return this.ADDRESS1;
          case 17:
            return this.ADDRESS2;
          case 18:
            return this.ADDRESS3;
          case 19:
            return this.SUBURB;
          case 20:
            return this.POST_CODE;
          case 21:
            return this.COUNTRY;
          case 22:
            return this.PHONE_W1;
          case 23:
            return this.PHONE_W2;
          case 24:
            return this.PHONE_H;
          case 25:
            return this.COMMENT1;
          case 26:
            return this.COMMENT2;
          case 27:
            return this.COMMENT3;
          case 28:
            return this.SPARE_STR;
        // Indexes outside 0 to 28 return an empty string instead of throwing.
        default:
            return string.Empty;
        };
      }
      // Writes straight into the parameter Values, bypassing the property setters. Strings are
      // stored untrimmed, and an index outside 0 to 28 matches no case and is ignored.
      set
      {
        switch (index)
        {
          case 0:
            paramSQLcdclient[0].Value = value;
            break;
          case 1:
            paramSQLcdclient[1].Value = value;
            break;
          case 2:
            paramSQLcdclient[2].Value = value;
            break;
          case 3:
            paramSQLcdclient[3].Value = value;
            break;
          case 4:
            paramSQLcdclient[4].Value = value;
            break;
          case 5:
            paramSQLcdclient[5].Value = value;
            break;
          case 6:
            paramSQLcdclient[6].Value = value;
            break;
          case 7:
            // The object is converted only for the comparison; the original value, possibly a
            // string, is what gets stored when it is later than 1753-01-01.
            paramSQLcdclient[7].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            break;
          case 8:
            paramSQLcdclient[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            break;
          case 9:
            paramSQLcdclient[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            break;
          case 10:
            paramSQLcdclient[10].Value = value;
            break;
          case 11:
            paramSQLcdclient[11].Value = value;
            break;
          case 12:
            paramSQLcdclient[12].Value = value;
            break;
          case 13:
            paramSQLcdclient[13].Value = value;
            break;
          case 14:
            paramSQLcdclient[14].Value = value;
            break;
          case 15:
            paramSQLcdclient[15].Value = value;
            break;
          case 16:
            paramSQLcdclient[16].Value = value;
            break;
          case 17:
            paramSQLcdclient[17].Value = value;
            break;
          case 18:
            paramSQLcdclient[18].Value = value;
            break;
          case 19:
            paramSQLcdclient[19].Value = value;
            break;
          case 20:
            paramSQLcdclient[20].Value = value;
            break;
          case 21:
            paramSQLcdclient[21].Value = value;
            break;
          case 22:
            paramSQLcdclient[22].Value = value;
            break;
          case 23:
            paramSQLcdclient[23].Value = value;
            break;
          case 24:
            paramSQLcdclient[24].Value = value;
            break;
          case 25:
            paramSQLcdclient[25].Value = value;
            break;
          case 26:
            paramSQLcdclient[26].Value = value;
            break;
          case 27:
            paramSQLcdclient[27].Value = value;
            break;
          case 28:
            paramSQLcdclient[28].Value = value;
            // Index 28 is the last column; adding a column means extending the array size, the
            // constructor, Clear, a property and both switch statements together.
            break;
        };
      }
    }
  }
}
