/*
 * Keeps one row of the systags SQL table in a six-slot SqlParameter array: RECNUM plus five string
 * columns. The typed properties and the indexer read and write that array, and SqlInterface
 * receives the same array together with the table number from Open for every lookup, write, delete
 * and reread. Two flags, _found and _status, say whether the buffer holds a current record. Find
 * and Save set them from the SqlInterface result, Clear, Delete and ZeroFile reset them, and
 * Reread depends on them. Metadata queries and DataTable work are delegated to Utilities.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
 public class Systags : AbstractTable {

  internal SqlInterface SqlInterface;
  internal bool _fileIsOpen, _found, _status;
  internal int _tableNumber,_fileMode,_openStatus;
  internal Utilities Utilities = new Utilities();
  /// <summary>
  /// Slot positions here are the fixed numbers used by the properties and the indexer switches;
  /// changing the field list means editing all of them together.
  /// </summary>
  internal SqlParameter[] paramSQLsystags = new SqlParameter[6];
  internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
  internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
  internal string _fileName = "systags";
  /// <summary>
  /// With no overlap fields, column counts sent to Utilities are 6 + 0 = 6.
  /// </summary>
  internal int[] overlapFieldNumbers = new int[0];

  public Systags(ref SqlInterface SQLInt) { // constructor
   SqlInterface = SQLInt;
   paramSQLsystags[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
   paramSQLsystags[1] = new SqlParameter("@TAG_TYPE", SqlDbType.VarChar, 10);
   paramSQLsystags[2] = new SqlParameter("@TAG_OWNER1", SqlDbType.VarChar, 30);
   paramSQLsystags[3] = new SqlParameter("@TAG_OWNER2", SqlDbType.VarChar, 30);
   paramSQLsystags[4] = new SqlParameter("@TAG_CODE", SqlDbType.VarChar, 10);
   paramSQLsystags[5] = new SqlParameter("@TAG_VALUE", SqlDbType.VarChar, 100);

   // Every Value must be non-null before first read, because the string getters call ToString on
   // it. Clear fills them with 0 and empty strings.
   Clear();
  }

  public override void Clear() {
   paramSQLsystags[0].Value = 0;
   paramSQLsystags[1].Value = String.Empty;
   paramSQLsystags[2].Value = String.Empty;
   paramSQLsystags[3].Value = String.Empty;
   paramSQLsystags[4].Value = String.Empty;
   paramSQLsystags[5].Value = String.Empty;
   _status = false;
   _found = false;
  }

  /// <summary>
  /// Nothing is sent to SqlInterface; only the flags and open status are reset.
  /// </summary>
  public override void Close() { // overridden function
   _status = false;
   _found = false;
   _fileIsOpen = false;
   _openStatus = 0;
  }

  public override void Delete() {
   // Both flags are cleared afterwards whatever the delete did, so Reread will not try to refresh
   // a removed record.
   SqlInterface.SqlDeleteRecord(ref paramSQLsystags, _tableNumber);
   _status = false;
   _found = false;
  }

  /// <summary>
  /// Shorter overloads supply throwaway locals for the outputs not asked for and forward to the
  /// seven-argument FileDef.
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
   // The counts come from SqlGetTableStats for _tableNumber, so Open must have run to get figures
   // for systags.
   SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
  }

  public override void FileStat(ref string Filename, ref Int32 OpenStatus) {
   Int32 x=0;
   FileStat(ref Filename, ref OpenStatus, ref x);
  }

  /// <summary>
  /// Returns cached values only, with no round trip to the table.
  /// </summary>
  public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode) {
   Filename = _fileName;
   OpenStatus = _openStatus;
   FileMode = _fileMode;
  }

  public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index) {
   // The bool result becomes both _found and _status, so after a failed lookup the buffer has no
   // current record.
   _found = SqlInterface.SqlGetRecord(ref paramSQLsystags, _tableNumber, relativeOperator, index);
   _status = _found;
   if (_found){
    // On failure _openStatus keeps its earlier value, 1 after Open; success sets it to 3.
    _openStatus = 3;
   }
   FOUND = _found;
  }

  public override void Open() { // overidden function
   // The returned number is the handle every later SqlInterface call in this class passes for the
   // table.
   _tableNumber = SqlInterface.SqlOpenTable("systags");
   _fileIsOpen = true;
   _status = false;
   _openStatus = 1;
  }

  public override void Relate() {
   // relate not required for SQL
  }

  public override void Reread() {
   // Reads again only while a record is current. When _status is false there is no call, and
   // _status copies _found.
   if (_status) {
    _found = SqlInterface.SqlReread(ref paramSQLsystags, _tableNumber);
   }
   _status = _found;
  }

  public override void Save() {
   // A successful write makes the buffer the current record, enabling Reread.
   _found = SqlInterface.SqlPutRecord(ref paramSQLsystags, _tableNumber);
   _status = _found;
  }

  public override void Unlock() {
   SqlInterface.SqlUnlock();
  }

  public override void ZeroFile() {
   // The object ends as if freshly opened, with open status 1, no current record and an empty
   // buffer, whatever the truncate returned.
   _found = SqlInterface.SqlTruncateTable(_tableNumber);
   _status = false;
   _found = false;
   _openStatus = 1;
   Clear();
  }
//  End of overridden functions;

  public void AddCurrentRowToTable(ref DataTable dt) {
   Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsystags);
  }
  public Boolean Contains(string ColumnName) {
   // Count passed is 6, so the lookup in NexusFieldNames for this table number covers the six
   // parameters.
   return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystags.Length+overlapFieldNumbers.Length);
  }
  public DataTable CreateDataTable() {
   return Utilities.CreateDataTable(_fileName, ref paramSQLsystags);
  }
  public Boolean Found() { 
   return _found;
  }
  public Int32 MaxLength(string ColumnName) {
   return Utilities.MaxLength(ColumnName, ref paramSQLsystags);
  }
  public Int32 Ordinal(string ColumnName) {
   return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystags.Length+overlapFieldNumbers.Length);
  }
  public Int32 Precision(string ColumnName) {
   return Utilities.Precision(ColumnName, ref paramSQLsystags);
  }
  public Int32 Scale(string ColumnName) {
   return Utilities.Scale(ColumnName, ref paramSQLsystags);
  }
  public Int32 TableNumber() {
   return _tableNumber;
  }

  public Int32 RECNUM { // Property wrapper around first element of the Parameter array
   // A null Value converts to 0, but a non-numeric value assigned through the setter or indexer
   // makes this getter throw.
   get { return System.Convert.ToInt32(paramSQLsystags[0].Value);}
   set {paramSQLsystags[0].Value=value;} 
  }
  public string TAG_TYPE { // Property wrapper around second element of the Parameter array
   // Trailing blanks are trimmed on read, so "INV  " comes back as "INV". The setter stores the
   // value untrimmed.
   get { return paramSQLsystags[1].Value.ToString().TrimEnd();}
   set {paramSQLsystags[1].Value=value;} 
  }
  public string TAG_OWNER1 { // Property wrapper around third element of the Parameter array
   get { return paramSQLsystags[2].Value.ToString().TrimEnd();}
   set {paramSQLsystags[2].Value=value;} 
  }
  public string TAG_OWNER2 { // Property wrapper around fourth element of the Parameter array
   get { return paramSQLsystags[3].Value.ToString().TrimEnd();}
   set {paramSQLsystags[3].Value=value;} 
  }
  public string TAG_CODE { // Property wrapper around fifth element of the Parameter array
   get { return paramSQLsystags[4].Value.ToString().TrimEnd();}
   set {paramSQLsystags[4].Value=value;} 
  }
  public string TAG_VALUE { // Property wrapper around sixth element of the Parameter array
   get { return paramSQLsystags[5].Value.ToString().TrimEnd();}
   set {paramSQLsystags[5].Value=value;} 
  }

  /// <summary>
  /// Index 0 is RECNUM as an int; indexes 1 to 5 return trimmed strings in the same order as the
  /// properties.
  /// </summary>
  public new object this[int index] { // Array indexer to enable passing of fields as object
   get { // for example, as parameters to a sub
    switch (index) {
     case 0:
      return System.Convert.ToInt32(paramSQLsystags[0].Value);
     case 1:
      return paramSQLsystags[1].Value.ToString().TrimEnd();
     case 2:
      return paramSQLsystags[2].Value.ToString().TrimEnd();
     case 3:
      return paramSQLsystags[3].Value.ToString().TrimEnd();
     case 4:
      return paramSQLsystags[4].Value.ToString().TrimEnd();
     case 5:
      return paramSQLsystags[5].Value.ToString().TrimEnd();
    } 
    return String.Empty; // indicates something went wrong if called
   }
   set {
    // Values are stored uncast, so the type is only checked when read back. An index outside 0 to
    // 5 changes nothing.
    switch (index) {
     case 0:
      paramSQLsystags[0].Value = value;
      break;
     case 1:
      paramSQLsystags[1].Value = value;
      break;
     case 2:
      paramSQLsystags[2].Value = value;
      break;
     case 3:
      paramSQLsystags[3].Value = value;
      break;
     case 4:
      paramSQLsystags[4].Value = value;
      break;
     case 5:
      paramSQLsystags[5].Value = value;
      break;
    }
   }
  }
 }
}
