using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
  /// <summary>
  /// Sawathea - Table
  /// Wrapper Class for SQL Server Table sawathea
  /// </summary>
  public class Sawathea : AbstractTable {
    // Instance Variables and Arrays
    internal SqlInterface SqlInterface;
    internal Utilities Utilities = new Utilities();
    /// <summary>
    /// _found and _status both follow the result of the last database call. Reread only runs while
    /// _status is true, so a failed Find, Save or Reread blocks the next Reread until a later call
    /// succeeds.
    /// </summary>
    internal bool _fileIsOpen, _found, _status;
    /// <summary>
    /// _openStatus is set to 0 by Close, 1 by Open and ZeroFile, and 3 after a successful Find.
    /// FileStat reports it, along with _fileMode, which nothing in this class assigns.
    /// </summary>
    internal int _tableNumber, _fileMode, _openStatus;
    /// <summary>
    /// There is one parameter per column, in column order, and the same array carries the record
    /// both ways: Find and Reread fill it, Save and Delete send it. Position n here must match case
    /// n in the indexer and the column position the SqlInterface expects for this table.
    /// </summary>
    internal SqlParameter[] paramSQLsawathea = new SqlParameter[45];

    /// <summary>
    /// Clear() writes this date into every DATE and DATETIME slot, so an empty record holds it
    /// rather than null. It stays in the slot as is because Clear() assigns it straight to Value
    /// and bypasses the clamping property setters.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// This is the lowest value SQL Server's DATETIME type accepts. Every date setter stores any
    /// value at or below it as this floor, so a DateTime.MinValue passed in is saved as this date
    /// rather than rejected by the server.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "sawathea";
    /// <summary>
    /// This list is empty, so Contains and Ordinal search exactly 45 field names, the length of the
    /// parameter array.
    /// </summary>
    internal int[] overlapFieldNumbers = {  };

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="SQLInt">SqlInterface from host class</param>
    public Sawathea(ref SqlInterface SQLInt) {
      SqlInterface = SQLInt;
      // Sizes for VarChar match the column widths. A longer string assigned through a setter is
      // not cut here, so the length limit is enforced further down.
      paramSQLsawathea[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
      paramSQLsawathea[1] = new SqlParameter("@TRANSFER_NO", SqlDbType.VarChar, 10);
      paramSQLsawathea[2] = new SqlParameter("@TO_WAREHOUSE", SqlDbType.VarChar, 5);
      paramSQLsawathea[3] = new SqlParameter("@TO_BRANCH", SqlDbType.VarChar, 5);
      paramSQLsawathea[4] = new SqlParameter("@NAME", SqlDbType.VarChar, 35);
      paramSQLsawathea[5] = new SqlParameter("@ADDRESS1", SqlDbType.VarChar, 30);
      paramSQLsawathea[6] = new SqlParameter("@ADDRESS2", SqlDbType.VarChar, 30);
      paramSQLsawathea[7] = new SqlParameter("@ADDRESS3", SqlDbType.VarChar, 30);
      paramSQLsawathea[8] = new SqlParameter("@SUBURB", SqlDbType.VarChar, 15);
      paramSQLsawathea[9] = new SqlParameter("@POST_CODE", SqlDbType.VarChar, 10);
      paramSQLsawathea[10] = new SqlParameter("@COUNTRY", SqlDbType.VarChar, 20);
      paramSQLsawathea[11] = new SqlParameter("@DEL_INST1", SqlDbType.VarChar, 25);
      paramSQLsawathea[12] = new SqlParameter("@DEL_INST2", SqlDbType.VarChar, 25);
      paramSQLsawathea[13] = new SqlParameter("@MULTI_FROM_WH", SqlDbType.VarChar, 1);
      paramSQLsawathea[14] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 10);
      paramSQLsawathea[15] = new SqlParameter("@COMMENT1", SqlDbType.VarChar, 65);
      paramSQLsawathea[16] = new SqlParameter("@COMMENT2", SqlDbType.VarChar, 65);
      paramSQLsawathea[17] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
      paramSQLsawathea[18] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
      paramSQLsawathea[19] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
      paramSQLsawathea[20] = new SqlParameter("@FIRST_PICKED", SqlDbType.DateTime);
      paramSQLsawathea[21] = new SqlParameter("@LAST_PICKED", SqlDbType.DateTime);
      paramSQLsawathea[22] = new SqlParameter("@FIRST_SENT", SqlDbType.DateTime);
      paramSQLsawathea[23] = new SqlParameter("@LAST_SENT", SqlDbType.DateTime);
      paramSQLsawathea[24] = new SqlParameter("@FIRST_RECEIVED", SqlDbType.DateTime);
      paramSQLsawathea[25] = new SqlParameter("@LAST_RECEIVED", SqlDbType.DateTime);
      paramSQLsawathea[26] = new SqlParameter("@REQUESTED_BY", SqlDbType.VarChar, 10);
      paramSQLsawathea[27] = new SqlParameter("@SO_NUMBER", SqlDbType.VarChar, 10);
      paramSQLsawathea[28] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
      paramSQLsawathea[29] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar, 5);
      paramSQLsawathea[30] = new SqlParameter("@SO_JOB_LINE", SqlDbType.Decimal);
      paramSQLsawathea[31] = new SqlParameter("@DETAIL_LINES", SqlDbType.Decimal);
      paramSQLsawathea[32] = new SqlParameter("@OVERHEAD_PER", SqlDbType.Decimal);
      paramSQLsawathea[33] = new SqlParameter("@OVERHEAD_VALUE", SqlDbType.Decimal);
      paramSQLsawathea[34] = new SqlParameter("@OVERHEAD_TYPE", SqlDbType.VarChar, 1);
      paramSQLsawathea[35] = new SqlParameter("@TRANSFER_VALUE", SqlDbType.Decimal);
      paramSQLsawathea[36] = new SqlParameter("@STATUS", SqlDbType.Decimal);
      paramSQLsawathea[37] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
      paramSQLsawathea[38] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
      paramSQLsawathea[39] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
      paramSQLsawathea[40] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
      paramSQLsawathea[41] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
      paramSQLsawathea[42] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
      paramSQLsawathea[43] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
      paramSQLsawathea[44] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
      // Clear() gives every parameter a non-null Value. The string getters call Value.ToString()
      // and would throw on a null, so this needs to happen before any property is read.
      Clear();
    }

    /// <summary>
    /// Clear all record data fields and reset associated data fields
    /// </summary>
    public override void Clear() {
      // Each slot gets a typed empty value: 0 for numbers, string.Empty for text and _baseDate for
      // dates. None is left null, so the getters can convert without checking for DBNull.
      paramSQLsawathea[0].Value = 0;
      paramSQLsawathea[1].Value = string.Empty;
      paramSQLsawathea[2].Value = string.Empty;
      paramSQLsawathea[3].Value = string.Empty;
      paramSQLsawathea[4].Value = string.Empty;
      paramSQLsawathea[5].Value = string.Empty;
      paramSQLsawathea[6].Value = string.Empty;
      paramSQLsawathea[7].Value = string.Empty;
      paramSQLsawathea[8].Value = string.Empty;
      paramSQLsawathea[9].Value = string.Empty;
      paramSQLsawathea[10].Value = string.Empty;
      paramSQLsawathea[11].Value = string.Empty;
      paramSQLsawathea[12].Value = string.Empty;
      paramSQLsawathea[13].Value = string.Empty;
      paramSQLsawathea[14].Value = string.Empty;
      paramSQLsawathea[15].Value = string.Empty;
      paramSQLsawathea[16].Value = string.Empty;
      paramSQLsawathea[17].Value = _baseDate;
      paramSQLsawathea[18].Value = 0;
      paramSQLsawathea[19].Value = 0;
      paramSQLsawathea[20].Value = _baseDate;
      paramSQLsawathea[21].Value = _baseDate;
      paramSQLsawathea[22].Value = _baseDate;
      paramSQLsawathea[23].Value = _baseDate;
      paramSQLsawathea[24].Value = _baseDate;
      paramSQLsawathea[25].Value = _baseDate;
      paramSQLsawathea[26].Value = string.Empty;
      paramSQLsawathea[27].Value = string.Empty;
      paramSQLsawathea[28].Value = string.Empty;
      paramSQLsawathea[29].Value = string.Empty;
      paramSQLsawathea[30].Value = 0;
      paramSQLsawathea[31].Value = 0;
      paramSQLsawathea[32].Value = 0;
      paramSQLsawathea[33].Value = 0;
      paramSQLsawathea[34].Value = string.Empty;
      paramSQLsawathea[35].Value = 0;
      paramSQLsawathea[36].Value = 0;
      paramSQLsawathea[37].Value = string.Empty;
      paramSQLsawathea[38].Value = 0;
      paramSQLsawathea[39].Value = 0;
      paramSQLsawathea[40].Value = 0;
      paramSQLsawathea[41].Value = 0;
      paramSQLsawathea[42].Value = 0;
      paramSQLsawathea[43].Value = _baseDate;
      paramSQLsawathea[44].Value = string.Empty;
      // Once the buffer is emptied, the last search no longer counts, so Found() is false and
      // Reread will not run.
      _status = false; _found = false;
    }

    /// <summary>
    /// Close file
    /// </summary>
    public override void Close() {
      // Only local flags are reset here. Nothing is sent to the SqlInterface and _tableNumber is
      // kept, so a later Open gets a fresh table number.
      _status = false; _found = false; _fileIsOpen = false; _openStatus = 0;
    }

    /// <summary>
    /// Deletes a record from the Table
    /// </summary>
    public override void Delete() {
      // The delete is driven by whatever the parameter buffer holds now, normally the record
      // loaded by the last Find. The buffer keeps its values afterwards but is marked as not
      // found.
      SqlInterface.SqlDeleteRecord(ref paramSQLsawathea, _tableNumber);
      // The row is treated as gone whatever happened to it, so Reread is disabled until the next
      // successful Find or Save.
      _status = false; _found = false;
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    public override void FileDef(ref int CurrentNumberOfRows) {
      // These locals are throwaway placeholders that let the shorter overloads pass everything
      // through to the seven-argument version, which does the real work.
      int MaximumNumberOfRows = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    /// <param name="MaximumNumberOfRows">Maximum rows specified</param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    /// <param name="MaximumNumberOfRows">Maximum rows specified</param>
    /// <param name="NumberOfColumns">Number of columns</param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    /// <param name="MaximumNumberOfRows">Maximum rows specified</param>
    /// <param name="NumberOfColumns">Number of columns</param>
    /// <param name="RowLength">Row Length</param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    /// <param name="MaximumNumberOfRows">Maximum rows specified</param>
    /// <param name="NumberOfColumns">Number of columns</param>
    /// <param name="RowLength">Row Length</param>
    /// <param name="Flags">File flags</param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    /// <param name="MaximumNumberOfRows">Maximum rows specified</param>
    /// <param name="NumberOfColumns">Number of columns</param>
    /// <param name="RowLength">Row Length</param>
    /// <param name="Flags">File flags</param>
    /// <param name="FileVersion">File version</param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    /// <summary>
    /// Gets all data for selected file
    /// </summary>
    /// <param name="CurrentNumberOfRows">Rows on file</param>
    /// <param name="MaximumNumberOfRows">Maximum rows specified</param>
    /// <param name="NumberOfColumns">Number of columns</param>
    /// <param name="RowLength">Row Length</param>
    /// <param name="Flags">File flags</param>
    /// <param name="FileVersion">File version</param>
    /// <param name="CompressionTable">Compression Table</param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
      // There are no file flags, versions or compression tables in SQL, so fixed values are
      // returned. Only the four row and column counts come from the database.
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      // All four counts come back through ref parameters. Any value the caller passed in is
      // overwritten.
      SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// Gets file information about the current state of the table
    /// </summary>
    /// <param name="Filename">File name</param>
    /// <param name="OpenStatus">File open status</param>
    public override void FileStat(ref string Filename, ref int OpenStatus) {
      // This is a placeholder so the two-argument overload can reuse the full one and drop the
      // mode.
      int FileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    /// <summary>
    /// Gets file information about the current state of the table
    /// </summary>
    /// <param name="Filename">File name</param>
    /// <param name="OpenStatus">File open status</param>
    /// <param name="FileMode">Current file mode</param>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
      // These are the values stored in this object, not a query to the server. The name is always
      // "sawathea" and the status is whatever the last Open, Find, ZeroFile or Close set.
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }

    /// <summary>
    /// Finds a record from the Table using the supplied relative operator and index.
    /// </summary>
    /// <param name="FOUND">True if Record found</param>
    /// <param name="relativeOperator">Operation; 0=Equal, 1=Greater Than, 2=Greater or Equal, 3=Less Than, 4=Less or Equal</param>
    /// <param name="index">Index to use for this search; 0=recnum</param>
    public override void Find(ref bool FOUND, int relativeOperator, int index) {
      // The key values already in the parameter buffer, for the chosen index, act as the search
      // key. When a row is found, the SqlInterface writes it back into the same parameters,
      // replacing the key.
      _found = SqlInterface.SqlGetRecord(ref paramSQLsawathea, _tableNumber, relativeOperator, index);
      // Open status 3 is only set when a row was found. A miss leaves the previous status as it
      // was.
      _status = _found; if (_found) _openStatus = 3; FOUND = _found;
    }

    /// <summary>
    /// Opens the Table
    /// </summary>
    public override void Open() {
      // This table number identifies the table in every later SqlInterface call, so it has to be
      // set before Find, Save, Delete, Reread or ZeroFile.
      _tableNumber = SqlInterface.SqlOpenTable("sawathea");
      // _status starts false so that a Reread before any Find does nothing.
      _fileIsOpen = true; _status = false; _openStatus = 1;
    }

    /// <summary>
    /// Relate Table according to key number to use for relative updating
    /// </summary>
    public override void Relate() {
      // No relates in SQL
    }

    /// <summary>
    /// Re-Gets the current Table Data Record from the Table
    /// </summary>
    public override void Reread() {
      // Only a record confirmed by the last successful call is reloaded. Otherwise _found keeps
      // its old value, which is false whenever _status is false.
      if (_status) _found = SqlInterface.SqlReread(ref paramSQLsawathea, _tableNumber);
      // When the reread fails, both flags go false and the buffer's values should not be relied
      // on.
      _status = _found;
    }

    /// <summary>
    /// Writes the current Table Data Record to the Table
    /// </summary>
    public override void Save() {
      // Whether this inserts or updates is decided inside SqlPutRecord, probably by RECNUM. Its
      // success result becomes both Found() and the Reread gate.
      _found = SqlInterface.SqlPutRecord(ref paramSQLsawathea, _tableNumber);
      _status = _found;
    }

    /// <summary>
    /// Unlocks the folder, makes database accessible
    /// </summary>
    public override void Unlock() {
      // This acts on the shared SqlInterface, not just this table, so it affects every wrapper
      // that uses the same interface.
      SqlInterface.SqlUnlock();
    }

    /// <summary>
    /// Truncates the Table, giving zero Records inside
    /// </summary>
    public override void ZeroFile() {
      // The truncate result is kept only for a moment: the next line sets _found to false
      // regardless of whether the truncate succeeded.
      _found = SqlInterface.SqlTruncateTable(_tableNumber);
      // The table is now empty, so the buffer is cleared too and the status returns to its
      // just-opened value of 1.
      _status = false; _found = false; _openStatus = 1; Clear();
    }

    /// <summary>
    /// Add current record to passed DataTable row
    /// </summary>
    /// <param name="dt">The DataTable that the current record is to be added to</param>
    public void AddCurrentRowToTable(ref DataTable dt) {
      // The row is built from the current parameter values, so Find or set the fields before
      // calling this.
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsawathea);
    }

    /// <summary>
    /// Checks if a the supplied column name is in the table
    /// </summary>
    /// <param name="ColumnName">The Name of the column to find</param>
    /// <returns>True if ColumnName is in the table</returns>
    public bool Contains(string ColumnName) {
      // The field names are looked up through the shared NexusFieldNames using _tableNumber, so
      // this gives a correct answer only after Open.
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsawathea.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Create a DataTable with a row with the appropriate schema for this table
    /// </summary>
    /// <returns> DataTable with appropriate schema</returns>
    public DataTable CreateDataTable() {
      // The columns come from the parameter array, so their order matches the indexer's index
      // numbers.
      return Utilities.CreateDataTable(_fileName, ref paramSQLsawathea);
    }

    /// <summary>
    /// Returns if the last Find was successful
    /// </summary>
    /// <returns>'True' if Find succeeded</returns>
    public bool Found() {
      return _found;
    }

    /// <summary>
    /// Retrieves the maximum field length for the supplied column
    /// </summary>
    /// <param name="ColumnName">Name of field to find maximum for</param>
    /// <returns>The maximum field length for the supplied field name</returns>
    public int MaxLength(string ColumnName) {
      return Utilities.MaxLength(ColumnName, ref paramSQLsawathea);
    }

    /// <summary>
    /// Returns the ordinal position of a field, zero-indexed
    /// </summary>
    /// <param name="ColumnName">The Name of the column to find</param>
    /// <returns>The ordinal (Zero-indexed) position of a column, -1 if not found</returns>
    /// <remarks>This function is not required to find record position but IS required to denote updated fields in a record</remarks>
    public int Ordinal(string ColumnName) {
      // This index is the one the this[int] indexer takes. Like Contains, it depends on
      // _tableNumber having been set by Open.
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsawathea.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Retrieves the precision for a decimal field for the supplied column
    /// </summary>
    /// <param name="ColumnName">Name of field to find precision for</param>
    /// <returns>The precision for the supplied field name</returns>
    public int Precision(string ColumnName) {
      return Utilities.Precision(ColumnName, ref paramSQLsawathea);
    }

    /// <summary>
    /// Returns the current Table Number
    /// </summary>
    /// <returns>The Table Number for this Table</returns>
    public int TableNumber() {
      return _tableNumber;
    }

    /// <summary>
    /// Retrieves the scale for a decimal field for the supplied column
    /// </summary>
    /// <param name="ColumnName">Name of field to find scale for</param>
    /// <returns>The scale for the supplied field name</returns>
    public int Scale(string ColumnName) {
      return Utilities.Scale(ColumnName, ref paramSQLsawathea);
    }

    /// <summary>
    /// recnum
    /// primary (ordered)
    /// </summary>
    public int RECNUM {
      // Convert.ToInt32 accepts whatever boxed number a Find left in the buffer.
      get { return Convert.ToInt32(paramSQLsawathea[0].Value); }
      set { paramSQLsawathea[0].Value = value; }
    }

    /// <summary>
    /// transfer no
    /// </summary>
    public string TRANSFER_NO {
      // Fixed-width values can come back padded with spaces, so trailing spaces are removed when
      // reading. Leading spaces stay, and the setter stores the value unchanged.
      get { return paramSQLsawathea[1].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[1].Value = value; }
    }

    /// <summary>
    /// to warehouse
    /// </summary>
    public string TO_WAREHOUSE {
      get { return paramSQLsawathea[2].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[2].Value = value; }
    }

    /// <summary>
    /// to branch
    /// </summary>
    public string TO_BRANCH {
      get { return paramSQLsawathea[3].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[3].Value = value; }
    }

    /// <summary>
    /// name
    /// </summary>
    public string NAME {
      get { return paramSQLsawathea[4].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[4].Value = value; }
    }

    /// <summary>
    /// address1
    /// </summary>
    public string ADDRESS1 {
      get { return paramSQLsawathea[5].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[5].Value = value; }
    }

    /// <summary>
    /// address2
    /// </summary>
    public string ADDRESS2 {
      get { return paramSQLsawathea[6].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[6].Value = value; }
    }

    /// <summary>
    /// address3
    /// </summary>
    public string ADDRESS3 {
      get { return paramSQLsawathea[7].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[7].Value = value; }
    }

    /// <summary>
    /// suburb
    /// </summary>
    public string SUBURB {
      get { return paramSQLsawathea[8].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[8].Value = value; }
    }

    /// <summary>
    /// post code
    /// </summary>
    public string POST_CODE {
      get { return paramSQLsawathea[9].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[9].Value = value; }
    }

    /// <summary>
    /// country
    /// </summary>
    public string COUNTRY {
      get { return paramSQLsawathea[10].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[10].Value = value; }
    }

    /// <summary>
    /// del inst1
    /// </summary>
    public string DEL_INST1 {
      get { return paramSQLsawathea[11].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[11].Value = value; }
    }

    /// <summary>
    /// del inst2
    /// </summary>
    public string DEL_INST2 {
      get { return paramSQLsawathea[12].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[12].Value = value; }
    }

    /// <summary>
    /// Multi From W/H
    /// </summary>
    public string MULTI_FROM_WH {
      get { return paramSQLsawathea[13].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[13].Value = value; }
    }

    /// <summary>
    /// reference
    /// </summary>
    public string REFERENCE {
      get { return paramSQLsawathea[14].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[14].Value = value; }
    }

    /// <summary>
    /// comment1
    /// </summary>
    public string COMMENT1 {
      get { return paramSQLsawathea[15].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[15].Value = value; }
    }

    /// <summary>
    /// comment2
    /// </summary>
    public string COMMENT2 {
      get { return paramSQLsawathea[16].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[16].Value = value; }
    }

    /// <summary>
    /// date raised
    /// </summary>
    public DateTime DATE_RAISED {
      // The stored value is returned as is. A record that was cleared and never loaded gives
      // _baseDate.
      get { return Convert.ToDateTime(paramSQLsawathea[17].Value); }
      // Any date at or below the SQL Server floor, default(DateTime) included, is stored as
      // _sqlMinDate. Reading it back therefore returns the floor, not the value that was set.
      set { paramSQLsawathea[17].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
    }

    /// <summary>
    /// period raised
    /// </summary>
    public decimal PERIOD_RAISED {
      get { return Convert.ToDecimal(paramSQLsawathea[18].Value); }
      set { paramSQLsawathea[18].Value = value; }
    }

    /// <summary>
    /// year raised
    /// </summary>
    public decimal YEAR_RAISED {
      get { return Convert.ToDecimal(paramSQLsawathea[19].Value); }
      set { paramSQLsawathea[19].Value = value; }
    }

    /// <summary>
    /// first picked
    /// </summary>
    public DateTime FIRST_PICKED {
      get { return Convert.ToDateTime(paramSQLsawathea[20].Value); }
      set { paramSQLsawathea[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
    }

    /// <summary>
    /// last picked
    /// </summary>
    public DateTime LAST_PICKED {
      get { return Convert.ToDateTime(paramSQLsawathea[21].Value); }
      set { paramSQLsawathea[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
    }

    /// <summary>
    /// first sent
    /// </summary>
    public DateTime FIRST_SENT {
      get { return Convert.ToDateTime(paramSQLsawathea[22].Value); }
      set { paramSQLsawathea[22].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
    }

    /// <summary>
    /// last sent
    /// </summary>
    public DateTime LAST_SENT {
      get { return Convert.ToDateTime(paramSQLsawathea[23].Value); }
      set { paramSQLsawathea[23].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
    }

    /// <summary>
    /// first received
    /// </summary>
    public DateTime FIRST_RECEIVED {
      get { return Convert.ToDateTime(paramSQLsawathea[24].Value); }
      set { paramSQLsawathea[24].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
    }

    /// <summary>
    /// last received
    /// </summary>
    public DateTime LAST_RECEIVED {
      get { return Convert.ToDateTime(paramSQLsawathea[25].Value); }
      set { paramSQLsawathea[25].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
    }

    /// <summary>
    /// requested by
    /// </summary>
    public string REQUESTED_BY {
      get { return paramSQLsawathea[26].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[26].Value = value; }
    }

    /// <summary>
    /// so number
    /// </summary>
    public string SO_NUMBER {
      get { return paramSQLsawathea[27].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[27].Value = value; }
    }

    /// <summary>
    /// job number
    /// </summary>
    public string JOB_NO {
      get { return paramSQLsawathea[28].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[28].Value = value; }
    }

    /// <summary>
    /// cost head
    /// </summary>
    public string COST_HEAD {
      get { return paramSQLsawathea[29].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[29].Value = value; }
    }

    /// <summary>
    /// so job line
    /// </summary>
    public decimal SO_JOB_LINE {
      get { return Convert.ToDecimal(paramSQLsawathea[30].Value); }
      set { paramSQLsawathea[30].Value = value; }
    }

    /// <summary>
    /// detail lines
    /// </summary>
    public decimal DETAIL_LINES {
      get { return Convert.ToDecimal(paramSQLsawathea[31].Value); }
      set { paramSQLsawathea[31].Value = value; }
    }

    /// <summary>
    /// overhead per
    /// </summary>
    public decimal OVERHEAD_PER {
      get { return Convert.ToDecimal(paramSQLsawathea[32].Value); }
      set { paramSQLsawathea[32].Value = value; }
    }

    /// <summary>
    /// overhead value
    /// </summary>
    public decimal OVERHEAD_VALUE {
      get { return Convert.ToDecimal(paramSQLsawathea[33].Value); }
      set { paramSQLsawathea[33].Value = value; }
    }

    /// <summary>
    /// overhead typ
    /// </summary>
    public string OVERHEAD_TYPE {
      get { return paramSQLsawathea[34].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[34].Value = value; }
    }

    /// <summary>
    /// transfer value
    /// </summary>
    public decimal TRANSFER_VALUE {
      get { return Convert.ToDecimal(paramSQLsawathea[35].Value); }
      set { paramSQLsawathea[35].Value = value; }
    }

    /// <summary>
    /// status
    /// </summary>
    public decimal STATUS {
      get { return Convert.ToDecimal(paramSQLsawathea[36].Value); }
      set { paramSQLsawathea[36].Value = value; }
    }

    /// <summary>
    /// active
    /// </summary>
    public string ACTIVE {
      get { return paramSQLsawathea[37].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[37].Value = value; }
    }

    /// <summary>
    /// edit status
    /// </summary>
    public decimal EDIT_STATUS {
      get { return Convert.ToDecimal(paramSQLsawathea[38].Value); }
      set { paramSQLsawathea[38].Value = value; }
    }

    /// <summary>
    /// spare_num_1
    /// </summary>
    public decimal SPARE_NUM_1 {
      get { return Convert.ToDecimal(paramSQLsawathea[39].Value); }
      set { paramSQLsawathea[39].Value = value; }
    }

    /// <summary>
    /// spare_num_2
    /// </summary>
    public decimal SPARE_NUM_2 {
      get { return Convert.ToDecimal(paramSQLsawathea[40].Value); }
      set { paramSQLsawathea[40].Value = value; }
    }

    /// <summary>
    /// spare_num_3
    /// </summary>
    public decimal SPARE_NUM_3 {
      get { return Convert.ToDecimal(paramSQLsawathea[41].Value); }
      set { paramSQLsawathea[41].Value = value; }
    }

    /// <summary>
    /// spare_num_4
    /// </summary>
    public decimal SPARE_NUM_4 {
      get { return Convert.ToDecimal(paramSQLsawathea[42].Value); }
      set { paramSQLsawathea[42].Value = value; }
    }

    /// <summary>
    /// spare_date_1
    /// </summary>
    public DateTime SPARE_DATE_1 {
      get { return Convert.ToDateTime(paramSQLsawathea[43].Value); }
      set { paramSQLsawathea[43].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
    }

    /// <summary>
    /// spare_str
    /// </summary>
    public string SPARE_STR {
      get { return paramSQLsawathea[44].Value.ToString().TrimEnd(); }
      set { paramSQLsawathea[44].Value = value; }
    }

    /// <summary>
    /// Get or Set specified table Field. 
    /// </summary>
    /// <remarks>
    /// Use returned object directly or cast to string or (correct type) if required
    /// </remarks>
    public object this[int index] {
      // Getter indexes match the parameter positions and each is converted the same way as its
      // named property. An unknown index returns an empty string instead of throwing.
      get {
        switch (index) {
          case 0:
            return Convert.ToInt32(paramSQLsawathea[0].Value);
          case 1:
            return paramSQLsawathea[1].Value.ToString().TrimEnd();
          case 2:
            return paramSQLsawathea[2].Value.ToString().TrimEnd();
          case 3:
            return paramSQLsawathea[3].Value.ToString().TrimEnd();
          case 4:
            return paramSQLsawathea[4].Value.ToString().TrimEnd();
          case 5:
            return paramSQLsawathea[5].Value.ToString().TrimEnd();
          case 6:
            return paramSQLsawathea[6].Value.ToString().TrimEnd();
          case 7:
            return paramSQLsawathea[7].Value.ToString().TrimEnd();
          case 8:
            return paramSQLsawathea[8].Value.ToString().TrimEnd();
          case 9:
            return paramSQLsawathea[9].Value.ToString().TrimEnd();
          case 10:
            return paramSQLsawathea[10].Value.ToString().TrimEnd();
          case 11:
            return paramSQLsawathea[11].Value.ToString().TrimEnd();
          case 12:
            return paramSQLsawathea[12].Value.ToString().TrimEnd();
          case 13:
            return paramSQLsawathea[13].Value.ToString().TrimEnd();
          case 14:
            return paramSQLsawathea[14].Value.ToString().TrimEnd();
          case 15:
            return paramSQLsawathea[15].Value.ToString().TrimEnd();
          case 16:
            return paramSQLsawathea[16].Value.ToString().TrimEnd();
          case 17:
            return Convert.ToDateTime(paramSQLsawathea[17].Value);
          case 18:
            return Convert.ToDecimal(paramSQLsawathea[18].Value);
          case 19:
            return Convert.ToDecimal(paramSQLsawathea[19].Value);
          case 20:
            return Convert.ToDateTime(paramSQLsawathea[20].Value);
          case 21:
            return Convert.ToDateTime(paramSQLsawathea[21].Value);
          case 22:
            return Convert.ToDateTime(paramSQLsawathea[22].Value);
          case 23:
            return Convert.ToDateTime(paramSQLsawathea[23].Value);
          case 24:
            return Convert.ToDateTime(paramSQLsawathea[24].Value);
          case 25:
            return Convert.ToDateTime(paramSQLsawathea[25].Value);
          case 26:
            return paramSQLsawathea[26].Value.ToString().TrimEnd();
          case 27:
            return paramSQLsawathea[27].Value.ToString().TrimEnd();
          case 28:
            return paramSQLsawathea[28].Value.ToString().TrimEnd();
          case 29:
            return paramSQLsawathea[29].Value.ToString().TrimEnd();
          case 30:
            return Convert.ToDecimal(paramSQLsawathea[30].Value);
          case 31:
            return Convert.ToDecimal(paramSQLsawathea[31].Value);
          case 32:
            return Convert.ToDecimal(paramSQLsawathea[32].Value);
          case 33:
            return Convert.ToDecimal(paramSQLsawathea[33].Value);
          case 34:
            return paramSQLsawathea[34].Value.ToString().TrimEnd();
          case 35:
            return Convert.ToDecimal(paramSQLsawathea[35].Value);
          case 36:
            return Convert.ToDecimal(paramSQLsawathea[36].Value);
          case 37:
            return paramSQLsawathea[37].Value.ToString().TrimEnd();
          case 38:
            return Convert.ToDecimal(paramSQLsawathea[38].Value);
          case 39:
            return Convert.ToDecimal(paramSQLsawathea[39].Value);
          case 40:
            return Convert.ToDecimal(paramSQLsawathea[40].Value);
          case 41:
            return Convert.ToDecimal(paramSQLsawathea[41].Value);
          case 42:
            return Convert.ToDecimal(paramSQLsawathea[42].Value);
          case 43:
            return Convert.ToDateTime(paramSQLsawathea[43].Value);
          case 44:
            return paramSQLsawathea[44].Value.ToString().TrimEnd();
          default:
            return string.Empty;
        }
      }
      // The setter stores the boxed value as given, without type conversion, for every index that
      // is not a date. An unknown index is silently ignored.
      set {
        switch (index) {
          case 0:
            paramSQLsawathea[0].Value = value;
            break;
          case 1:
            paramSQLsawathea[1].Value = value;
            break;
          case 2:
            paramSQLsawathea[2].Value = value;
            break;
          case 3:
            paramSQLsawathea[3].Value = value;
            break;
          case 4:
            paramSQLsawathea[4].Value = value;
            break;
          case 5:
            paramSQLsawathea[5].Value = value;
            break;
          case 6:
            paramSQLsawathea[6].Value = value;
            break;
          case 7:
            paramSQLsawathea[7].Value = value;
            break;
          case 8:
            paramSQLsawathea[8].Value = value;
            break;
          case 9:
            paramSQLsawathea[9].Value = value;
            break;
          case 10:
            paramSQLsawathea[10].Value = value;
            break;
          case 11:
            paramSQLsawathea[11].Value = value;
            break;
          case 12:
            paramSQLsawathea[12].Value = value;
            break;
          case 13:
            paramSQLsawathea[13].Value = value;
            break;
          case 14:
            paramSQLsawathea[14].Value = value;
            break;
          case 15:
            paramSQLsawathea[15].Value = value;
            break;
          case 16:
            paramSQLsawathea[16].Value = value;
            break;
          case 17:
            // Date slots are clamped the same way as the named properties. Convert.ToDateTime
            // throws on a value it cannot parse, and a null becomes DateTime.MinValue, which is
            // then clamped to the floor.
            paramSQLsawathea[17].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 18:
            paramSQLsawathea[18].Value = value;
            break;
          case 19:
            paramSQLsawathea[19].Value = value;
            break;
          case 20:
            paramSQLsawathea[20].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 21:
            paramSQLsawathea[21].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 22:
            paramSQLsawathea[22].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 23:
            paramSQLsawathea[23].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 24:
            paramSQLsawathea[24].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 25:
            paramSQLsawathea[25].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 26:
            paramSQLsawathea[26].Value = value;
            break;
          case 27:
            paramSQLsawathea[27].Value = value;
            break;
          case 28:
            paramSQLsawathea[28].Value = value;
            break;
          case 29:
            paramSQLsawathea[29].Value = value;
            break;
          case 30:
            paramSQLsawathea[30].Value = value;
            break;
          case 31:
            paramSQLsawathea[31].Value = value;
            break;
          case 32:
            paramSQLsawathea[32].Value = value;
            break;
          case 33:
            paramSQLsawathea[33].Value = value;
            break;
          case 34:
            paramSQLsawathea[34].Value = value;
            break;
          case 35:
            paramSQLsawathea[35].Value = value;
            break;
          case 36:
            paramSQLsawathea[36].Value = value;
            break;
          case 37:
            paramSQLsawathea[37].Value = value;
            break;
          case 38:
            paramSQLsawathea[38].Value = value;
            break;
          case 39:
            paramSQLsawathea[39].Value = value;
            break;
          case 40:
            paramSQLsawathea[40].Value = value;
            break;
          case 41:
            paramSQLsawathea[41].Value = value;
            break;
          case 42:
            paramSQLsawathea[42].Value = value;
            break;
          case 43:
            paramSQLsawathea[43].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            break;
          case 44:
            paramSQLsawathea[44].Value = value;
            break;
          default:
            break;
        }
      }
    }
  }
}
