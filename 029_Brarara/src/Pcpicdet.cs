/*
 * Holds one row of the table that Open names to SqlInterface as "pcpicdet", kept in an array of 64
 * SqlParameter objects whose Value fields act as the row buffer. The constructor builds every
 * parameter with its name, SQL type and VarChar size, then Clear fills each Value with 0 or an
 * empty string. Open obtains _tableNumber. Find, Reread, Save, Delete and ZeroFile hand that
 * number to SqlInterface, most of them with the parameter array, and record the outcome in _found,
 * _status and _openStatus. The typed properties and the integer indexer read and write the same
 * Value slots, so a value set through either is what the next Save or Delete passes on.
 */
using System;

namespace Brarara
{
/// <summary>
/// Overrides the AbstractTable members and adds column lookups and typed access. An instance has
/// only one buffer, paramSQLpcpicdet, so it holds a single current row at a time.
/// </summary>
public class Pcpicdet : AbstractTable
{
   /// <summary>
   /// Every SqlInterface call in this class uses this object. It is set once in the constructor and
   /// never replaced here.
   /// </summary>
   internal SqlInterface SqlInterface ;
   internal bool _fileIsOpen;
   /// <summary>
   /// Outcome of the last Find, Reread or Save, and what Found() returns. Clear, Close, Delete and
   /// ZeroFile set it back to false.
   /// </summary>
   internal bool _found;
   /// <summary>
   /// Find, Reread and Save copy _found into it, and Clear, Close, Delete, ZeroFile and Open reset
   /// it. Reread only calls SqlInterface while it is true.
   /// </summary>
   internal bool _status;
   /// <summary>
   /// Handle that Open gets from SqlOpenTable. It stays 0 until Open runs, and the record calls,
   /// FileDef, Contains and Ordinal all pass it on, so Open must come first. Close does not reset
   /// it.
   /// </summary>
   internal int _tableNumber;
   /// <summary>
   /// Reported by FileStat. Nothing in this class assigns it, so it keeps its initial 0 unless
   /// other code in the assembly sets it.
   /// </summary>
   internal int _fileMode;
   /// <summary>
   /// Set to 1 by Open and ZeroFile, to 3 by a Find that succeeds, and to 0 by Close. A failed Find
   /// leaves it unchanged. FileStat reports it as OpenStatus.
   /// </summary>
   internal int _openStatus;
   internal Utilities Utilities = new Utilities();
   internal System.Data.SqlClient.SqlParameter[] paramSQLpcpicdet = new System.Data.SqlClient.SqlParameter[64];
   internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
   internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
   /// <summary>
   /// Returned by FileStat and passed to CreateDataTable. Open passes its own "pcpicdet" literal,
   /// so renaming one does not rename the other.
   /// </summary>
   internal string _fileName = "pcpicdet";
   /// <summary>
   /// Empty, so the column count passed to Contains and Ordinal is 64 + 0 = 64.
   /// </summary>
   internal int[] overlapFieldNumbers = {
    };
/// <summary>
/// Takes the SqlInterface by ref and stores it. The parameters are created here, but the
/// constructor makes no SqlInterface call, so building an instance opens no table.
/// </summary>
public Pcpicdet(ref SqlInterface SQLInt) {
 // Names carry the @ prefix, and each slot's SqlDbType fixes how its Value is typed. RECNUM is the
 // only Int column, and VarChar sizes are set here, such as 8 for FACTORY_NO.
 this.SqlInterface = SQLInt;paramSQLpcpicdet[0] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
paramSQLpcpicdet[1] = new System.Data.SqlClient.SqlParameter("@FACTORY_NO",System.Data.SqlDbType.VarChar, 8);
paramSQLpcpicdet[2] = new System.Data.SqlClient.SqlParameter("@PICK_NO",System.Data.SqlDbType.VarChar, 10);
// Decimal parameters are created without setting Precision or Scale, so those stay at their
// SqlParameter defaults within this class.
paramSQLpcpicdet[3] = new System.Data.SqlClient.SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[4] = new System.Data.SqlClient.SqlParameter("@L_HIST",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[5] = new System.Data.SqlClient.SqlParameter("@L_PRINT",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[6] = new System.Data.SqlClient.SqlParameter("@BATCH_NO",System.Data.SqlDbType.VarChar, 8);
paramSQLpcpicdet[7] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE",System.Data.SqlDbType.VarChar, 5);
paramSQLpcpicdet[8] = new System.Data.SqlClient.SqlParameter("@ASSEMBLY_CODE",System.Data.SqlDbType.VarChar, 25);
paramSQLpcpicdet[9] = new System.Data.SqlClient.SqlParameter("@PROCESS_LINE",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[10] = new System.Data.SqlClient.SqlParameter("@COMPONENT_CODE",System.Data.SqlDbType.VarChar, 25);
paramSQLpcpicdet[11] = new System.Data.SqlClient.SqlParameter("@MACHINE",System.Data.SqlDbType.VarChar, 10);
paramSQLpcpicdet[12] = new System.Data.SqlClient.SqlParameter("@OCCURENCE",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[13] = new System.Data.SqlClient.SqlParameter("@PROD_GROUP",System.Data.SqlDbType.VarChar, 5);
paramSQLpcpicdet[14] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION",System.Data.SqlDbType.VarChar, 30);
paramSQLpcpicdet[15] = new System.Data.SqlClient.SqlParameter("@UNIT_QTY",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[16] = new System.Data.SqlClient.SqlParameter("@QTY_REQUIRED",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[17] = new System.Data.SqlClient.SqlParameter("@QTY_ALLOCATED",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[18] = new System.Data.SqlClient.SqlParameter("@QTY_PICKED",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[19] = new System.Data.SqlClient.SqlParameter("@QTY_FINISHED",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[20] = new System.Data.SqlClient.SqlParameter("@QTY_THIS_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[21] = new System.Data.SqlClient.SqlParameter("@COST_PICK",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[22] = new System.Data.SqlClient.SqlParameter("@COST_PR_PICK",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[23] = new System.Data.SqlClient.SqlParameter("@COST_TS_PICK",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[24] = new System.Data.SqlClient.SqlParameter("@COST_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[25] = new System.Data.SqlClient.SqlParameter("@COST_PR_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[26] = new System.Data.SqlClient.SqlParameter("@COST_TS_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[27] = new System.Data.SqlClient.SqlParameter("@COST_THIS_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[28] = new System.Data.SqlClient.SqlParameter("@S_COST_PICK",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[29] = new System.Data.SqlClient.SqlParameter("@S_COST_PR_PICK",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[30] = new System.Data.SqlClient.SqlParameter("@S_COST_TS_PICK",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[31] = new System.Data.SqlClient.SqlParameter("@S_COST_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[32] = new System.Data.SqlClient.SqlParameter("@S_COST_PR_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[33] = new System.Data.SqlClient.SqlParameter("@S_COST_TS_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[34] = new System.Data.SqlClient.SqlParameter("@S_COST_THIS_FIN",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[35] = new System.Data.SqlClient.SqlParameter("@FIXED_OH",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[36] = new System.Data.SqlClient.SqlParameter("@PREREQ_PROCESS",System.Data.SqlDbType.VarChar, 25);
paramSQLpcpicdet[37] = new System.Data.SqlClient.SqlParameter("@PREREQ_STATUS",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[38] = new System.Data.SqlClient.SqlParameter("@INWARD_PROCESS",System.Data.SqlDbType.VarChar, 25);
paramSQLpcpicdet[39] = new System.Data.SqlClient.SqlParameter("@INWARD_STATUS",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[40] = new System.Data.SqlClient.SqlParameter("@INWARD_QTY",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[41] = new System.Data.SqlClient.SqlParameter("@ALLOC_IN_QTY",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[42] = new System.Data.SqlClient.SqlParameter("@OUTWARD_QTY",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[43] = new System.Data.SqlClient.SqlParameter("@OUTWARD_PROP",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[44] = new System.Data.SqlClient.SqlParameter("@COMPLETED_QTY",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[45] = new System.Data.SqlClient.SqlParameter("@ALLOC_COMP_QTY",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[46] = new System.Data.SqlClient.SqlParameter("@THRUPUT_CONV",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[47] = new System.Data.SqlClient.SqlParameter("@PROCESS_STATUS",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[48] = new System.Data.SqlClient.SqlParameter("@LOCATION",System.Data.SqlDbType.VarChar, 15);
paramSQLpcpicdet[49] = new System.Data.SqlClient.SqlParameter("@RELATED_FLAG",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[50] = new System.Data.SqlClient.SqlParameter("@STATUS",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[51] = new System.Data.SqlClient.SqlParameter("@BRANCH",System.Data.SqlDbType.VarChar, 5);
paramSQLpcpicdet[52] = new System.Data.SqlClient.SqlParameter("@ST_PR_I_DISSN",System.Data.SqlDbType.VarChar, 10);
paramSQLpcpicdet[53] = new System.Data.SqlClient.SqlParameter("@ST_PR_O_DISSN",System.Data.SqlDbType.VarChar, 10);
paramSQLpcpicdet[54] = new System.Data.SqlClient.SqlParameter("@TS_I_DISSN",System.Data.SqlDbType.VarChar, 10);
paramSQLpcpicdet[55] = new System.Data.SqlClient.SqlParameter("@TS_O_DISSN",System.Data.SqlDbType.VarChar, 10);
paramSQLpcpicdet[56] = new System.Data.SqlClient.SqlParameter("@COMP_STATUS",System.Data.SqlDbType.VarChar, 1);
paramSQLpcpicdet[57] = new System.Data.SqlClient.SqlParameter("@OPERATOR",System.Data.SqlDbType.VarChar, 10);
paramSQLpcpicdet[58] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[59] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[60] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[61] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);
paramSQLpcpicdet[62] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_4",System.Data.SqlDbType.Decimal);
// The largest VarChar in the row, 100 characters. It is slot 63, the last index the properties and
// indexer accept.
paramSQLpcpicdet[63] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 100);
 // Clear must run here. A new SqlParameter has a null Value, and the string getters call
 // Value.ToString(), which would throw NullReferenceException on a fresh instance.
 Clear(); }public override void Clear(){
// Each Int or Decimal slot gets the int 0 and each VarChar slot gets String.Empty. This matches
// the getters: Convert.ToDecimal turns the boxed int 0 into 0m, and an empty string trims to
// itself.
paramSQLpcpicdet[0].Value = 0;paramSQLpcpicdet[1].Value = String.Empty;paramSQLpcpicdet[2].Value = String.Empty;paramSQLpcpicdet[3].Value = 0;paramSQLpcpicdet[4].Value = String.Empty;paramSQLpcpicdet[5].Value = String.Empty;paramSQLpcpicdet[6].Value = String.Empty;paramSQLpcpicdet[7].Value = String.Empty;paramSQLpcpicdet[8].Value = String.Empty;paramSQLpcpicdet[9].Value = String.Empty;paramSQLpcpicdet[10].Value = String.Empty;paramSQLpcpicdet[11].Value = String.Empty;paramSQLpcpicdet[12].Value = 0;paramSQLpcpicdet[13].Value = String.Empty;paramSQLpcpicdet[14].Value = String.Empty;paramSQLpcpicdet[15].Value = 0;paramSQLpcpicdet[16].Value = 0;paramSQLpcpicdet[17].Value = 0;paramSQLpcpicdet[18].Value = 0;paramSQLpcpicdet[19].Value = 0;paramSQLpcpicdet[20].Value = 0;paramSQLpcpicdet[21].Value = 0;paramSQLpcpicdet[22].Value = 0;paramSQLpcpicdet[23].Value = 0;paramSQLpcpicdet[24].Value = 0;paramSQLpcpicdet[25].Value = 0;paramSQLpcpicdet[26].Value = 0;paramSQLpcpicdet[27].Value = 0;paramSQLpcpicdet[28].Value = 0;paramSQLpcpicdet[29].Value = 0;paramSQLpcpicdet[30].Value = 0;paramSQLpcpicdet[31].Value = 0;paramSQLpcpicdet[32].Value = 0;paramSQLpcpicdet[33].Value = 0;paramSQLpcpicdet[34].Value = 0;paramSQLpcpicdet[35].Value = String.Empty;paramSQLpcpicdet[36].Value = String.Empty;paramSQLpcpicdet[37].Value = String.Empty;paramSQLpcpicdet[38].Value = String.Empty;paramSQLpcpicdet[39].Value = String.Empty;paramSQLpcpicdet[40].Value = 0;paramSQLpcpicdet[41].Value = 0;paramSQLpcpicdet[42].Value = 0;paramSQLpcpicdet[43].Value = 0;paramSQLpcpicdet[44].Value = 0;paramSQLpcpicdet[45].Value = 0;paramSQLpcpicdet[46].Value = 0;paramSQLpcpicdet[47].Value = String.Empty;paramSQLpcpicdet[48].Value = String.Empty;paramSQLpcpicdet[49].Value = String.Empty;paramSQLpcpicdet[50].Value = String.Empty;paramSQLpcpicdet[51].Value = String.Empty;paramSQLpcpicdet[52].Value = String.Empty;paramSQLpcpicdet[53].Value = String.Empty;paramSQLpcpicdet[54].Value = String.Empty;paramSQLpcpicdet[55].Value = String.Empty;paramSQLpcpicdet[56].Value = String.Empty;paramSQLpcpicdet[57].Value = String.Empty;paramSQLpcpicdet[58].Value = 0;paramSQLpcpicdet[59].Value = 0;paramSQLpcpicdet[60].Value = 0;paramSQLpcpicdet[61].Value = 0;paramSQLpcpicdet[62].Value = 0;paramSQLpcpicdet[63].Value = String.Empty;
					// Only the two flags are reset. _openStatus and _tableNumber are kept, so a
					// cleared buffer can be filled and saved without reopening.
					_status = false;
					_found = false;
}
/// <summary>
/// Resets the flags and sets _openStatus to 0 without calling SqlInterface, clearing the buffer or
/// forgetting _tableNumber. The old row values therefore remain readable through the properties.
/// </summary>
public override void Close(){
_status = false;
				     _found = false;
				     _fileIsOpen = false;
				     _openStatus = 0;
}
public override void Delete(){
// Passes the whole parameter array, not a single key, together with _tableNumber. Which of the
// values SqlDeleteRecord uses is decided inside SqlInterface.
SqlInterface.SqlDeleteRecord(ref paramSQLpcpicdet,_tableNumber);
// These resets run unconditionally after the call, and the column values stay in the buffer.
_status = false;
				     _found = false;
}
/// <summary>
/// Each shorter FileDef overload supplies locals for the outputs the caller did not ask for and
/// forwards to the seven-argument version. That version overwrites the locals, and they are
/// discarded on return.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows){
int MaximumNumberOfRows = 0;
					int NumberOfColumns = 0;
					int RowLength = 0;
					int Flags = 0;
					int FileVersion = 0;
					string CompressionTable = String.Empty;
					FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows){
int NumberOfColumns = 0;
					int RowLength = 0;
					int Flags = 0;
					int FileVersion = 0;
					string CompressionTable = String.Empty;
					FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns){
int RowLength = 0;
					int Flags = 0;
					int FileVersion = 0;
					string CompressionTable = String.Empty;
					FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength){
int Flags = 0;
					int FileVersion = 0;
					string CompressionTable = String.Empty;
					FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags){
int FileVersion = 0;
					string CompressionTable = String.Empty;
					FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion){
string CompressionTable = String.Empty;
					FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
}
/// <summary>
/// Flags, FileVersion and CompressionTable are fixed here as 0, 1 and empty. The four row and
/// column figures come from SqlGetTableStats for _tableNumber, which is 0 before Open.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable){
 Flags = 0;
					FileVersion = 1;
					CompressionTable = String.Empty;
					// Only the first four outputs go to SqlInterface. The two-argument FileStat
					// that starts right after discards FileMode through a local.
					SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength); }public override void FileStat(ref string Filename,ref int OpenStatus){
int FileMode = 0;
					FileStat(ref Filename,ref OpenStatus,ref FileMode);
}
/// <summary>
/// Copies the stored name, open status and mode into the caller's variables. It reads no database
/// state, so it reflects only what Open, Find, Close and ZeroFile last set.
/// </summary>
public override void FileStat(ref string Filename,ref int OpenStatus,ref int FileMode){
 Filename = _fileName;
					OpenStatus = _openStatus;
					FileMode = _fileMode;
}
public override void Find(ref bool FOUND,int relativeOperator,int index){
 // relativeOperator and index go to SqlGetRecord unchanged, with the parameter array passed by ref
 // beside them. The returned bool alone decides _found.
 _found = SqlInterface.SqlGetRecord(ref paramSQLpcpicdet,_tableNumber,relativeOperator,index);
					_status = _found;
					// Only a hit moves _openStatus to 3. A miss leaves it at whatever Open,
					// ZeroFile or an earlier Find set, while FOUND and _status report false.
					if(_found) _openStatus = 3;
					FOUND = _found;
}
public override void Open(){
 // The handle from the latest call replaces _tableNumber, so opening twice leaves the instance
 // using the second handle.
 _tableNumber = SqlInterface.SqlOpenTable("pcpicdet");
					_fileIsOpen = true;
					// _found is left as it was, so Found() can still report an earlier hit after
					// reopening.
					_status = false; _openStatus = 1;
}
public override void Relate(){
}
public override void Reread(){
// The call is skipped while _status is false, and _status then just takes the value _found already
// held. So Reread after Clear or Delete leaves both flags false.
if(_status) _found = SqlInterface.SqlReread(ref paramSQLpcpicdet,_tableNumber);
				     _status = _found;
}
public override void Save(){
// As in Find, the returned bool sets both flags. A Save that reports false therefore also makes a
// following Reread skip its SqlInterface call.
_found = SqlInterface.SqlPutRecord(ref paramSQLpcpicdet,_tableNumber);
                    _status = _found;
}
public override void Unlock(){
 // Unlock passes no table number or buffer, so what it releases is up to SqlInterface. ZeroFile,
 // declared right after it, runs SqlTruncateTable for _tableNumber.
 SqlInterface.SqlUnlock(); }public override void ZeroFile(){
_found = SqlInterface.SqlTruncateTable(_tableNumber);
					// Whatever SqlTruncateTable returned, both flags end false and _openStatus
					// goes back to 1, as after Open.
					_status = false;
					_found = false;
					_openStatus = 1;
					// Clearing the buffer last means no values from before the call remain in the
					// properties.
					Clear();
}
public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
// Calls the static Brarara.Utilities method with the DataTable and the parameter array, as the
// other column helpers below do, rather than the Utilities instance field.
Brarara.Utilities.AddCurrentRowToTable(ref dt,ref paramSQLpcpicdet);
 }public bool Contains(string ColumnName) {
// Passes the name, SqlInterface.NexusFieldNames, _tableNumber and the count 64 to
// Utilities.Contains. Unlike MaxLength, Precision and Scale, it does not pass the parameter array,
// so its answer depends on Open having set _tableNumber.
return(Brarara.Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,(paramSQLpcpicdet.Length + overlapFieldNumbers.Length)));
 }public System.Data.DataTable CreateDataTable() {
// Passes _fileName and the parameter array, so the helper receives all 64 parameters in slot
// order.
return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLpcpicdet);
 }public bool Found() {
// Returns _found as left by the last Find, Reread or Save, or false after Clear, Close, Delete or
// ZeroFile.
return _found;
 }public int MaxLength(string ColumnName) {
// MaxLength, Precision and Scale pass the name with this object's parameter array, not any
// SqlInterface state.
return Brarara.Utilities.MaxLength(ColumnName,ref paramSQLpcpicdet);
 }public int Ordinal(string ColumnName) {
// Takes the same inputs as Contains, so the ordinal comes from NexusFieldNames for _tableNumber,
// not from the slot order in this class.
return(Brarara.Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,(paramSQLpcpicdet.Length + overlapFieldNumbers.Length)));
 }public int Precision(string ColumnName) {
return Brarara.Utilities.Precision(ColumnName,ref paramSQLpcpicdet);
 }public int Scale(string ColumnName) {
return Brarara.Utilities.Scale(ColumnName,ref paramSQLpcpicdet);
 }public int TableNumber() {
// Returns 0 before Open, and after Close it still returns the last handle.
return _tableNumber;
 }
/// <summary>
/// The only Int column. The getter uses Convert.ToInt32, so a decimal 7.6 stored through the
/// indexer reads back rounded to 8.
/// </summary>
public int RECNUM
{
get{return Convert.ToInt32(paramSQLpcpicdet[0].Value);}
set{paramSQLpcpicdet[0].Value = value;}
}
/// <summary>
/// String getters remove trailing whitespace with TrimEnd, so a stored "AB   " reads as "AB" while
/// leading spaces stay. Setters store the string as given, with no check against the VarChar size
/// of 8.
/// </summary>
public string FACTORY_NO
{
get{return paramSQLpcpicdet[1].Value.ToString().TrimEnd();}
// Assigning null stores null, and the next get then throws NullReferenceException from ToString.
set{paramSQLpcpicdet[1].Value = value;}
}
public string PICK_NO
{
get{return paramSQLpcpicdet[2].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[2].Value = value;}
}
/// <summary>
/// Decimal getters go through Convert.ToDecimal, so they accept both the boxed int 0 that Clear
/// stores and a decimal put here by the setter.
/// </summary>
public decimal LINE_NO
{
get{return Convert.ToDecimal(paramSQLpcpicdet[3].Value);}
set{paramSQLpcpicdet[3].Value = value;}
}
public string L_HIST
{
get{return paramSQLpcpicdet[4].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[4].Value = value;}
}
public string L_PRINT
{
get{return paramSQLpcpicdet[5].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[5].Value = value;}
}
public string BATCH_NO
{
get{return paramSQLpcpicdet[6].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[6].Value = value;}
}
public string WAREHOUSE
{
get{return paramSQLpcpicdet[7].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[7].Value = value;}
}
public string ASSEMBLY_CODE
{
get{return paramSQLpcpicdet[8].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[8].Value = value;}
}
public string PROCESS_LINE
{
get{return paramSQLpcpicdet[9].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[9].Value = value;}
}
public string COMPONENT_CODE
{
get{return paramSQLpcpicdet[10].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[10].Value = value;}
}
public string MACHINE
{
get{return paramSQLpcpicdet[11].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[11].Value = value;}
}
public decimal OCCURENCE
{
get{return Convert.ToDecimal(paramSQLpcpicdet[12].Value);}
set{paramSQLpcpicdet[12].Value = value;}
}
public string PROD_GROUP
{
get{return paramSQLpcpicdet[13].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[13].Value = value;}
}
public string DESCRIPTION
{
get{return paramSQLpcpicdet[14].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[14].Value = value;}
}
public decimal UNIT_QTY
{
get{return Convert.ToDecimal(paramSQLpcpicdet[15].Value);}
set{paramSQLpcpicdet[15].Value = value;}
}
public decimal QTY_REQUIRED
{
get{return Convert.ToDecimal(paramSQLpcpicdet[16].Value);}
set{paramSQLpcpicdet[16].Value = value;}
}
public decimal QTY_ALLOCATED
{
get{return Convert.ToDecimal(paramSQLpcpicdet[17].Value);}
set{paramSQLpcpicdet[17].Value = value;}
}
public decimal QTY_PICKED
{
get{return Convert.ToDecimal(paramSQLpcpicdet[18].Value);}
set{paramSQLpcpicdet[18].Value = value;}
}
public decimal QTY_FINISHED
{
get{return Convert.ToDecimal(paramSQLpcpicdet[19].Value);}
set{paramSQLpcpicdet[19].Value = value;}
}
public decimal QTY_THIS_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[20].Value);}
set{paramSQLpcpicdet[20].Value = value;}
}
/// <summary>
/// Slots 21 to 27 and the S_ slots 28 to 34 are all Decimal, and none of their setters checks
/// range, so a negative value is stored as given.
/// </summary>
public decimal COST_PICK
{
get{return Convert.ToDecimal(paramSQLpcpicdet[21].Value);}
set{paramSQLpcpicdet[21].Value = value;}
}
public decimal COST_PR_PICK
{
get{return Convert.ToDecimal(paramSQLpcpicdet[22].Value);}
set{paramSQLpcpicdet[22].Value = value;}
}
public decimal COST_TS_PICK
{
get{return Convert.ToDecimal(paramSQLpcpicdet[23].Value);}
set{paramSQLpcpicdet[23].Value = value;}
}
public decimal COST_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[24].Value);}
set{paramSQLpcpicdet[24].Value = value;}
}
public decimal COST_PR_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[25].Value);}
set{paramSQLpcpicdet[25].Value = value;}
}
public decimal COST_TS_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[26].Value);}
set{paramSQLpcpicdet[26].Value = value;}
}
public decimal COST_THIS_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[27].Value);}
set{paramSQLpcpicdet[27].Value = value;}
}
public decimal S_COST_PICK
{
get{return Convert.ToDecimal(paramSQLpcpicdet[28].Value);}
set{paramSQLpcpicdet[28].Value = value;}
}
public decimal S_COST_PR_PICK
{
get{return Convert.ToDecimal(paramSQLpcpicdet[29].Value);}
set{paramSQLpcpicdet[29].Value = value;}
}
public decimal S_COST_TS_PICK
{
get{return Convert.ToDecimal(paramSQLpcpicdet[30].Value);}
set{paramSQLpcpicdet[30].Value = value;}
}
public decimal S_COST_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[31].Value);}
set{paramSQLpcpicdet[31].Value = value;}
}
public decimal S_COST_PR_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[32].Value);}
set{paramSQLpcpicdet[32].Value = value;}
}
public decimal S_COST_TS_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[33].Value);}
set{paramSQLpcpicdet[33].Value = value;}
}
public decimal S_COST_THIS_FIN
{
get{return Convert.ToDecimal(paramSQLpcpicdet[34].Value);}
set{paramSQLpcpicdet[34].Value = value;}
}
/// <summary>
/// A one-character VarChar like this still reads as a string. After Clear it is the empty string,
/// not a space.
/// </summary>
public string FIXED_OH
{
get{return paramSQLpcpicdet[35].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[35].Value = value;}
}
public string PREREQ_PROCESS
{
get{return paramSQLpcpicdet[36].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[36].Value = value;}
}
public string PREREQ_STATUS
{
get{return paramSQLpcpicdet[37].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[37].Value = value;}
}
public string INWARD_PROCESS
{
get{return paramSQLpcpicdet[38].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[38].Value = value;}
}
public string INWARD_STATUS
{
get{return paramSQLpcpicdet[39].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[39].Value = value;}
}
public decimal INWARD_QTY
{
get{return Convert.ToDecimal(paramSQLpcpicdet[40].Value);}
set{paramSQLpcpicdet[40].Value = value;}
}
public decimal ALLOC_IN_QTY
{
get{return Convert.ToDecimal(paramSQLpcpicdet[41].Value);}
set{paramSQLpcpicdet[41].Value = value;}
}
public decimal OUTWARD_QTY
{
get{return Convert.ToDecimal(paramSQLpcpicdet[42].Value);}
set{paramSQLpcpicdet[42].Value = value;}
}
public decimal OUTWARD_PROP
{
get{return Convert.ToDecimal(paramSQLpcpicdet[43].Value);}
set{paramSQLpcpicdet[43].Value = value;}
}
public decimal COMPLETED_QTY
{
get{return Convert.ToDecimal(paramSQLpcpicdet[44].Value);}
set{paramSQLpcpicdet[44].Value = value;}
}
public decimal ALLOC_COMP_QTY
{
get{return Convert.ToDecimal(paramSQLpcpicdet[45].Value);}
set{paramSQLpcpicdet[45].Value = value;}
}
public decimal THRUPUT_CONV
{
get{return Convert.ToDecimal(paramSQLpcpicdet[46].Value);}
set{paramSQLpcpicdet[46].Value = value;}
}
public string PROCESS_STATUS
{
get{return paramSQLpcpicdet[47].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[47].Value = value;}
}
public string LOCATION
{
get{return paramSQLpcpicdet[48].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[48].Value = value;}
}
public string RELATED_FLAG
{
get{return paramSQLpcpicdet[49].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[49].Value = value;}
}
/// <summary>
/// Slot 50, a one-character VarChar. It is separate from the _status flag, which this property
/// never reads or sets.
/// </summary>
public string STATUS
{
get{return paramSQLpcpicdet[50].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[50].Value = value;}
}
public string BRANCH
{
get{return paramSQLpcpicdet[51].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[51].Value = value;}
}
public string ST_PR_I_DISSN
{
get{return paramSQLpcpicdet[52].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[52].Value = value;}
}
public string ST_PR_O_DISSN
{
get{return paramSQLpcpicdet[53].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[53].Value = value;}
}
public string TS_I_DISSN
{
get{return paramSQLpcpicdet[54].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[54].Value = value;}
}
public string TS_O_DISSN
{
get{return paramSQLpcpicdet[55].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[55].Value = value;}
}
public string COMP_STATUS
{
get{return paramSQLpcpicdet[56].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[56].Value = value;}
}
public string OPERATOR
{
get{return paramSQLpcpicdet[57].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[57].Value = value;}
}
/// <summary>
/// Declared Decimal, so it reads as a decimal like the quantity columns and is 0 after Clear.
/// </summary>
public decimal EDIT_STATUS
{
get{return Convert.ToDecimal(paramSQLpcpicdet[58].Value);}
set{paramSQLpcpicdet[58].Value = value;}
}
public decimal SPARE_NUM_1
{
get{return Convert.ToDecimal(paramSQLpcpicdet[59].Value);}
set{paramSQLpcpicdet[59].Value = value;}
}
public decimal SPARE_NUM_2
{
get{return Convert.ToDecimal(paramSQLpcpicdet[60].Value);}
set{paramSQLpcpicdet[60].Value = value;}
}
public decimal SPARE_NUM_3
{
get{return Convert.ToDecimal(paramSQLpcpicdet[61].Value);}
set{paramSQLpcpicdet[61].Value = value;}
}
public decimal SPARE_NUM_4
{
get{return Convert.ToDecimal(paramSQLpcpicdet[62].Value);}
set{paramSQLpcpicdet[62].Value = value;}
}
/// <summary>
/// Slot 63, the last position. The indexer's cases also stop here.
/// </summary>
public string SPARE_STR
{
get{return paramSQLpcpicdet[63].Value.ToString().TrimEnd();}
set{paramSQLpcpicdet[63].Value = value;}
}
/// <summary>
/// Gives positional access to the same 64 slots. Index i returns what the property for slot i
/// returns; for example, this[3] is LINE_NO as a boxed decimal, and this[1] is FACTORY_NO trimmed.
/// </summary>
public object this[int index]
{
get{
switch(index)
{
// Each case repeats its property's conversion, so a change to one getter must be made in both
// places to keep them in step.
case 0: return Convert.ToInt32(paramSQLpcpicdet[0].Value);
case 1: return paramSQLpcpicdet[1].Value.ToString().TrimEnd();
case 2: return paramSQLpcpicdet[2].Value.ToString().TrimEnd();
case 3: return Convert.ToDecimal(paramSQLpcpicdet[3].Value);
case 4: return paramSQLpcpicdet[4].Value.ToString().TrimEnd();
case 5: return paramSQLpcpicdet[5].Value.ToString().TrimEnd();
case 6: return paramSQLpcpicdet[6].Value.ToString().TrimEnd();
case 7: return paramSQLpcpicdet[7].Value.ToString().TrimEnd();
case 8: return paramSQLpcpicdet[8].Value.ToString().TrimEnd();
case 9: return paramSQLpcpicdet[9].Value.ToString().TrimEnd();
case 10: return paramSQLpcpicdet[10].Value.ToString().TrimEnd();
case 11: return paramSQLpcpicdet[11].Value.ToString().TrimEnd();
case 12: return Convert.ToDecimal(paramSQLpcpicdet[12].Value);
case 13: return paramSQLpcpicdet[13].Value.ToString().TrimEnd();
case 14: return paramSQLpcpicdet[14].Value.ToString().TrimEnd();
case 15: return Convert.ToDecimal(paramSQLpcpicdet[15].Value);
case 16: return Convert.ToDecimal(paramSQLpcpicdet[16].Value);
case 17: return Convert.ToDecimal(paramSQLpcpicdet[17].Value);
case 18: return Convert.ToDecimal(paramSQLpcpicdet[18].Value);
case 19: return Convert.ToDecimal(paramSQLpcpicdet[19].Value);
case 20: return Convert.ToDecimal(paramSQLpcpicdet[20].Value);
case 21: return Convert.ToDecimal(paramSQLpcpicdet[21].Value);
case 22: return Convert.ToDecimal(paramSQLpcpicdet[22].Value);
case 23: return Convert.ToDecimal(paramSQLpcpicdet[23].Value);
case 24: return Convert.ToDecimal(paramSQLpcpicdet[24].Value);
case 25: return Convert.ToDecimal(paramSQLpcpicdet[25].Value);
case 26: return Convert.ToDecimal(paramSQLpcpicdet[26].Value);
case 27: return Convert.ToDecimal(paramSQLpcpicdet[27].Value);
case 28: return Convert.ToDecimal(paramSQLpcpicdet[28].Value);
case 29: return Convert.ToDecimal(paramSQLpcpicdet[29].Value);
case 30: return Convert.ToDecimal(paramSQLpcpicdet[30].Value);
case 31: return Convert.ToDecimal(paramSQLpcpicdet[31].Value);
case 32: return Convert.ToDecimal(paramSQLpcpicdet[32].Value);
case 33: return Convert.ToDecimal(paramSQLpcpicdet[33].Value);
case 34: return Convert.ToDecimal(paramSQLpcpicdet[34].Value);
case 35: return paramSQLpcpicdet[35].Value.ToString().TrimEnd();
case 36: return paramSQLpcpicdet[36].Value.ToString().TrimEnd();
case 37: return paramSQLpcpicdet[37].Value.ToString().TrimEnd();
case 38: return paramSQLpcpicdet[38].Value.ToString().TrimEnd();
case 39: return paramSQLpcpicdet[39].Value.ToString().TrimEnd();
case 40: return Convert.ToDecimal(paramSQLpcpicdet[40].Value);
case 41: return Convert.ToDecimal(paramSQLpcpicdet[41].Value);
case 42: return Convert.ToDecimal(paramSQLpcpicdet[42].Value);
case 43: return Convert.ToDecimal(paramSQLpcpicdet[43].Value);
case 44: return Convert.ToDecimal(paramSQLpcpicdet[44].Value);
case 45: return Convert.ToDecimal(paramSQLpcpicdet[45].Value);
case 46: return Convert.ToDecimal(paramSQLpcpicdet[46].Value);
case 47: return paramSQLpcpicdet[47].Value.ToString().TrimEnd();
case 48: return paramSQLpcpicdet[48].Value.ToString().TrimEnd();
case 49: return paramSQLpcpicdet[49].Value.ToString().TrimEnd();
case 50: return paramSQLpcpicdet[50].Value.ToString().TrimEnd();
case 51: return paramSQLpcpicdet[51].Value.ToString().TrimEnd();
case 52: return paramSQLpcpicdet[52].Value.ToString().TrimEnd();
case 53: return paramSQLpcpicdet[53].Value.ToString().TrimEnd();
case 54: return paramSQLpcpicdet[54].Value.ToString().TrimEnd();
case 55: return paramSQLpcpicdet[55].Value.ToString().TrimEnd();
case 56: return paramSQLpcpicdet[56].Value.ToString().TrimEnd();
case 57: return paramSQLpcpicdet[57].Value.ToString().TrimEnd();
case 58: return Convert.ToDecimal(paramSQLpcpicdet[58].Value);
case 59: return Convert.ToDecimal(paramSQLpcpicdet[59].Value);
case 60: return Convert.ToDecimal(paramSQLpcpicdet[60].Value);
case 61: return Convert.ToDecimal(paramSQLpcpicdet[61].Value);
case 62: return Convert.ToDecimal(paramSQLpcpicdet[62].Value);
case 63: return paramSQLpcpicdet[63].Value.ToString().TrimEnd();
}
// Any index outside 0 to 63, such as -1 or 64, returns an empty string instead of throwing.
return string.Empty;
}
// The setter stores value without conversion. So this[15] = "abc" is accepted here, but the next
// UNIT_QTY read throws FormatException in Convert.ToDecimal. A string such as "2.5" is parsed
// under the current culture.
set{switch(index)
{
// An index outside 0 to 63 matches no case, and the value is dropped with no error.
case 0: paramSQLpcpicdet[0].Value = value; break;
case 1: paramSQLpcpicdet[1].Value = value; break;
case 2: paramSQLpcpicdet[2].Value = value; break;
case 3: paramSQLpcpicdet[3].Value = value; break;
case 4: paramSQLpcpicdet[4].Value = value; break;
case 5: paramSQLpcpicdet[5].Value = value; break;
case 6: paramSQLpcpicdet[6].Value = value; break;
case 7: paramSQLpcpicdet[7].Value = value; break;
case 8: paramSQLpcpicdet[8].Value = value; break;
case 9: paramSQLpcpicdet[9].Value = value; break;
case 10: paramSQLpcpicdet[10].Value = value; break;
case 11: paramSQLpcpicdet[11].Value = value; break;
case 12: paramSQLpcpicdet[12].Value = value; break;
case 13: paramSQLpcpicdet[13].Value = value; break;
case 14: paramSQLpcpicdet[14].Value = value; break;
case 15: paramSQLpcpicdet[15].Value = value; break;
case 16: paramSQLpcpicdet[16].Value = value; break;
case 17: paramSQLpcpicdet[17].Value = value; break;
case 18: paramSQLpcpicdet[18].Value = value; break;
case 19: paramSQLpcpicdet[19].Value = value; break;
case 20: paramSQLpcpicdet[20].Value = value; break;
case 21: paramSQLpcpicdet[21].Value = value; break;
case 22: paramSQLpcpicdet[22].Value = value; break;
case 23: paramSQLpcpicdet[23].Value = value; break;
case 24: paramSQLpcpicdet[24].Value = value; break;
case 25: paramSQLpcpicdet[25].Value = value; break;
case 26: paramSQLpcpicdet[26].Value = value; break;
case 27: paramSQLpcpicdet[27].Value = value; break;
case 28: paramSQLpcpicdet[28].Value = value; break;
case 29: paramSQLpcpicdet[29].Value = value; break;
case 30: paramSQLpcpicdet[30].Value = value; break;
case 31: paramSQLpcpicdet[31].Value = value; break;
case 32: paramSQLpcpicdet[32].Value = value; break;
case 33: paramSQLpcpicdet[33].Value = value; break;
case 34: paramSQLpcpicdet[34].Value = value; break;
case 35: paramSQLpcpicdet[35].Value = value; break;
case 36: paramSQLpcpicdet[36].Value = value; break;
case 37: paramSQLpcpicdet[37].Value = value; break;
case 38: paramSQLpcpicdet[38].Value = value; break;
case 39: paramSQLpcpicdet[39].Value = value; break;
case 40: paramSQLpcpicdet[40].Value = value; break;
case 41: paramSQLpcpicdet[41].Value = value; break;
case 42: paramSQLpcpicdet[42].Value = value; break;
case 43: paramSQLpcpicdet[43].Value = value; break;
case 44: paramSQLpcpicdet[44].Value = value; break;
case 45: paramSQLpcpicdet[45].Value = value; break;
case 46: paramSQLpcpicdet[46].Value = value; break;
case 47: paramSQLpcpicdet[47].Value = value; break;
case 48: paramSQLpcpicdet[48].Value = value; break;
case 49: paramSQLpcpicdet[49].Value = value; break;
case 50: paramSQLpcpicdet[50].Value = value; break;
case 51: paramSQLpcpicdet[51].Value = value; break;
case 52: paramSQLpcpicdet[52].Value = value; break;
case 53: paramSQLpcpicdet[53].Value = value; break;
case 54: paramSQLpcpicdet[54].Value = value; break;
case 55: paramSQLpcpicdet[55].Value = value; break;
case 56: paramSQLpcpicdet[56].Value = value; break;
case 57: paramSQLpcpicdet[57].Value = value; break;
case 58: paramSQLpcpicdet[58].Value = value; break;
case 59: paramSQLpcpicdet[59].Value = value; break;
case 60: paramSQLpcpicdet[60].Value = value; break;
case 61: paramSQLpcpicdet[61].Value = value; break;
case 62: paramSQLpcpicdet[62].Value = value; break;
case 63: paramSQLpcpicdet[63].Value = value; break;
}
}}
 }
}
