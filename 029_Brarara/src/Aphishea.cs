/*
 * Holds one row of the aphishea table in memory as a fixed array of 64 SqlParameter objects, and
 * moves that row to and from the database through a shared SqlInterface. Open gets a table number
 * from SqlOpenTable. Find, Reread, Save, Delete, ZeroFile and FileDef then pass that number, and
 * most of them the whole parameter array by ref, to the matching SqlInterface call. The named
 * properties and the integer indexer read and write the same array slots, so a row loaded by Find
 * is read through them and a row built through them is written by Save. The _status, _found and
 * _openStatus fields keep the outcome of the last call, which Found, Reread and FileStat then use.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
  /// <summary>
  /// Implements the AbstractTable overrides for one table. Every column value lives only in
  /// paramSQLaphishea, so a column's array index must agree across the constructor, Clear, its
  /// named property and both switches of the indexer; changing one without the others makes a
  /// property read or write the wrong column.
  /// </summary>
  public class Aphishea: AbstractTable
  {
    // member variables

    internal SqlInterface SqlInterface;
    /// <summary>
    /// Set to true by Open and to false by Close; no other member of this class reads it.
    /// </summary>
    internal bool _fileIsOpen = false;
    /// <summary>
    /// Result of the last Find, Reread or Save; Found returns it, and Clear, Close, Delete and
    /// ZeroFile reset it to false.
    /// </summary>
    internal bool _found = false;
    /// <summary>
    /// True only when the last database call on the buffer succeeded. Reread makes a database call
    /// only while it is true, and Clear, Close, Delete, Open and ZeroFile set it to false.
    /// </summary>
    internal bool _status = false;
    /// <summary>
    /// Handle returned by SqlOpenTable, 0 until Open runs. Every table-level SqlInterface call here
    /// passes it, as do the Contains and Ordinal lookups, so Open has to run before them.
    /// </summary>
    internal Int32 _tableNumber = 0;
    /// <summary>
    /// Reported by FileStat; nothing in this class changes it from 0.
    /// </summary>
    internal Int32 _fileMode = 0;
	  /// <summary>
	  /// Open status that FileStat reports: 0 at construction and after Close, 1 after Open or
	  /// ZeroFile, 3 after a successful Find. A failed Find leaves it at whatever it was.
	  /// </summary>
	  internal Int32 _openStatus = 0;
		/// <summary>
		/// Helper that the DataTable and column-metadata methods below delegate to, always with
		/// this object's parameter array.
		/// </summary>
		internal Utilities Utilities = new Utilities();
    /// <summary>
    /// One slot per column, indexes 0 to 63. The constructor fills all 64 and Clear and the getters
    /// dereference every slot, so the array size must match the number of parameters created.
    /// </summary>
    internal SqlParameter[] paramSQLaphishea = new SqlParameter[64];
		/// <summary>
		/// Starting value Clear puts in the three date columns. It is later than _sqlMinDate, so it
		/// needs no clamping.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound the date setters clamp to, the earliest value the SQL Server datetime type
		/// accepts.
		/// </summary>
		internal	DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Name FileStat reports and the table name CreateDataTable is given; Open passes its own
		/// literal rather than this field.
		/// </summary>
		internal string _fileName = "aphishea";
		/// <summary>
		/// Empty, so the column count that Contains and Ordinal pass is 64 + 0 = 64.
		/// </summary>
		internal int[] overlapFieldNumbers   = { };


    // constructor

    public Aphishea(ref SqlInterface SQLInt):base(){
			// The constructor only reads the ref argument and never assigns it, so the caller's
			// variable keeps its reference and this object shares the same interface instance with
			// the caller.
			SqlInterface = SQLInt;

			// Each parameter's position in the array is the column's index used everywhere else in
			// the class. Strings are VarChar with a declared length, numbers are Decimal except
			// RECNUM, which is Int.
			paramSQLaphishea[	0] = new SqlParameter("@RECNUM",						SqlDbType.Int          );
			paramSQLaphishea[	1] = new SqlParameter("@BRANCH",						SqlDbType.VarChar,5   );
			paramSQLaphishea[	2] = new SqlParameter("@CREDITOR",					SqlDbType.VarChar,10  );
			paramSQLaphishea[	3] = new SqlParameter("@TYPE",							SqlDbType.VarChar,2   );
			paramSQLaphishea[	4] = new SqlParameter("@TRAN_NO",						SqlDbType.VarChar,20  );
			paramSQLaphishea[	5] = new SqlParameter("@EXPENSE_BRANCH",			SqlDbType.VarChar,5   );
			// Slots 6, 16 and 17 are the only DateTime parameters, and they are the only ones
			// whose property and indexer setters clamp the value.
			paramSQLaphishea[	6] = new SqlParameter("@DATE_RAISED",				SqlDbType.DateTime     );
			paramSQLaphishea[	7] = new SqlParameter("@PERIOD_RAISED",			SqlDbType.Decimal      );
			paramSQLaphishea[	8] = new SqlParameter("@YEAR_RAISED",				SqlDbType.Decimal      );
			paramSQLaphishea[	9] = new SqlParameter("@OPERATOR",						SqlDbType.VarChar,10  );
			paramSQLaphishea[10] = new SqlParameter("@REFERENCE",						SqlDbType.VarChar,20  );
			paramSQLaphishea[11] = new SqlParameter("@PO_NUMBER",						SqlDbType.VarChar,10  );
			paramSQLaphishea[12] = new SqlParameter("@DESCRIPTION",					SqlDbType.VarChar,30  );
			paramSQLaphishea[13] = new SqlParameter("@EXCHANGE_CODE",				SqlDbType.VarChar,3   );
			paramSQLaphishea[14] = new SqlParameter("@RATE",								SqlDbType.Decimal      );
			paramSQLaphishea[15] = new SqlParameter("@TERMS",								SqlDbType.Decimal      );
			paramSQLaphishea[16] = new SqlParameter("@PAYMENT_DUE",					SqlDbType.DateTime     );
			paramSQLaphishea[17] = new SqlParameter("@DATE_PAID",						 SqlDbType.DateTime     );
			paramSQLaphishea[18] = new SqlParameter("@TAX_TYPE",						 SqlDbType.VarChar,  1  );
			paramSQLaphishea[19] = new SqlParameter("@TAX_AMOUNT1",				 SqlDbType.Decimal      );
			paramSQLaphishea[20] = new SqlParameter("@TAX_AMOUNT2",				 SqlDbType.Decimal      );
			paramSQLaphishea[21] = new SqlParameter("@TAX_AMOUNT3",				 SqlDbType.Decimal      );
			// DEFT_TAX_CODE is a Decimal column, so its property and indexer return a decimal and
			// not a string.
			paramSQLaphishea[22] = new SqlParameter("@TAX_AMOUNT4",				 SqlDbType.Decimal      );
			paramSQLaphishea[23] = new SqlParameter("@TAX_AMOUNT5",				 SqlDbType.Decimal      );
			paramSQLaphishea[24] = new SqlParameter("@TAX_AMOUNT6",				 SqlDbType.Decimal      );
			paramSQLaphishea[25] = new SqlParameter("@TAX_AMOUNT",					 SqlDbType.Decimal      );
			paramSQLaphishea[26] = new SqlParameter("@TAX_EXEMPTION1",			 SqlDbType.VarChar, 15 );
			paramSQLaphishea[27] = new SqlParameter("@TAX_EXEMPTION2",			 SqlDbType.VarChar, 15 );
			paramSQLaphishea[28] = new SqlParameter("@TAX_EXEMPTION3",			 SqlDbType.VarChar, 15 );
			paramSQLaphishea[29] = new SqlParameter("@TAX_EXEMPTION4",			 SqlDbType.VarChar, 15 );
			paramSQLaphishea[30] = new SqlParameter("@TAX_EXEMPTION5",			 SqlDbType.VarChar, 15 );
			paramSQLaphishea[31] = new SqlParameter("@TAX_EXEMPTION6",			 SqlDbType.VarChar, 15 );
			paramSQLaphishea[32] = new SqlParameter("@TAX_DEL_STATE",				 SqlDbType.VarChar,  5 );
			paramSQLaphishea[33] = new SqlParameter("@TAX_NR_AMOUNT1",			SqlDbType.Decimal      );
			paramSQLaphishea[34] = new SqlParameter("@TAX_NR_AMOUNT2",			SqlDbType.Decimal      );
			paramSQLaphishea[35] = new SqlParameter("@TAX_NR_AMOUNT3",			SqlDbType.Decimal      );
			paramSQLaphishea[36] = new SqlParameter("@TAX_NR_AMOUNT4",			SqlDbType.Decimal      );
			paramSQLaphishea[37] = new SqlParameter("@TAX_NR_AMOUNT5",			SqlDbType.Decimal      );
			paramSQLaphishea[38] = new SqlParameter("@TAX_NR_AMOUNT6",			SqlDbType.Decimal      );
			paramSQLaphishea[39] = new SqlParameter("@TAX_NR_AMOUNT",				SqlDbType.Decimal      );
			paramSQLaphishea[40] = new SqlParameter("@AMOUNT",							SqlDbType.Decimal      );
			paramSQLaphishea[41] = new SqlParameter("@OS_AMOUNT",						SqlDbType.Decimal      );
			paramSQLaphishea[42] = new SqlParameter("@BANK_CODE",						SqlDbType.VarChar,  5 );
			paramSQLaphishea[43] = new SqlParameter("@CHEQUE_NO",						SqlDbType.VarChar,  20   );
			paramSQLaphishea[44] = new SqlParameter("@CONTRA_TRANS_NO",			SqlDbType.VarChar,  20   );
			paramSQLaphishea[45] = new SqlParameter("@LANDED_PORTION",			SqlDbType.Decimal      );
			paramSQLaphishea[46] = new SqlParameter("@LANDED_APPLIED",			SqlDbType.Decimal      );
			paramSQLaphishea[47] = new SqlParameter("@LANDED_COMP",					SqlDbType.VarChar,  1  );
			paramSQLaphishea[48] = new SqlParameter("@WHT_FLAG",						SqlDbType.VarChar,  1  );
			paramSQLaphishea[49] = new SqlParameter("@WHT_PERCENT",					SqlDbType.Decimal      );
			paramSQLaphishea[50] = new SqlParameter("@WHT_ORIG_AMOUNT",			SqlDbType.Decimal      );
			paramSQLaphishea[51] = new SqlParameter("@ADJ_NOTE",						SqlDbType.VarChar,  1  );
			paramSQLaphishea[52] = new SqlParameter("@CANCELLED_CW",				SqlDbType.VarChar,  1  );
			paramSQLaphishea[53] = new SqlParameter("@PRIVATE_PERCENT",			SqlDbType.Decimal      );
			paramSQLaphishea[54] = new SqlParameter("@DEFT_TAX_CODE",				SqlDbType.Decimal      );
			paramSQLaphishea[55] = new SqlParameter("@BAS_BRANCH",					SqlDbType.VarChar,  5  );
			paramSQLaphishea[56] = new SqlParameter("@RECEIPT_NO",					SqlDbType.VarChar,  10   );
			paramSQLaphishea[57] = new SqlParameter("@EDIT_STATUS",					SqlDbType.Decimal      );
			paramSQLaphishea[58] = new SqlParameter("@SPARE_NUM_1",					SqlDbType.Decimal      );
			paramSQLaphishea[59] = new SqlParameter("@SPARE_NUM_2",					SqlDbType.Decimal      );
			paramSQLaphishea[60] = new SqlParameter("@SPARE_NUM_3",					SqlDbType.Decimal      );
			paramSQLaphishea[61] = new SqlParameter("@SPARE_NUM_4",					SqlDbType.Decimal      );
			paramSQLaphishea[62] = new SqlParameter("@SPARE_NUM_5",					SqlDbType.Decimal      );
			// Slot 63 is the last one; a further column needs a larger array and matching entries
			// in Clear, a new property and both indexer switches.
			paramSQLaphishea[63] = new SqlParameter("@SPARE_STR",						SqlDbType.VarChar, 100 );
			// Clear runs last so that every slot has a non-null Value before any getter is used;
			// the string getters call Value.ToString(), which throws on a null Value.
			Clear();
    }

    // methods
    // Clear Memory

    public override void Clear(){
			// Resets each slot to the empty value of its type: 0 for the Int and Decimal slots,
			// String.Empty for the VarChar slots and _baseDate for the DateTime slots. Values are
			// assigned directly, so the date slots skip the setters' clamp.
			paramSQLaphishea[	0].Value = 0;
			paramSQLaphishea[	1].Value = String.Empty;
			paramSQLaphishea[	2].Value = String.Empty;
			paramSQLaphishea[	3].Value = String.Empty;
			paramSQLaphishea[	4].Value = String.Empty;
			paramSQLaphishea[	5].Value = String.Empty;
			// Dates start at _baseDate, so DATE_RAISED reads back as 1900-01-01 00:00:00 on a
			// cleared buffer.
			paramSQLaphishea[	6].Value = _baseDate;
			paramSQLaphishea[	7].Value = 0;
			paramSQLaphishea[	8].Value = 0;
			paramSQLaphishea[	9].Value = String.Empty;
			paramSQLaphishea[10].Value = String.Empty;
			paramSQLaphishea[11].Value = String.Empty;
			paramSQLaphishea[12].Value = String.Empty;
			paramSQLaphishea[13].Value = String.Empty;
			paramSQLaphishea[14].Value = 0;
			paramSQLaphishea[15].Value = 0;
			paramSQLaphishea[16].Value = _baseDate;
			paramSQLaphishea[17].Value = _baseDate;
			paramSQLaphishea[18].Value = String.Empty;
			paramSQLaphishea[19].Value = 0;
			paramSQLaphishea[20].Value = 0;
			paramSQLaphishea[21].Value = 0;
			paramSQLaphishea[22].Value = 0;
			paramSQLaphishea[23].Value = 0;
			paramSQLaphishea[24].Value = 0;
			paramSQLaphishea[25].Value = 0;
			paramSQLaphishea[26].Value = String.Empty;
			paramSQLaphishea[27].Value = String.Empty;
			paramSQLaphishea[28].Value = String.Empty;
			paramSQLaphishea[29].Value = String.Empty;
			paramSQLaphishea[30].Value = String.Empty;
			paramSQLaphishea[31].Value = String.Empty;
			paramSQLaphishea[32].Value = String.Empty;
			paramSQLaphishea[33].Value = 0;
			paramSQLaphishea[34].Value = 0;
			paramSQLaphishea[35].Value = 0;
			paramSQLaphishea[36].Value = 0;
			paramSQLaphishea[37].Value = 0;
			paramSQLaphishea[38].Value = 0;
			paramSQLaphishea[39].Value = 0;
			paramSQLaphishea[40].Value = 0;
			paramSQLaphishea[41].Value = 0;
			paramSQLaphishea[42].Value = String.Empty;
			paramSQLaphishea[43].Value = String.Empty;
			paramSQLaphishea[44].Value = String.Empty;
			paramSQLaphishea[45].Value = 0;
			paramSQLaphishea[46].Value = 0;
			paramSQLaphishea[47].Value = String.Empty;
			paramSQLaphishea[48].Value = String.Empty;
			paramSQLaphishea[49].Value = 0;
			paramSQLaphishea[50].Value = 0;
			paramSQLaphishea[51].Value = String.Empty;
			paramSQLaphishea[52].Value = String.Empty;
			paramSQLaphishea[53].Value = 0;
			paramSQLaphishea[54].Value = 0;
			paramSQLaphishea[55].Value = String.Empty;
			paramSQLaphishea[56].Value = String.Empty;
			paramSQLaphishea[57].Value = 0;
			paramSQLaphishea[58].Value = 0;
			paramSQLaphishea[59].Value = 0;
			paramSQLaphishea[60].Value = 0;
			paramSQLaphishea[61].Value = 0;
			paramSQLaphishea[62].Value = 0;
			paramSQLaphishea[63].Value = String.Empty;

      // Only the row flags are reset; _openStatus, _fileIsOpen and _tableNumber stay as they were,
      // so the table stays open and a following Find or Save still targets it.
      _status = false;
      _found = false;
    }

    // Close File

    public override void Close(){
	   // Close only resets these fields and makes no SqlInterface call; _tableNumber keeps its
	   // value.
	   _status = false;
		 _found = false;
		 _fileIsOpen = false;
		 _openStatus = 0;
    }

    // delete current record

    public override void Delete(){
			// The current buffer values go to SqlDeleteRecord with the table number. The buffer is
			// not cleared, so the properties still return the deleted row's values until Clear or
			// another Find replaces them.
			SqlInterface.SqlDeleteRecord(ref paramSQLaphishea, _tableNumber);
      // With _status false, a Reread after the delete makes no database call.
      _status = false;
      _found = false;
    }

    // return FileDef information - no of rows in file

		public override void FileDef(ref int CurrentNumberOfRows){
			// Defaults for the outputs this overload does not expose. The seven-argument overload
			// overwrites them, and only CurrentNumberOfRows reaches the caller.
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			// Every shorter FileDef overload funnels into the seven-argument version, so the
			// statistics come from one place.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

    // return FileDef information - no of rows in file,max. no of rows in file

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
      // Same pattern: only the current and maximum row counts are returned, and the other five
      // values are discarded.
      int NumberOfColumns = 0;
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = String.Empty;

			// The locals are passed by ref only because the full overload requires them.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    // return FileDef information - no of rows in file,max. no of rows in file,
    //       no of columns

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
      // Returns row counts and column count; row length, flags, version and compression name are
      // discarded.
      int RowLength = 0;
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = String.Empty;

			// Delegates to the full overload like the others.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    // return FileDef information - no of rows in file,max. no of rows in file,
    //       no of columns, length of data row

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
      // Returns the four values SqlGetTableStats supplies; flags, version and compression name are
      // discarded.
      int Flags = 0;
      int FileVersion = 0;
      string CompressionTable = String.Empty;

			// Delegates to the full overload.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    // return FileDef information - no of rows in file,max. no of rows in file,
    //       no of columns, length of data row, flags

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
      // Flags reaches the caller here, but it is always 0, as the full overload sets it.
      int FileVersion = 0;
      string CompressionTable = String.Empty;

			// Delegates to the full overload.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }

    // return FileDef information - no of rows in file,max. no of rows in file,
    //       no of columns, length of data row, flags, file version

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
      // FileVersion reaches the caller here and is always 1.
      string CompressionTable = String.Empty;

			// Delegates to the full overload.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
    }


    // return FileDef information - no of rows in file,max. no of rows in file,
    //       no of columns, length of data row, flags, file version and name of
    //       first compression file

    public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
			// Flags, FileVersion and CompressionTable are fixed here, whatever the caller passed
			// in, and never come from the database: 0, 1 and an empty string.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			// The four counts are filled by SqlGetTableStats for _tableNumber; before Open runs,
			// that number is 0.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows,  ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		// fileName and Open status
		public override void FileStat(ref string Filename, ref int OpenStatus){
			// FileMode is fetched by the full overload and discarded.
			int FileMode    = 0;

			// Delegates so both overloads report the same fields.
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		// fileName, Open status and file mode
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode){
			// All three values are copied from fields, and no database call is made.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

    // find specified record

    public override void Find(ref bool FOUND, int relativeOperator, int index) {

        // relativeOperator and index are passed to SqlGetRecord unchanged along with the buffer by
        // ref, and its boolean result becomes _found.
        _found = SqlInterface.SqlGetRecord(ref paramSQLaphishea, _tableNumber, relativeOperator, index);

        // where a record has ben successfully found set the file open status to 3
        // which is consistent with Openstatus in the original NEXUS structure
        if(_found){
          _openStatus = 3;
        }

      // _status mirrors _found, so a later Reread makes a database call only after a successful
      // Find. The FOUND output and Found() report the same value.
      _status = _found;
      FOUND = _found;
    }

    // Open File

    public override void Open(){

			// The returned number is kept for every later call on this object; calling Open again
			// replaces it.
			_tableNumber = SqlInterface.SqlOpenTable("aphishea");

			_fileIsOpen = true;
			// _found is not reset here, only _status, so Reread makes no database call until a
			// Find or Save succeeds.
			_status = false;
			// Open status 1 means opened with no record found yet; Find raises it to 3.
			_openStatus = 1;
    }

    // relate file

    public override void Relate(){

			// Linking of tables is not carried out by this class, therefore
			// nothing is done here.

    }

    // re-read current record

    public override void Reread() {

	    // No database call is made unless the last operation on the buffer succeeded; otherwise
	    // _found keeps its earlier value.
	    if(_status){
	      _found = SqlInterface.SqlReread(ref paramSQLaphishea, _tableNumber);
	    }
          // _status takes the reread result, so a failed reread stops further rereads until a Find
          // or Save succeeds.
          _status = _found;
    }

    // write record

    public override void Save() {

	      // The buffer goes to SqlPutRecord as it stands; its boolean result sets both _found and
	      // _status, so Found() reports whether the write succeeded.
	      _found = SqlInterface.SqlPutRecord(ref paramSQLaphishea, _tableNumber);
	      _status = _found;
    }

    // release record locks

    public override void Unlock() {
			// Passes neither the table number nor the buffer, so the call is not tied to this
			// table's row.
			SqlInterface.SqlUnlock();
    }


    // write 0 records to file

    public override void ZeroFile() {

	    	// Truncates the table identified by _tableNumber.
	    	_found = SqlInterface.SqlTruncateTable(_tableNumber);
				 _status = false;
	      // The flags end up as after Open: _status and _found false and _openStatus 1, whatever
	      // SqlTruncateTable returned.
	      _found = false;
	      _openStatus = 1;
				// Clear empties the buffer so the properties no longer show a row from the
				// truncated table.
				Clear();
    }

	// Add current row to an expandable data table
    public void AddCurrentRowToTable(ref DataTable dt){
      // Appends a row built from the current slot values, so it reflects whatever Find, Clear or
      // the setters last left in the buffer.
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLaphishea);
    }

    // returns true of table contains this column
    public bool Contains(string ColumnName){
      // Looks the name up in the shared NexusFieldNames under this table number with a column
      // count of 64; before Open the table number is 0.
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, (int)_tableNumber, paramSQLaphishea.Length + overlapFieldNumbers.Length);
    }

	// Generate a DataTable matching the array of SQL Parameters that
	// constitute a row from a Table
	public DataTable CreateDataTable(){
        // Builds the DataTable from the parameter array and _fileName, so its columns follow the
        // slot order 0 to 63.
        return Utilities.CreateDataTable(_fileName,ref paramSQLaphishea);
    }

		// Return whether a Find has been successful.
    public bool Found(){
      // Find sets both _found and the return result so either or both could be used
      return _found;
    }

	// Return the maximum length of the value in a named field
    public int MaxLength(string ColumnName){
      // Column metadata comes from the parameter definitions, not from the database.
      return Utilities.MaxLength(ColumnName, ref paramSQLaphishea);
    }

	// Return the ordinal
    public int Ordinal(string ColumnName){
      // Same lookup inputs as Contains: NexusFieldNames, this table number and a column count of
      // 64.
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, (int)_tableNumber, paramSQLaphishea.Length + overlapFieldNumbers.Length);
    }

	// Return a column's precision.
    public int Precision(string ColumnName){
      // Read from the matching parameter's definition through Utilities.
      return Utilities.Precision(ColumnName, ref paramSQLaphishea);
    }

	// Return the scale of a column.
    public int Scale(string ColumnName){
			// Read from the matching parameter's definition through Utilities.
			return Utilities.Scale(ColumnName, ref paramSQLaphishea);
    }

	// Return the table number  so no existing code is broken.
    public int TableNumber(){
      // The same handle passed to every SqlInterface call, 0 before Open.
      return _tableNumber;
    }

	/// <summary>
	/// Slot 0 is read back through Convert.ToInt32, so a cleared buffer gives 0; the setter stores
	/// the value unchanged.
	/// </summary>
	public Int32 RECNUM 
	{get {	return Convert.ToInt32 ( paramSQLaphishea[0].Value );	}
		set {paramSQLaphishea[0].Value = value;}
  }

	/// <summary>
	/// String getters trim only trailing spaces, so a stored "AB   " reads back as "AB". Setters
	/// store the value unchanged, and a null set here makes the getter throw on ToString.
	/// </summary>
	public string BRANCH 
	{get {	return paramSQLaphishea[1].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[1].Value = value;}
  }

	public string CREDITOR 
	{get {	return paramSQLaphishea[2].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[2].Value = value;}
  }

	public string TYPE 
	{get {	return paramSQLaphishea[3].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[3].Value = value;}
  }

	public string TRAN_NO 
	{get {	return paramSQLaphishea[4].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[4].Value = value;}
  }

	public string EXPENSE_BRANCH 
	{get {	return paramSQLaphishea[5].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[5].Value = value;}
  }

	/// <summary>
	/// Values not later than _sqlMinDate are replaced by it: DateTime.MinValue is stored as
	/// 1753-01-01, and 1753-01-01 itself takes the same branch and is stored unchanged.
	/// </summary>
	public DateTime DATE_RAISED 
	{get {	return Convert.ToDateTime ( paramSQLaphishea[6].Value );	}
		set {paramSQLaphishea[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);}
  }

	/// <summary>
	/// Decimal getters use Convert.ToDecimal, so the int 0 that Clear stores reads back as 0m.
	/// </summary>
	public decimal PERIOD_RAISED 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[7].Value );	}
		set {paramSQLaphishea[7].Value = value;}
  }

	public decimal YEAR_RAISED 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[8].Value );	}
		set {paramSQLaphishea[8].Value = value;}
  }

	public string OPERATOR 
	{get {	return paramSQLaphishea[9].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[9].Value = value;}
  }

	public string REFERENCE 
	{get {	return paramSQLaphishea[10].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[10].Value = value;}
  }

	public string PO_NUMBER 
	{get {	return paramSQLaphishea[11].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[11].Value = value;}
  }

	public string DESCRIPTION 
	{get {	return paramSQLaphishea[12].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[12].Value = value;}
  }

	public string EXCHANGE_CODE 
	{get {	return paramSQLaphishea[13].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[13].Value = value;}
  }

	public decimal RATE 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[14].Value );	}
		set {paramSQLaphishea[14].Value = value;}
  }

	public decimal TERMS 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[15].Value );	}
		set {paramSQLaphishea[15].Value = value;}
  }

	/// <summary>
	/// Same clamp as DATE_RAISED, applied to slot 16.
	/// </summary>
	public DateTime PAYMENT_DUE 
	{get {	return Convert.ToDateTime ( paramSQLaphishea[16].Value );	}
		set {paramSQLaphishea[16].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);}
  }

	/// <summary>
	/// Same clamp as DATE_RAISED, applied to slot 17.
	/// </summary>
	public DateTime DATE_PAID 
	{get {	return Convert.ToDateTime ( paramSQLaphishea[17].Value );	}
		set {paramSQLaphishea[17].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);}
  }

	public string TAX_TYPE 
	{get {	return paramSQLaphishea[18].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[18].Value = value;}
  }

	public decimal TAX_AMOUNT1 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[19].Value );	}
		set {paramSQLaphishea[19].Value = value;}
  }

	public decimal TAX_AMOUNT2 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[20].Value );	}
		set {paramSQLaphishea[20].Value = value;}
  }

	public decimal TAX_AMOUNT3 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[21].Value );	}
		set {paramSQLaphishea[21].Value = value;}
  }

	public decimal TAX_AMOUNT4 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[22].Value );	}
		set {paramSQLaphishea[22].Value = value;}
  }

	public decimal TAX_AMOUNT5 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[23].Value );	}
		set {paramSQLaphishea[23].Value = value;}
  }

	public decimal TAX_AMOUNT6 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[24].Value );	}
		set {paramSQLaphishea[24].Value = value;}
  }

	public decimal TAX_AMOUNT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[25].Value );	}
		set {paramSQLaphishea[25].Value = value;}
  }

	public string TAX_EXEMPTION1 
	{get {	return paramSQLaphishea[26].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[26].Value = value;}
  }

	public string TAX_EXEMPTION2 
	{get {	return paramSQLaphishea[27].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[27].Value = value;}
  }

	public string TAX_EXEMPTION3 
	{get {	return paramSQLaphishea[28].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[28].Value = value;}
  }

	public string TAX_EXEMPTION4 
	{get {	return paramSQLaphishea[29].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[29].Value = value;}
  }

	public string TAX_EXEMPTION5 
	{get {	return paramSQLaphishea[30].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[30].Value = value;}
  }

	public string TAX_EXEMPTION6 
	{get {	return paramSQLaphishea[31].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[31].Value = value;}
  }

	public string TAX_DEL_STATE 
	{get {	return paramSQLaphishea[32].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[32].Value = value;}
  }

	public decimal TAX_NR_AMOUNT1 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[33].Value );	}
		set {paramSQLaphishea[33].Value = value;}
  }

	public decimal TAX_NR_AMOUNT2 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[34].Value );	}
		set {paramSQLaphishea[34].Value = value;}
  }

	public decimal TAX_NR_AMOUNT3 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[35].Value );	}
		set {paramSQLaphishea[35].Value = value;}
  }

	public decimal TAX_NR_AMOUNT4 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[36].Value );	}
		set {paramSQLaphishea[36].Value = value;}
  }

	public decimal TAX_NR_AMOUNT5 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[37].Value );	}
		set {paramSQLaphishea[37].Value = value;}
  }

	public decimal TAX_NR_AMOUNT6 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[38].Value );	}
		set {paramSQLaphishea[38].Value = value;}
  }

	public decimal TAX_NR_AMOUNT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[39].Value );	}
		set {paramSQLaphishea[39].Value = value;}
  }

	/// <summary>
	/// Slot 40; like the other decimal setters, no range or sign check is made here.
	/// </summary>
	public decimal AMOUNT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[40].Value );	}
		set {paramSQLaphishea[40].Value = value;}
  }

	public decimal OS_AMOUNT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[41].Value );	}
		set {paramSQLaphishea[41].Value = value;}
  }

	public string BANK_CODE 
	{get {	return paramSQLaphishea[42].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[42].Value = value;}
  }

	public string CHEQUE_NO 
	{get {	return paramSQLaphishea[43].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[43].Value = value;}
  }

	public string CONTRA_TRANS_NO 
	{get {	return paramSQLaphishea[44].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[44].Value = value;}
  }

	public decimal LANDED_PORTION 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[45].Value );	}
		set {paramSQLaphishea[45].Value = value;}
  }

	public decimal LANDED_APPLIED 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[46].Value );	}
		set {paramSQLaphishea[46].Value = value;}
  }

	public string LANDED_COMP 
	{get {	return paramSQLaphishea[47].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[47].Value = value;}
  }

	public string WHT_FLAG 
	{get {	return paramSQLaphishea[48].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[48].Value = value;}
  }

	public decimal WHT_PERCENT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[49].Value );	}
		set {paramSQLaphishea[49].Value = value;}
  }

	public decimal WHT_ORIG_AMOUNT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[50].Value );	}
		set {paramSQLaphishea[50].Value = value;}
  }

	public string ADJ_NOTE 
	{get {	return paramSQLaphishea[51].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[51].Value = value;}
  }

	public string CANCELLED_CW 
	{get {	return paramSQLaphishea[52].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[52].Value = value;}
  }

	public decimal PRIVATE_PERCENT 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[53].Value );	}
		set {paramSQLaphishea[53].Value = value;}
  }

	public decimal DEFT_TAX_CODE 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[54].Value );	}
		set {paramSQLaphishea[54].Value = value;}
  }

	public string BAS_BRANCH 
	{get {	return paramSQLaphishea[55].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[55].Value = value;}
  }

	public string RECEIPT_NO 
	{get {	return paramSQLaphishea[56].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[56].Value = value;}
  }

	public decimal EDIT_STATUS 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[57].Value );	}
		set {paramSQLaphishea[57].Value = value;}
  }

	public decimal SPARE_NUM_1 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[58].Value );	}
		set {paramSQLaphishea[58].Value = value;}
  }

	public decimal SPARE_NUM_2 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[59].Value );	}
		set {paramSQLaphishea[59].Value = value;}
  }

	public decimal SPARE_NUM_3 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[60].Value );	}
		set {paramSQLaphishea[60].Value = value;}
  }

	public decimal SPARE_NUM_4 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[61].Value );	}
		set {paramSQLaphishea[61].Value = value;}
  }

	public decimal SPARE_NUM_5 
	{get {	return Convert.ToDecimal ( paramSQLaphishea[62].Value );	}
		set {paramSQLaphishea[62].Value = value;}
  }

	/// <summary>
	/// Slot 63, the widest VarChar slot at 100 characters.
	/// </summary>
	public string SPARE_STR 
	{get {	return paramSQLaphishea[63].Value.ToString().TrimEnd(); }
		set {paramSQLaphishea[63].Value = value;}
  }

  /// <summary>
  /// Index-based access to the same 64 slots as the named properties. The getter returns a boxed
  /// value whose type depends on the slot: int for 0, DateTime for 6, 16 and 17, decimal for
  /// numeric slots and trimmed string for the rest, so callers must cast accordingly.
  /// </summary>
  public object this [int index]{
	  get{

	  	// Each case repeats the conversion of the matching named property, so both views return
	  	// equal values.
	  	switch (index) {
	  	  case 0: return Convert.ToInt32(paramSQLaphishea[0].Value);
	  	  case 1: return paramSQLaphishea[1].Value.ToString().TrimEnd();
	  	  case 2: return paramSQLaphishea[2].Value.ToString().TrimEnd();
	  	  case 3: return paramSQLaphishea[3].Value.ToString().TrimEnd();
	  	  case 4: return paramSQLaphishea[4].Value.ToString().TrimEnd();
	  	  case 5: return paramSQLaphishea[5].Value.ToString().TrimEnd();
	  	  case 6: return Convert.ToDateTime (paramSQLaphishea[6].Value) ;
	  	  case 7: return Convert.ToDecimal(paramSQLaphishea[7].Value);
	  	  case 8: return Convert.ToDecimal(paramSQLaphishea[8].Value);
	  	  case 9: return paramSQLaphishea[9].Value.ToString().TrimEnd();
	  	  case 10: return paramSQLaphishea[10].Value.ToString().TrimEnd();
	  	  case 11: return paramSQLaphishea[11].Value.ToString().TrimEnd();
	  	  case 12: return paramSQLaphishea[12].Value.ToString().TrimEnd();
	  	  case 13: return paramSQLaphishea[13].Value.ToString().TrimEnd();
	  	  case 14: return Convert.ToDecimal(paramSQLaphishea[14].Value);
	  	  case 15: return Convert.ToDecimal(paramSQLaphishea[15].Value);
	  	  case 16: return Convert.ToDateTime (paramSQLaphishea[16].Value) ;
	  	  case 17: return Convert.ToDateTime (paramSQLaphishea[17].Value) ;
	  	  case 18: return paramSQLaphishea[18].Value.ToString().TrimEnd();
	  	  case 19: return Convert.ToDecimal(paramSQLaphishea[19].Value);
	  	  case 20: return Convert.ToDecimal(paramSQLaphishea[20].Value);
	  	  case 21: return Convert.ToDecimal(paramSQLaphishea[21].Value);
	  	  case 22: return Convert.ToDecimal(paramSQLaphishea[22].Value);
	  	  case 23: return Convert.ToDecimal(paramSQLaphishea[23].Value);
	  	  case 24: return Convert.ToDecimal(paramSQLaphishea[24].Value);
	  	  case 25: return Convert.ToDecimal(paramSQLaphishea[25].Value);
	  	  case 26: return paramSQLaphishea[26].Value.ToString().TrimEnd();
	  	  case 27: return paramSQLaphishea[27].Value.ToString().TrimEnd();
	  	  case 28: return paramSQLaphishea[28].Value.ToString().TrimEnd();
	  	  case 29: return paramSQLaphishea[29].Value.ToString().TrimEnd();
	  	  case 30: return paramSQLaphishea[30].Value.ToString().TrimEnd();
	  	  case 31: return paramSQLaphishea[31].Value.ToString().TrimEnd();
	  	  case 32: return paramSQLaphishea[32].Value.ToString().TrimEnd();
	  	  case 33: return Convert.ToDecimal(paramSQLaphishea[33].Value);
	  	  case 34: return Convert.ToDecimal(paramSQLaphishea[34].Value);
	  	  case 35: return Convert.ToDecimal(paramSQLaphishea[35].Value);
	  	  case 36: return Convert.ToDecimal(paramSQLaphishea[36].Value);
	  	  case 37: return Convert.ToDecimal(paramSQLaphishea[37].Value);
	  	  case 38: return Convert.ToDecimal(paramSQLaphishea[38].Value);
	  	  case 39: return Convert.ToDecimal(paramSQLaphishea[39].Value);
	  	  case 40: return Convert.ToDecimal(paramSQLaphishea[40].Value);
	  	  case 41: return Convert.ToDecimal(paramSQLaphishea[41].Value);
	  	  case 42: return paramSQLaphishea[42].Value.ToString().TrimEnd();
	  	  case 43: return paramSQLaphishea[43].Value.ToString().TrimEnd();
	  	  case 44: return paramSQLaphishea[44].Value.ToString().TrimEnd();
	  	  case 45: return Convert.ToDecimal(paramSQLaphishea[45].Value);
	  	  case 46: return Convert.ToDecimal(paramSQLaphishea[46].Value);
	  	  case 47: return paramSQLaphishea[47].Value.ToString().TrimEnd();
	  	  case 48: return paramSQLaphishea[48].Value.ToString().TrimEnd();
	  	  case 49: return Convert.ToDecimal(paramSQLaphishea[49].Value);
	  	  case 50: return Convert.ToDecimal(paramSQLaphishea[50].Value);
	  	  case 51: return paramSQLaphishea[51].Value.ToString().TrimEnd();
	  	  case 52: return paramSQLaphishea[52].Value.ToString().TrimEnd();
	  	  case 53: return Convert.ToDecimal(paramSQLaphishea[53].Value);
	  	  case 54: return Convert.ToDecimal(paramSQLaphishea[54].Value);
	  	  case 55: return paramSQLaphishea[55].Value.ToString().TrimEnd();
	  	  case 56: return paramSQLaphishea[56].Value.ToString().TrimEnd();
	  	  case 57: return Convert.ToDecimal(paramSQLaphishea[57].Value);
	  	  case 58: return Convert.ToDecimal(paramSQLaphishea[58].Value);
	  	  case 59: return Convert.ToDecimal(paramSQLaphishea[59].Value);
	  	  case 60: return Convert.ToDecimal(paramSQLaphishea[60].Value);
	  	  case 61: return Convert.ToDecimal(paramSQLaphishea[61].Value);
	  	  case 62: return Convert.ToDecimal(paramSQLaphishea[62].Value);
	  	  case 63: return paramSQLaphishea[63].Value.ToString().TrimEnd();
	  	  // An index outside 0 to 63 returns String.Empty instead of throwing, so casting that
	  	  // result to a number or date fails at the caller.
	  	  default: return String.Empty;	}
	   }
      set{
	  	// Apart from the three date slots, the value object is stored as passed with no
	  	// conversion; a string stored in a decimal slot is only converted later, when a getter
	  	// calls Convert.ToDecimal on it.
	  	switch (index) {
	  		case 0: paramSQLaphishea[0].Value = value; break;
	  		case 1: paramSQLaphishea[1].Value = value; break;
	  		case 2: paramSQLaphishea[2].Value = value; break;
	  		case 3: paramSQLaphishea[3].Value = value; break;
	  		case 4: paramSQLaphishea[4].Value = value; break;
	  		case 5: paramSQLaphishea[5].Value = value; break;
	  		// The value must be convertible by Convert.ToDateTime or the setter throws. When it is
	  		// later than _sqlMinDate, the original object is stored, not the converted DateTime.
	  		case 6: paramSQLaphishea[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);break;
	  		case 7: paramSQLaphishea[7].Value = value; break;
	  		case 8: paramSQLaphishea[8].Value = value; break;
	  		case 9: paramSQLaphishea[9].Value = value; break;
	  		case 10: paramSQLaphishea[10].Value = value; break;
	  		case 11: paramSQLaphishea[11].Value = value; break;
	  		case 12: paramSQLaphishea[12].Value = value; break;
	  		case 13: paramSQLaphishea[13].Value = value; break;
	  		case 14: paramSQLaphishea[14].Value = value; break;
	  		case 15: paramSQLaphishea[15].Value = value; break;
	  		// Same clamp for slot 16.
	  		case 16: paramSQLaphishea[16].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);break;
	  		// Same clamp for slot 17.
	  		case 17: paramSQLaphishea[17].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);break;
	  		case 18: paramSQLaphishea[18].Value = value; break;
	  		case 19: paramSQLaphishea[19].Value = value; break;
	  		case 20: paramSQLaphishea[20].Value = value; break;
	  		case 21: paramSQLaphishea[21].Value = value; break;
	  		case 22: paramSQLaphishea[22].Value = value; break;
	  		case 23: paramSQLaphishea[23].Value = value; break;
	  		case 24: paramSQLaphishea[24].Value = value; break;
	  		case 25: paramSQLaphishea[25].Value = value; break;
	  		case 26: paramSQLaphishea[26].Value = value; break;
	  		case 27: paramSQLaphishea[27].Value = value; break;
	  		case 28: paramSQLaphishea[28].Value = value; break;
	  		case 29: paramSQLaphishea[29].Value = value; break;
	  		case 30: paramSQLaphishea[30].Value = value; break;
	  		case 31: paramSQLaphishea[31].Value = value; break;
	  		case 32: paramSQLaphishea[32].Value = value; break;
	  		case 33: paramSQLaphishea[33].Value = value; break;
	  		case 34: paramSQLaphishea[34].Value = value; break;
	  		case 35: paramSQLaphishea[35].Value = value; break;
	  		case 36: paramSQLaphishea[36].Value = value; break;
	  		case 37: paramSQLaphishea[37].Value = value; break;
	  		case 38: paramSQLaphishea[38].Value = value; break;
	  		case 39: paramSQLaphishea[39].Value = value; break;
	  		case 40: paramSQLaphishea[40].Value = value; break;
	  		case 41: paramSQLaphishea[41].Value = value; break;
	  		case 42: paramSQLaphishea[42].Value = value; break;
	  		case 43: paramSQLaphishea[43].Value = value; break;
	  		case 44: paramSQLaphishea[44].Value = value; break;
	  		case 45: paramSQLaphishea[45].Value = value; break;
	  		case 46: paramSQLaphishea[46].Value = value; break;
	  		case 47: paramSQLaphishea[47].Value = value; break;
	  		case 48: paramSQLaphishea[48].Value = value; break;
	  		case 49: paramSQLaphishea[49].Value = value; break;
	  		case 50: paramSQLaphishea[50].Value = value; break;
	  		case 51: paramSQLaphishea[51].Value = value; break;
	  		case 52: paramSQLaphishea[52].Value = value; break;
	  		case 53: paramSQLaphishea[53].Value = value; break;
	  		case 54: paramSQLaphishea[54].Value = value; break;
	  		case 55: paramSQLaphishea[55].Value = value; break;
	  		case 56: paramSQLaphishea[56].Value = value; break;
	  		case 57: paramSQLaphishea[57].Value = value; break;
	  		case 58: paramSQLaphishea[58].Value = value; break;
	  		case 59: paramSQLaphishea[59].Value = value; break;
	  		case 60: paramSQLaphishea[60].Value = value; break;
	  		case 61: paramSQLaphishea[61].Value = value; break;
	  		case 62: paramSQLaphishea[62].Value = value; break;
	  		case 63: paramSQLaphishea[63].Value = value; break;
	  	    // An index outside 0 to 63 is ignored, and nothing is stored.
	  	    default: break;	}
	    }
	}
  }
}
