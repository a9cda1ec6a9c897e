/*
 * Holds one row of the arlogrec table in a ten-slot SqlParameter array and exposes it through
 * typed properties, an integer indexer and file-style methods. None of these methods issues SQL
 * itself: Find, Save, Reread, Delete, ZeroFile and FileDef pass the array or the table number to
 * the shared SqlInterface, which moves data between the table and the parameter Values. Open has
 * to be called before them to obtain that table number. The _found and _status flags then track
 * whether the last read or write succeeded, and Clear, Close, Delete and ZeroFile reset them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara{
/// <summary>
/// Overrides the AbstractTable file methods for the arlogrec table, binding each data call to this
/// object's parameter array and table number.
/// </summary>
public  class Arlogrec: AbstractTable{ // TTFilePrefix FilePrefix a7 arlogrec a7
	/// <summary>
	/// Gateway through which every read, write, delete, truncate and unlock for this table is
	/// routed.
	/// </summary>
	internal  SqlInterface SqlInterface ;                          // TTRecordSQLFilenameClass.inc
	internal bool _fileIsOpen;
	/// <summary>
	/// Becomes true only when SqlGetRecord, SqlPutRecord or SqlReread reports success, and is what
	/// Found() returns.
	/// </summary>
	internal bool _found ;
	/// <summary>
	/// Kept equal to _found after reads and writes; it gates whether Reread contacts the database.
	/// </summary>
	internal bool _status ;
	/// <summary>
	/// Zero until Open stores the handle from SqlOpenTable; the FileDef, Find, Save, Reread, Delete
	/// and ZeroFile calls all pass it.
	/// </summary>
	internal int _tableNumber;
	/// <summary>
	/// Not assigned in this class; FileStat hands out its current value.
	/// </summary>
	internal int _fileMode;
	/// <summary>
	/// Takes the values 0 after Close, 1 after Open or ZeroFile, and 3 once a Find succeeds.
	/// </summary>
	internal int _openStatus;
	internal Utilities Utilities = new Utilities();
	 
	/// <summary>
	/// Slot order fixes the mapping: slot 2 is LOGON and slot 8 is EDIT_STATUS, and the indexer
	/// uses the same numbers. The length of 10 is the column count given to Contains and Ordinal.
	/// </summary>
	internal System.Data.SqlClient.SqlParameter[] paramSQLarlogrec = new System.Data.SqlClient.SqlParameter[10];
	// SqlParameter[０]		 RECNUM		INT		Primary		//field serial	#	0

	// SqlParameter[１]		 DEBTOR_CODE		VARCHAR(10)		//field char	10	0,
	// SqlParameter[２]		 LOGON		VARCHAR(10)		//field char	10	0,
	// SqlParameter[３]		 PASSWORD		VARCHAR(10)		//field char	10	0,

	// SqlParameter[４]		 DISPLAY_NAME		VARCHAR(60)		//field char	60	0,
	// SqlParameter[５]		 EMAIL_1		VARCHAR(60)		//field char	60	0,
	// SqlParameter[６]		 EMAIL_2		VARCHAR(60)		//field char	60	0,

	// SqlParameter[７]		 WEB_SPERSON		VARCHAR(5)		//field char	5	0,

	// SqlParameter[８]		 EDIT_STATUS		DECIMAL		//field decimal	15	0,

	// SqlParameter[９]		 SPARE_STR		VARCHAR(100)		//field char	100	0

	internal  System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");  // TTRecordBaseDateClassVar.inc
		                    //SQL restriction on datetime minimum value
	internal  System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");	// TTRecordBaseDateClassVar.inc
	/// <summary>
	/// Name returned by FileStat and used as the DataTable name; Open repeats it as a literal.
	/// </summary>
	internal  string  _fileName = "arlogrec";	// TTRecordFileName.inc
	/// <summary>
	/// Being empty, it leaves the column count at 10 + 0 = 10.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0];                                     // TTRecordOverlapClass.inc

	// start of Constructor
	// TTRecordConstructor4.inc
	// TTRecordConstructorSQL.inc
	public Arlogrec(ref SqlInterface SQLInt) {

		// Stores the gateway, then builds the parameters: VarChar ones carry their column width,
		// such as 10 for LOGON and 100 for SPARE_STR, and the Decimal one has no size.
		this.SqlInterface = SQLInt;	// TTRecordConstructor4.inc
		paramSQLarlogrec[0] = new SqlParameter("@RECNUM", SqlDbType.Int); // field serial	#	0  
		paramSQLarlogrec[1] = new SqlParameter("@DEBTOR_CODE", SqlDbType.VarChar,10); //field char	10	0,
		paramSQLarlogrec[2] = new SqlParameter("@LOGON", SqlDbType.VarChar,10); //field char	10	0,
		paramSQLarlogrec[3] = new SqlParameter("@PASSWORD", SqlDbType.VarChar,10); //field char	10	0,
		paramSQLarlogrec[4] = new SqlParameter("@DISPLAY_NAME", SqlDbType.VarChar,60); //field char	60	0,
		paramSQLarlogrec[5] = new SqlParameter("@EMAIL_1", SqlDbType.VarChar,60); //field char	60	0,
		paramSQLarlogrec[6] = new SqlParameter("@EMAIL_2", SqlDbType.VarChar,60); //field char	60	0,
		paramSQLarlogrec[7] = new SqlParameter("@WEB_SPERSON", SqlDbType.VarChar,5); //field char	5	0,
		paramSQLarlogrec[8] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); //field decimal	15	0,
		paramSQLarlogrec[9] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,100); //field char	100	0

		// Gives every slot a non-null Value, which the getters need because they call ToString or
		// Convert on it.
		Clear();   //clear all fields and indicators
	} // end of Constructor


	override public void Clear(){  // TTFileMethodClear.inc

		// Slot 0 and the decimal slot 8 become 0 and every text slot an empty string; nothing is
		// sent to the table.
		paramSQLarlogrec[0].Value = 0; //field serial	#	0
		paramSQLarlogrec[1].Value = string.Empty;; //field char	10	0,
		paramSQLarlogrec[2].Value = string.Empty;; //field char	10	0,
		paramSQLarlogrec[3].Value = string.Empty;; //field char	10	0,
		paramSQLarlogrec[4].Value = string.Empty;; //field char	60	0,
		paramSQLarlogrec[5].Value = string.Empty;; //field char	60	0,
		paramSQLarlogrec[6].Value = string.Empty;; //field char	60	0,
		paramSQLarlogrec[7].Value = string.Empty;; //field char	5	0,
		paramSQLarlogrec[8].Value = 0; //field decimal	15	0,
		paramSQLarlogrec[9].Value = string.Empty;; //field char	100	0

		_status = false;
		_found = false;
	}

	/// <summary>
	/// Resets the flags and the open status to 0 without calling SqlInterface; the parameter values
	/// are left as they were.
	/// </summary>
	override public void Close(){
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}

	override public void Delete(){  
		// The current buffer goes to SqlDeleteRecord as it stands; the field values remain in
		// memory afterwards, with only the flags cleared.
		SqlInterface.SqlDeleteRecord(ref paramSQLarlogrec, _tableNumber);
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Every shorter FileDef overload supplies locals for its missing outputs and calls the
	/// seven-argument version, where the real work happens.
	/// </summary>
	override public void FileDef(ref int CurrentNumberOfRows ) {
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns ) {
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags ) {
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion ) {
		string CompressionTable = string.Empty;
		FileDef( ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	/// <summary>
	/// Only the row and size figures are read, through SqlGetTableStats; Flags, FileVersion and
	/// CompressionTable always come back as 0, 1 and empty.
	/// </summary>
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {  // TTFileMethodFileDef.inc
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;
		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}

	/// <summary>
	/// Supplies a throwaway FileMode and forwards.
	/// </summary>
	override public void FileStat(ref string Filename, ref int OpenStatus ) {
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}
	override public void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {  // TTFileMethodFileDef.inc

		// Copies the three cached fields out; no database access.
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}

	override public void Find( ref bool FOUND, int relativeOperator , int index) {  // TTFileMethodFind.inc
		// The SqlInterface interprets relativeOperator and index and, on a match, fills the
		// parameter Values with the row it found.
		_found = SqlInterface.SqlGetRecord(ref paramSQLarlogrec, _tableNumber , relativeOperator , index);
		_status = _found;
		// A miss leaves the open status unchanged, so FileStat still reports 1 after a failed
		// first Find.
		if (_found)
			_openStatus = 3;

		FOUND = _found;
	}  // end of Find

	override public void Open(){  // TTFileMethodOpen.inc
			// Sets the table number that every later data call depends on.
			_tableNumber = SqlInterface.SqlOpenTable("arlogrec");
		_fileIsOpen = true;

		_status = false;
		// _found is left untouched, so a result from before this call can still be reported by
		// Found().
		_openStatus = 1;
	}

	override public void Relate() {  // TTFileMethodRelate.inc
		// nothing to do - (no relate in sql )
	}

	override public void Reread(){  // TTFileMethodReread.inc
		// Skips the database when no row is known to be loaded. In that case _status simply takes
		// the current _found, for instance false after Delete.
		if (_status == true) { 
			_found = SqlInterface.SqlReread(ref paramSQLarlogrec, _tableNumber);
		}
		_status = _found;
	}

	override public void Save() {  
		// Both flags follow the put result; on failure the buffer still holds the values that were
		// sent.
		_found = SqlInterface.SqlPutRecord(ref paramSQLarlogrec, _tableNumber);
		_status = _found;
	}  // end of Save

	override public void Unlock(){  // TTFileMethodUnlock.inc
		// Called without a table number, so nothing here scopes the unlock to this table.
		SqlInterface.SqlUnlock();
	}  // end of Unlock

	override public void ZeroFile(){  // TTFileMethodZero.inc
		// After truncation the flags end false regardless of the returned value, the open status
		// goes back to 1 and Clear resets the buffer.
		_found = SqlInterface.SqlTruncateTable(_tableNumber);
		_status = false;
		_found = false;
		_openStatus = 1;
		Clear();
	}
	
	// ------------------------------------------------------------
	// end of file methods
	
	// utilities
	public void AddCurrentRowToTable(ref DataTable dt){    // TTRecordClassUtilitFieldings.inc parameter set2
		// The added row reflects the buffer at the moment of the call, including edits not yet
		// passed to Save.
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarlogrec);
	}

	//Note: This functionation is only available in Nexus
	public bool Contains(string ColumnName){        // TTRecordClassUtilitFieldings.inc parameter set3
		// Searches the shared field-name list under this table number with a column count of 10,
		// so it needs Open to have run.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarlogrec.Length + overlapFieldNumbers.Length);
	}
	public System.Data.DataTable CreateDataTable(){  // TTRecordClassUtilitFieldings.inc parameter set2
		// Returns a DataTable built by Utilities from _fileName and the ten parameter definitions.
		return Utilities.CreateDataTable(_fileName, ref paramSQLarlogrec);
	}
	public bool Found(){
		return _found;
	}
	public int MaxLength(string ColumnName){        // TTRecordClassUtilitFieldings.inc parameter set3
		// Works from the local parameter definitions only, as do Precision and Scale.
		return Utilities.MaxLength(ColumnName, ref paramSQLarlogrec);
	}
	//Note: This functionation is only available in Nexus
	public int Ordinal(string ColumnName){        // TTRecordClassUtilitFieldings.inc parameter set3
		// Uses the same shared list, table number and column count of 10 as Contains.
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames , _tableNumber, paramSQLarlogrec.Length + overlapFieldNumbers.Length );
	}
	public int Precision(string ColumnName){  // TTRecordClassUtilitFieldings.inc parameter set2
		return Utilities.Precision(ColumnName, ref paramSQLarlogrec);
	}
	public int Scale(string ColumnName) {  // TTRecordClassUtilitFieldings.inc parameter set2
		return Utilities.Scale(ColumnName, ref paramSQLarlogrec);
	}

	public int TableNumber() {
		return _tableNumber;
	}
	
	
	// TTRecordClassProperties.inc
	// TTRecordClassPropertiesM3.inc

	public int			RECNUM{
// TTRecordClassPropertiesM3.inc
		get { return System.Convert.ToInt32(paramSQLarlogrec[0].Value); }
		// Stores the value as given; no conversion or length check happens before it reaches the
		// parameter.
		set { paramSQLarlogrec[0].Value = value; }
	}
	
	public string		DEBTOR_CODE{
		// Trailing blanks are trimmed on every text read, so a padded value such as "AB   " comes
		// back as "AB".
		get { return paramSQLarlogrec[1].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[1].Value = value; }
	}
	public string		LOGON{
		get { return paramSQLarlogrec[2].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[2].Value = value; }
	}
	public string		PASSWORD{
		get { return paramSQLarlogrec[3].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[3].Value = value; }
	}
	
	public string		DISPLAY_NAME{
		get { return paramSQLarlogrec[4].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[4].Value = value; }
	}
	public string		EMAIL_1{
		get { return paramSQLarlogrec[5].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[5].Value = value; }
	}
	public string		EMAIL_2{
		get { return paramSQLarlogrec[6].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[6].Value = value; }
	}
	
	public string		WEB_SPERSON{
		get { return paramSQLarlogrec[7].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[7].Value = value; }
	}
	
	public decimal		EDIT_STATUS{
		// Convert.ToDecimal turns the int 0 that Clear stores into 0m.
		get { return System.Convert.ToDecimal(paramSQLarlogrec[8].Value); }
		set { paramSQLarlogrec[8].Value = value; }
	}
	
	public string		SPARE_STR{
		get { return paramSQLarlogrec[9].Value.ToString().TrimEnd(); }
		set { paramSQLarlogrec[9].Value = value; }
	}
	
	
	// TTRecordClassIndexedProperty.inc
	public Object  this [int index] {
		get {
		 	// Cases 0 to 9 follow the parameter slots and apply the same conversions as the named
		 	// properties.
		 	switch(index) {
				case 0: { return System.Convert.ToInt32(paramSQLarlogrec[0].Value); }
				case 1: { return paramSQLarlogrec[1].Value.ToString().TrimEnd(); }
				case 2: { return paramSQLarlogrec[2].Value.ToString().TrimEnd(); }
				case 3: { return paramSQLarlogrec[3].Value.ToString().TrimEnd(); }
				case 4: { return paramSQLarlogrec[4].Value.ToString().TrimEnd(); }
				case 5: { return paramSQLarlogrec[5].Value.ToString().TrimEnd(); }
				case 6: { return paramSQLarlogrec[6].Value.ToString().TrimEnd(); }
				case 7: { return paramSQLarlogrec[7].Value.ToString().TrimEnd(); }
				case 8: { return System.Convert.ToDecimal(paramSQLarlogrec[8].Value); }
				case 9: { return paramSQLarlogrec[9].Value.ToString().TrimEnd(); }
			}
			// Any index outside 0 to 9 yields an empty string instead of an exception.
			return string.Empty;
		}
		set {
		 	// Indexes outside 0 to 9 fall through with no effect, and accepted values are stored
		 	// as the raw object the caller passed.
		 	switch(index) {
				case 0: { paramSQLarlogrec[0].Value = value; break; }
				case 1: { paramSQLarlogrec[1].Value = value; break; }
				case 2: { paramSQLarlogrec[2].Value = value; break; }
				case 3: { paramSQLarlogrec[3].Value = value; break; }
				case 4: { paramSQLarlogrec[4].Value = value; break; }
				case 5: { paramSQLarlogrec[5].Value = value; break; }
				case 6: { paramSQLarlogrec[6].Value = value; break; }
				case 7: { paramSQLarlogrec[7].Value = value; break; }
				case 8: { paramSQLarlogrec[8].Value = value; break; }
				case 9: { paramSQLarlogrec[9].Value = value; break; }
			}
		}
	}
} // end of class

}// end of namespace Brarara
