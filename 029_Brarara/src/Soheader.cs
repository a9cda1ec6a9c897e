/*
 * Wraps one SQL table, opened under the name soheader, as a single-row record buffer. The current
 * row lives in 88 SqlParameter objects, and typed properties plus an integer indexer read and
 * write their Value fields directly. Callers build the object around a shared SqlInterface and
 * call Open to get a table number. They then fill or clear the buffer and call Find, Reread, Save,
 * Delete or ZeroFile, each of which passes the parameter array and that table number to
 * SqlInterface. The flags _found, _status and _openStatus record the outcome of the last
 * operation. Column metadata such as ordinals, lengths, precision and DataTable shape is delegated
 * to Utilities using the same parameter array.
 */
namespace Brarara
{
	using System;	
	using System.Data.SqlClient;
	using System.Data;
	
	/// <summary>Base Table Class for the sales order header.</summary>
	public partial class Soheader : AbstractTable
	{
		/// <summary>
		/// Gateway for every table operation and for the NexusFieldNames lookup used by Contains
		/// and Ordinal. It is assigned once, in the constructor.
		/// </summary>
		internal SqlInterface SqlInterface;

		/// <summary>
		/// Helper for column metadata and DataTable work. Each instance creates its own.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// The record buffer, with one slot per column. Every read, write, save and search works on
		/// these parameter objects rather than on separate fields, so the properties always show
		/// whatever the last SqlInterface call or setter left in them.
		/// </summary>
		internal SqlParameter[] paramSQLsoheader = new SqlParameter [88];

		/// <summary>
		/// Written by Clear into every date slot. Clear assigns it directly rather than through the
		/// property setters, so it is never compared with _sqlMinDate.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Floor used by every date setter. A date not later than this is replaced by it, which
		/// keeps stored values inside the range of the SQL Server datetime type, whose earliest
		/// value this is.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

		/// <summary>
		/// Set true by Open and false by Close.
		/// </summary>
		internal bool _fileIsOpen = default(bool);
		/// <summary>
		/// Result of the last Find, Reread or Save. Found() returns it, and Clear, Close, Delete
		/// and ZeroFile reset it to false.
		/// </summary>
		internal bool _found = default(bool);
		/// <summary>
		/// Gate for Reread. It is true only after a Find, Save or Reread that succeeded, and false
		/// after Clear, Close, Delete, Open and ZeroFile.
		/// </summary>
		internal bool _status = default(bool);

		/// <summary>
		/// Reported by FileStat and used as the DataTable name in CreateDataTable. Open passes its
		/// own copy of the same literal, so changing this field does not change which table is
		/// opened.
		/// </summary>
		internal string _fileName = "soheader";

		/// <summary>
		/// Handle returned by SqlOpenTable. It stays 0 until Open runs, and 0 is the value every
		/// table call receives before then.
		/// </summary>
		internal int _tableNumber = 0;
		/// <summary>
		/// Reported through FileStat. None of the methods here change it from 0.
		/// </summary>
		internal int _fileMode = 0;
		/// <summary>
		/// Open state as reported by FileStat: 0 initially and after Close, 1 after Open and
		/// ZeroFile, and 3 after a Find that succeeds.
		/// </summary>
		internal int _openStatus = 0;

		/// <summary>
		/// Empty, so it adds nothing to the column count that Contains and Ordinal pass on: 88
		/// parameters plus 0 overlap entries gives 88.
		/// </summary>
		internal int[] overlapFieldNumbers = new int [] { 
            };

		/// <summary>Constructor</summary>
		/// <param name="SQLInt">The main SQL structure SqlInterface</param>
		public Soheader(ref SqlInterface SQLInt){
			// Keeps the shared interface so every later table call from this object goes through
			// it.
			this.SqlInterface = SQLInt;

			// Slot order is column order. The constructor, Clear, each named property and both
			// indexer branches all hard-code the same index, so adding or moving a column means
			// changing the array size and all of those places together. VarChar entries carry the
			// column width as Size, while the Decimal, Int and DateTime entries are given no size.
			paramSQLsoheader[0] = new SqlParameter("@RECNUM", SqlDbType.Int );
			paramSQLsoheader[1] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar , 10);
			paramSQLsoheader[2] = new SqlParameter("@STATUS", SqlDbType.Decimal );
			paramSQLsoheader[3] = new SqlParameter("@DEBTOR", SqlDbType.VarChar , 10);
			paramSQLsoheader[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar , 5);
			paramSQLsoheader[5] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar , 5);
			paramSQLsoheader[6] = new SqlParameter("@CONTACT", SqlDbType.VarChar , 20);
			paramSQLsoheader[7] = new SqlParameter("@DEL_NAME", SqlDbType.VarChar , 35);
			paramSQLsoheader[8] = new SqlParameter("@DEL_ADDRESS1", SqlDbType.VarChar , 30);
			paramSQLsoheader[9] = new SqlParameter("@DEL_ADDRESS2", SqlDbType.VarChar , 30);
			paramSQLsoheader[10] = new SqlParameter("@DEL_ADDRESS3", SqlDbType.VarChar , 30);
			paramSQLsoheader[11] = new SqlParameter("@DEL_SUBURB", SqlDbType.VarChar , 15);
			paramSQLsoheader[12] = new SqlParameter("@DEL_POST_CODE", SqlDbType.VarChar , 10);
			paramSQLsoheader[13] = new SqlParameter("@DEL_COUNTRY", SqlDbType.VarChar , 20);
			paramSQLsoheader[14] = new SqlParameter("@DEL_INST1", SqlDbType.VarChar , 25);
			paramSQLsoheader[15] = new SqlParameter("@DEL_INST2", SqlDbType.VarChar , 25);
			paramSQLsoheader[16] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime );
			paramSQLsoheader[17] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal );
			paramSQLsoheader[18] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal );
			paramSQLsoheader[19] = new SqlParameter("@OPERATOR", SqlDbType.VarChar , 10);
			paramSQLsoheader[20] = new SqlParameter("@CREATED_BY", SqlDbType.VarChar , 10);
			paramSQLsoheader[21] = new SqlParameter("@DEL_DATE", SqlDbType.DateTime );
			paramSQLsoheader[22] = new SqlParameter("@DATE_REL_CAN", SqlDbType.DateTime );
			paramSQLsoheader[23] = new SqlParameter("@LAST_RELEASED", SqlDbType.DateTime );
			paramSQLsoheader[24] = new SqlParameter("@LAST_MODIFIED", SqlDbType.DateTime );
			paramSQLsoheader[25] = new SqlParameter("@CUST_ORDER", SqlDbType.VarChar , 20);
			paramSQLsoheader[26] = new SqlParameter("@DEPARTMENT", SqlDbType.VarChar , 10);
			paramSQLsoheader[27] = new SqlParameter("@DIRECT", SqlDbType.VarChar , 1);
			paramSQLsoheader[28] = new SqlParameter("@TAX_AMOUNT1", SqlDbType.Decimal );
			paramSQLsoheader[29] = new SqlParameter("@TAX_AMOUNT2", SqlDbType.Decimal );
			paramSQLsoheader[30] = new SqlParameter("@TAX_AMOUNT3", SqlDbType.Decimal );
			paramSQLsoheader[31] = new SqlParameter("@TAX_AMOUNT4", SqlDbType.Decimal );
			paramSQLsoheader[32] = new SqlParameter("@TAX_AMOUNT5", SqlDbType.Decimal );
			paramSQLsoheader[33] = new SqlParameter("@TAX_AMOUNT6", SqlDbType.Decimal );
			paramSQLsoheader[34] = new SqlParameter("@TAX", SqlDbType.Decimal );
			paramSQLsoheader[35] = new SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar , 15);
			paramSQLsoheader[36] = new SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar , 15);
			paramSQLsoheader[37] = new SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar , 15);
			paramSQLsoheader[38] = new SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar , 15);
			paramSQLsoheader[39] = new SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar , 15);
			paramSQLsoheader[40] = new SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar , 15);
			paramSQLsoheader[41] = new SqlParameter("@TAX_DEL_STATE", SqlDbType.VarChar , 5);
			paramSQLsoheader[42] = new SqlParameter("@SALESMAN", SqlDbType.VarChar , 5);
			paramSQLsoheader[43] = new SqlParameter("@COMMISSION", SqlDbType.Decimal );
			paramSQLsoheader[44] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar , 5);
			paramSQLsoheader[45] = new SqlParameter("@JOB_NO", SqlDbType.VarChar , 10);
			paramSQLsoheader[46] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar , 3);
			paramSQLsoheader[47] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal );
			paramSQLsoheader[48] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal );
			paramSQLsoheader[49] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal );
			paramSQLsoheader[50] = new SqlParameter("@ALLOW_PARTIAL", SqlDbType.VarChar , 1);
			paramSQLsoheader[51] = new SqlParameter("@HELD", SqlDbType.VarChar , 1);
			paramSQLsoheader[52] = new SqlParameter("@DELIVERY_RUN", SqlDbType.VarChar , 5);
			paramSQLsoheader[53] = new SqlParameter("@DROP_SEQ", SqlDbType.Decimal );
			paramSQLsoheader[54] = new SqlParameter("@TRUCK", SqlDbType.VarChar , 10);
			paramSQLsoheader[55] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar , 1);
			paramSQLsoheader[56] = new SqlParameter("@CHARGE_RATE", SqlDbType.Decimal );
			paramSQLsoheader[57] = new SqlParameter("@TOTL_CARTON_QTY", SqlDbType.Decimal );
			paramSQLsoheader[58] = new SqlParameter("@TRADING_TERMS", SqlDbType.VarChar , 2);
			paramSQLsoheader[59] = new SqlParameter("@DETAIL_LINES", SqlDbType.Decimal );
			paramSQLsoheader[60] = new SqlParameter("@NUM_BOXES", SqlDbType.Decimal );
			paramSQLsoheader[61] = new SqlParameter("@WEIGHT", SqlDbType.Decimal );
			paramSQLsoheader[62] = new SqlParameter("@VOLUME", SqlDbType.Decimal );
			paramSQLsoheader[63] = new SqlParameter("@CARRIER_CODE", SqlDbType.VarChar , 5);
			paramSQLsoheader[64] = new SqlParameter("@ORDER_VALUE", SqlDbType.Decimal );
			paramSQLsoheader[65] = new SqlParameter("@INVOICED_VALUE", SqlDbType.Decimal );
			paramSQLsoheader[66] = new SqlParameter("@ACTIVE", SqlDbType.VarChar , 1);
			paramSQLsoheader[67] = new SqlParameter("@INVOICE_NO", SqlDbType.VarChar , 20);
			paramSQLsoheader[68] = new SqlParameter("@CALL_ID", SqlDbType.VarChar , 10);
			paramSQLsoheader[69] = new SqlParameter("@QUOTE_WP_FILE", SqlDbType.VarChar , 20);
			paramSQLsoheader[70] = new SqlParameter("@EXPORT_DEBTOR", SqlDbType.VarChar , 1);
			paramSQLsoheader[71] = new SqlParameter("@QUOTATION_NO", SqlDbType.VarChar , 10);
			paramSQLsoheader[72] = new SqlParameter("@CON_NOTE_NO", SqlDbType.VarChar , 20);
			paramSQLsoheader[73] = new SqlParameter("@SHIP_DETAILS", SqlDbType.VarChar , 50);
			paramSQLsoheader[74] = new SqlParameter("@GROSS_WEIGHT", SqlDbType.Decimal );
			paramSQLsoheader[75] = new SqlParameter("@USE_FUEL_LEVY", SqlDbType.VarChar , 1);
			paramSQLsoheader[76] = new SqlParameter("@EDI_ORDER", SqlDbType.Int );
			paramSQLsoheader[77] = new SqlParameter("@SUPPLIER_ID", SqlDbType.VarChar , 20);
			paramSQLsoheader[78] = new SqlParameter("@EST_DEL_TIME", SqlDbType.Int );
			paramSQLsoheader[79] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal );
			paramSQLsoheader[80] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal );
			paramSQLsoheader[81] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal );
			paramSQLsoheader[82] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal );
			paramSQLsoheader[83] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal );
			paramSQLsoheader[84] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal );
			paramSQLsoheader[85] = new SqlParameter("@SPARE_NUM_6", SqlDbType.Decimal );
			paramSQLsoheader[86] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime );
			paramSQLsoheader[87] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar , 100);
			// Runs last so no parameter is left with a null Value. Without it, the string getters
			// would call ToString on null and throw.
			Clear();
		}

		/// <summary>This clears the client variables and the SQL parameters</summary>
		public override void Clear(){
			// Each slot gets the empty value for its type: 0 for Int and Decimal, an empty string
			// for VarChar, and _baseDate for DateTime. Only the buffer and two flags change;
			// _tableNumber, _openStatus and _fileIsOpen keep their values.
			paramSQLsoheader[0].Value = 0;
			paramSQLsoheader[1].Value = string.Empty;
			paramSQLsoheader[2].Value = 0;
			paramSQLsoheader[3].Value = string.Empty;
			paramSQLsoheader[4].Value = string.Empty;
			paramSQLsoheader[5].Value = string.Empty;
			paramSQLsoheader[6].Value = string.Empty;
			paramSQLsoheader[7].Value = string.Empty;
			paramSQLsoheader[8].Value = string.Empty;
			paramSQLsoheader[9].Value = string.Empty;
			paramSQLsoheader[10].Value = string.Empty;
			paramSQLsoheader[11].Value = string.Empty;
			paramSQLsoheader[12].Value = string.Empty;
			paramSQLsoheader[13].Value = string.Empty;
			paramSQLsoheader[14].Value = string.Empty;
			paramSQLsoheader[15].Value = string.Empty;
			// Date slots take _baseDate directly rather than through the DATE_RAISED setter, so no
			// clamping happens here.
			paramSQLsoheader[16].Value = _baseDate;
			paramSQLsoheader[17].Value = 0;
			paramSQLsoheader[18].Value = 0;
			paramSQLsoheader[19].Value = string.Empty;
			paramSQLsoheader[20].Value = string.Empty;
			paramSQLsoheader[21].Value = _baseDate;
			paramSQLsoheader[22].Value = _baseDate;
			paramSQLsoheader[23].Value = _baseDate;
			paramSQLsoheader[24].Value = _baseDate;
			paramSQLsoheader[25].Value = string.Empty;
			paramSQLsoheader[26].Value = string.Empty;
			paramSQLsoheader[27].Value = string.Empty;
			paramSQLsoheader[28].Value = 0;
			paramSQLsoheader[29].Value = 0;
			paramSQLsoheader[30].Value = 0;
			paramSQLsoheader[31].Value = 0;
			paramSQLsoheader[32].Value = 0;
			paramSQLsoheader[33].Value = 0;
			paramSQLsoheader[34].Value = 0;
			paramSQLsoheader[35].Value = string.Empty;
			paramSQLsoheader[36].Value = string.Empty;
			paramSQLsoheader[37].Value = string.Empty;
			paramSQLsoheader[38].Value = string.Empty;
			paramSQLsoheader[39].Value = string.Empty;
			paramSQLsoheader[40].Value = string.Empty;
			paramSQLsoheader[41].Value = string.Empty;
			paramSQLsoheader[42].Value = string.Empty;
			paramSQLsoheader[43].Value = 0;
			paramSQLsoheader[44].Value = string.Empty;
			paramSQLsoheader[45].Value = string.Empty;
			paramSQLsoheader[46].Value = string.Empty;
			paramSQLsoheader[47].Value = 0;
			paramSQLsoheader[48].Value = 0;
			paramSQLsoheader[49].Value = 0;
			paramSQLsoheader[50].Value = string.Empty;
			paramSQLsoheader[51].Value = string.Empty;
			paramSQLsoheader[52].Value = string.Empty;
			paramSQLsoheader[53].Value = 0;
			paramSQLsoheader[54].Value = string.Empty;
			paramSQLsoheader[55].Value = string.Empty;
			paramSQLsoheader[56].Value = 0;
			paramSQLsoheader[57].Value = 0;
			paramSQLsoheader[58].Value = string.Empty;
			paramSQLsoheader[59].Value = 0;
			paramSQLsoheader[60].Value = 0;
			paramSQLsoheader[61].Value = 0;
			paramSQLsoheader[62].Value = 0;
			paramSQLsoheader[63].Value = string.Empty;
			paramSQLsoheader[64].Value = 0;
			paramSQLsoheader[65].Value = 0;
			paramSQLsoheader[66].Value = string.Empty;
			paramSQLsoheader[67].Value = 	string.Empty;
			paramSQLsoheader[68].Value = 	string.Empty;
			paramSQLsoheader[69].Value = 	string.Empty;
			paramSQLsoheader[70].Value = 	string.Empty;
			paramSQLsoheader[71].Value = 	string.Empty;
			paramSQLsoheader[72].Value = 	string.Empty;
			paramSQLsoheader[73].Value = 	string.Empty;
			paramSQLsoheader[74].Value = 	0;
			paramSQLsoheader[75].Value = 	string.Empty;
			paramSQLsoheader[76].Value = 	0;
			paramSQLsoheader[77].Value = 	string.Empty;
			paramSQLsoheader[78].Value = 	0;
			paramSQLsoheader[79].Value = 	0;
			paramSQLsoheader[80].Value = 	0;
			paramSQLsoheader[81].Value = 	0;
			paramSQLsoheader[82].Value = 	0;
			paramSQLsoheader[83].Value = 	0;
			paramSQLsoheader[84].Value = 	0;
			paramSQLsoheader[85].Value = 	0;
			paramSQLsoheader[86].Value = 	_baseDate;
			paramSQLsoheader[87].Value = 	string.Empty;
			// Clearing both flags means Reread will not query again for a row the buffer no longer
			// holds, and Found() reports false.
			_status = false;
			_found = false;
		}

		/// <summary>This closes the file and resets its status</summary>
		public override void Close(){
			// Resets only the in-memory flags. It makes no SqlInterface call, keeps _tableNumber,
			// and leaves the buffer holding the last row.
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>This deletes the current record from the table</summary>
		public override void Delete(){

			// Sends the whole buffer with the table number, so the current parameter values,
			// including RECNUM, are what the delete call receives. Afterwards both flags are
			// cleared whatever the call did.
			SqlInterface.SqlDeleteRecord(ref paramSQLsoheader, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows) {
			// The shorter FileDef overloads all follow this pattern. They create throwaway locals
			// for the outputs the caller did not ask for and delegate to the seven-argument form,
			// so only the caller's own ref arguments come back filled.
			int MaximumNumberOfRows = default(int);
			int NumberOfColumns = default(int);
			int RowLength = default(int);
			int Flags = default(int);
			int FileVersion = default(int);
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
			// Same delegation, returning the current and maximum row counts only.
			int NumberOfColumns = default(int);
			int RowLength = default(int);
			int Flags = default(int);
			int FileVersion = default(int);
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
			// Same delegation, adding the column count.
			int RowLength = default(int);
			int Flags = default(int);
			int FileVersion = default(int);
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
			// Same delegation, adding the row length.
			int Flags = default(int);
			int FileVersion = default(int);
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
			// Same delegation, adding Flags, which is always set to 0 by the full overload.
			int FileVersion = default(int);
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
			// Same delegation, adding FileVersion, which is always set to 1 by the full overload.
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>This Gets the File Information</summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
			// These three outputs are fixed values whatever the caller passed in. Only the four
			// counts below come from the database side.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;

			// Uses _tableNumber, so before Open the statistics are requested for table number 0.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>This passed the file status info</summary>
		public override void FileStat(ref string Filename, ref int OpenStatus) {
			// The file mode is fetched into a local and discarded.
			int FileMode = default(int);
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>This passed the file status info</summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
			// Copies the stored fields out. No SqlInterface call is made, so the result reflects
			// only what Open, Find, Close and ZeroFile last set.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>This enables the fetching of one record from client storage</summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index) {
			// The buffer goes in by ref together with the search operator and index number, both
			// passed through unchanged. The boolean result becomes _found.
			_found = SqlInterface.SqlGetRecord(ref paramSQLsoheader, _tableNumber, relativeOperator, index);

			// Mirroring the result into _status lets a later Reread query again only when this
			// search succeeded.
			_status = _found;

			// Only a successful search moves _openStatus to 3. A failed one leaves it as it was,
			// for example 1 right after Open.
			if (_found){
				_openStatus = 3;
			}

			// Copied out last, so FOUND always equals Found() when Find returns.
			FOUND = _found;
		}

		/// <summary>This opens the file in client storage</summary>
		public override void Open() {
			// Calling Open again replaces _tableNumber with whatever SqlOpenTable returns this
			// time. The buffer and _found are not touched.
			_tableNumber = SqlInterface.SqlOpenTable("soheader");
			_fileIsOpen = true;
			// With _status false, a Reread made straight after Open sends nothing and only copies
			// _found into _status.
			_status = false;

			_openStatus = 1;
		}

		/// <summary>
		/// An empty override; calling it has no effect.
		/// </summary>
		public override void Relate() {
		}

		/// <summary>This gets the same row again that was got before</summary>
		public override void Reread() {
			// Traced: after a successful Find, _status is true, so the row is fetched again and
			// both flags take the new result. After a failed Find, _status is false, nothing is
			// sent, and both flags stay false.
			if (_status){
				_found = SqlInterface.SqlReread(ref paramSQLsoheader, _tableNumber);
			}
			// Runs in both branches, so _status always ends equal to _found.
			_status = _found;
		}

		/// <summary>This saves a record i.e. writes the data in the current record area to the table</summary>
		public override void Save() {
			// The put result drives both flags, so a successful save makes a following Reread
			// query again and Found() return true.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsoheader, _tableNumber);
			_status = _found;
		}

		/// <summary>This unlocks the locked records</summary>
		public override void Unlock()
		{
			// Passes no table number or buffer, so which locks are released is decided entirely
			// inside SqlInterface.
			SqlInterface.SqlUnlock();
		}

		public override void ZeroFile(){
			// The truncate result is replaced by false two lines later, so after ZeroFile Found()
			// is false whatever the truncate call returned.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			// Puts the table back to the just-opened state (_openStatus 1), and Clear empties the
			// buffer so no values from before the truncation remain.
			_openStatus = 1;
			Clear();
		}

		/// <summary>
		/// Appends the current buffer as one row of dt, which is expected to have the shape
		/// produced by CreateDataTable.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt){
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsoheader);
		}

		/// <summary>
		/// Answers using the field-name list held by SqlInterface for this table number. It
		/// therefore depends on Open having set _tableNumber, and the column count passed is 88 + 0
		/// = 88.
		/// </summary>
		public bool Contains(string ColumnName){
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsoheader.Length + overlapFieldNumbers.Length));
		}
		
		/// <summary>
		/// Builds a DataTable named after _fileName with its columns taken from the parameter
		/// array.
		/// </summary>
		public System.Data.DataTable CreateDataTable(){
			return Utilities.CreateDataTable(_fileName, ref paramSQLsoheader);
		}

		/// <summary>
		/// Reports the last Find, Reread or Save result, or false after Clear, Close, Delete or
		/// ZeroFile.
		/// </summary>
		public bool Found(){
			return _found;
		}

		/// <summary>
		/// Receives only the column name and the parameter array, not the table number, so it does
		/// not depend on Open having run.
		/// </summary>
		public int MaxLength(string ColumnName){
			return Utilities.MaxLength(ColumnName, ref paramSQLsoheader);
		}

		/// <summary>
		/// Like Contains, resolves the name through SqlInterface.NexusFieldNames for this table
		/// number, with 88 as the column count.
		/// </summary>
		public int Ordinal(string ColumnName){
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsoheader.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Reads from the parameter array, whose Decimal entries are constructed without an
		/// explicit precision.
		/// </summary>
		public int Precision(string ColumnName){
			return Utilities.Precision(ColumnName, ref paramSQLsoheader);
		}

		/// <summary>
		/// Reads from the parameter array, whose Decimal entries are constructed without an
		/// explicit scale.
		/// </summary>
		public int Scale(string ColumnName){
			return Utilities.Scale(ColumnName, ref paramSQLsoheader);
		}

		/// <summary>
		/// Returns 0 until Open has run.
		/// </summary>
		public int TableNumber(){
			return _tableNumber;
		}

		# region Client Properties

		/// <summary>
		/// The getter goes through Convert.ToInt32, so a value stored as another numeric type or a
		/// numeric string through the indexer still reads as an int. The setter stores the int as
		/// given.
		/// </summary>
		public int RECNUM	{
			get{
				return Convert.ToInt32(paramSQLsoheader[0].Value);
			} set{
				paramSQLsoheader[0].Value = value;
			}
		}

		/// <summary>
		/// String getters all call TrimEnd, so a stored value of "SO1" followed by spaces reads
		/// back as "SO1". Setters store the string unchanged, with no trim and no check against the
		/// width of 10 given in the constructor. A stored null makes the getter throw on ToString.
		/// </summary>
		public string ORDER_NO{
			get{
				return paramSQLsoheader[1].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[1].Value = value;
			}
		}


		/// <summary>
		/// Decimal getters go through Convert.ToDecimal, which reads 0 from a null Value and parses
		/// a numeric string stored through the indexer.
		/// </summary>
		public decimal STATUS	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[2].Value);
			} set{
				paramSQLsoheader[2].Value = value;
			}
		}

		/// <summary>
		/// VarChar width 10. Trailing spaces are trimmed on read only.
		/// </summary>
		public string DEBTOR{
			get{
				return paramSQLsoheader[3].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[3].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 5, the same width as SALES_BRANCH below.
		/// </summary>
		public string BRANCH{
			get{
				return paramSQLsoheader[4].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[4].Value = value;
			}
		}


		public string SALES_BRANCH{
			get{
				return paramSQLsoheader[5].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[5].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 20.
		/// </summary>
		public string CONTACT{
			get{
				return paramSQLsoheader[6].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[6].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 35, the widest of the delivery address fields.
		/// </summary>
		public string DEL_NAME{
			get{
				return paramSQLsoheader[7].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[7].Value = value;
			}
		}


		/// <summary>
		/// The three address lines share a VarChar width of 30.
		/// </summary>
		public string DEL_ADDRESS1{
			get{
				return paramSQLsoheader[8].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[8].Value = value;
			}
		}


		public string DEL_ADDRESS2{
			get{
				return paramSQLsoheader[9].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[9].Value = value;
			}
		}


		public string DEL_ADDRESS3{
			get{
				return paramSQLsoheader[10].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[10].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 15.
		/// </summary>
		public string DEL_SUBURB{
			get{
				return paramSQLsoheader[11].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[11].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 10.
		/// </summary>
		public string DEL_POST_CODE{
			get{
				return paramSQLsoheader[12].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[12].Value = value;
			}
		}


		public string DEL_COUNTRY{
			get{
				return paramSQLsoheader[13].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[13].Value = value;
			}
		}


		/// <summary>
		/// The two instruction lines share a VarChar width of 25.
		/// </summary>
		public string DEL_INST1{
			get{
				return paramSQLsoheader[14].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[14].Value = value;
			}
		}


		public string DEL_INST2{
			get{
				return paramSQLsoheader[15].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[15].Value = value;
			}
		}


		/// <summary>
		/// Date setters clamp. Setting DateTime.MinValue fails the greater-than test and stores
		/// _sqlMinDate, and setting exactly _sqlMinDate stores the same value. Any later date is
		/// stored as given. After Clear this property reads _baseDate, because Clear bypasses the
		/// setter.
		/// </summary>
		public DateTime DATE_RAISED	{
			get{
				return Convert.ToDateTime(paramSQLsoheader[16].Value);
			} set{
				paramSQLsoheader[16].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}

		/// <summary>
		/// Decimal with no preset precision. Clear resets it to 0.
		/// </summary>
		public decimal PERIOD_RAISED	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[17].Value);
			} set{
				paramSQLsoheader[17].Value = value;
			}
		}

		/// <summary>
		/// Decimal. Clear resets it to 0.
		/// </summary>
		public decimal YEAR_RAISED	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[18].Value);
			} set{
				paramSQLsoheader[18].Value = value;
			}
		}

		/// <summary>
		/// VarChar width 10, the same width as CREATED_BY.
		/// </summary>
		public string OPERATOR{
			get{
				return paramSQLsoheader[19].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[19].Value = value;
			}
		}


		public string CREATED_BY{
			get{
				return paramSQLsoheader[20].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[20].Value = value;
			}
		}


		/// <summary>
		/// Same clamp as DATE_RAISED: dates not later than _sqlMinDate are stored as _sqlMinDate.
		/// </summary>
		public DateTime DEL_DATE	{
			get{
				return Convert.ToDateTime(paramSQLsoheader[21].Value);
			} set{
				paramSQLsoheader[21].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}

		/// <summary>
		/// Same clamp to _sqlMinDate on write, with _baseDate after Clear.
		/// </summary>
		public DateTime DATE_REL_CAN	{
			get{
				return Convert.ToDateTime(paramSQLsoheader[22].Value);
			} set{
				paramSQLsoheader[22].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}

		/// <summary>
		/// Same clamp to _sqlMinDate on write.
		/// </summary>
		public DateTime LAST_RELEASED	{
			get{
				return Convert.ToDateTime(paramSQLsoheader[23].Value);
			} set{
				paramSQLsoheader[23].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}

		/// <summary>
		/// Same clamp to _sqlMinDate on write. Nothing here sets this date automatically on Save.
		/// </summary>
		public DateTime LAST_MODIFIED	{
			get{
				return Convert.ToDateTime(paramSQLsoheader[24].Value);
			} set{
				paramSQLsoheader[24].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}

		/// <summary>
		/// VarChar width 20.
		/// </summary>
		public string CUST_ORDER{
			get{
				return paramSQLsoheader[25].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[25].Value = value;
			}
		}


		public string DEPARTMENT{
			get{
				return paramSQLsoheader[26].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[26].Value = value;
			}
		}


		/// <summary>
		/// One-character VarChar. The setter accepts longer strings without checking.
		/// </summary>
		public string DIRECT{
			get{
				return paramSQLsoheader[27].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[27].Value = value;
			}
		}


		/// <summary>
		/// The six tax amounts occupy consecutive slots 28 to 33, and TAX follows at 34. Nothing
		/// here adds them together.
		/// </summary>
		public decimal TAX_AMOUNT1	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[28].Value);
			} set{
				paramSQLsoheader[28].Value = value;
			}
		}

		public decimal TAX_AMOUNT2	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[29].Value);
			} set{
				paramSQLsoheader[29].Value = value;
			}
		}

		public decimal TAX_AMOUNT3	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[30].Value);
			} set{
				paramSQLsoheader[30].Value = value;
			}
		}

		public decimal TAX_AMOUNT4	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[31].Value);
			} set{
				paramSQLsoheader[31].Value = value;
			}
		}

		public decimal TAX_AMOUNT5	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[32].Value);
			} set{
				paramSQLsoheader[32].Value = value;
			}
		}

		public decimal TAX_AMOUNT6	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[33].Value);
			} set{
				paramSQLsoheader[33].Value = value;
			}
		}

		/// <summary>
		/// Stored as given, with no relation to TAX_AMOUNT1 to TAX_AMOUNT6 kept by this class.
		/// </summary>
		public decimal TAX	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[34].Value);
			} set{
				paramSQLsoheader[34].Value = value;
			}
		}

		/// <summary>
		/// The six exemption codes occupy slots 35 to 40, each a VarChar of width 15.
		/// </summary>
		public string TAX_EXEMPTION1{
			get{
				return paramSQLsoheader[35].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[35].Value = value;
			}
		}


		public string TAX_EXEMPTION2{
			get{
				return paramSQLsoheader[36].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[36].Value = value;
			}
		}


		public string TAX_EXEMPTION3{
			get{
				return paramSQLsoheader[37].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[37].Value = value;
			}
		}


		public string TAX_EXEMPTION4{
			get{
				return paramSQLsoheader[38].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[38].Value = value;
			}
		}


		public string TAX_EXEMPTION5{
			get{
				return paramSQLsoheader[39].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[39].Value = value;
			}
		}


		public string TAX_EXEMPTION6{
			get{
				return paramSQLsoheader[40].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[40].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 5.
		/// </summary>
		public string TAX_DEL_STATE{
			get{
				return paramSQLsoheader[41].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[41].Value = value;
			}
		}


		public string SALESMAN{
			get{
				return paramSQLsoheader[42].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[42].Value = value;
			}
		}


		/// <summary>
		/// Decimal, read through Convert.ToDecimal.
		/// </summary>
		public decimal COMMISSION	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[43].Value);
			} set{
				paramSQLsoheader[43].Value = value;
			}
		}

		/// <summary>
		/// VarChar width 5.
		/// </summary>
		public string WAREHOUSE{
			get{
				return paramSQLsoheader[44].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[44].Value = value;
			}
		}


		public string JOB_NO{
			get{
				return paramSQLsoheader[45].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[45].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 3.
		/// </summary>
		public string EXCHANGE_CODE{
			get{
				return paramSQLsoheader[46].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[46].Value = value;
			}
		}


		/// <summary>
		/// Decimal stored as given. Nothing here derives it from EXCHANGE_CODE.
		/// </summary>
		public decimal EXCHANGE_RATE	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[47].Value);
			} set{
				paramSQLsoheader[47].Value = value;
			}
		}

		/// <summary>
		/// Held as a Decimal even though the name suggests a code, so string codes must be numeric
		/// to read back.
		/// </summary>
		public decimal PRICE_CODE	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[48].Value);
			} set{
				paramSQLsoheader[48].Value = value;
			}
		}

		public decimal DISC_PERCENT	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[49].Value);
			} set{
				paramSQLsoheader[49].Value = value;
			}
		}

		/// <summary>
		/// One-character VarChar.
		/// </summary>
		public string ALLOW_PARTIAL{
			get{
				return paramSQLsoheader[50].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[50].Value = value;
			}
		}


		/// <summary>
		/// One-character VarChar.
		/// </summary>
		public string HELD{
			get{
				return paramSQLsoheader[51].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[51].Value = value;
			}
		}


		public string DELIVERY_RUN{
			get{
				return paramSQLsoheader[52].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[52].Value = value;
			}
		}


		/// <summary>
		/// Decimal, reset to 0 by Clear.
		/// </summary>
		public decimal DROP_SEQ	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[53].Value);
			} set{
				paramSQLsoheader[53].Value = value;
			}
		}

		public string TRUCK{
			get{
				return paramSQLsoheader[54].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[54].Value = value;
			}
		}


		/// <summary>
		/// One-character VarChar.
		/// </summary>
		public string CHARGE_TYPE{
			get{
				return paramSQLsoheader[55].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[55].Value = value;
			}
		}


		public decimal CHARGE_RATE	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[56].Value);
			} set{
				paramSQLsoheader[56].Value = value;
			}
		}

		/// <summary>
		/// Decimal, reset to 0 by Clear.
		/// </summary>
		public decimal TOTL_CARTON_QTY	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[57].Value);
			} set{
				paramSQLsoheader[57].Value = value;
			}
		}

		/// <summary>
		/// VarChar width 2.
		/// </summary>
		public string TRADING_TERMS{
			get{
				return paramSQLsoheader[58].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[58].Value = value;
			}
		}


		/// <summary>
		/// Decimal stored as given. Nothing here counts the detail lines.
		/// </summary>
		public decimal DETAIL_LINES	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[59].Value);
			} set{
				paramSQLsoheader[59].Value = value;
			}
		}

		public decimal NUM_BOXES	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[60].Value);
			} set{
				paramSQLsoheader[60].Value = value;
			}
		}

		public decimal WEIGHT	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[61].Value);
			} set{
				paramSQLsoheader[61].Value = value;
			}
		}

		public decimal VOLUME	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[62].Value);
			} set{
				paramSQLsoheader[62].Value = value;
			}
		}

		public string CARRIER_CODE{
			get{
				return paramSQLsoheader[63].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[63].Value = value;
			}
		}


		/// <summary>
		/// Stored as given. Nothing here recomputes it from the other amounts.
		/// </summary>
		public decimal ORDER_VALUE	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[64].Value);
			} set{
				paramSQLsoheader[64].Value = value;
			}
		}

		public decimal INVOICED_VALUE	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[65].Value);
			} set{
				paramSQLsoheader[65].Value = value;
			}
		}

		/// <summary>
		/// One-character VarChar.
		/// </summary>
		public string ACTIVE{
			get{
				return paramSQLsoheader[66].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[66].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 20.
		/// </summary>
		public string INVOICE_NO{
			get{
				return paramSQLsoheader[67].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[67].Value = value;
			}
		}


		public string CALL_ID{
			get{
				return paramSQLsoheader[68].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[68].Value = value;
			}
		}


		public string QUOTE_WP_FILE{
			get{
				return paramSQLsoheader[69].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[69].Value = value;
			}
		}


		/// <summary>
		/// One-character VarChar.
		/// </summary>
		public string EXPORT_DEBTOR{
			get{
				return paramSQLsoheader[70].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[70].Value = value;
			}
		}


		public string QUOTATION_NO{
			get{
				return paramSQLsoheader[71].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[71].Value = value;
			}
		}


		public string CON_NOTE_NO{
			get{
				return paramSQLsoheader[72].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[72].Value = value;
			}
		}


		/// <summary>
		/// VarChar width 50.
		/// </summary>
		public string SHIP_DETAILS{
			get{
				return paramSQLsoheader[73].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[73].Value = value;
			}
		}


		public decimal GROSS_WEIGHT	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[74].Value);
			} set{
				paramSQLsoheader[74].Value = value;
			}
		}

		/// <summary>
		/// One-character VarChar.
		/// </summary>
		public string USE_FUEL_LEVY{
			get{
				return paramSQLsoheader[75].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[75].Value = value;
			}
		}


		/// <summary>
		/// Int column, read through Convert.ToInt32 like RECNUM.
		/// </summary>
		public int EDI_ORDER	{
			get{
				return Convert.ToInt32(paramSQLsoheader[76].Value);
			} set{
				paramSQLsoheader[76].Value = value;
			}
		}

		public string SUPPLIER_ID{
			get{
				return paramSQLsoheader[77].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[77].Value = value;
			}
		}


		/// <summary>
		/// Int column. A numeric string stored through the indexer is parsed on read.
		/// </summary>
		public int EST_DEL_TIME	{
			get{
				return Convert.ToInt32(paramSQLsoheader[78].Value);
			} set{
				paramSQLsoheader[78].Value = value;
			}
		}

		/// <summary>
		/// Decimal, reset to 0 by Clear.
		/// </summary>
		public decimal EDIT_STATUS	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[79].Value);
			} set{
				paramSQLsoheader[79].Value = value;
			}
		}

		/// <summary>
		/// The six spare numerics occupy slots 80 to 85, all Decimal and reset to 0.
		/// </summary>
		public decimal SPARE_NUM_1	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[80].Value);
			} set{
				paramSQLsoheader[80].Value = value;
			}
		}

		public decimal SPARE_NUM_2	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[81].Value);
			} set{
				paramSQLsoheader[81].Value = value;
			}
		}

		public decimal SPARE_NUM_3	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[82].Value);
			} set{
				paramSQLsoheader[82].Value = value;
			}
		}

		public decimal SPARE_NUM_4	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[83].Value);
			} set{
				paramSQLsoheader[83].Value = value;
			}
		}

		public decimal SPARE_NUM_5	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[84].Value);
			} set{
				paramSQLsoheader[84].Value = value;
			}
		}

		public decimal SPARE_NUM_6	{
			get{
				return Convert.ToDecimal(paramSQLsoheader[85].Value);
			} set{
				paramSQLsoheader[85].Value = value;
			}
		}

		/// <summary>
		/// The last date column, clamped to _sqlMinDate on write like the others.
		/// </summary>
		public DateTime SPARE_DATE_1	{
			get{
				return Convert.ToDateTime(paramSQLsoheader[86].Value);
			} set{
				paramSQLsoheader[86].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			}
		}

		/// <summary>
		/// The widest text column, a VarChar of width 100, in the final slot 87.
		/// </summary>
		public string SPARE_STR{
			get{
				return paramSQLsoheader[87].Value.ToString().TrimEnd();
			}set{
				paramSQLsoheader[87].Value = value;
			}
		}


		/// <summary>
		/// Positional access with the same index as the parameter slot. Each case returns the same
		/// conversion as the matching named property, boxed as object.
		/// </summary>
		public object this[int index]{
			get{
				int Idx = index;

				// Reads use the same conversions as the named properties: trimmed strings for
				// VarChar slots, Convert.ToDecimal for Decimal slots, Convert.ToInt32 for Int
				// slots and Convert.ToDateTime for date slots.
				switch (Idx){
					case 0:
						return Convert.ToInt32(paramSQLsoheader[0].Value);
					case 1:
						return paramSQLsoheader[1].Value.ToString().TrimEnd();
					case 2:
						return Convert.ToDecimal(paramSQLsoheader[2].Value);
					case 3:
						return paramSQLsoheader[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLsoheader[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLsoheader[5].Value.ToString().TrimEnd();
					case 6:
						return paramSQLsoheader[6].Value.ToString().TrimEnd();
					case 7:
						return paramSQLsoheader[7].Value.ToString().TrimEnd();
					case 8:
						return paramSQLsoheader[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLsoheader[9].Value.ToString().TrimEnd();
					case 10:
						return paramSQLsoheader[10].Value.ToString().TrimEnd();
					case 11:
						return paramSQLsoheader[11].Value.ToString().TrimEnd();
					case 12:
						return paramSQLsoheader[12].Value.ToString().TrimEnd();
					case 13:
						return paramSQLsoheader[13].Value.ToString().TrimEnd();
					case 14:
						return paramSQLsoheader[14].Value.ToString().TrimEnd();
					case 15:
						return paramSQLsoheader[15].Value.ToString().TrimEnd();
					case 16:
						return Convert.ToDateTime(paramSQLsoheader[16].Value);
					case 17:
						return Convert.ToDecimal(paramSQLsoheader[17].Value);
					case 18:
						return Convert.ToDecimal(paramSQLsoheader[18].Value);
					case 19:
						return paramSQLsoheader[19].Value.ToString().TrimEnd();
					case 20:
						return paramSQLsoheader[20].Value.ToString().TrimEnd();
					case 21:
						return Convert.ToDateTime(paramSQLsoheader[21].Value);
					case 22:
						return Convert.ToDateTime(paramSQLsoheader[22].Value);
					case 23:
						return Convert.ToDateTime(paramSQLsoheader[23].Value);
					case 24:
						return Convert.ToDateTime(paramSQLsoheader[24].Value);
					case 25:
						return paramSQLsoheader[25].Value.ToString().TrimEnd();
					case 26:
						return paramSQLsoheader[26].Value.ToString().TrimEnd();
					case 27:
						return paramSQLsoheader[27].Value.ToString().TrimEnd();
					case 28:
						return Convert.ToDecimal(paramSQLsoheader[28].Value);
					case 29:
						return Convert.ToDecimal(paramSQLsoheader[29].Value);
					case 30:
						return Convert.ToDecimal(paramSQLsoheader[30].Value);
					case 31:
						return Convert.ToDecimal(paramSQLsoheader[31].Value);
					case 32:
						return Convert.ToDecimal(paramSQLsoheader[32].Value);
					case 33:
						return Convert.ToDecimal(paramSQLsoheader[33].Value);
					case 34:
						return Convert.ToDecimal(paramSQLsoheader[34].Value);
					case 35:
						return paramSQLsoheader[35].Value.ToString().TrimEnd();
					case 36:
						return paramSQLsoheader[36].Value.ToString().TrimEnd();
					case 37:
						return paramSQLsoheader[37].Value.ToString().TrimEnd();
					case 38:
						return paramSQLsoheader[38].Value.ToString().TrimEnd();
					case 39:
						return paramSQLsoheader[39].Value.ToString().TrimEnd();
					case 40:
						return paramSQLsoheader[40].Value.ToString().TrimEnd();
					case 41:
						return paramSQLsoheader[41].Value.ToString().TrimEnd();
					case 42:
						return paramSQLsoheader[42].Value.ToString().TrimEnd();
					case 43:
						return Convert.ToDecimal(paramSQLsoheader[43].Value);
					case 44:
						return paramSQLsoheader[44].Value.ToString().TrimEnd();
					case 45:
						return paramSQLsoheader[45].Value.ToString().TrimEnd();
					case 46:
						return paramSQLsoheader[46].Value.ToString().TrimEnd();
					case 47:
						return Convert.ToDecimal(paramSQLsoheader[47].Value);
					case 48:
						return Convert.ToDecimal(paramSQLsoheader[48].Value);
					case 49:
						return Convert.ToDecimal(paramSQLsoheader[49].Value);
					case 50:
						return paramSQLsoheader[50].Value.ToString().TrimEnd();
					case 51:
						return paramSQLsoheader[51].Value.ToString().TrimEnd();
					case 52:
						return paramSQLsoheader[52].Value.ToString().TrimEnd();
					case 53:
						return Convert.ToDecimal(paramSQLsoheader[53].Value);
					case 54:
						return paramSQLsoheader[54].Value.ToString().TrimEnd();
					case 55:
						return paramSQLsoheader[55].Value.ToString().TrimEnd();
					case 56:
						return Convert.ToDecimal(paramSQLsoheader[56].Value);
					case 57:
						return Convert.ToDecimal(paramSQLsoheader[57].Value);
					case 58:
						return paramSQLsoheader[58].Value.ToString().TrimEnd();
					case 59:
						return Convert.ToDecimal(paramSQLsoheader[59].Value);
					case 60:
						return Convert.ToDecimal(paramSQLsoheader[60].Value);
					case 61:
						return Convert.ToDecimal(paramSQLsoheader[61].Value);
					case 62:
						return Convert.ToDecimal(paramSQLsoheader[62].Value);
					case 63:
						return paramSQLsoheader[63].Value.ToString().TrimEnd();
					case 64:
						return Convert.ToDecimal(paramSQLsoheader[64].Value);
					case 65:
						return Convert.ToDecimal(paramSQLsoheader[65].Value);
					case 66:
						return paramSQLsoheader[66].Value.ToString().TrimEnd();
					case 67:
						return paramSQLsoheader[67].Value.ToString().TrimEnd();
					case 68:
						return paramSQLsoheader[68].Value.ToString().TrimEnd();
					case 69:
						return paramSQLsoheader[69].Value.ToString().TrimEnd();
					case 70:
						return paramSQLsoheader[70].Value.ToString().TrimEnd();
					case 71:
						return paramSQLsoheader[71].Value.ToString().TrimEnd();
					case 72:
						return paramSQLsoheader[72].Value.ToString().TrimEnd();
					case 73:
						return paramSQLsoheader[73].Value.ToString().TrimEnd();
					case 74:
						return Convert.ToDecimal(paramSQLsoheader[74].Value);
					case 75:
						return paramSQLsoheader[75].Value.ToString().TrimEnd();
					case 76:
						return Convert.ToInt32(paramSQLsoheader[76].Value);
					case 77:
						return paramSQLsoheader[77].Value.ToString().TrimEnd();
					case 78:
						return Convert.ToInt32(paramSQLsoheader[78].Value);
					case 79:
						return Convert.ToDecimal(paramSQLsoheader[79].Value);
					case 80:
						return Convert.ToDecimal(paramSQLsoheader[80].Value);
					case 81:
						return Convert.ToDecimal(paramSQLsoheader[81].Value);
					case 82:
						return Convert.ToDecimal(paramSQLsoheader[82].Value);
					case 83:
						return Convert.ToDecimal(paramSQLsoheader[83].Value);
					case 84:
						return Convert.ToDecimal(paramSQLsoheader[84].Value);
					case 85:
						return Convert.ToDecimal(paramSQLsoheader[85].Value);
					case 86:
						return Convert.ToDateTime(paramSQLsoheader[86].Value);
					case 87:
						return paramSQLsoheader[87].Value.ToString().TrimEnd();
					// Any index outside 0 to 87, negative ones included, returns an empty string
					// instead of throwing.
					default:
						return string.Empty;
				}

			} set{
				int Idx = index;

				// The value is stored as the object given, with no conversion. For example,
				// setting this[2] to the string "5" stores a string, and STATUS then parses it
				// through Convert.ToDecimal. There is no default case, so an index outside 0 to 87
				// is ignored without error.
				switch (Idx){				
					case 0:
						paramSQLsoheader[0].Value = value;
						break;
					case 1:
						paramSQLsoheader[1].Value = value;
						break;
					case 2:
						paramSQLsoheader[2].Value = value;
						break;
					case 3:
						paramSQLsoheader[3].Value = value;
						break;
					case 4:
						paramSQLsoheader[4].Value = value;
						break;
					case 5:
						paramSQLsoheader[5].Value = value;
						break;
					case 6:
						paramSQLsoheader[6].Value = value;
						break;
					case 7:
						paramSQLsoheader[7].Value = value;
						break;
					case 8:
						paramSQLsoheader[8].Value = value;
						break;
					case 9:
						paramSQLsoheader[9].Value = value;
						break;
					case 10:
						paramSQLsoheader[10].Value = value;
						break;
					case 11:
						paramSQLsoheader[11].Value = value;
						break;
					case 12:
						paramSQLsoheader[12].Value = value;
						break;
					case 13:
						paramSQLsoheader[13].Value = value;
						break;
					case 14:
						paramSQLsoheader[14].Value = value;
						break;
					case 15:
						paramSQLsoheader[15].Value = value;
						break;
					case 16:
						// Convert.ToDateTime is used only for the comparison. When the value
						// passes, the original object, such as a date string, is stored
						// unconverted. A null converts to DateTime.MinValue and so stores
						// _sqlMinDate, and a non-date string throws FormatException.
						paramSQLsoheader[16].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 17:
						paramSQLsoheader[17].Value = value;
						break;
					case 18:
						paramSQLsoheader[18].Value = value;
						break;
					case 19:
						paramSQLsoheader[19].Value = value;
						break;
					case 20:
						paramSQLsoheader[20].Value = value;
						break;
					case 21:
						// Same clamp as slot 16.
						paramSQLsoheader[21].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 22:
						paramSQLsoheader[22].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 23:
						paramSQLsoheader[23].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 24:
						paramSQLsoheader[24].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 25:
						paramSQLsoheader[25].Value = value;
						break;
					case 26:
						paramSQLsoheader[26].Value = value;
						break;
					case 27:
						paramSQLsoheader[27].Value = value;
						break;
					case 28:
						paramSQLsoheader[28].Value = value;
						break;
					case 29:
						paramSQLsoheader[29].Value = value;
						break;
					case 30:
						paramSQLsoheader[30].Value = value;
						break;
					case 31:
						paramSQLsoheader[31].Value = value;
						break;
					case 32:
						paramSQLsoheader[32].Value = value;
						break;
					case 33:
						paramSQLsoheader[33].Value = value;
						break;
					case 34:
						paramSQLsoheader[34].Value = value;
						break;
					case 35:
						paramSQLsoheader[35].Value = value;
						break;
					case 36:
						paramSQLsoheader[36].Value = value;
						break;
					case 37:
						paramSQLsoheader[37].Value = value;
						break;
					case 38:
						paramSQLsoheader[38].Value = value;
						break;
					case 39:
						paramSQLsoheader[39].Value = value;
						break;
					case 40:
						paramSQLsoheader[40].Value = value;
						break;
					case 41:
						paramSQLsoheader[41].Value = value;
						break;
					case 42:
						paramSQLsoheader[42].Value = value;
						break;
					case 43:
						paramSQLsoheader[43].Value = value;
						break;
					case 44:
						paramSQLsoheader[44].Value = value;
						break;
					case 45:
						paramSQLsoheader[45].Value = value;
						break;
					case 46:
						paramSQLsoheader[46].Value = value;
						break;
					case 47:
						paramSQLsoheader[47].Value = value;
						break;
					case 48:
						paramSQLsoheader[48].Value = value;
						break;
					case 49:
						paramSQLsoheader[49].Value = value;
						break;
					case 50:
						paramSQLsoheader[50].Value = value;
						break;
					case 51:
						paramSQLsoheader[51].Value = value;
						break;
					case 52:
						paramSQLsoheader[52].Value = value;
						break;
					case 53:
						paramSQLsoheader[53].Value = value;
						break;
					case 54:
						paramSQLsoheader[54].Value = value;
						break;
					case 55:
						paramSQLsoheader[55].Value = value;
						break;
					case 56:
						paramSQLsoheader[56].Value = value;
						break;
					case 57:
						paramSQLsoheader[57].Value = value;
						break;
					case 58:
						paramSQLsoheader[58].Value = value;
						break;
					case 59:
						paramSQLsoheader[59].Value = value;
						break;
					case 60:
						paramSQLsoheader[60].Value = value;
						break;
					case 61:
						paramSQLsoheader[61].Value = value;
						break;
					case 62:
						paramSQLsoheader[62].Value = value;
						break;
					case 63:
						paramSQLsoheader[63].Value = value;
						break;
					case 64:
						paramSQLsoheader[64].Value = value;
						break;
					case 65:
						paramSQLsoheader[65].Value = value;
						break;
					case 66:
						paramSQLsoheader[66].Value = value;
						break;
					case 67:
						paramSQLsoheader[67].Value = value;
						break;
					case 68:
						paramSQLsoheader[68].Value = value;
						break;
					case 69:
						paramSQLsoheader[69].Value = value;
						break;
					case 70:
						paramSQLsoheader[70].Value = value;
						break;
					case 71:
						paramSQLsoheader[71].Value = value;
						break;
					case 72:
						paramSQLsoheader[72].Value = value;
						break;
					case 73:
						paramSQLsoheader[73].Value = value;
						break;
					case 74:
						paramSQLsoheader[74].Value = value;
						break;
					case 75:
						paramSQLsoheader[75].Value = value;
						break;
					case 76:
						paramSQLsoheader[76].Value = value;
						break;
					case 77:
						paramSQLsoheader[77].Value = value;
						break;
					case 78:
						paramSQLsoheader[78].Value = value;
						break;
					case 79:
						paramSQLsoheader[79].Value = value;
						break;
					case 80:
						paramSQLsoheader[80].Value = value;
						break;
					case 81:
						paramSQLsoheader[81].Value = value;
						break;
					case 82:
						paramSQLsoheader[82].Value = value;
						break;
					case 83:
						paramSQLsoheader[83].Value = value;
						break;
					case 84:
						paramSQLsoheader[84].Value = value;
						break;
					case 85:
						paramSQLsoheader[85].Value = value;
						break;
					case 86:
						// Same clamp as slot 16, applied to the last date slot.
						paramSQLsoheader[86].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					// The final slot. Any index above it falls through every case, so nothing is
					// stored.
					case 87:
						paramSQLsoheader[87].Value = value;
						break;
				}			
			}
		}

		# endregion Client Properties
	}
}
