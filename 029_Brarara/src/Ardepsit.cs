/*
 * Holds one row of the ardepsit SQL table in memory as 21 SqlParameter objects, and reads and
 * writes it through a SqlInterface. Open gets a table number from SqlInterface, and Find, Save,
 * Reread, Delete, ZeroFile and FileDef all pass that number back. Find and Save copy
 * SqlInterface's boolean result into _found and _status. Reread only fetches again while _status
 * is true, so it depends on the last Find or Save having succeeded. Typed properties and an int
 * indexer read and write the same array by fixed slot, and the Utilities helpers build DataTable
 * rows and column metadata from it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
	public class Ardepsit : AbstractTable
	{
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Clear stores this in EXPIRY directly as the empty date, without going through the
		/// setter; because it is later than _sqlMinDate, the setter would also keep it unchanged.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Floor for EXPIRY writes, matching the lowest value SQL Server's datetime type accepts;
		/// any date not later than this is stored as this date.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// FileStat reports this name and CreateDataTable uses it, while Open passes its own
		/// literal to SqlOpenTable.
		/// </summary>
		internal String _fileName = "ardepsit";
		internal bool _fileIsOpen;
		/// <summary>
		/// Set from the boolean results of SqlInterface calls and returned by Found().
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only while the buffer holds a row from a successful Find, Save or Reread; Reread
		/// checks it before fetching again.
		/// </summary>
		internal bool _status;
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Takes the value 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find,
		/// which leaves it unchanged when nothing is found.
		/// </summary>
		internal int _openStatus;
		internal SqlInterface SqlInterface;
/// <summary>
/// Empty, so Contains and Ordinal pass a column count of 21 + 0 = 21.
/// </summary>
internal int[] overlapFieldNumbers = new int[]{};
		/// <summary>
		/// Slot numbers follow column order, and Clear, the properties and the indexer all depend
		/// on them; the array is passed by ref so SqlInterface can read and fill the values.
		/// </summary>
		internal SqlParameter[] paramSQLardepsit = new SqlParameter[21];
		/// <summary>
		/// Builds each parameter with its SQL type and VarChar length, then calls Clear so no Value
		/// is null; the string getters call ToString on Value and would throw on null.
		/// </summary>
		public Ardepsit(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLardepsit[0] = new SqlParameter("@RECNUM", SqlDbType.Int);		//RECNUM
			paramSQLardepsit[1] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);		//BANK_ACCOUNT
			paramSQLardepsit[2] = new SqlParameter("@PAYMENT_TYPE", SqlDbType.VarChar, 1);		//PAYMENT_TYPE
			paramSQLardepsit[3] = new SqlParameter("@CARD_CODE", SqlDbType.VarChar, 5);		//CARD_CODE
			paramSQLardepsit[4] = new SqlParameter("@RECEIPT_NO", SqlDbType.VarChar, 20);		//RECEIPT_NO
			paramSQLardepsit[5] = new SqlParameter("@DRAWER", SqlDbType.VarChar, 35);		//DRAWER
			paramSQLardepsit[6] = new SqlParameter("@BANK", SqlDbType.VarChar, 10);		//BANK
			paramSQLardepsit[7] = new SqlParameter("@BANK_BRANCH", SqlDbType.VarChar, 15);		//BANK_BRANCH
			paramSQLardepsit[8] = new SqlParameter("@BRANCH_LOCATION", SqlDbType.VarChar, 5);		//BRANCH_LOCATION
			paramSQLardepsit[9] = new SqlParameter("@CARD_NUM", SqlDbType.VarChar, 20);		//CARD_NUM
			paramSQLardepsit[10] = new SqlParameter("@AUTHORIZATION", SqlDbType.VarChar, 10);		//AUTHORIZATION
			paramSQLardepsit[11] = new SqlParameter("@EXPIRY", SqlDbType.DateTime);		//EXPIRY
			paramSQLardepsit[12] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);		//AMOUNT
			paramSQLardepsit[13] = new SqlParameter("@BATCH_NO", SqlDbType.Decimal);		//BATCH_NO
			paramSQLardepsit[14] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);		//TRAN_NO
			paramSQLardepsit[15] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);		//OPERATOR
			paramSQLardepsit[16] = new SqlParameter("@EOD_FLAG", SqlDbType.VarChar, 1);		//EOD_FLAG
			paramSQLardepsit[17] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);		//EDIT_STATUS
			paramSQLardepsit[18] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);		//SPARE_NUM_1
			paramSQLardepsit[19] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);		//SPARE_NUM_2
			paramSQLardepsit[20] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);		//SPARE_STR
			Clear();
		}
/// <summary>
/// Resets the buffer without touching the database; setting _status to false means Reread does
/// nothing until a Find or Save succeeds.
/// </summary>
public override void Clear()
{
	paramSQLardepsit[0].Value = 0;					//RECNUM
	paramSQLardepsit[1].Value = string.Empty;					//BANK_ACCOUNT
	paramSQLardepsit[2].Value = string.Empty;					//PAYMENT_TYPE
	paramSQLardepsit[3].Value = string.Empty;					//CARD_CODE
	paramSQLardepsit[4].Value = string.Empty;					//RECEIPT_NO
	paramSQLardepsit[5].Value = string.Empty;					//DRAWER
	paramSQLardepsit[6].Value = string.Empty;					//BANK
	paramSQLardepsit[7].Value = string.Empty;					//BANK_BRANCH
	paramSQLardepsit[8].Value = string.Empty;					//BRANCH_LOCATION
	paramSQLardepsit[9].Value = string.Empty;					//CARD_NUM
	paramSQLardepsit[10].Value = string.Empty;					//AUTHORIZATION
	paramSQLardepsit[11].Value = _baseDate;						//EXPIRY
	paramSQLardepsit[12].Value = 0;					//AMOUNT
	paramSQLardepsit[13].Value = 0;					//BATCH_NO
	paramSQLardepsit[14].Value = string.Empty;					//TRAN_NO
	paramSQLardepsit[15].Value = string.Empty;					//OPERATOR
	paramSQLardepsit[16].Value = string.Empty;					//EOD_FLAG
	paramSQLardepsit[17].Value = 0;					//EDIT_STATUS
	paramSQLardepsit[18].Value = 0;					//SPARE_NUM_1
	paramSQLardepsit[19].Value = 0;					//SPARE_NUM_2
	paramSQLardepsit[20].Value = string.Empty;					//SPARE_STR
	_status	= false;
	_found	= false;
}
/// <summary>
/// Resets only the in-memory flags; it makes no SqlInterface call, and _tableNumber and the buffer
/// values are kept.
/// </summary>
public override void Close()
{
	_status				= false;	
	_found				= false;
	_fileIsOpen			= false;
	_openStatus			= 0;
}
/// <summary>
/// Deletes the row described by the current buffer; the flags are cleared whatever the call does,
/// so a following Reread will not fetch.
/// </summary>
public override void Delete()
{
	SqlInterface.SqlDeleteRecord(ref paramSQLardepsit, _tableNumber);
	_status				= false;	
	_found				= false;
}
/// <summary>
/// Each shorter overload passes throwaway locals for the arguments it lacks and calls the
/// seven-argument form, so only the caller's ref arguments receive values.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows)
{
	int z1 = 0;
	int z2 = 0;
	int z3 = 0;
	int z4 = 0;
	int z5 = 0;
	string z6 = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref z1, ref z2, ref z3, ref z4, ref z5, ref z6);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
{
	int z1 = 0;
	int z2 = 0;
	int z3 = 0;
	int z4 = 0;
	string z5 = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows	, ref z1, ref z2, ref z3, ref z4, ref z5);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
{
	int z1 = 0;
	int z2 = 0;
	int z3 = 0;
	string z4 = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref z1, ref z2, ref z3, ref z4);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
{
	int z1 = 0;
	int z2 = 0;
	string z3 = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref z1, ref z2, ref z3);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
{
	int z1 = 0;
	string z2 = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref z1, ref z2);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
{
	string z1 = string.Empty;
	FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref z1);
}
/// <summary>
/// Flags, FileVersion and CompressionTable are fixed constants; the row, column and length figures
/// come from SqlGetTableStats for the table number that Open obtained.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
{
	Flags				= 0;
	FileVersion			= 1;
	CompressionTable	= string.Empty;
	SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
}
/// <summary>
/// Gives the same result as the three-argument form, but drops the file mode.
/// </summary>
public override void FileStat(ref string Filename, ref int OpenStatus)
{
	int z1 = 0;
	FileStat(ref Filename, ref OpenStatus, ref z1);
}
public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
{
	Filename			= _fileName;
	OpenStatus			= _openStatus;
	FileMode			= _fileMode;
}
/// <summary>
/// relativeOperator and index pass straight to SqlGetRecord, which fills the buffer by ref; FOUND,
/// _found and _status all receive the same result.
/// </summary>
public override void Find(ref bool FOUND, int relativeOperator, int index)
{ 	
	_found				= SqlInterface.SqlGetRecord(ref paramSQLardepsit, _tableNumber, relativeOperator, index); 
	_status				= _found; 
	if (_found)
	{
		_openStatus		= 3;
	}
	FOUND				= _found;
}
/// <summary>
/// Must run before the data calls, because they all use the _tableNumber it stores; it also marks
/// the buffer as not yet read.
/// </summary>
public override void Open()
{
	_tableNumber = SqlInterface.SqlOpenTable("ardepsit");
	_fileIsOpen			= true;
	_status				= false;
	_openStatus			= 1;
}
/// <summary>
/// Has no effect for this table.
/// </summary>
public override void Relate()
{   
	return ;
}
/// <summary>
/// With _status true, the row is fetched again and the result is kept. Otherwise nothing is fetched
/// and _status takes the current _found, which is false after Clear, Close, Delete or ZeroFile.
/// Example: Find succeeds, then Reread fails, so both flags become false.
/// </summary>
public override void Reread()
{	
	if (_status)
	{
		_found			= SqlInterface.SqlReread(ref paramSQLardepsit, _tableNumber);
	}
	_status				= _found;
}
/// <summary>
/// Writes the whole buffer; success marks it as a current row, so a later Reread will fetch.
/// </summary>
public override void Save()
{	
	_found				= SqlInterface.SqlPutRecord(ref paramSQLardepsit, _tableNumber);
	_status				= _found; 
}
public override void Unlock()
{
	SqlInterface.SqlUnlock();
}
/// <summary>
/// Empties the table, then returns the object to the freshly opened state (_openStatus 1) with a
/// cleared buffer; both flags end false whatever the truncate returned.
/// </summary>
public override void ZeroFile()
{	
	_found				= SqlInterface.SqlTruncateTable(_tableNumber);
	_status				= false;
	_found				= false;
	_openStatus			= 1;
	Clear();
}
/// <summary>
/// Adds the current buffer values as a new row on dt.
/// </summary>
public void AddCurrentRowToTable(ref DataTable dt)
{
	Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardepsit);
}
/// <summary>
/// Looks the name up in SqlInterface.NexusFieldNames for this table number, so the result depends
/// on Open having run.
/// </summary>
public bool Contains(String ColumnName)
{
	return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLardepsit.Length + overlapFieldNumbers.Length));
}
/// <summary>
/// The column layout comes from the parameter array, so it stays in step with the slot order.
/// </summary>
public DataTable CreateDataTable()
{
	return Utilities.CreateDataTable(_fileName, ref paramSQLardepsit);
}
public bool Found()
{
	return _found;
}
/// <summary>
/// MaxLength, Precision and Scale read their answers from the SqlParameter definitions, not from
/// the database.
/// </summary>
public int MaxLength(string ColumnName)
{
	return Utilities.MaxLength(ColumnName, ref paramSQLardepsit);
}
public int Ordinal(String ColumnName)
{
	return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLardepsit.Length + overlapFieldNumbers.Length));
}
public int Precision(string ColumnName)
{
	return Utilities.Precision(ColumnName, ref paramSQLardepsit);
}
public int Scale(string ColumnName)
{
	return Utilities.Scale(ColumnName, ref paramSQLardepsit);
}
public int TableNumber()
{
	return _tableNumber;
}
/// <summary>
/// Converts the stored object on each read; a value such as a numeric string that the indexer
/// setter stored is converted here.
/// </summary>
public int RECNUM
{
	get {
		return Convert.ToInt32(paramSQLardepsit[0].Value);
	}
	set {
		paramSQLardepsit[0].Value = value;
	}
}
/// <summary>
/// String getters strip trailing spaces, so a stored "AB   " reads back as "AB"; setters store the
/// value as given, with no trimming or length check.
/// </summary>
public String BANK_ACCOUNT
{
	get {
		return paramSQLardepsit[1].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[1].Value = value;
	}
}
public String PAYMENT_TYPE
{
	get {
		return paramSQLardepsit[2].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[2].Value = value;
	}
}
public String CARD_CODE
{
	get {
		return paramSQLardepsit[3].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[3].Value = value;
	}
}
public String RECEIPT_NO
{
	get {
		return paramSQLardepsit[4].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[4].Value = value;
	}
}
public String DRAWER
{
	get {
		return paramSQLardepsit[5].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[5].Value = value;
	}
}
public String BANK
{
	get {
		return paramSQLardepsit[6].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[6].Value = value;
	}
}
public String BANK_BRANCH
{
	get {
		return paramSQLardepsit[7].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[7].Value = value;
	}
}
public String BRANCH_LOCATION
{
	get {
		return paramSQLardepsit[8].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[8].Value = value;
	}
}
public String CARD_NUM
{
	get {
		return paramSQLardepsit[9].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[9].Value = value;
	}
}
public String AUTHORIZATION
{
	get {
		return paramSQLardepsit[10].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[10].Value = value;
	}
}
public DateTime EXPIRY
{
	get {
		return Convert.ToDateTime(paramSQLardepsit[11].Value);
	}
	set {
		// Dates at or before the floor are raised to it: DateTime.MinValue is stored as
		// 1753-01-01, while 2030-05-01 is stored unchanged.
		paramSQLardepsit[11].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
	}
}
public Decimal AMOUNT
{
	get {
		return Convert.ToDecimal(paramSQLardepsit[12].Value);
	}
	set {
		paramSQLardepsit[12].Value = value;
	}
}
public Decimal BATCH_NO
{
	get {
		return Convert.ToDecimal(paramSQLardepsit[13].Value);
	}
	set {
		paramSQLardepsit[13].Value = value;
	}
}
public String TRAN_NO
{
	get {
		return paramSQLardepsit[14].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[14].Value = value;
	}
}
public String OPERATOR
{
	get {
		return paramSQLardepsit[15].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[15].Value = value;
	}
}
public String EOD_FLAG
{
	get {
		return paramSQLardepsit[16].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[16].Value = value;
	}
}
public Decimal EDIT_STATUS
{
	get {
		return Convert.ToDecimal(paramSQLardepsit[17].Value);
	}
	set {
		paramSQLardepsit[17].Value = value;
	}
}
public Decimal SPARE_NUM_1
{
	get {
		return Convert.ToDecimal(paramSQLardepsit[18].Value);
	}
	set {
		paramSQLardepsit[18].Value = value;
	}
}
public Decimal SPARE_NUM_2
{
	get {
		return Convert.ToDecimal(paramSQLardepsit[19].Value);
	}
	set {
		paramSQLardepsit[19].Value = value;
	}
}
public String SPARE_STR
{
	get {
		return paramSQLardepsit[20].Value.ToString().TrimEnd();
	}
	set {
		paramSQLardepsit[20].Value = value;
	}
}
/// <summary>
/// Indexes match the parameter slots, and reads return the same conversions as the properties,
/// boxed. Reads outside 0 to 20 return an empty string, and writes outside that range are ignored.
/// </summary>
public object this[int index]
{
	get
	{
		switch(index)
		{
			case 0:
				return Convert.ToInt32(paramSQLardepsit[0].Value);
			case 1:
				return paramSQLardepsit[1].Value.ToString().TrimEnd();
			case 2:
				return paramSQLardepsit[2].Value.ToString().TrimEnd();
			case 3:
				return paramSQLardepsit[3].Value.ToString().TrimEnd();
			case 4:
				return paramSQLardepsit[4].Value.ToString().TrimEnd();
			case 5:
				return paramSQLardepsit[5].Value.ToString().TrimEnd();
			case 6:
				return paramSQLardepsit[6].Value.ToString().TrimEnd();
			case 7:
				return paramSQLardepsit[7].Value.ToString().TrimEnd();
			case 8:
				return paramSQLardepsit[8].Value.ToString().TrimEnd();
			case 9:
				return paramSQLardepsit[9].Value.ToString().TrimEnd();
			case 10:
				return paramSQLardepsit[10].Value.ToString().TrimEnd();
			case 11:
				return Convert.ToDateTime(paramSQLardepsit[11].Value);
			case 12:
				return Convert.ToDecimal(paramSQLardepsit[12].Value);
			case 13:
				return Convert.ToDecimal(paramSQLardepsit[13].Value);
			case 14:
				return paramSQLardepsit[14].Value.ToString().TrimEnd();
			case 15:
				return paramSQLardepsit[15].Value.ToString().TrimEnd();
			case 16:
				return paramSQLardepsit[16].Value.ToString().TrimEnd();
			case 17:
				return Convert.ToDecimal(paramSQLardepsit[17].Value);
			case 18:
				return Convert.ToDecimal(paramSQLardepsit[18].Value);
			case 19:
				return Convert.ToDecimal(paramSQLardepsit[19].Value);
			case 20:
				return paramSQLardepsit[20].Value.ToString().TrimEnd();
			default:
				return string.Empty;
		}
	}
	set
	{
		switch(index)
		{
			case 0:
				paramSQLardepsit[0].Value = value;
				break;
			case 1:
				paramSQLardepsit[1].Value = value;
				break;
			case 2:
				paramSQLardepsit[2].Value = value;
				break;
			case 3:
				paramSQLardepsit[3].Value = value;
				break;
			case 4:
				paramSQLardepsit[4].Value = value;
				break;
			case 5:
				paramSQLardepsit[5].Value = value;
				break;
			case 6:
				paramSQLardepsit[6].Value = value;
				break;
			case 7:
				paramSQLardepsit[7].Value = value;
				break;
			case 8:
				paramSQLardepsit[8].Value = value;
				break;
			case 9:
				paramSQLardepsit[9].Value = value;
				break;
			case 10:
				paramSQLardepsit[10].Value = value;
				break;
			case 11:
				// A null value converts to DateTime.MinValue and is stored as _sqlMinDate. A value
				// past the floor is stored as the original object, so a date string stays a string
				// until the EXPIRY getter converts it.
				paramSQLardepsit[11].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
				break;
			case 12:
				paramSQLardepsit[12].Value = value;
				break;
			case 13:
				paramSQLardepsit[13].Value = value;
				break;
			case 14:
				paramSQLardepsit[14].Value = value;
				break;
			case 15:
				paramSQLardepsit[15].Value = value;
				break;
			case 16:
				paramSQLardepsit[16].Value = value;
				break;
			case 17:
				paramSQLardepsit[17].Value = value;
				break;
			case 18:
				paramSQLardepsit[18].Value = value;
				break;
			case 19:
				paramSQLardepsit[19].Value = value;
				break;
			case 20:
				paramSQLardepsit[20].Value = value;
				break;
		}
	}
}
}
}
