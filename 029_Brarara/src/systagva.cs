/*
 * Represents one row of the systagva SQL table, RECNUM plus two string columns, through a
 * three-slot SqlParameter array. The properties and indexer use that array as the record buffer,
 * and SqlInterface uses it as the parameter set for every read, write, delete and reread. Open
 * supplies the table number those calls need. _found and _status record whether the buffer holds a
 * current record; Reread only reaches the table while _status is true. Utilities handles column
 * metadata and DataTable building from the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
 public class Systagva : AbstractTable {

  internal SqlInterface SqlInterface;
  internal bool _fileIsOpen, _found, _status;
  internal int _tableNumber,_fileMode,_openStatus;
  internal Utilities Utilities = new Utilities();
  /// <summary>
  /// Slot 0 is RECNUM and slots 1 and 2 hold the two strings. The properties and both indexer
  /// switches rely on these positions.
  /// </summary>
  internal SqlParameter[] paramSQLsystagva = new SqlParameter[3];
  internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
  internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
  internal string _fileName = "systagva";
  /// <summary>
  /// No overlap fields, so the column count given to Utilities is 3 + 0 = 3.
  /// </summary>
  internal int[] overlapFieldNumbers = new int[0];

  public Systagva(ref SqlInterface SQLInt) { // constructor
   SqlInterface = SQLInt;
   paramSQLsystagva[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
   paramSQLsystagva[1] = new SqlParameter("@TAG_CODE", SqlDbType.VarChar, 10);
   paramSQLsystagva[2] = new SqlParameter("@TAG_VALUE", SqlDbType.VarChar, 100);

   // Fills every slot with a non-null Value, so the string getters' ToString calls work on a new
   // object.
   Clear();
  }

  public override void Clear() {
   paramSQLsystagva[0].Value = 0;
   paramSQLsystagva[1].Value = String.Empty;
   paramSQLsystagva[2].Value = String.Empty;
   _status = false;
   _found = false;
  }

  /// <summary>
  /// Only resets flags and open status; the table number from Open stays as it was.
  /// </summary>
  public override void Close() { // overridden function
   _status = false;
   _found = false;
   _fileIsOpen = false;
   _openStatus = 0;
  }

  public override void Delete() {
   // Flags are cleared regardless of the delete's outcome, leaving no current record.
   SqlInterface.SqlDeleteRecord(ref paramSQLsystagva, _tableNumber);
   _status = false;
   _found = false;
  }

  /// <summary>
  /// These overloads route through the seven-argument FileDef with throwaway locals for the unused
  /// outputs.
  /// </summary>
  public override void FileDef(ref Int32 CurrentNumberOfRows) {
   Int32 x=0, x1=0, x2=0, x3=0, x4=0;
   string x5 = string.Empty;
   FileDef(ref CurrentNumberOfRows, ref x, ref x1, ref x2, ref x3, ref x4, ref x5);
  }

  public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows) {
   Int32 x=0, x1=0, x2=0, x3=0;
   string x4 = string.Empty;
   FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x, ref x1, ref x2, ref x3, ref x4);
  }

  public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns) {
   Int32 x=0, x1=0, x2=0;
   string x3 =string.Empty;
   FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x, ref x1, ref x2, ref x3);
  }

  public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength) {
   Int32 x=0, x1=0;
   string x2 =string.Empty;
   FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x, ref x1, ref x2);
  }

  public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags) {
   Int32 x=0;
   string x1 =string.Empty;
   FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref x, ref x1);
  }

  public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion) {
   string x =string.Empty;
   FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x);
  }

  public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref string CompressionTable) {
   Flags = 0; // no flags for SQL
   FileVersion = 1; // all files are the latest version with SQL
   CompressionTable = string.Empty; // no compression with SQL
   SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
  }

  public override void FileStat(ref string Filename, ref Int32 OpenStatus) {
   Int32 x=0;
   FileStat(ref Filename, ref OpenStatus, ref x);
  }

  public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode) {
   Filename = _fileName;
   OpenStatus = _openStatus;
   // No SqlInterface call: this returns the stored name, the last open status and _fileMode.
   FileMode = _fileMode;
  }

  public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index) {
   // Success sets _found and _status together and raises _openStatus to 3. Failure clears both
   // flags and keeps _openStatus unchanged.
   _found = SqlInterface.SqlGetRecord(ref paramSQLsystagva, _tableNumber, relativeOperator, index);
   _status = _found;
   if (_found){
    _openStatus = 3;
   }
   FOUND = _found;
  }

  public override void Open() { // overidden function
   // The table number obtained here is the one all later SqlInterface calls in this class pass.
   _tableNumber = SqlInterface.SqlOpenTable("systagva");
   _fileIsOpen = true;
   _status = false;
   _openStatus = 1;
  }

  public override void Relate() {
   // relate not required for SQL
  }

  public override void Reread() {
   // Without a current record there is no read, and _status takes the existing _found value.
   if (_status) {
    _found = SqlInterface.SqlReread(ref paramSQLsystagva, _tableNumber);
   }
   _status = _found;
  }

  public override void Save() {
   // The write result decides whether the buffer then counts as the current record.
   _found = SqlInterface.SqlPutRecord(ref paramSQLsystagva, _tableNumber);
   _status = _found;
  }

  public override void Unlock() {
   SqlInterface.SqlUnlock();
  }

  public override void ZeroFile() {
   // Ends in the just-opened state: both flags false, open status 1 and the buffer reset by Clear.
   _found = SqlInterface.SqlTruncateTable(_tableNumber);
   _status = false;
   _found = false;
   _openStatus = 1;
   Clear();
  }
//  End of overridden functions;

  public void AddCurrentRowToTable(ref DataTable dt) {
   Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsystagva);
  }
  public Boolean Contains(string ColumnName) {
   // The count given to the lookup is 3 for this table number, so Open must have run first.
   return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystagva.Length+overlapFieldNumbers.Length);
  }
  public DataTable CreateDataTable() {
   return Utilities.CreateDataTable(_fileName, ref paramSQLsystagva);
  }
  public Boolean Found() { 
   return _found;
  }
  public Int32 MaxLength(string ColumnName) {
   return Utilities.MaxLength(ColumnName, ref paramSQLsystagva);
  }
  public Int32 Ordinal(string ColumnName) {
   return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystagva.Length+overlapFieldNumbers.Length);
  }
  public Int32 Precision(string ColumnName) {
   return Utilities.Precision(ColumnName, ref paramSQLsystagva);
  }
  public Int32 Scale(string ColumnName) {
   return Utilities.Scale(ColumnName, ref paramSQLsystagva);
  }
  public Int32 TableNumber() {
   return _tableNumber;
  }

  public Int32 RECNUM { // Property wrapper around first element of the Parameter array
   // Convert.ToInt32 yields 0 for null and throws for values that are not numeric.
   get { return System.Convert.ToInt32(paramSQLsystagva[0].Value);}
   set {paramSQLsystagva[0].Value=value;} 
  }
  public string TAG_CODE { // Property wrapper around second element of the Parameter array
   // Trailing spaces are removed on read only; the stored Value keeps them.
   get { return paramSQLsystagva[1].Value.ToString().TrimEnd();}
   set {paramSQLsystagva[1].Value=value;} 
  }
  public string TAG_VALUE { // Property wrapper around third element of the Parameter array
   get { return paramSQLsystagva[2].Value.ToString().TrimEnd();}
   set {paramSQLsystagva[2].Value=value;} 
  }

  /// <summary>
  /// Indexes 0 to 2 follow the slot order and return the same typed values as the properties.
  /// </summary>
  public new object this[int index] { // Array indexer to enable passing of fields as object
   get { // for example, as parameters to a sub
    switch (index) {
     case 0:
      return System.Convert.ToInt32(paramSQLsystagva[0].Value);
     case 1:
      return paramSQLsystagva[1].Value.ToString().TrimEnd();
     case 2:
      return paramSQLsystagva[2].Value.ToString().TrimEnd();
    } 
    return String.Empty; // indicates something went wrong if called
   }
   set {
    // Stores the object unconverted; indexes outside 0 to 2 are ignored.
    switch (index) {
     case 0:
      paramSQLsystagva[0].Value = value;
      break;
     case 1:
      paramSQLsystagva[1].Value = value;
      break;
     case 2:
      paramSQLsystagva[2].Value = value;
      break;
    }
   }
  }
 }
}
