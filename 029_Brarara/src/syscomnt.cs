using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{

  /// <summary>
  /// Record for the syscomnt table, where paramSQLsyscomnt holds both the parameters sent to
  /// SqlInterface and the current row's values, so the properties, the indexer, Find, Save and
  /// Delete all work through that one array.
  /// </summary>
  public class Syscomnt : AbstractTable
  {
    internal SqlInterface SqlInterface;
    internal Boolean _fileIsOpen;
    internal Boolean _found;
    internal Boolean _status;
    internal int _tableNumber;
    internal int _fileMode;
    internal int _openStatus;
    internal Utilities Utilities = new Utilities();
    /// <summary>
    /// Twenty-three slots, one per column; the position of each parameter is the field number used
    /// by the indexer and by the property getters, so the constructor, Clear, the properties and
    /// both indexer switches must keep the same order.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLsyscomnt = new System.Data.SqlClient.SqlParameter[23];
    /// <summary>
    /// Default value Clear gives every date column, so a cleared record carries 1900-01-01 rather
    /// than a null.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Floor the date setters clamp to: any value at or before 1753-01-01 is stored as 1753-01-01,
    /// which is the lowest value the SQL Server datetime type accepts.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "syscomnt";
    /// <summary>
    /// Empty, so Contains and Ordinal pass exactly 23 as the field count (23 + 0).
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0];

/// <summary>
/// The SqlInterface is kept, not copied, so every table built on the same instance shares its
/// connection state, field-name list and locks.
/// </summary>
public Syscomnt(ref SqlInterface SQLInt)
    {
      this.SqlInterface = SQLInt;
      //private vars
paramSQLsyscomnt[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
// The sizes given here, such as 2 for MODULE and 60 for INDEX, are what MaxLength reports through
// Utilities, so changing a size changes what callers see as the column width.
paramSQLsyscomnt[1] = new System.Data.SqlClient.SqlParameter("@MODULE",System.Data.SqlDbType.VarChar,2);
paramSQLsyscomnt[2] = new System.Data.SqlClient.SqlParameter("@TYPE",System.Data.SqlDbType.VarChar,4);
paramSQLsyscomnt[3] = new System.Data.SqlClient.SqlParameter("@INDEX",System.Data.SqlDbType.VarChar,60);
paramSQLsyscomnt[4] = new System.Data.SqlClient.SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
paramSQLsyscomnt[5] = new System.Data.SqlClient.SqlParameter("@COMMENT",System.Data.SqlDbType.VarChar,78);
paramSQLsyscomnt[6] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
paramSQLsyscomnt[7] = new System.Data.SqlClient.SqlParameter("@REC_TYPE",System.Data.SqlDbType.VarChar,1);
paramSQLsyscomnt[8] = new System.Data.SqlClient.SqlParameter("@DATE",System.Data.SqlDbType.DateTime);
paramSQLsyscomnt[9] = new System.Data.SqlClient.SqlParameter("@CREATED_BY",System.Data.SqlDbType.VarChar,10);
paramSQLsyscomnt[10] = new System.Data.SqlClient.SqlParameter("@DATE_UPDATED",System.Data.SqlDbType.DateTime);
paramSQLsyscomnt[11] = new System.Data.SqlClient.SqlParameter("@UPDATED_BY",System.Data.SqlDbType.VarChar,10);
paramSQLsyscomnt[12] = new System.Data.SqlClient.SqlParameter("@FOLLOW_DATE",System.Data.SqlDbType.DateTime);
paramSQLsyscomnt[13] = new System.Data.SqlClient.SqlParameter("@EXPIRATION_DATE",System.Data.SqlDbType.DateTime);
paramSQLsyscomnt[14] = new System.Data.SqlClient.SqlParameter("@USAGE",System.Data.SqlDbType.VarChar,26);
paramSQLsyscomnt[15] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM",System.Data.SqlDbType.Decimal);
paramSQLsyscomnt[16] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE",System.Data.SqlDbType.DateTime);
paramSQLsyscomnt[17] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,60);
paramSQLsyscomnt[18] = new System.Data.SqlClient.SqlParameter("@INUSE",System.Data.SqlDbType.VarChar,10);
paramSQLsyscomnt[19] = new System.Data.SqlClient.SqlParameter("@INUSEWS",System.Data.SqlDbType.VarChar,30);
// COMMENTRTF is a Text parameter with no size, unlike the sized VarChar columns around it.
paramSQLsyscomnt[20] = new System.Data.SqlClient.SqlParameter("@COMMENTRTF",System.Data.SqlDbType.Text);
paramSQLsyscomnt[21] = new System.Data.SqlClient.SqlParameter("@LOG",System.Data.SqlDbType.VarChar,1);
paramSQLsyscomnt[22] = new System.Data.SqlClient.SqlParameter("@REFERENCE",System.Data.SqlDbType.VarChar,10);
      // Clear runs last so that no parameter Value is left null; the getters call Value.ToString()
      // and would throw on a null.
      Clear();
    }//end New

    /// <summary>
    /// Sets all the fields to their default values, including RECNUM.
    /// </summary>
    public override void Clear()
    {
// RECNUM is reset to 0 along with the data fields, so a Save after Clear presents a record with no
// record number.
paramSQLsyscomnt[0].Value = 0;
paramSQLsyscomnt[1].Value = string.Empty;
paramSQLsyscomnt[2].Value = string.Empty;
paramSQLsyscomnt[3].Value = string.Empty;
paramSQLsyscomnt[4].Value = 0;
paramSQLsyscomnt[5].Value = string.Empty;
paramSQLsyscomnt[6].Value = 0;
paramSQLsyscomnt[7].Value = string.Empty;
// The date columns get _baseDate directly, without passing through the _sqlMinDate clamp the
// setters apply.
paramSQLsyscomnt[8].Value = _baseDate;
paramSQLsyscomnt[9].Value = string.Empty;
paramSQLsyscomnt[10].Value = _baseDate;
paramSQLsyscomnt[11].Value = string.Empty;
paramSQLsyscomnt[12].Value = _baseDate;
paramSQLsyscomnt[13].Value = _baseDate;
paramSQLsyscomnt[14].Value = string.Empty;
paramSQLsyscomnt[15].Value = 0;
paramSQLsyscomnt[16].Value = _baseDate;
paramSQLsyscomnt[17].Value = string.Empty;
paramSQLsyscomnt[18].Value = string.Empty;
paramSQLsyscomnt[19].Value = string.Empty;
paramSQLsyscomnt[20].Value = string.Empty;
paramSQLsyscomnt[21].Value = string.Empty;
paramSQLsyscomnt[22].Value = string.Empty;
      //reset the flags
      _status = false;
      // After Clear, Found() is false and Reread does nothing until a Find or Save succeeds.
      _found = false;
    }//end Clear

    /// <summary>
    /// This method allows you to close the file.
    /// </summary>
    public override void Close()
    {
      // Only the flags are reset; the field values and _tableNumber are kept, so the last row can
      // still be read after Close.
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }//end Close

    /// <summary>
    /// This method allows you to delete an existing record in the file.
    /// </summary>
    public override void Delete()
    {
      // Deletes using the values now in the parameters, so the intended record must have been
      // found or filled in first; the result of the call is not checked.
      this.SqlInterface.SqlDeleteRecord(ref paramSQLsyscomnt, _tableNumber);
      // Both flags are cleared whatever the delete did, so Reread after Delete does nothing.
      _status = false;
      _found = false;
    }//end Delete

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    public override void FileDef(ref int CurrentNumberOfRows)
    {
      // Each shorter FileDef overload supplies throwaway locals and forwards to the seven-argument
      // one, so only that overload holds the logic.
      int MaximumNumberOfRows = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    /// <param name="Flags">Int. Value showing if auto-add is allowed, if LOB or long keys are 
    /// being used, and if code page change has happened in file.
    /// </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    /// <param name="Flags">Int. Value showing if auto-add is allowed, if LOB or long keys are 
    /// being used, and if code page change has happened in file.
    /// </param>
    /// <param name="FileVersion">Int. File version. </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }//end FileDef

    /// <summary>
    /// This method allows you to get background data about a file without
    /// actually opening the file.
    /// </summary>
    /// <param name="CurrentNumberOfRows">Int. Number of active records. </param>
    /// <param name="MaximumNumberOfRows">Int. Number of rows available. </param>
    /// <param name="NumberOfColumns">Int. Number of columns/fields in the file. </param>
    /// <param name="RowLength">Int. Length of a record. </param>
    /// <param name="Flags">Int. Value showing if auto-add is allowed, if LOB or long keys are 
    /// being used, and if code page change has happened in file.
    /// </param>
    /// <param name="FileVersion">Int. File version. </param>
    /// <param name="CompressionTable">String. File compression table. 
    /// </param>
    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
      // Flags, FileVersion and CompressionTable are fixed answers (0, 1 and empty) whatever the
      // table; only the four counts come from SqlGetTableStats.
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      // Uses _tableNumber, which is 0 until Open runs, so these counts reflect this table only
      // after Open.
      this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    /// <summary>
    /// This method allows you to get information about an open file.
    /// </summary>
    /// <param name="Filename">String. The filename.</param>
    /// <param name="OpenStatus">Int. The open status.</param>
    public override void FileStat(ref string Filename, ref int OpenStatus)
    {
      // Throwaway local so the two-argument overload can share the three-argument one.
      int FileMode = 0;
      FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }//end FileStat

    /// <summary>
    /// This method allows you to get information about an open file.
    /// </summary>
    /// <param name="Filename">String. The filename.</param>
    /// <param name="OpenStatus">Int. The open status.</param>
    /// <param name="FileMode">Int. The file's open mode.</param>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
      Filename = _fileName;
      OpenStatus = _openStatus;
      // _fileMode is never assigned in this class, so it reports its default of 0.
      FileMode = _fileMode;
    }//end FileStat

    /// <summary>
    /// This method allows you to find a record that matches a relation and an index.
    /// </summary>
    /// <param name="FOUND">Boolean. Was a record found that matches all conditions.</param>
    /// <param name="relativeOperator">Int.The relatve position Nexus is to look "EXACT,LAST,NEXT,PREVIOUS,GREATER_THAN,LESS_THAN" if relation vars are added.</param>
    /// <param name="index">Int. The index to use to find record.</param>
    public override void Find(ref Boolean FOUND, int relativeOperator, int index)
    {
      // SqlGetRecord fills paramSQLsyscomnt with the row it finds, replacing the current field
      // values.
      _found = this.SqlInterface.SqlGetRecord(ref paramSQLsyscomnt, _tableNumber, relativeOperator, index);
      _status = _found;
      // _openStatus goes to 3 only on a hit; a miss leaves it as it was, 1 after Open.
      if (_found)
      {
        _openStatus = 3;
      }
      // The result is reported both through FOUND and through Found().
      FOUND = _found;
    }//end Find

    /// <summary>
    /// This method allows you to open the file.
    /// </summary>
    public override void Open()
    {
      // The table number returned here is used by every later SqlInterface call and by Contains
      // and Ordinal, so Open must come before any of them.
      _tableNumber = this.SqlInterface.SqlOpenTable("syscomnt");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }//end Open

    /// <summary>
    /// This method allows you to "relate" so that another piece of code will know what relation to use.
    /// </summary>
    public override void Relate()
    {
    }//end Relate

    /// <summary>
    /// This method allows you to read the currently open row again!
    /// </summary>
    public override void Reread()
    {
      // Rereads only when the last Find, Save or Reread succeeded; otherwise _status falls back to
      // the current _found.
      if (_status)
      {
        //repopulate paramSQLsyscomnt
        _found = this.SqlInterface.SqlReread(ref paramSQLsyscomnt, _tableNumber);
      }
      // When _status was false this copies the current _found, which Clear, Delete and ZeroFile
      // always leave false.
      _status = _found;
    }//end Reread

    /// <summary>
    /// This method saves the current record with any changes made.
    /// </summary>
    public  override void Save()
    {
      // Writes every parameter, RECNUM included; success is recorded in both _found and _status,
      // so a later Reread goes ahead only after a successful save.
      _found = this.SqlInterface.SqlPutRecord(ref paramSQLsyscomnt, _tableNumber);
      _status = _found;
    }//end Save

    /// <summary>
    /// This method allows you to remove the lock on a record.
    /// </summary>
    public override void Unlock()
    {
      // The unlock goes through the shared SqlInterface, not this table's number.
      this.SqlInterface.SqlUnlock();
    }//end Unlock

    /// <summary>
    /// This method allows you to remove all records in the selected file.
    /// </summary>
    public override void ZeroFile()
    {
      // The truncate result is written to _found and then overwritten at once, so ZeroFile reports
      // no success or failure.
      _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
      //reset the flags
      _status = false;
      _found = false;
      // Back to the state that Open sets, with no current record.
      _openStatus = 1;

      //Clear data fields
      Clear();
    }//end ZeroFile

    /// <summary>
    /// This method adds the current row to the datatable passed.
    /// </summary>
    /// <param name="dt">A reference to an existing datatable whose columns match the fields of the current table.Use CreateDataTable() to create a datatable with the same row schema.</param>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt)
    {
      // dt is expected to have the columns made by CreateDataTable, in the order of
      // paramSQLsyscomnt.
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscomnt);
    }//end AddCurrentRowToTable

    /// <summary>
    /// This method tells you if a DataColumn exists with the given name.
    /// </summary>
    /// <param name="ColumnName">String. Name of the datacolumn being inquired about.</param>
    /// <returns>A value of true is returned if the DataColumn exists, false otherwise.</returns>
    public new Boolean Contains(string ColumnName)
    {
      // Checks the name against the shared SqlInterface.NexusFieldNames list for _tableNumber, not
      // against the parameter names, and limits the search to 23 fields.
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsyscomnt.Length + overlapFieldNumbers.Length));
    }//end Contains

    /// <summary>
    /// This method allows you to get a DataTable with similar columns that this table has.
    /// </summary>
    /// <returns>Returns the newly created DataTable with columns whose schema is the same as the current table.</returns>
    public new System.Data.DataTable CreateDataTable()
    {
      // Columns are built from the parameter array, so their order matches the indexer positions.
      return Utilities.CreateDataTable(_fileName, ref paramSQLsyscomnt);
    }//end CreateDataTable

    /// <summary>
    /// This method allows you to determine if a find was successful.
    /// </summary>
    /// <returns>A value of true is returned if the last search found a record, false otherwise.</returns>
    public Boolean Found()
    {
      // Reflects the most recent Find, Save or Reread, and becomes false after Clear, Delete or
      // ZeroFile.
      return _found;
    }//end Found

    /// <summary>
    /// This method returns the length (maximum number of digits) for the value held in the database for this column. 
    /// </summary>
    /// <param name="ColumnName">String. Name of the field whose width is desired.</param>
    /// <returns>An int representing the length of the field in the row.</returns>
    public new int MaxLength(string ColumnName)
    {
      return Utilities.MaxLength(ColumnName, ref paramSQLsyscomnt);
    }//end MaxLength

    /// <summary>
    /// This method returns the ordinal (position) of a given column.
    /// </summary>
    /// <param name="ColumnName">String. Name of the datacolumn being inquired about.</param>
    /// <returns>An int representing the column where 0 is the first column in the table.</returns>
    public new int Ordinal(string ColumnName)
    {
      // Resolves the name through SqlInterface.NexusFieldNames for _tableNumber, so the answer
      // depends on the table being open.
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsyscomnt.Length + overlapFieldNumbers.Length));
    }//end Ordinal

    /// <summary>
    /// This method returns the maximum number of digits to the left of the decimal 
    /// point allowed.
    /// </summary>
    /// When used for a String  column,the returned result is equal to the length,or width,of the column.
    /// <remarks>This function may return a value only when the column is a 
    /// Decimal,Integer,or Short.
    /// A value of -1 is returned for any column type other than these.</remarks>
    /// <param name="ColumnName">String. Name of the field whose precision is desired.</param>
    /// <returns>An int representing the precision of the field in the row.</returns>
    public new int Precision(string ColumnName)
    {
      return Utilities.Precision(ColumnName, ref paramSQLsyscomnt);
    }//end Precision

    /// <summary>
    /// This method returns the number of digits to the right of the decimal point allowed. 
    /// </summary>
    /// <remarks>This function may return a value only when the column type is 
    /// Decimal. All other types return a value of -1.</remarks>
    /// <param name="ColumnName">String. Name of the field whose scale is desired.</param>
    /// <returns>An int representing the scale of the field in the row.</returns>
    public new int Scale(string ColumnName)
    {
      return Utilities.Scale(ColumnName, ref paramSQLsyscomnt);
    }//end Scale

    /// <summary>
    /// This method allows you to determine the Nexus table number.
    /// </summary>
    /// <returns>The table number of file in the Nexus system.</returns>
    public new int TableNumber()
    {
      return _tableNumber;
    }//end TableNumber
    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Int   Length:4  Variable Name{[}: RECNUM  
    /// </summary><value></value>A unique identifier.(Autoincrement)
    /// RECNUM
    /// Int
    /// 
    /// 0
    public int RECNUM {
      // Convert.ToInt32 accepts the 0 set by Clear as well as whatever value type the read puts in
      // the parameter.
      get {return Convert.ToInt32(paramSQLsyscomnt[0].Value);}
      set {paramSQLsyscomnt[0].Value = value;}
    }//end property RECNUM

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:2  Variable Name{[}: MODULE  
    /// </summary><value></value>Module of record.
    /// MODULE
    /// VarChar
    /// 
    /// 
    public string MODULE {
      // Strings have trailing blanks removed on read but are stored as given on write, so a value
      // with trailing spaces does not come back the same.
      get {return paramSQLsyscomnt[1].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[1].Value = value;}
    }//end property MODULE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:4  Variable Name{[}: TYPE  
    /// </summary><value></value>Type of record.
    /// TYPE
    /// VarChar
    /// 
    /// 
    public string TYPE {
      get {return paramSQLsyscomnt[2].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[2].Value = value;}
    }//end property TYPE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:60  Variable Name{[}: INDEX  
    /// </summary><value></value>Index to locate comments.
    /// INDEX
    /// VarChar
    /// 
    /// 
    public string INDEX {
      get {return paramSQLsyscomnt[3].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[3].Value = value;}
    }//end property INDEX

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Decimal   Length:9.2  Variable Name{[}: LINE_NO  
    /// </summary><value></value>Line number of the comments.
    /// LINE_NO
    /// Decimal
    /// 
    /// 0.00
    public decimal LINE_NO {
      get {return Convert.ToDecimal(paramSQLsyscomnt[4].Value);}
      set {paramSQLsyscomnt[4].Value = value;}
    }//end property LINE_NO

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:78  Variable Name{[}: COMMENT  
    /// </summary><value></value>Comments for misc purposes.
    /// COMMENT
    /// VarChar
    /// 
    /// 
    public string COMMENT {
      get {return paramSQLsyscomnt[5].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[5].Value = value;}
    }//end property COMMENT

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Decimal   Length:1  Variable Name{[}: EDIT_STATUS  
    /// </summary><value></value>Indicator of edited record.
    /// EDIT_STATUS
    /// Decimal
    /// 
    /// 0
    public decimal EDIT_STATUS {
      get {return Convert.ToDecimal(paramSQLsyscomnt[6].Value);}
      set {paramSQLsyscomnt[6].Value = value;}
    }//end property EDIT_STATUS

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:1  Variable Name{[}: REC_TYPE  
    /// </summary><value></value>Indicator of type of record.
    /// REC_TYPE
    /// VarChar
    /// 
    /// ''
    public string REC_TYPE {
      get {return paramSQLsyscomnt[7].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[7].Value = value;}
    }//end property REC_TYPE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: DateTime   Length:8  Variable Name{[}: DATE  
    /// </summary><value></value>Date record was created.
    /// DATE
    /// DateTime
    /// 
    /// ''
    public DateTime DATE {
      get {return Convert.ToDateTime(paramSQLsyscomnt[8].Value);}
      // Values at or before 1753-01-01 are stored as that date; for example 0001-01-01 or
      // 1753-01-01 itself both become 1753-01-01, while 1753-01-02 is kept.
      set {paramSQLsyscomnt[8].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);}
    }//end property DATE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:10  Variable Name{[}: CREATED_BY  
    /// </summary><value></value>User number of record creator.
    /// CREATED_BY
    /// VarChar
    /// 
    /// ''
    public string CREATED_BY {
      get {return paramSQLsyscomnt[9].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[9].Value = value;}
    }//end property CREATED_BY

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: DateTime   Length:8  Variable Name{[}: DATE_UPDATED  
    /// </summary><value></value>Date of last activity.
    /// DATE_UPDATED
    /// DateTime
    /// 
    /// ''
    public DateTime DATE_UPDATED {
      get {return Convert.ToDateTime(paramSQLsyscomnt[10].Value);}
      set {paramSQLsyscomnt[10].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);}
    }//end property DATE_UPDATED

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:10  Variable Name{[}: UPDATED_BY  
    /// </summary><value></value>User number of record editor.
    /// UPDATED_BY
    /// VarChar
    /// 
    /// ''
    public string UPDATED_BY {
      get {return paramSQLsyscomnt[11].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[11].Value = value;}
    }//end property UPDATED_BY

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: DateTime   Length:8  Variable Name{[}: FOLLOW_DATE  
    /// </summary><value></value>Next Follow Date
    /// FOLLOW_DATE
    /// DateTime
    /// 
    /// ''
    public DateTime FOLLOW_DATE {
      get {return Convert.ToDateTime(paramSQLsyscomnt[12].Value);}
      set {paramSQLsyscomnt[12].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);}
    }//end property FOLLOW_DATE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: DateTime   Length:8  Variable Name{[}: EXPIRATION_DATE  
    /// </summary><value></value>Date record expires.
    /// EXPIRATION_DATE
    /// DateTime
    /// 
    /// ''
    public DateTime EXPIRATION_DATE {
      get {return Convert.ToDateTime(paramSQLsyscomnt[13].Value);}
      set {paramSQLsyscomnt[13].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);}
    }//end property EXPIRATION_DATE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:26  Variable Name{[}: USAGE  
    /// </summary><value></value>General Purpose Field
    /// USAGE
    /// VarChar
    /// 
    /// ''
    public string USAGE {
      get {return paramSQLsyscomnt[14].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[14].Value = value;}
    }//end property USAGE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Decimal   Length:9.2  Variable Name{[}: SPARE_NUM  
    /// </summary><value></value>General purpose numeric
    /// SPARE_NUM
    /// Decimal
    /// 
    /// 0.00
    public decimal SPARE_NUM {
      get {return Convert.ToDecimal(paramSQLsyscomnt[15].Value);}
      set {paramSQLsyscomnt[15].Value = value;}
    }//end property SPARE_NUM

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: DateTime   Length:8  Variable Name{[}: SPARE_DATE  
    /// </summary><value></value>General purpose date record
    /// SPARE_DATE
    /// DateTime
    /// 
    /// ''
    public DateTime SPARE_DATE {
      get {return Convert.ToDateTime(paramSQLsyscomnt[16].Value);}
      set {paramSQLsyscomnt[16].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);}
    }//end property SPARE_DATE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:60  Variable Name{[}: SPARE_STR  
    /// </summary><value></value>General purpose string field
    /// SPARE_STR
    /// VarChar
    /// 
    /// ''
    public string SPARE_STR {
      get {return paramSQLsyscomnt[17].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[17].Value = value;}
    }//end property SPARE_STR

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:10  Variable Name{[}: INUSE  
    /// </summary><value></value>Inuse management field
    /// INUSE
    /// VarChar
    /// 
    /// ''
    public string INUSE {
      get {return paramSQLsyscomnt[18].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[18].Value = value;}
    }//end property INUSE

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:30  Variable Name{[}: INUSEWS  
    /// </summary><value></value>Workstation identifier
    /// INUSEWS
    /// VarChar
    /// 
    /// ''
    public string INUSEWS {
      get {return paramSQLsyscomnt[19].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[19].Value = value;}
    }//end property INUSEWS

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: Text   Length:0  Variable Name{[}: COMMENTRTF  
    /// </summary><value></value>Comments (possibly rich text).
    /// COMMENTRTF
    /// Text
    /// 
    /// ''
    public string COMMENTRTF {
      // The rich-text column is trimmed on read like the short VarChar columns.
      get {return paramSQLsyscomnt[20].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[20].Value = value;}
    }//end property COMMENTRTF

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:1  Variable Name{[}: LOG  
    /// </summary><value></value>Log record flag
    /// LOG
    /// VarChar
    /// 
    /// ''
    public string LOG {
      get {return paramSQLsyscomnt[21].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[21].Value = value;}
    }//end property LOG

    /// <summary>
    /// <para>Access public property,public accessors.</para>
    /// DataType: VarChar   Length:10  Variable Name{[}: REFERENCE  
    /// </summary><value></value>Unique specification for records
    /// REFERENCE
    /// VarChar
    /// 
    /// ''
    public string REFERENCE {
      get {return paramSQLsyscomnt[22].Value.ToString().TrimEnd();}
      set {paramSQLsyscomnt[22].Value = value;}
    }//end property REFERENCE
    /// <summary>
    /// This function simulates the NexusDLL FldPtr() function, by returning a DataRow value formatted to its true value as held in the Nexus Table.
    /// </summary>
    /// <param name="index">Integer. The position of the field considering the name as the 0th position i.e.[MyNexFile.FldPtr(0) = "RECNUM"]</param>
    /// <returns>The field value converted to the field's type, or an empty string for an unknown position.</returns>
    public new object this[int index]
    {
      // The case numbers follow the parameter positions, so field 0 is RECNUM and field 22 is
      // REFERENCE; each case converts the same way as its property.
      get
      {
        switch (index)
        {
          case 0:
            return Convert.ToInt32(paramSQLsyscomnt[0].Value);
          case 1:
            return paramSQLsyscomnt[1].Value.ToString().TrimEnd();
          case 2:
            return paramSQLsyscomnt[2].Value.ToString().TrimEnd();
          case 3:
            return paramSQLsyscomnt[3].Value.ToString().TrimEnd();
          case 4:
            return Convert.ToDecimal(paramSQLsyscomnt[4].Value);
          case 5:
            return paramSQLsyscomnt[5].Value.ToString().TrimEnd();
          case 6:
            return Convert.ToDecimal(paramSQLsyscomnt[6].Value);
          case 7:
            return paramSQLsyscomnt[7].Value.ToString().TrimEnd();
          case 8:
            return Convert.ToDateTime(paramSQLsyscomnt[8].Value);
          case 9:
            return paramSQLsyscomnt[9].Value.ToString().TrimEnd();
          case 10:
            return Convert.ToDateTime(paramSQLsyscomnt[10].Value);
          case 11:
            return paramSQLsyscomnt[11].Value.ToString().TrimEnd();
          case 12:
            return Convert.ToDateTime(paramSQLsyscomnt[12].Value);
          case 13:
            return Convert.ToDateTime(paramSQLsyscomnt[13].Value);
          case 14:
            return paramSQLsyscomnt[14].Value.ToString().TrimEnd();
          case 15:
            return Convert.ToDecimal(paramSQLsyscomnt[15].Value);
          case 16:
            return Convert.ToDateTime(paramSQLsyscomnt[16].Value);
          case 17:
            return paramSQLsyscomnt[17].Value.ToString().TrimEnd();
          case 18:
            return paramSQLsyscomnt[18].Value.ToString().TrimEnd();
          case 19:
            return paramSQLsyscomnt[19].Value.ToString().TrimEnd();
          case 20:
            return paramSQLsyscomnt[20].Value.ToString().TrimEnd();
          case 21:
            return paramSQLsyscomnt[21].Value.ToString().TrimEnd();
          case 22:
            return paramSQLsyscomnt[22].Value.ToString().TrimEnd();
          // An unknown position, negative or above 22, returns an empty string rather than
          // throwing.
          default:
            return string.Empty;
        }
      }
      set
      {
        switch (index)
        {
          case 0:
            // The setter stores the object as passed, with no conversion; only the date cases
            // convert it, and Convert.ToDateTime throws if the value cannot be read as a date.
            paramSQLsyscomnt[0].Value = value;
            break;
          case 1:
            paramSQLsyscomnt[1].Value = value;
            break;
          case 2:
            paramSQLsyscomnt[2].Value = value;
            break;
          case 3:
            paramSQLsyscomnt[3].Value = value;
            break;
          case 4:
            paramSQLsyscomnt[4].Value = value;
            break;
          case 5:
            paramSQLsyscomnt[5].Value = value;
            break;
          case 6:
            paramSQLsyscomnt[6].Value = value;
            break;
          case 7:
            paramSQLsyscomnt[7].Value = value;
            break;
          case 8:
            // Same clamp as the DATE property, so index access and property access store the same
            // value.
            paramSQLsyscomnt[8].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
            break;
          case 9:
            paramSQLsyscomnt[9].Value = value;
            break;
          case 10:
            paramSQLsyscomnt[10].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
            break;
          case 11:
            paramSQLsyscomnt[11].Value = value;
            break;
          case 12:
            paramSQLsyscomnt[12].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
            break;
          case 13:
            paramSQLsyscomnt[13].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
            break;
          case 14:
            paramSQLsyscomnt[14].Value = value;
            break;
          case 15:
            paramSQLsyscomnt[15].Value = value;
            break;
          case 16:
            paramSQLsyscomnt[16].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
            break;
          case 17:
            paramSQLsyscomnt[17].Value = value;
            break;
          case 18:
            paramSQLsyscomnt[18].Value = value;
            break;
          case 19:
            paramSQLsyscomnt[19].Value = value;
            break;
          case 20:
            paramSQLsyscomnt[20].Value = value;
            break;
          case 21:
            paramSQLsyscomnt[21].Value = value;
            break;
          case 22:
            paramSQLsyscomnt[22].Value = value;
            break;
          // Writes to an unknown position are silently ignored.
          default:
            break;
        }
      }
    }//end this][of Index Property
  }//EOF Syscomnt
}//end namespace Brarara
