/*
 * Maps one row of the arcarier SQL table onto an in-memory record buffer and works it through
 * file-style calls that forward to a shared SqlInterface. The twelve SqlParameter objects in
 * paramSQLarcarier are that buffer. The typed properties and the integer indexer read and write
 * their Value, and Find, Save, Reread and Delete pass the whole array by ref to the SqlInterface,
 * which fills it from the table or writes it back. Open must run first, because it obtains the
 * table number that every later SqlInterface call passes. The _found and _status flags record
 * whether the last read or write on the buffer succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara{
/// <summary>
/// Overrides the AbstractTable file methods for the arcarier table; the ones that touch data
/// forward to SqlInterface with this object's parameter array and table number.
/// </summary>
public  class Arcarier: AbstractTable{ // TTFilePrefix FilePrefix a7 arcarier a7
	/// <summary>
	/// Database gateway supplied by the constructor; this class runs no SQL of its own and routes
	/// every table operation through it.
	/// </summary>
	internal  SqlInterface SqlInterface ;                          // TTRecordSQLFilenameClass.inc
	internal bool _fileIsOpen;
	/// <summary>
	/// True after a Find, Save or Reread that the SqlInterface reported as successful; Clear,
	/// Close, Delete and ZeroFile set it back to false.
	/// </summary>
	internal bool _found ;
	/// <summary>
	/// Mirrors _found after reads and writes; Reread only goes to the database while this is true.
	/// </summary>
	internal bool _status ;
	/// <summary>
	/// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs, and every table call
	/// passes it.
	/// </summary>
	internal int _tableNumber;
	/// <summary>
	/// Reported by FileStat but not assigned anywhere in this class, so it reads 0 unless set from
	/// elsewhere in the assembly.
	/// </summary>
	internal int _fileMode;
	/// <summary>
	/// Set to 1 by Open and ZeroFile, to 3 after a successful Find and to 0 by Close; FileStat
	/// reports it.
	/// </summary>
	internal int _openStatus;
	internal Utilities Utilities = new Utilities();
	 
	/// <summary>
	/// The record buffer. Slot order matches the indexer cases and the property mapping, so slot 1
	/// is CODE and slot 9 is EDIT_STATUS. The array length also feeds the column count given to
	/// Contains and Ordinal.
	/// </summary>
	internal System.Data.SqlClient.SqlParameter[] paramSQLarcarier = new System.Data.SqlClient.SqlParameter[12];
	// SqlParameter[0]		 RECNUM		INT		Primary		//field serial	#	0

	// SqlParameter[1]		 CODE		VARCHAR(5)		//field char	5	0,

	// SqlParameter[2]		 NAME		VARCHAR(30)		//field char	30	0,

	// SqlParameter[3]		 ADDRESS1		VARCHAR(30)		//field char	30	0,
	// SqlParameter[4]		 ADDRESS2		VARCHAR(30)		//field char	30	0,
	// SqlParameter[5]		 ADDRESS3		VARCHAR(30)		//field char	30	0,

	// SqlParameter[6]		 CONTACT		VARCHAR(20)		//field char	20	0,

	// SqlParameter[7]		 PHONE		VARCHAR(15)		//field char	15	0,

	// SqlParameter[8]		 FAX_NO		VARCHAR(15)		//field char	15	0,

	// SqlParameter[9]		 EDIT_STATUS		DECIMAL		//field decimal	15	0,

	// SqlParameter[10]		 SPARE_NUM_1		DECIMAL		//field decimal	15	0,

	// SqlParameter[11]		 SPARE_STR		VARCHAR(72)		//field char	72	0

	internal  System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");  // TTRecordBaseDateClassVar.inc
		                    //SQL restriction on datetime minimum value
	internal  System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");	// TTRecordBaseDateClassVar.inc
	/// <summary>
	/// Table name used by CreateDataTable and returned by FileStat; Open passes the same name as
	/// its own literal.
	/// </summary>
	internal  string  _fileName = "arcarier";	// TTRecordFileName.inc
	/// <summary>
	/// Empty here, so it adds nothing to the column count: Contains and Ordinal pass 12 + 0 = 12.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0];                                     // TTRecordOverlapClass.inc

	// start of Constructor
	// TTRecordConstructor4.inc
	// TTRecordConstructorSQL.inc
	public Arcarier(ref SqlInterface SQLInt) {

		// The gateway is stored before the parameters are built. Each parameter gets the column
		// name with an @ prefix, the VarChar ones get their size, and the Decimal ones get none.
		this.SqlInterface = SQLInt;	// TTRecordConstructor4.inc
		paramSQLarcarier[0] = new SqlParameter("@RECNUM", SqlDbType.Int); // field serial	#	0  
		paramSQLarcarier[1] = new SqlParameter("@CODE", SqlDbType.VarChar,5); //field char	5	0,
		paramSQLarcarier[2] = new SqlParameter("@NAME", SqlDbType.VarChar,30); //field char	30	0,
		paramSQLarcarier[3] = new SqlParameter("@ADDRESS1", SqlDbType.VarChar,30); //field char	30	0,
		paramSQLarcarier[4] = new SqlParameter("@ADDRESS2", SqlDbType.VarChar,30); //field char	30	0,
		paramSQLarcarier[5] = new SqlParameter("@ADDRESS3", SqlDbType.VarChar,30); //field char	30	0,
		paramSQLarcarier[6] = new SqlParameter("@CONTACT", SqlDbType.VarChar,20); //field char	20	0,
		paramSQLarcarier[7] = new SqlParameter("@PHONE", SqlDbType.VarChar,15); //field char	15	0,
		paramSQLarcarier[8] = new SqlParameter("@FAX_NO", SqlDbType.VarChar,15); //field char	15	0,
		paramSQLarcarier[9] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); //field decimal	15	0,
		paramSQLarcarier[10] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal); //field decimal	15	0,
		paramSQLarcarier[11] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,72); //field char	72	0

		// Clear has to run here so that every Value is non-null before any getter calls ToString
		// on it.
		Clear();   //clear all fields and indicators
	} // end of Constructor


	override public void Clear(){  // TTFileMethodClear.inc

		// RECNUM and the two decimal slots reset to 0 and the text slots to an empty string; only
		// the buffer and flags change, and the table row is untouched.
		paramSQLarcarier[0].Value = 0; //field serial	#	0
		paramSQLarcarier[1].Value = string.Empty;; //field char	5	0,
		paramSQLarcarier[2].Value = string.Empty;; //field char	30	0,
		paramSQLarcarier[3].Value = string.Empty;; //field char	30	0,
		paramSQLarcarier[4].Value = string.Empty;; //field char	30	0,
		paramSQLarcarier[5].Value = string.Empty;; //field char	30	0,
		paramSQLarcarier[6].Value = string.Empty;; //field char	20	0,
		paramSQLarcarier[7].Value = string.Empty;; //field char	15	0,
		paramSQLarcarier[8].Value = string.Empty;; //field char	15	0,
		paramSQLarcarier[9].Value = 0; //field decimal	15	0,
		paramSQLarcarier[10].Value = 0; //field decimal	15	0,
		paramSQLarcarier[11].Value = string.Empty;; //field char	72	0

		_status = false;
		_found = false;
	}

	/// <summary>
	/// Only local state is reset; no SqlInterface call is made, and the buffer keeps the last row's
	/// values.
	/// </summary>
	override public void Close(){
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}

	override public void Delete(){  
		// Sends the current buffer to SqlDeleteRecord, so the SqlInterface decides from these
		// values which row is affected; afterwards the flags drop, but the field values stay in
		// the buffer.
		SqlInterface.SqlDeleteRecord(ref paramSQLarcarier, _tableNumber);
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Each shorter FileDef overload fills the outputs it lacks with local dummies and forwards to
	/// the seven-argument version, so callers receive only the values they asked for.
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
	/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the four size
	/// figures come from SqlGetTableStats for the opened table number.
	/// </summary>
	override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {  // TTFileMethodFileDef.inc
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;
		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}

	/// <summary>
	/// Forwards with a local FileMode whose result is discarded.
	/// </summary>
	override public void FileStat(ref string Filename, ref int OpenStatus ) {
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}
	override public void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {  // TTFileMethodFileDef.inc

		// Returns cached values only; nothing is read from the database.
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}

	override public void Find( ref bool FOUND, int relativeOperator , int index) {  // TTFileMethodFind.inc
		// relativeOperator and index pass through unchanged; the SqlInterface decides how they
		// select a row and loads it into the buffer.
		_found = SqlInterface.SqlGetRecord(ref paramSQLarcarier, _tableNumber , relativeOperator , index);
		_status = _found;
		// Only a hit moves the open status to 3; a miss leaves its earlier value, for example 1
		// right after Open.
		if (_found)
			_openStatus = 3;

		FOUND = _found;
	}  // end of Find

	override public void Open(){  // TTFileMethodOpen.inc
			// Must precede every other data call, since they all pass the table number returned
			// here.
			_tableNumber = SqlInterface.SqlOpenTable("arcarier");
		_fileIsOpen = true;

		_status = false;
		// _found is not reset here, so Found() can still report a result from before this call.
		_openStatus = 1;
	}

	override public void Relate() {  // TTFileMethodRelate.inc
		// nothing to do - (no relate in sql )
	}

	override public void Reread(){  // TTFileMethodReread.inc
		// Goes to the database only when the buffer is known to hold a found row; otherwise _found
		// is left as it was and just copied into _status. For example, after a failed Find both
		// are false and Reread does nothing.
		if (_status == true) { 
			_found = SqlInterface.SqlReread(ref paramSQLarcarier, _tableNumber);
		}
		_status = _found;
	}

	override public void Save() {  
		// The put result sets both flags, so a failed save makes Found() false even though the
		// buffer still holds the values that were sent.
		_found = SqlInterface.SqlPutRecord(ref paramSQLarcarier, _tableNumber);
		_status = _found;
	}  // end of Save

	override public void Unlock(){  // TTFileMethodUnlock.inc
		// No table number is passed, so no argument here narrows the call to this table.
		SqlInterface.SqlUnlock();
	}  // end of Unlock

	override public void ZeroFile(){  // TTFileMethodZero.inc
		// Whatever SqlTruncateTable returns, both flags end false, the open status returns to 1
		// and Clear empties the buffer.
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
		// Passes the whole parameter array, so the added row reflects the buffer as it stands,
		// including values set but not yet saved.
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarcarier);
	}

	//Note: This functionation is only available in Nexus
	public bool Contains(string ColumnName){        // TTRecordClassUtilitFieldings.inc parameter set3
		// Looks the name up in the SqlInterface field-name list under this table number, with a
		// column count of 12; it relies on Open having set the table number.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcarier.Length + overlapFieldNumbers.Length);
	}
	public System.Data.DataTable CreateDataTable(){  // TTRecordClassUtilitFieldings.inc parameter set2
		// Builds a DataTable named after _fileName from the parameter definitions.
		return Utilities.CreateDataTable(_fileName, ref paramSQLarcarier);
	}
	public bool Found(){
		return _found;
	}
	public int MaxLength(string ColumnName){        // TTRecordClassUtilitFieldings.inc parameter set3
		// MaxLength, Precision and Scale consult only the local parameter array, so unlike
		// Contains and Ordinal they do not depend on the table number.
		return Utilities.MaxLength(ColumnName, ref paramSQLarcarier);
	}
	//Note: This functionation is only available in Nexus
	public int Ordinal(string ColumnName){        // TTRecordClassUtilitFieldings.inc parameter set3
		// Takes the same inputs as Contains: the shared field-name list, this table number and a
		// column count of 12.
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames , _tableNumber, paramSQLarcarier.Length + overlapFieldNumbers.Length );
	}
	public int Precision(string ColumnName){  // TTRecordClassUtilitFieldings.inc parameter set2
		return Utilities.Precision(ColumnName, ref paramSQLarcarier);
	}
	public int Scale(string ColumnName) {  // TTRecordClassUtilitFieldings.inc parameter set2
		return Utilities.Scale(ColumnName, ref paramSQLarcarier);
	}

	public int TableNumber() {
		return _tableNumber;
	}
	
	
	// TTRecordClassProperties.inc
	// TTRecordClassPropertiesM3.inc

	public int			RECNUM{
// TTRecordClassPropertiesM3.inc
		get { return System.Convert.ToInt32(paramSQLarcarier[0].Value); }
		// Setters store the value as given; they apply no conversion or length check.
		set { paramSQLarcarier[0].Value = value; }
	}
	
	public string		CODE{
		// Text getters strip trailing blanks, so a stored "AB   " reads back as "AB", while
		// leading spaces are kept.
		get { return paramSQLarcarier[1].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[1].Value = value; }
	}
	
	public string		NAME{
		get { return paramSQLarcarier[2].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[2].Value = value; }
	}
	
	public string		ADDRESS1{
		get { return paramSQLarcarier[3].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[3].Value = value; }
	}
	public string		ADDRESS2{
		get { return paramSQLarcarier[4].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[4].Value = value; }
	}
	public string		ADDRESS3{
		get { return paramSQLarcarier[5].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[5].Value = value; }
	}
	
	public string		CONTACT{
		get { return paramSQLarcarier[6].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[6].Value = value; }
	}
	
	public string		PHONE{
		get { return paramSQLarcarier[7].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[7].Value = value; }
	}
	
	public string		FAX_NO{
		get { return paramSQLarcarier[8].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[8].Value = value; }
	}
	
	public decimal		EDIT_STATUS{
		// Decimal getters convert whatever object the Value holds, so the int 0 left by Clear
		// reads back as 0m.
		get { return System.Convert.ToDecimal(paramSQLarcarier[9].Value); }
		set { paramSQLarcarier[9].Value = value; }
	}
	
	public decimal		SPARE_NUM_1{
		get { return System.Convert.ToDecimal(paramSQLarcarier[10].Value); }
		set { paramSQLarcarier[10].Value = value; }
	}
	
	public string		SPARE_STR{
		get { return paramSQLarcarier[11].Value.ToString().TrimEnd(); }
		set { paramSQLarcarier[11].Value = value; }
	}
	
	
	// TTRecordClassIndexedProperty.inc
	public Object  this [int index] {
		get {
		 	// Slot numbers follow the parameter array, and each case applies the same conversion
		 	// as the matching named property.
		 	switch(index) {
				case 0: { return System.Convert.ToInt32(paramSQLarcarier[0].Value); }
				case 1: { return paramSQLarcarier[1].Value.ToString().TrimEnd(); }
				case 2: { return paramSQLarcarier[2].Value.ToString().TrimEnd(); }
				case 3: { return paramSQLarcarier[3].Value.ToString().TrimEnd(); }
				case 4: { return paramSQLarcarier[4].Value.ToString().TrimEnd(); }
				case 5: { return paramSQLarcarier[5].Value.ToString().TrimEnd(); }
				case 6: { return paramSQLarcarier[6].Value.ToString().TrimEnd(); }
				case 7: { return paramSQLarcarier[7].Value.ToString().TrimEnd(); }
				case 8: { return paramSQLarcarier[8].Value.ToString().TrimEnd(); }
				case 9: { return System.Convert.ToDecimal(paramSQLarcarier[9].Value); }
				case 10: { return System.Convert.ToDecimal(paramSQLarcarier[10].Value); }
				case 11: { return paramSQLarcarier[11].Value.ToString().TrimEnd(); }
			}
			// Any index outside 0 to 11 returns an empty string rather than throwing.
			return string.Empty;
		}
		set {
		 	// An index outside 0 to 11 is ignored without error, and the object is stored
		 	// unconverted, so its type is whatever the caller passed.
		 	switch(index) {
				case 0: { paramSQLarcarier[0].Value = value; break; }
				case 1: { paramSQLarcarier[1].Value = value; break; }
				case 2: { paramSQLarcarier[2].Value = value; break; }
				case 3: { paramSQLarcarier[3].Value = value; break; }
				case 4: { paramSQLarcarier[4].Value = value; break; }
				case 5: { paramSQLarcarier[5].Value = value; break; }
				case 6: { paramSQLarcarier[6].Value = value; break; }
				case 7: { paramSQLarcarier[7].Value = value; break; }
				case 8: { paramSQLarcarier[8].Value = value; break; }
				case 9: { paramSQLarcarier[9].Value = value; break; }
				case 10: { paramSQLarcarier[10].Value = value; break; }
				case 11: { paramSQLarcarier[11].Value = value; break; }
			}
		}
	}
} // end of class

}// end of namespace Brarara
