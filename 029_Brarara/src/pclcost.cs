/*
 * Holds one row of the pclcost SQL table in an eight-slot SqlParameter array. That array is both
 * the record buffer behind the typed properties and indexer and the parameter set handed to
 * SqlInterface for every read, write, delete and reread. Open must run first so that _tableNumber
 * names the opened table; Find, Save, Reread and Delete then move data between the buffer and that
 * table. _found and _status mark whether the buffer holds a current record: Find and Save set both
 * from the SqlInterface result, while Delete, Clear and ZeroFile drop both. Column lookups and
 * DataTable building go to Utilities along with the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
 public class Pclcost : AbstractTable {

  internal SqlInterface SqlInterface;
  internal bool _fileIsOpen, _found, _status;
  internal int _tableNumber,_fileMode,_openStatus;
  internal Utilities Utilities = new Utilities();
  /// <summary>
  /// Slot order fixes the positions that the properties and both indexer switches use. Adding a
  /// field therefore means growing this array and updating the constructor, Clear, a property and
  /// the indexer together.
  /// </summary>
  internal SqlParameter[] paramSQLpclcost = new SqlParameter[8];
  internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
  internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
  internal string _fileName = "pclcost";
  /// <summary>
  /// This array is empty, so the column count given to Utilities is the parameter count alone: 8 +
  /// 0 = 8.
  /// </summary>
  internal int[] overlapFieldNumbers = new int[0];

  public Pclcost(ref SqlInterface SQLInt) { // constructor
   SqlInterface = SQLInt;
   paramSQLpclcost[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
   paramSQLpclcost[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 5);
   paramSQLpclcost[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
   paramSQLpclcost[3] = new SqlParameter("@STD_COST", SqlDbType.Decimal);
   paramSQLpclcost[4] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
   paramSQLpclcost[5] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
   paramSQLpclcost[6] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
   paramSQLpclcost[7] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 1);

   // Gives every slot a non-null Value before first use. The string getters call ToString on
   // Value, so a fresh object reads as 0 and empty strings rather than throwing.
   Clear();
  }

  /// <summary>
  /// Besides zeroing the buffer, this marks no record as current, so Reread will not reach the
  /// table until a Find or Save succeeds again.
  /// </summary>
  public override void Clear() {
   paramSQLpclcost[0].Value = 0;
   paramSQLpclcost[1].Value = String.Empty;
   paramSQLpclcost[2].Value = String.Empty;
   paramSQLpclcost[3].Value = 0;
   paramSQLpclcost[4].Value = 0;
   paramSQLpclcost[5].Value = 0;
   paramSQLpclcost[6].Value = 0;
   paramSQLpclcost[7].Value = String.Empty;
   _status = false;
   _found = false;
  }

  /// <summary>
  /// Only local state is reset here and SqlInterface is not called, so _tableNumber keeps its last
  /// value.
  /// </summary>
  public override void Close() { // overridden function
   _status = false;
   _found = false;
   _fileIsOpen = false;
   _openStatus = 0;
  }

  public override void Delete() {
   // Nothing from this call is kept. Both flags are cleared afterwards, so Found reports false and
   // Reread does nothing until another Find or Save.
   SqlInterface.SqlDeleteRecord(ref paramSQLpclcost, _tableNumber);
   _status = false;
   _found = false;
  }

  /// <summary>
  /// Each shorter FileDef overload fills the outputs the caller did not ask for with throwaway
  /// locals and forwards to the seven-argument form, so every overload reports the same values.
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
   // Flags, FileVersion and CompressionTable are fixed here. Only the four counts come from
   // SqlGetTableStats, for the table number that Open stored.
   Flags = 0; // no flags for SQL
   FileVersion = 1; // all files are the latest version with SQL
   CompressionTable = string.Empty; // no compression with SQL
   SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
  }

  public override void FileStat(ref string Filename, ref Int32 OpenStatus) {
   Int32 x=0;
   FileStat(ref Filename, ref OpenStatus, ref x);
  }

  /// <summary>
  /// Reports cached fields without calling SqlInterface. OpenStatus is 1 after Open or ZeroFile, 3
  /// after a successful Find and 0 after Close.
  /// </summary>
  public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode) {
   Filename = _fileName;
   OpenStatus = _openStatus;
   FileMode = _fileMode;
  }

  public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index) {
   // relativeOperator and index pass through unchanged. The boolean result becomes both _found and
   // _status, so a failed Find leaves no current record for Reread.
   _found = SqlInterface.SqlGetRecord(ref paramSQLpclcost, _tableNumber, relativeOperator, index);
   _status = _found;
   if (_found){
    // This is set only on success; a failed Find keeps the earlier value, for example 1 straight
    // after Open.
    _openStatus = 3;
   }
   FOUND = _found;
  }

  public override void Open() { // overidden function
   _tableNumber = SqlInterface.SqlOpenTable("pclcost");
   _fileIsOpen = true;
   _status = false;
   // _found is left as an earlier Find or Save set it.
   _openStatus = 1;
  }

  public override void Relate() {
   // relate not required for SQL
  }

  public override void Reread() {
   // The table is read only while a record is current. Otherwise nothing is read, and _status just
   // takes the existing _found value.
   if (_status) {
    _found = SqlInterface.SqlReread(ref paramSQLpclcost, _tableNumber);
   }
   _status = _found;
  }

  public override void Save() {
   // A successful write counts the buffer as the current record, so a following Reread goes to the
   // table.
   _found = SqlInterface.SqlPutRecord(ref paramSQLpclcost, _tableNumber);
   _status = _found;
  }

  public override void Unlock() {
   SqlInterface.SqlUnlock();
  }

  public override void ZeroFile() {
   // Whatever the truncate returns, the object ends as if just opened: both flags false, open
   // status 1 and a cleared buffer.
   _found = SqlInterface.SqlTruncateTable(_tableNumber);
   _status = false;
   _found = false;
   _openStatus = 1;
   Clear();
  }
//  End of overridden functions;

  public void AddCurrentRowToTable(ref DataTable dt) {
   Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpclcost);
  }
  public Boolean Contains(string ColumnName) {
   // The name is looked up in SqlInterface.NexusFieldNames under this object's table number with a
   // count of 8, so Open must have run for the lookup to refer to pclcost.
   return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpclcost.Length+overlapFieldNumbers.Length);
  }
  public DataTable CreateDataTable() {
   return Utilities.CreateDataTable(_fileName, ref paramSQLpclcost);
  }
  public Boolean Found() { 
   return _found;
  }
  public Int32 MaxLength(string ColumnName) {
   return Utilities.MaxLength(ColumnName, ref paramSQLpclcost);
  }
  public Int32 Ordinal(string ColumnName) {
   return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpclcost.Length+overlapFieldNumbers.Length);
  }
  public Int32 Precision(string ColumnName) {
   return Utilities.Precision(ColumnName, ref paramSQLpclcost);
  }
  public Int32 Scale(string ColumnName) {
   return Utilities.Scale(ColumnName, ref paramSQLpclcost);
  }
  public Int32 TableNumber() {
   return _tableNumber;
  }

  public Int32 RECNUM { // Property wrapper around first element of the Parameter array
   // Convert.ToInt32 turns a null Value into 0 but throws for a value it cannot convert. Anything
   // assigned through the setter or indexer must therefore be numeric.
   get { return System.Convert.ToInt32(paramSQLpclcost[0].Value);}
   set {paramSQLpclcost[0].Value=value;} 
  }
  public string CODE { // Property wrapper around second element of the Parameter array
   // TrimEnd drops trailing white space, so a stored "AB   " reads back as "AB".
   get { return paramSQLpclcost[1].Value.ToString().TrimEnd();}
   set {paramSQLpclcost[1].Value=value;} 
  }
  public string DESCRIPTION { // Property wrapper around third element of the Parameter array
   get { return paramSQLpclcost[2].Value.ToString().TrimEnd();}
   set {paramSQLpclcost[2].Value=value;} 
  }
  public Decimal STD_COST { // Property wrapper around fourth element of the Parameter array
   get { return System.Convert.ToDecimal(paramSQLpclcost[3].Value);}
   set {paramSQLpclcost[3].Value=value;} 
  }
  public Decimal EDIT_STATUS { // Property wrapper around fifth element of the Parameter array
   get { return System.Convert.ToDecimal(paramSQLpclcost[4].Value);}
   set {paramSQLpclcost[4].Value=value;} 
  }
  public Decimal SPARE_NUM_1 { // Property wrapper around sixth element of the Parameter array
   get { return System.Convert.ToDecimal(paramSQLpclcost[5].Value);}
   set {paramSQLpclcost[5].Value=value;} 
  }
  public Decimal SPARE_NUM_2 { // Property wrapper around seventh element of the Parameter array
   get { return System.Convert.ToDecimal(paramSQLpclcost[6].Value);}
   set {paramSQLpclcost[6].Value=value;} 
  }
  public string SPARE_STR { // Property wrapper around eighth element of the Parameter array
   get { return paramSQLpclcost[7].Value.ToString().TrimEnd();}
   set {paramSQLpclcost[7].Value=value;} 
  }

  /// <summary>
  /// Indexes 0 to 7 match the parameter slots and the properties above. The getter returns the same
  /// converted and trimmed values, boxed as object.
  /// </summary>
  public new object this[int index] { // Array indexer to enable passing of fields as object
   get { // for example, as parameters to a sub
    switch (index) {
     case 0:
      return System.Convert.ToInt32(paramSQLpclcost[0].Value);
     case 1:
      return paramSQLpclcost[1].Value.ToString().TrimEnd();
     case 2:
      return paramSQLpclcost[2].Value.ToString().TrimEnd();
     case 3:
      return System.Convert.ToDecimal(paramSQLpclcost[3].Value);
     case 4:
      return System.Convert.ToDecimal(paramSQLpclcost[4].Value);
     case 5:
      return System.Convert.ToDecimal(paramSQLpclcost[5].Value);
     case 6:
      return System.Convert.ToDecimal(paramSQLpclcost[6].Value);
     case 7:
      return paramSQLpclcost[7].Value.ToString().TrimEnd();
    } 
    return String.Empty; // indicates something went wrong if called
   }
   set {
    // The value is stored exactly as given, with no conversion, so a type mismatch only shows when
    // the value is read back. An index outside 0 to 7 is ignored.
    switch (index) {
     case 0:
      paramSQLpclcost[0].Value = value;
      break;
     case 1:
      paramSQLpclcost[1].Value = value;
      break;
     case 2:
      paramSQLpclcost[2].Value = value;
      break;
     case 3:
      paramSQLpclcost[3].Value = value;
      break;
     case 4:
      paramSQLpclcost[4].Value = value;
      break;
     case 5:
      paramSQLpclcost[5].Value = value;
      break;
     case 6:
      paramSQLpclcost[6].Value = value;
      break;
     case 7:
      paramSQLpclcost[7].Value = value;
      break;
    }
   }
  }
 }
}
