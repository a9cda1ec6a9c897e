/*
 * Holds one row of the sysgstrp table in a fixed array of 24 SqlParameter objects and moves it to
 * and from the database through a shared SqlInterface. The constructor builds the parameters and
 * Clear fills them with defaults. Open must run first, because it stores the table number that
 * Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass on. Find, Save and
 * Reread set _found and _status from the interface's bool result. The typed properties and the
 * integer indexer read and write the same array slots, so both views always agree, and writes to
 * SPARE_DATE are raised to a floor value.
 */
using System;

namespace Brarara
{
  /// <summary>
  /// Works on the current row held in paramSQLsysgstrp rather than on a separate record object, so
  /// every operation reads or overwrites that one shared array.
  /// </summary>
  public class Sysgstrp : AbstractTable
  {
    /// <summary>
    /// The handle passed in by ref to the constructor; every database call in this class goes
    /// through it.
    /// </summary>
    internal SqlInterface   SqlInterface;
    /// <summary>
    /// Set by Open and cleared by Close; no other member here reads it.
    /// </summary>
    internal bool           _fileIsOpen = false                 ;
    internal bool           _found;
    /// <summary>
    /// True only after a Find, Save or Reread whose result was true, and Reread only calls the
    /// database while this is true.
    /// </summary>
    internal bool           _status;
    /// <summary>
    /// Stays 0 until Open stores the value returned by SqlOpenTable.
    /// </summary>
    internal int              _tableNumber   ;
    internal int              _fileMode = 0                    ;
    /// <summary>
    /// Reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
    /// returned true.
    /// </summary>
    internal int              _openStatus = 0                   ;
    internal Utilities      Utilities = new Utilities()     ;
    /// <summary>
    /// Slot order is column order: Clear, the properties and the indexer all address columns by
    /// these fixed indexes, so inserting a parameter would shift every later column.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLsysgstrp           = new System.Data.SqlClient.SqlParameter[24];
    /// <summary>
    /// The value Clear puts into SPARE_DATE; it is later than _sqlMinDate, so it also passes the
    /// SPARE_DATE floor.
    /// </summary>
    internal System.DateTime  _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lower bound used by the SPARE_DATE setter and by indexer slot 22; any smaller value is
    /// replaced by this one.
    /// </summary>
    internal System.DateTime  _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
    internal string           _fileName = "sysgstrp";
    /// <summary>
    /// Empty, so Contains and Ordinal pass a column count of 24 + 0 = 24.
    /// </summary>
    internal int[]            overlapFieldNumbers = new int[0];


    /// <summary>
    /// Clear is called last because a fresh SqlParameter has a null Value, and the string getters
    /// call Value.ToString(), which would throw on null.
    /// </summary>
    public Sysgstrp(ref SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;

      paramSQLsysgstrp[0]  = new System.Data.SqlClient.SqlParameter("@RECNUM",          System.Data.SqlDbType.Int);
      // VarChar parameters carry a size, while the Decimal parameters below are created without
      // precision or scale.
      paramSQLsysgstrp[1]  = new System.Data.SqlClient.SqlParameter("@RPT_TYPE",        System.Data.SqlDbType.VarChar, 5);
      paramSQLsysgstrp[2]  = new System.Data.SqlClient.SqlParameter("@RPT_TYPE_SORT",   System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[3]  = new System.Data.SqlClient.SqlParameter("@IN_OUT",          System.Data.SqlDbType.VarChar, 1);
      paramSQLsysgstrp[4]  = new System.Data.SqlClient.SqlParameter("@TRAN_NO",         System.Data.SqlDbType.VarChar, 20);
      paramSQLsysgstrp[5]  = new System.Data.SqlClient.SqlParameter("@LINE_NO",         System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[6]  = new System.Data.SqlClient.SqlParameter("@CREDITOR_DEBTOR", System.Data.SqlDbType.VarChar, 10);
      paramSQLsysgstrp[7]  = new System.Data.SqlClient.SqlParameter("@REFERENCE",       System.Data.SqlDbType.VarChar, 20);
      paramSQLsysgstrp[8]  = new System.Data.SqlClient.SqlParameter("@TRAN_TYPE",       System.Data.SqlDbType.VarChar, 2);
      paramSQLsysgstrp[9]  = new System.Data.SqlClient.SqlParameter("@DISSECTION",      System.Data.SqlDbType.VarChar, 10);
      paramSQLsysgstrp[10] = new System.Data.SqlClient.SqlParameter("@PRIVATE_PCT",     System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[11] = new System.Data.SqlClient.SqlParameter("@TAX_CODE",        System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[12] = new System.Data.SqlClient.SqlParameter("@TAX_TYPE",        System.Data.SqlDbType.VarChar, 1);
      paramSQLsysgstrp[13] = new System.Data.SqlClient.SqlParameter("@TRAN_TOTAL",      System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[14] = new System.Data.SqlClient.SqlParameter("@LINE_EX_TAX",     System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[15] = new System.Data.SqlClient.SqlParameter("@LINE_TAX",        System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[16] = new System.Data.SqlClient.SqlParameter("@LINE_EX_TAX_XP",  System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[17] = new System.Data.SqlClient.SqlParameter("@LINE_TAX_XP",     System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[18] = new System.Data.SqlClient.SqlParameter("@BAS",             System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[19] = new System.Data.SqlClient.SqlParameter("@TT_FLAG",         System.Data.SqlDbType.VarChar, 1);
      paramSQLsysgstrp[20] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",     System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[21] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",     System.Data.SqlDbType.Decimal);
      paramSQLsysgstrp[22] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE",      System.Data.SqlDbType.DateTime);
      paramSQLsysgstrp[23] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",       System.Data.SqlDbType.VarChar, 100);

      Clear();
    }

    #region '---------------------> Table Methods  <---------------------'

    /// <summary>
    /// Resets strings to empty, numbers to 0 and the date to _baseDate. It also clears _status and
    /// _found, so a Reread after Clear makes no database call.
    /// </summary>
    public override void Clear()
    {
      paramSQLsysgstrp[0].Value  = 0;
      paramSQLsysgstrp[1].Value  = string.Empty;
      paramSQLsysgstrp[2].Value  = 0;
      paramSQLsysgstrp[3].Value  = string.Empty;
      paramSQLsysgstrp[4].Value  = string.Empty;
      paramSQLsysgstrp[5].Value  = 0;
      paramSQLsysgstrp[6].Value  = string.Empty;
      paramSQLsysgstrp[7].Value  = string.Empty;
      paramSQLsysgstrp[8].Value  = string.Empty;
      paramSQLsysgstrp[9].Value  = string.Empty;
      paramSQLsysgstrp[10].Value = 0;
      paramSQLsysgstrp[11].Value = 0;
      paramSQLsysgstrp[12].Value = string.Empty;
      paramSQLsysgstrp[13].Value = 0;
      paramSQLsysgstrp[14].Value = 0;
      paramSQLsysgstrp[15].Value = 0;
      paramSQLsysgstrp[16].Value = 0;
      paramSQLsysgstrp[17].Value = 0;
      paramSQLsysgstrp[18].Value = 0;
      paramSQLsysgstrp[19].Value = string.Empty;
      paramSQLsysgstrp[20].Value = 0;
      paramSQLsysgstrp[21].Value = 0;
      paramSQLsysgstrp[22].Value = _baseDate; 
      paramSQLsysgstrp[23].Value = string.Empty;

      _status = false;
      _found = false;
    }

    /// <summary>
    /// Only resets flags; no database call is made, and the parameter values and _tableNumber are
    /// kept.
    /// </summary>
    public override void Close()
    {
      _status    = false;
      _found     = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }

    /// <summary>
    /// The delete uses whatever values the parameter array holds at the time, and its outcome is
    /// not checked. Both flags are cleared afterwards, so a following Reread does nothing.
    /// </summary>
    public override void Delete()
    {
      SqlInterface.SqlDeleteRecord(ref paramSQLsysgstrp, _tableNumber);

      _status = false;
      _found = false;
    }

    /// <summary>
    /// Each shorter FileDef overload fills the missing outputs with local dummies and forwards to
    /// the seven-argument form, discarding those dummies.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      int DummyMaximumNumberOfRows = 0;
      int DummyNumberOfColumns = 0; 
      int DummyRowLength = 0;
      int DummyFlags = 0;
      int DummyFileVersion = 0;
      string DummyCompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref DummyMaximumNumberOfRows, ref DummyNumberOfColumns, 
        ref DummyRowLength, ref DummyFlags, ref DummyFileVersion, ref DummyCompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int DummyNumberOfColumns = 0;
      int DummyRowLength = 0;
      int DummyFlags = 0;
      int DummyFileVersion = 0;
      string DummyCompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref DummyNumberOfColumns, ref DummyRowLength, ref DummyFlags, ref DummyFileVersion, ref DummyCompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int DummyRowLength = 0;
      int DummyFlags = 0;
      int DummyFileVersion = 0;
      string DummyCompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref DummyRowLength, ref DummyFlags, ref DummyFileVersion, ref DummyCompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int DummyFlags = 0;
      int DummyFileVersion = 0;
      string DummyCompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref DummyFlags, ref DummyFileVersion, ref DummyCompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      int DummyFileVersion = 0;
      string DummyCompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref DummyFileVersion, ref DummyCompressionTable);
    }

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      string DummyCompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref DummyCompressionTable);
    }

    /// <summary>
    /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty for this table. Only the
    /// row count, maximum rows, column count and row length come from SqlGetTableStats.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Forwards to the three-argument form and discards the file mode.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      int DummyFileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref DummyFileMode);
    }

    /// <summary>
    /// Reports the stored name and status only; the database is not queried.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    /// <summary>
    /// relativeOperator and index are forwarded unchanged, and the whole parameter array goes by
    /// ref. On a miss _openStatus keeps its earlier value rather than dropping back to 1.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
      _found = SqlInterface.SqlGetRecord(ref paramSQLsysgstrp, _tableNumber, relativeOperator, index);
      _status = _found;
      if (_found) { _openStatus = 3; }
      FOUND = _found;
    }

    public override void Open()
    {
      // Opens by the literal table name. _status is reset so a Reread before the first Find makes
      // no call, while _found keeps its earlier value.
      _tableNumber = SqlInterface.SqlOpenTable("sysgstrp");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }

    /// <summary>
    /// Does nothing for this table.
    /// </summary>
    public override void Relate()
    { 
    }

    /// <summary>
    /// When _status is false, no call is made and _status simply copies _found. For example, after
    /// Open follows a successful Find, _status is false and _found is still true, so Reread skips
    /// the database yet leaves _status true.
    /// </summary>
    public override void Reread()
    {
      if (_status)
      {
        _found = SqlInterface.SqlReread(ref paramSQLsysgstrp, _tableNumber);
      }
      _status = _found;
    }

    /// <summary>
    /// Both flags take the interface's result, so a failed save also makes a later Reread do
    /// nothing.
    /// </summary>
    public override void Save()
    {
      _found = SqlInterface.SqlPutRecord(ref paramSQLsysgstrp, _tableNumber);
      _status = _found;
    }

    public override void Unlock()
    {
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// The value returned by SqlTruncateTable is not kept, because _found ends false either way.
    /// Clear then resets the in-memory row so it no longer matches any record.
    /// </summary>
    public override void ZeroFile()
    {
      _found = SqlInterface.SqlTruncateTable(_tableNumber);
      _status = false;
      _found = false;
      _openStatus = 1;
      Clear();
    }
    #endregion



    /// <summary>
    /// Hands the current parameter values to Utilities, which appends them to dt.
    /// </summary>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysgstrp);
    }

    public bool Contains(string ColumnName)
    {
      // Passes the field names held on the shared SqlInterface, this table's number and the column
      // count of 24.
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysgstrp.Length + overlapFieldNumbers.Length));
    }

    /// <summary>
    /// Builds the table from the parameter array under the name "sysgstrp".
    /// </summary>
    public System.Data.DataTable CreateDataTable()
    {
      return Utilities.CreateDataTable(_fileName, ref paramSQLsysgstrp);
    }

    /// <summary>
    /// Reports the result of the last Find, Save or Reread; Clear, Delete and ZeroFile reset it to
    /// false.
    /// </summary>
    public bool Found()
    {
      return _found;
    }

    /// <summary>
    /// MaxLength, Precision and Scale look only at the local parameter array, unlike Contains and
    /// Ordinal, which also use the table number.
    /// </summary>
    public int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLsysgstrp);
    }

    public int Ordinal(string ColumnName)
    {
      // Uses the same count of 24 as Contains, so both search the same range of field names.
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysgstrp.Length + overlapFieldNumbers.Length));
    }

    public int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLsysgstrp);
    }

    public int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLsysgstrp);
    }

    /// <summary>
    /// Gives 0 before Open.
    /// </summary>
    public int TableNumber()
    {
      return _tableNumber;
    }



    #region  SQL Fields

    /// <summary>
    /// Each getter converts the stored object on every read, and each setter stores the value as
    /// given with no length or range check. For example, an over-long RPT_TYPE is stored unchanged.
    /// </summary>
    public int RECNUM {
      get { return Convert.ToInt32(paramSQLsysgstrp[0].Value); } 
      set { paramSQLsysgstrp[0].Value = value; }
    }

    public string RPT_TYPE {
      // TrimEnd removes trailing padding only; for example "AB   " reads back as "AB", while
      // leading spaces are kept.
      get { return paramSQLsysgstrp[1].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[1].Value = value; }
    }

    public decimal RPT_TYPE_SORT {
      get { return Convert.ToDecimal(paramSQLsysgstrp[2].Value); } 
      set { paramSQLsysgstrp[2].Value = value; }
    }

    public string IN_OUT {
      get { return paramSQLsysgstrp[3].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[3].Value = value; }
    }

    public string TRAN_NO {
      get { return paramSQLsysgstrp[4].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[4].Value = value; }
    }

    public decimal LINE_NO {
      get { return Convert.ToDecimal(paramSQLsysgstrp[5].Value); } 
      set { paramSQLsysgstrp[5].Value = value; }
    }

    public string CREDITOR_DEBTOR {
      get { return paramSQLsysgstrp[6].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[6].Value = value; }
    }

    public string REFERENCE {
      get { return paramSQLsysgstrp[7].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[7].Value = value; }
    }

    public string TRAN_TYPE {
      get { return paramSQLsysgstrp[8].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[8].Value = value; }
    }

    public string DISSECTION {
      get { return paramSQLsysgstrp[9].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[9].Value = value; }
    }

    public decimal PRIVATE_PCT {
      get { return Convert.ToDecimal(paramSQLsysgstrp[10].Value); } 
      set { paramSQLsysgstrp[10].Value = value; }
    }

    public decimal TAX_CODE {
      get { return Convert.ToDecimal(paramSQLsysgstrp[11].Value); } 
      set { paramSQLsysgstrp[11].Value = value; }
    }

    public string TAX_TYPE {
      get { return paramSQLsysgstrp[12].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[12].Value = value; }
    }

    public decimal TRAN_TOTAL {
      get { return Convert.ToDecimal(paramSQLsysgstrp[13].Value); } 
      set { paramSQLsysgstrp[13].Value = value; }
    }

    public decimal LINE_EX_TAX {
      get { return Convert.ToDecimal(paramSQLsysgstrp[14].Value); } 
      set { paramSQLsysgstrp[14].Value = value; }
    }

    public decimal LINE_TAX {
      get { return Convert.ToDecimal(paramSQLsysgstrp[15].Value); } 
      set { paramSQLsysgstrp[15].Value = value; }
    }

    public decimal LINE_EX_TAX_XP {
      get { return Convert.ToDecimal(paramSQLsysgstrp[16].Value); } 
      set { paramSQLsysgstrp[16].Value = value; }
    }

    public decimal LINE_TAX_XP {
      get { return Convert.ToDecimal(paramSQLsysgstrp[17].Value); } 
      set { paramSQLsysgstrp[17].Value = value; }
    }

    public decimal BAS {
      get { return Convert.ToDecimal(paramSQLsysgstrp[18].Value); } 
      set { paramSQLsysgstrp[18].Value = value; }
    }

    public string TT_FLAG {
      get { return paramSQLsysgstrp[19].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[19].Value = value; }
    }

    public decimal EDIT_STATUS {
      get { return Convert.ToDecimal(paramSQLsysgstrp[20].Value); } 
      set { paramSQLsysgstrp[20].Value = value; }
    }

    public decimal SPARE_NUM_1 {
      get { return Convert.ToDecimal(paramSQLsysgstrp[21].Value); } 
      set { paramSQLsysgstrp[21].Value = value; }
    }

    public DateTime SPARE_DATE {
      get { return Convert.ToDateTime(paramSQLsysgstrp[22].Value); } 
      // A value that is not later than _sqlMinDate is stored as _sqlMinDate. For example,
      // DateTime.MinValue or default(DateTime) is saved as the floor rather than as itself.
      set { paramSQLsysgstrp[22].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
    }

    public string SPARE_STR {
      get { return paramSQLsysgstrp[23].Value.ToString().TrimEnd(); } 
      set { paramSQLsysgstrp[23].Value = value; }
    }
    #endregion





    #region  Array Indexer

    /// <summary>
    /// The index is the slot number in paramSQLsysgstrp, and each case returns the same type as the
    /// matching named property. A read with an unknown index returns string.Empty, and a write with
    /// one is ignored.
    /// </summary>
    public object this[int index] {
      get { switch (index)  {
        case 0: return Convert.ToInt32(paramSQLsysgstrp[0].Value);
        case 1: return paramSQLsysgstrp[1].Value.ToString().TrimEnd();
        case 2: return Convert.ToDecimal(paramSQLsysgstrp[2].Value);
        case 3: return paramSQLsysgstrp[3].Value.ToString().TrimEnd();
        case 4: return paramSQLsysgstrp[4].Value.ToString().TrimEnd();
        case 5: return Convert.ToDecimal(paramSQLsysgstrp[5].Value);
        case 6: return paramSQLsysgstrp[6].Value.ToString().TrimEnd();
        case 7: return paramSQLsysgstrp[7].Value.ToString().TrimEnd();
        case 8: return paramSQLsysgstrp[8].Value.ToString().TrimEnd();
        case 9: return paramSQLsysgstrp[9].Value.ToString().TrimEnd();
        case 10: return Convert.ToDecimal(paramSQLsysgstrp[10].Value);
        case 11: return Convert.ToDecimal(paramSQLsysgstrp[11].Value);
        case 12: return paramSQLsysgstrp[12].Value.ToString().TrimEnd();
        case 13: return Convert.ToDecimal(paramSQLsysgstrp[13].Value);
        case 14: return Convert.ToDecimal(paramSQLsysgstrp[14].Value);
        case 15: return Convert.ToDecimal(paramSQLsysgstrp[15].Value);
        case 16: return Convert.ToDecimal(paramSQLsysgstrp[16].Value);
        case 17: return Convert.ToDecimal(paramSQLsysgstrp[17].Value);
        case 18: return Convert.ToDecimal(paramSQLsysgstrp[18].Value);
        case 19: return paramSQLsysgstrp[19].Value.ToString().TrimEnd();
        case 20: return Convert.ToDecimal(paramSQLsysgstrp[20].Value);
        case 21: return Convert.ToDecimal(paramSQLsysgstrp[21].Value);
        case 22: return Convert.ToDateTime(paramSQLsysgstrp[22].Value);
        case 23: return paramSQLsysgstrp[23].Value.ToString().TrimEnd();
          default: return string.Empty;
        }
    }
    set { 
     switch (index) {
        // Apart from slot 22, values are stored as passed without conversion, so a value of the
        // wrong type is only caught when a getter converts it.
        case 0: paramSQLsysgstrp[0].Value = value; break;
        case 1: paramSQLsysgstrp[1].Value = value; break;
        case 2: paramSQLsysgstrp[2].Value = value; break;
        case 3: paramSQLsysgstrp[3].Value = value; break;
        case 4: paramSQLsysgstrp[4].Value = value; break;
        case 5: paramSQLsysgstrp[5].Value = value; break;
        case 6: paramSQLsysgstrp[6].Value = value; break;
        case 7: paramSQLsysgstrp[7].Value = value; break;
        case 8: paramSQLsysgstrp[8].Value = value; break;
        case 9: paramSQLsysgstrp[9].Value = value; break;
        case 10: paramSQLsysgstrp[10].Value = value; break;
        case 11: paramSQLsysgstrp[11].Value = value; break;
        case 12: paramSQLsysgstrp[12].Value = value; break;
        case 13: paramSQLsysgstrp[13].Value = value; break;
        case 14: paramSQLsysgstrp[14].Value = value; break;
        case 15: paramSQLsysgstrp[15].Value = value; break;
        case 16: paramSQLsysgstrp[16].Value = value; break;
        case 17: paramSQLsysgstrp[17].Value = value; break;
        case 18: paramSQLsysgstrp[18].Value = value; break;
        case 19: paramSQLsysgstrp[19].Value = value; break;
        case 20: paramSQLsysgstrp[20].Value = value; break;
        case 21: paramSQLsysgstrp[21].Value = value; break;
        // The object goes through Convert.ToDateTime, so a null becomes DateTime.MinValue and is
        // then raised to _sqlMinDate, while a string that cannot be parsed as a date throws.
        case 22: paramSQLsysgstrp[22].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
        case 23: paramSQLsysgstrp[23].Value = value; break;
      }
  }}
    #endregion
  }
}
