/*
 * Keeps one row of the cbhistry table in memory as an array of 29 SqlParameter objects and moves
 * it to and from the database through SqlInterface. Open gets the table number that every later
 * SqlInterface call is given, so calls made before Open pass table number 0. Typed properties and
 * an integer indexer read and write the parameter values directly: strings are trimmed on read,
 * and dates are raised to a floor on write. Find, Save and Reread keep the _found and _status
 * flags in step with the last database result. Reread only goes to the database when the previous
 * call succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
/// <summary>
/// Implements the AbstractTable members for one table. The parameter array acts both as the
/// current-record buffer and as the SQL parameters: it is passed by ref to every SqlInterface
/// record call, so the values the properties expose are the ones those calls are given.
/// </summary>
public class Cbhistry : AbstractTable
{
  /// <summary>
  /// Set once by the constructor; besides the record calls, its NexusFieldNames list is read by
  /// Contains and Ordinal.
  /// </summary>
  internal SqlInterface SqlInterface;
  /// <summary>
  /// Set true by Open and false by Close; nothing else in this class reads or changes it.
  /// </summary>
  internal bool _fileIsOpen;
  /// <summary>
  /// Result of the last Find, Save or Reread; cleared by Clear, Close, Delete and ZeroFile, and
  /// returned by Found().
  /// </summary>
  internal bool _found;
  /// <summary>
  /// Gate for Reread: it only becomes true when Find, Save or Reread returns true, and every other
  /// state change sets it false.
  /// </summary>
  internal bool _status;
  internal int _tableNumber;
  internal int _fileMode;
  /// <summary>
  /// Takes the value 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find; a
  /// failed Find leaves it as it was.
  /// </summary>
  internal int _openStatus;

  internal Brarara.Utilities Utilities = new Brarara.Utilities();
  /// <summary>
  /// The position of each parameter is fixed by the constructor, and the properties, the indexer
  /// and Clear all address parameters by that position, so reordering entries breaks all three.
  /// </summary>
  internal System.Data.SqlClient.SqlParameter[] paramSQLcbhistry = new System.Data.SqlClient.SqlParameter[29];
  /// <summary>
  /// Default date that Clear writes straight into the DATE parameter, bypassing the floor that the
  /// DATE setter applies.
  /// </summary>
  internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
  /// <summary>
  /// Floor used by the DATE setter and indexer position 3; it matches the lowest value SQL Server's
  /// datetime type accepts.
  /// </summary>
  internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
  internal string _fileName = "cbhistry";
  /// <summary>
  /// Position 10 of the indexer is DISS_TYPE, a composed field with no parameter of its own.
  /// Contains and Ordinal add this array's length to the parameter count, giving 29 + 1 = 30
  /// positions, the same 0 to 29 range the indexer handles.
  /// </summary>
  internal int[] overlapFieldNumbers = {
    10
  };
  
  /// <summary>
  /// Builds the 29 parameters with their SQL types and VarChar sizes. Clear runs last, so every
  /// parameter holds a non-null value before any string getter calls Value.ToString().
  /// </summary>
  public Cbhistry(ref SqlInterface SQLInt)
  {
    SqlInterface = SQLInt;
    paramSQLcbhistry[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
    paramSQLcbhistry[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
    paramSQLcbhistry[2] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);
    paramSQLcbhistry[3] = new SqlParameter("@DATE", SqlDbType.DateTime);
    paramSQLcbhistry[4] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
    paramSQLcbhistry[5] = new SqlParameter("@YEAR", SqlDbType.Decimal);
    paramSQLcbhistry[6] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 1);
    paramSQLcbhistry[7] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);
    paramSQLcbhistry[8] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
    paramSQLcbhistry[9] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
    paramSQLcbhistry[10] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
    paramSQLcbhistry[11] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
    paramSQLcbhistry[12] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 20);
    paramSQLcbhistry[13] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
    paramSQLcbhistry[14] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
    paramSQLcbhistry[15] = new SqlParameter("@TAX", SqlDbType.Decimal);
    paramSQLcbhistry[16] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal);
    paramSQLcbhistry[17] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);
    paramSQLcbhistry[18] = new SqlParameter("@XREF_TRAN", SqlDbType.VarChar, 20);
    paramSQLcbhistry[19] = new SqlParameter("@XREF_TYPE", SqlDbType.VarChar, 1);
    paramSQLcbhistry[20] = new SqlParameter("@DISP_INC_EXCL", SqlDbType.VarChar, 1);
    paramSQLcbhistry[21] = new SqlParameter("@BATCH_NO", SqlDbType.Decimal);
    paramSQLcbhistry[22] = new SqlParameter("@AGE", SqlDbType.VarChar, 1);
    paramSQLcbhistry[23] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
    paramSQLcbhistry[24] = new SqlParameter("@CB_ONLY_TRAN", SqlDbType.VarChar, 1);
    paramSQLcbhistry[25] = new SqlParameter("@SURCHARGE", SqlDbType.Decimal);
    paramSQLcbhistry[26] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
    paramSQLcbhistry[27] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
    paramSQLcbhistry[28] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
    Clear();
  }
  
  /// <summary>
  /// Resets every value to an empty string, 0 or _baseDate and drops the found and status flags. It
  /// leaves _fileIsOpen, _openStatus and _tableNumber as they were, so it can be used between
  /// records without reopening.
  /// </summary>
  public override void Clear()
  {
      paramSQLcbhistry[0].Value = 0;
      paramSQLcbhistry[1].Value = string.Empty;
      paramSQLcbhistry[2].Value = string.Empty;
      paramSQLcbhistry[3].Value = _baseDate;
      paramSQLcbhistry[4].Value = 0;
      paramSQLcbhistry[5].Value = 0;
      paramSQLcbhistry[6].Value = string.Empty;
      paramSQLcbhistry[7].Value = string.Empty;
      paramSQLcbhistry[8].Value = string.Empty;
      paramSQLcbhistry[9].Value = string.Empty;
      paramSQLcbhistry[10].Value = string.Empty;
      paramSQLcbhistry[11].Value = 0;
      paramSQLcbhistry[12].Value = string.Empty;
      paramSQLcbhistry[13].Value = string.Empty;
      paramSQLcbhistry[14].Value = 0;
      paramSQLcbhistry[15].Value = 0;
      paramSQLcbhistry[16].Value = 0;
      paramSQLcbhistry[17].Value = 0;
      paramSQLcbhistry[18].Value = string.Empty;
      paramSQLcbhistry[19].Value = string.Empty;
      paramSQLcbhistry[20].Value = string.Empty;
      paramSQLcbhistry[21].Value = 0;
      paramSQLcbhistry[22].Value = string.Empty;
      paramSQLcbhistry[23].Value = string.Empty;
      paramSQLcbhistry[24].Value = string.Empty;
      paramSQLcbhistry[25].Value = 0;
      paramSQLcbhistry[26].Value = 0;
      paramSQLcbhistry[27].Value = 0;
      paramSQLcbhistry[28].Value = string.Empty;
      _status = false;
      _found = false;
  }
  
  /// <summary>
  /// Makes no SqlInterface call: it only resets the flags and the open status. _tableNumber and the
  /// buffer values stay as they were.
  /// </summary>
  public override void Close()
  {
    _status = false;
    _found = false;
    _fileIsOpen = false;
    _openStatus = 0;
  }
  
  /// <summary>
  /// Sends the current buffer values to SqlInterface, so the row it acts on depends on what Find or
  /// the setters left there. Afterwards the flags are cleared, but the buffer is not, so its values
  /// can still be read.
  /// </summary>
  public override void Delete()
  {
    SqlInterface.SqlDeleteRecord(ref paramSQLcbhistry, _tableNumber);
    _status = false;
    _found = false;
  }
  
  /// <summary>
  /// Each shorter FileDef overload fills the outputs it lacks with locals and calls the
  /// seven-argument form; those extra results are then discarded.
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
  
  public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
  {
    // These three outputs are fixed values, whatever the caller passed in. Only the row, column
    // and length figures come from SqlGetTableStats.
    Flags = 0;
    FileVersion = 1;
    CompressionTable = string.Empty;
    SqlInterface.SqlGetTableStats( _tableNumber, ref  CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns,  ref RowLength);
  }
  
  /// <summary>
  /// Discards the file mode and reports only the name and open status.
  /// </summary>
  public override void FileStat(ref string Filename, ref int OpenStatus)
  {
      int FileMode = 0;
      FileStat(ref  Filename, ref  OpenStatus, ref  FileMode);
  }

  public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
  {
      // The name is the fixed _fileName, not anything SqlInterface reports.
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
  }
  
  public override void Find(ref bool FOUND, int relativeOperator, int index)
  {
    // relativeOperator and index are passed through unchanged; the boolean result becomes both
    // _found and _status, which is what lets a later Reread run.
    _found = SqlInterface.SqlGetRecord(ref paramSQLcbhistry, _tableNumber, relativeOperator, index);
    _status = _found;
    if (_found)
    {
      // Only a hit moves the open status to 3. A miss keeps the previous value, which is 1
      // straight after Open.
      _openStatus = 3;
    }
    FOUND = _found;
  }

  public override void Open()
  {
    // Each call asks SqlInterface again and replaces _tableNumber. _status is cleared, so Reread
    // does nothing until a Find or Save succeeds.
    _tableNumber = SqlInterface.SqlOpenTable("cbhistry");
    _fileIsOpen = true;
    _status = false;
    _openStatus = 1;
  }

  public override void Relate()
  {
  }
  
  public override void Reread()
  {
    // Example: after a failed Find both flags are false, so no database call is made and _status
    // stays false. After a successful Find, the SqlReread result replaces _found and then _status.
    if (_status)
    {
      _found = SqlInterface.SqlReread(ref paramSQLcbhistry, _tableNumber);
    }
    _status = _found;
  }

  public override void Save()
  {
    // The put result is stored in both flags, so a successful Save enables a following Reread in
    // the same way a successful Find does.
    _found = SqlInterface.SqlPutRecord(ref paramSQLcbhistry, _tableNumber);
    _status = _found;
  }

  public override void Unlock()
  {
    SqlInterface.SqlUnlock();
  }

  public override void ZeroFile()
  {
    // The flags and open status are reset whatever the truncate returns, and Clear then empties
    // the buffer so no values from before the truncate remain.
    _found = SqlInterface.SqlTruncateTable(_tableNumber);
    _status = false;
    _found = false;
    _openStatus = 1;
    Clear();
  }

 public void AddCurrentRowToTable(ref DataTable dt)
  {
    // Hands the current buffer to Utilities so a DataTable built by CreateDataTable can receive a
    // copy of this row.
    Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcbhistry);
  }

  public bool Contains(string ColumnName)
  {
    // The count passed is 29 parameters plus 1 overlap field, 30 in all, matched against the field
    // names SqlInterface holds for this table number.
    return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLcbhistry.Length + overlapFieldNumbers.Length);
  }

   public DataTable CreateDataTable()
  {
    // The table takes its name from _fileName and its column definitions from the parameter array.
    return (Utilities.CreateDataTable(_fileName, ref paramSQLcbhistry));
  }

  public bool Found()
  {
      return _found;
  }

  public int MaxLength(string ColumnName)
  {
    // MaxLength, Precision and Scale all read the parameter definitions built in the constructor,
    // so changing a type or size there changes what they return.
    return Utilities.MaxLength(ColumnName, ref paramSQLcbhistry);
  }

  public int Ordinal(string ColumnName)
  {
    // Uses the same 30-position count as Contains, so the ordinals line up with the indexer, where
    // DISS_TYPE sits at 10.
    return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLcbhistry.Length + overlapFieldNumbers.Length);
  }

  public int Precision(string ColumnName)
  {
    return Utilities.Precision(ColumnName, ref paramSQLcbhistry);
  }

  public int Scale(string ColumnName)
  {
    return Utilities.Scale(ColumnName, ref paramSQLcbhistry);
  }

  public int TableNumber()
  {
      return _tableNumber;
  }

  public int RECNUM
  {
    // Convert.ToInt32 also accepts the int 0 that Clear stores.
    get { return Convert.ToInt32(paramSQLcbhistry[0].Value); }
    set { paramSQLcbhistry[0].Value = value; }
  }

  public string BRANCH
  {
    // Every string getter trims trailing whitespace, so a stored "AB   " reads back as "AB".
    // Setters store the value untrimmed.
    get { return paramSQLcbhistry[1].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[1].Value = value; }
  }

  public string BANK_ACCOUNT
  {
    get { return paramSQLcbhistry[2].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[2].Value = value; }
  }

  public DateTime DATE
  {
    get { return Convert.ToDateTime(paramSQLcbhistry[3].Value); }
    // A value on or before _sqlMinDate is replaced by _sqlMinDate. Any later value is stored
    // unchanged.
    set {paramSQLcbhistry[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
  }

  public decimal PERIOD
  {
    // The numeric getters convert whatever object is stored, so the int 0 written by Clear reads
    // back as decimal 0.
    get { return Convert.ToDecimal(paramSQLcbhistry[4].Value); }
    set { paramSQLcbhistry[4].Value = value; }
  }

  public decimal YEAR
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[5].Value); }
    set { paramSQLcbhistry[5].Value = value; }
  }

  public string SOURCE
  {
    get { return paramSQLcbhistry[6].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[6].Value = value; }
  }

  public string CODE
  {
    get { return paramSQLcbhistry[7].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[7].Value = value; }
  }

  public string DISSECTION
  {
    get { return paramSQLcbhistry[8].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[8].Value = value; }
  }

  public string TYPE
  {
    get { return paramSQLcbhistry[9].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[9].Value = value; }
  }

  public string DISS_TYPE
  {
    // Example: DISSECTION "AB" and TYPE "C" give "AB" followed by 8 spaces and "C", 11 characters
    // in all. With TYPE empty the result is "AB" plus 8 spaces, because only the TYPE part is
    // trimmed.
    get { return DISSECTION.PadRight(10).Substring(0, 10) + TYPE.PadRight(1).Substring(0, 1).TrimEnd(); }
    set {
        // The value is padded to 11 characters, and the first 10 go to DISSECTION. Example:
        // "ABCDEFGHIJK" stores "ABCDEFGHIJ". The old DISSECTION contributes nothing, because
        // Remove(0, 10) drops its padded text. Characters past the eleventh are lost, and a null
        // value throws at ToString.
        DISSECTION = DISSECTION.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(11).Substring(0, 10)).Substring(0, 10);
        // Character 10 of the padded value becomes TYPE: "ABCDEFGHIJK" gives "K", while "XYZ"
        // gives a space, which the TYPE getter trims to empty.
        TYPE = TYPE.PadRight(1).Remove(0, 1).Insert(0, value.ToString().PadRight(11).Substring(10, 1)).Substring(0, 1);
    }
  }
  
  public string TRAN_NO
  {
    get { return paramSQLcbhistry[10].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[10].Value = value; }
  }

  public decimal LINE_NO
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[11].Value); }
    set { paramSQLcbhistry[11].Value = value; }
  }

  public string REFERENCE
  {
    get { return paramSQLcbhistry[12].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[12].Value = value; }
  }

  public string DESCRIPTION
  {
    get { return paramSQLcbhistry[13].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[13].Value = value; }
  }

  public decimal AMOUNT
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[14].Value); }
    set { paramSQLcbhistry[14].Value = value; }
  }

  public decimal TAX
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[15].Value); }
    set { paramSQLcbhistry[15].Value = value; }
  }

  public decimal TAX_NR_AMOUNT
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[16].Value); }
    set { paramSQLcbhistry[16].Value = value; }
  }

  public decimal EXCHANGE_RATE
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[17].Value); }
    set { paramSQLcbhistry[17].Value = value; }
  }

  public string XREF_TRAN
  {
    get { return paramSQLcbhistry[18].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[18].Value = value; }
  }

  public string XREF_TYPE
  {
    get { return paramSQLcbhistry[19].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[19].Value = value; }
  }

  public string DISP_INC_EXCL
  {
    get { return paramSQLcbhistry[20].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[20].Value = value; }
  }

  public decimal BATCH_NO
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[21].Value); }
    set { paramSQLcbhistry[21].Value = value; }
  }

  public string AGE
  {
    get { return paramSQLcbhistry[22].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[22].Value = value; }
  }

  public string ACTIVE
  {
    get { return paramSQLcbhistry[23].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[23].Value = value; }
  }

  public string CB_ONLY_TRAN
  {
    get { return paramSQLcbhistry[24].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[24].Value = value; }
  }

  public decimal SURCHARGE
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[25].Value); }
    set { paramSQLcbhistry[25].Value = value; }
  }

  public decimal EDIT_STATUS
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[26].Value); }
    set { paramSQLcbhistry[26].Value = value; }
  }

  public decimal SPARE_NUM_1
  {
    get { return Convert.ToDecimal(paramSQLcbhistry[27].Value); }
    set { paramSQLcbhistry[27].Value = value; }
  }

  public string SPARE_STR
  {
    get { return paramSQLcbhistry[28].Value.ToString().TrimEnd(); }
    set { paramSQLcbhistry[28].Value = value; }
  }

   /// <summary>
   /// Positions run from 0 to 29, one more than the parameter array, because position 10 is
   /// DISS_TYPE. Every position above 10 maps to parameter index minus one; for example, 15
   /// (AMOUNT) reads paramSQLcbhistry[14].
   /// </summary>
   public object this[int index]
  {
    get {
      switch (index)
      {
        case 0: //RECNUM
          {
            return (Convert.ToInt32(paramSQLcbhistry[0].Value));
          }
        case 1: //BRANCH
          {
            return (paramSQLcbhistry[1].Value.ToString().TrimEnd());
          }
        case 2: //BANK_ACCOUNT
          {
            return (paramSQLcbhistry[2].Value.ToString().TrimEnd());
          }
        case 3: //DATE
          {
            return (Convert.ToDateTime(paramSQLcbhistry[3].Value));
          }
        case 4: //PERIOD
          {
            return (Convert.ToDecimal(paramSQLcbhistry[4].Value));
          }
        case 5: //YEAR
          {
            return (Convert.ToDecimal(paramSQLcbhistry[5].Value));
          }
        case 6: //SOURCE
          {
            return (paramSQLcbhistry[6].Value.ToString().TrimEnd());
          }
        case 7: //CODE
          {
            return (paramSQLcbhistry[7].Value.ToString().TrimEnd());
          }
        case 8: //DISSECTION
          {
            return (paramSQLcbhistry[8].Value.ToString().TrimEnd());
          }
        case 9: //TYPE
          {
            return (paramSQLcbhistry[9].Value.ToString().TrimEnd());
          }
        case 10: //DISS_TYPE
          {
            // Composed exactly as the DISS_TYPE property does it, from the trimmed DISSECTION and
            // TYPE values.
            return (DISSECTION.PadRight(10).Substring(0, 10) + TYPE.PadRight(1).Substring(0, 1).TrimEnd());
          }
        case 11: //TRAN_NO
          {
            return (paramSQLcbhistry[10].Value.ToString().TrimEnd());
          }
        case 12: //LINE_NO
          {
            return (Convert.ToDecimal(paramSQLcbhistry[11].Value));
          }
        case 13: //REFERENCE
          {
            return (paramSQLcbhistry[12].Value.ToString().TrimEnd());
          }
        case 14: //DESCRIPTION
          {
            return (paramSQLcbhistry[13].Value.ToString().TrimEnd());
          }
        case 15: //AMOUNT
          {
            return (Convert.ToDecimal(paramSQLcbhistry[14].Value));
          }
        case 16: //TAX
          {
            return (Convert.ToDecimal(paramSQLcbhistry[15].Value));
          }
        case 17: //TAX_NR_AMOUNT
          {
            return (Convert.ToDecimal(paramSQLcbhistry[16].Value));
          }
        case 18: //EXCHANGE_RATE
          {
            return (Convert.ToDecimal(paramSQLcbhistry[17].Value));
          }
        case 19: //XREF_TRAN
          {
            return (paramSQLcbhistry[18].Value.ToString().TrimEnd());
          }
        case 20: //XREF_TYPE
          {
            return (paramSQLcbhistry[19].Value.ToString().TrimEnd());
          }
        case 21: //DISP_INC_EXCL
          {
            return (paramSQLcbhistry[20].Value.ToString().TrimEnd());
          }
        case 22: //BATCH_NO
          {
            return (Convert.ToDecimal(paramSQLcbhistry[21].Value));
          }
        case 23: //AGE
          {
            return (paramSQLcbhistry[22].Value.ToString().TrimEnd());
          }
        case 24: //ACTIVE
          {
            return (paramSQLcbhistry[23].Value.ToString().TrimEnd());
          }
        case 25: //CB_ONLY_TRAN
          {
            return (paramSQLcbhistry[24].Value.ToString().TrimEnd());
          }
        case 26: //SURCHARGE
          {
            return (Convert.ToDecimal(paramSQLcbhistry[25].Value));
          }
        case 27: //EDIT_STATUS
          {
            return (Convert.ToDecimal(paramSQLcbhistry[26].Value));
          }
        case 28: //SPARE_NUM_1
          {
            return (Convert.ToDecimal(paramSQLcbhistry[27].Value));
          }
        case 29: //SPARE_STR
          {
            return (paramSQLcbhistry[28].Value.ToString().TrimEnd());
          }
        // An unknown position returns an empty string rather than null or an exception.
        default:
          {
            return String.Empty;
          }
      }
    }
    // Apart from DATE and DISS_TYPE, the object is stored as given, with no conversion. Values
    // outside 0 to 29 are silently ignored.
    set {
      switch (index)
      {
        case 0: //RECNUM
          {
            paramSQLcbhistry[0].Value = value;
            }
            break;
        case 1: //BRANCH
          {
            paramSQLcbhistry[1].Value = value;
            }
            break;
        case 2: //BANK_ACCOUNT
          {
            paramSQLcbhistry[2].Value = value;
            }
            break;
        case 3: //DATE
          {
            // Same floor as the DATE property. A value that Convert.ToDateTime cannot handle
            // throws before anything is stored.
            paramSQLcbhistry[3].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
            break;
        case 4: //PERIOD
          {
            paramSQLcbhistry[4].Value = value;
            }
            break;
        case 5: //YEAR
          {
            paramSQLcbhistry[5].Value = value;
            }
            break;
        case 6: //SOURCE
          {
            paramSQLcbhistry[6].Value = value;
            }
            break;
        case 7: //CODE
          {
            paramSQLcbhistry[7].Value = value;
            }
            break;
        case 8: //DISSECTION
          {
            paramSQLcbhistry[8].Value = value;
            }
            break;
        case 9: //TYPE
          {
            paramSQLcbhistry[9].Value = value;
            }
            break;
        case 10: //DISS_TYPE
          {
            // Splits an 11-character value into DISSECTION and TYPE in the same way the DISS_TYPE
            // setter does.
            DISSECTION = DISSECTION.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(11).Substring(0, 10)).Substring(0, 10);
            TYPE = TYPE.PadRight(1).Remove(0, 1).Insert(0, value.ToString().PadRight(11).Substring(10, 1)).Substring(0, 1);
            }
            break;
        case 11: //TRAN_NO
          {
            // From here on, each position writes the parameter one index lower, because position
            // 10 has no parameter of its own.
            paramSQLcbhistry[10].Value = value;
            }
            break;
        case 12: //LINE_NO
          {
            paramSQLcbhistry[11].Value = value;
            }
            break;
        case 13: //REFERENCE
          {
            paramSQLcbhistry[12].Value = value;
            }
            break;
        case 14: //DESCRIPTION
          {
            paramSQLcbhistry[13].Value = value;
            }
            break;
        case 15: //AMOUNT
          {
            paramSQLcbhistry[14].Value = value;
            }
            break;
        case 16: //TAX
          {
            paramSQLcbhistry[15].Value = value;
            }
            break;
        case 17: //TAX_NR_AMOUNT
          {
            paramSQLcbhistry[16].Value = value;
            }
            break;
        case 18: //EXCHANGE_RATE
          {
            paramSQLcbhistry[17].Value = value;
            }
            break;
        case 19: //XREF_TRAN
          {
            paramSQLcbhistry[18].Value = value;
            }
            break;
        case 20: //XREF_TYPE
          {
            paramSQLcbhistry[19].Value = value;
            }
            break;
        case 21: //DISP_INC_EXCL
          {
            paramSQLcbhistry[20].Value = value;
            }
            break;
        case 22: //BATCH_NO
          {
            paramSQLcbhistry[21].Value = value;
            }
            break;
        case 23: //AGE
          {
            paramSQLcbhistry[22].Value = value;
            }
            break;
        case 24: //ACTIVE
          {
            paramSQLcbhistry[23].Value = value;
            }
            break;
        case 25: //CB_ONLY_TRAN
          {
            paramSQLcbhistry[24].Value = value;
            }
            break;
        case 26: //SURCHARGE
          {
            paramSQLcbhistry[25].Value = value;
            }
            break;
        case 27: //EDIT_STATUS
          {
            paramSQLcbhistry[26].Value = value;
            }
            break;
        case 28: //SPARE_NUM_1
          {
            paramSQLcbhistry[27].Value = value;
            }
            break;
        case 29: //SPARE_STR
          {
            paramSQLcbhistry[28].Value = value;
            }
            break;
        }
    }
  }
}
}
