/*
 * Keeps one record of a SQL table in memory as an array of 34 SqlParameter objects, which serve
 * both as the current row and as the parameters handed to SqlInterface for reads, writes and
 * deletes. Open gets a table number from SqlInterface, and every later database call passes that
 * number along. Find, Reread, Save and Delete then move data between the table and the parameter
 * array, while _found and _status record whether the buffer holds a record that was fetched or
 * saved. Typed properties and an integer indexer read and write single slots: strings come back
 * with trailing spaces trimmed, and dates written through them are raised to the SQL minimum.
 * Clear puts every slot back to an empty string, zero or the base date.
 */
using System;
using System.Data;

namespace Brarara {
	public class Prcodes:AbstractTable {
		/// <summary>
		/// Helper that the DataTable and column-metadata methods near the end delegate to, each
		/// passing it the parameter array or the field count.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Set once in the constructor; every Find, Save, Delete, Reread, Unlock, ZeroFile and
		/// FileDef call goes through this object.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Set to true by Open and to false by Close.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile reset it to
		/// false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Gates Reread. It is true only after a Find, Save or Reread that succeeded, so a reread
		/// never runs against a buffer that was cleared or deleted.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Clear writes this straight into the two date slots, so it does not pass through the
		/// floor that the DATE_FROM and DATE_TO setters apply.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Floor for dates written through the setters. Any value not later than this is replaced
		/// by it, so DateTime.MinValue (0001-01-01) is stored as 1753-01-01.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Reported by FileStat and used as the DataTable name. Open passes its own literal to
		/// SqlOpenTable instead of reading this field.
		/// </summary>
		internal string _fileName = "prcodes";
		/// <summary>
		/// Handle from SqlOpenTable. It is 0 until Open runs, and Close does not reset it.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Returned by FileStat. This class leaves it at its default of 0.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Takes the value 0 at first and after Close, 1 after Open or ZeroFile, and 3 after a Find
		/// that succeeds.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// One parameter per column. Slot indexes 0 to 33 must match across the constructor, Clear,
		/// the properties and both halves of the indexer. The whole array goes by ref to
		/// SqlInterface, so its order is also the column order the SQL layer works with.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLprcodes = new System.Data.SqlClient.SqlParameter[34];
		/// <summary>
		/// Empty, so Contains and Ordinal pass a field count of 34 + 0 = 34.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[] {};
		
		/// <summary>
		/// The SqlInterface is passed by ref, but only the reference is copied into the field. If
		/// the caller later reassigns its variable, this object keeps the old one.
		/// </summary>
		public Prcodes(ref SqlInterface SQLInt) {
			SqlInterface = SQLInt;
			paramSQLprcodes[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			paramSQLprcodes[1] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLprcodes[2] = new System.Data.SqlClient.SqlParameter("@TRAN_CODE", System.Data.SqlDbType.VarChar, 5);
			paramSQLprcodes[3] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
			paramSQLprcodes[4] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
			// The Decimal parameters are created with no precision or scale set here. Precision
			// and Scale later read these parameters.
			paramSQLprcodes[5] = new System.Data.SqlClient.SqlParameter("@RATE", System.Data.SqlDbType.Decimal);
			paramSQLprcodes[6] = new System.Data.SqlClient.SqlParameter("@TAXFLAG", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[7] = new System.Data.SqlClient.SqlParameter("@CREDIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLprcodes[8] = new System.Data.SqlClient.SqlParameter("@CREDIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
			paramSQLprcodes[9] = new System.Data.SqlClient.SqlParameter("@CREDIT_DESC", System.Data.SqlDbType.VarChar, 30);
			paramSQLprcodes[10] = new System.Data.SqlClient.SqlParameter("@DEBIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLprcodes[11] = new System.Data.SqlClient.SqlParameter("@DEBIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
			paramSQLprcodes[12] = new System.Data.SqlClient.SqlParameter("@DEBIT_DESC", System.Data.SqlDbType.VarChar, 30);
			paramSQLprcodes[13] = new System.Data.SqlClient.SqlParameter("@MTD_TOTAL", System.Data.SqlDbType.Decimal);
			paramSQLprcodes[14] = new System.Data.SqlClient.SqlParameter("@YTD_TOTAL", System.Data.SqlDbType.Decimal);
			paramSQLprcodes[15] = new System.Data.SqlClient.SqlParameter("@UPDATE_AMOUNT", System.Data.SqlDbType.Decimal);
			paramSQLprcodes[16] = new System.Data.SqlClient.SqlParameter("@MULTIPLY", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[17] = new System.Data.SqlClient.SqlParameter("@SUPER_TRAN", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[18] = new System.Data.SqlClient.SqlParameter("@ACRU_ANNL", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[19] = new System.Data.SqlClient.SqlParameter("@ACRU_SICK", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[20] = new System.Data.SqlClient.SqlParameter("@ACRU_LSL", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[21] = new System.Data.SqlClient.SqlParameter("@ACRU_RDO", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[22] = new System.Data.SqlClient.SqlParameter("@NZ_ACC_EARNER", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[23] = new System.Data.SqlClient.SqlParameter("@NZ_ACC_EMPLOYER", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[24] = new System.Data.SqlClient.SqlParameter("@NZ_ACC_PAYMENT", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[25] = new System.Data.SqlClient.SqlParameter("@NZ_SSCWT_RATE", System.Data.SqlDbType.Decimal);
			paramSQLprcodes[26] = new System.Data.SqlClient.SqlParameter("@NZ_EE", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[27] = new System.Data.SqlClient.SqlParameter("@NZ_SL_THRESH0", System.Data.SqlDbType.VarChar, 1);
			paramSQLprcodes[28] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
			paramSQLprcodes[29] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 82);
			paramSQLprcodes[30] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE_CODE", System.Data.SqlDbType.VarChar, 10);
			paramSQLprcodes[31] = new System.Data.SqlClient.SqlParameter("@DATE_FROM", System.Data.SqlDbType.DateTime);
			paramSQLprcodes[32] = new System.Data.SqlClient.SqlParameter("@DATE_TO", System.Data.SqlDbType.DateTime);
			paramSQLprcodes[33] = new System.Data.SqlClient.SqlParameter("@PAY_RATE_NO", System.Data.SqlDbType.Decimal);
			// Calling Clear gives every slot a non-null Value before any getter runs. The string
			// getters call ToString on Value, which would throw a NullReferenceException on null.
			Clear();
		}
		
		/// <summary>
		/// Strings become empty, numbers become 0 and dates become _baseDate. Both flags drop as
		/// well, so a Reread after Clear does not reload the old record over the blank buffer.
		/// </summary>
		public override void Clear() {
			paramSQLprcodes[0].Value = 0;
			paramSQLprcodes[1].Value = string.Empty;
			paramSQLprcodes[2].Value = string.Empty;
			paramSQLprcodes[3].Value = string.Empty;
			paramSQLprcodes[4].Value = string.Empty;
			paramSQLprcodes[5].Value = 0;
			paramSQLprcodes[6].Value = string.Empty;
			paramSQLprcodes[7].Value = string.Empty;
			paramSQLprcodes[8].Value = string.Empty;
			paramSQLprcodes[9].Value = string.Empty;
			paramSQLprcodes[10].Value = string.Empty;
			paramSQLprcodes[11].Value = string.Empty;
			paramSQLprcodes[12].Value = string.Empty;
			paramSQLprcodes[13].Value = 0;
			paramSQLprcodes[14].Value = 0;
			paramSQLprcodes[15].Value = 0;
			paramSQLprcodes[16].Value = string.Empty;
			paramSQLprcodes[17].Value = string.Empty;
			paramSQLprcodes[18].Value = string.Empty;
			paramSQLprcodes[19].Value = string.Empty;
			paramSQLprcodes[20].Value = string.Empty;
			paramSQLprcodes[21].Value = string.Empty;
			paramSQLprcodes[22].Value = string.Empty;
			paramSQLprcodes[23].Value = string.Empty;
			paramSQLprcodes[24].Value = string.Empty;
			paramSQLprcodes[25].Value = 0;
			paramSQLprcodes[26].Value = string.Empty;
			paramSQLprcodes[27].Value = string.Empty;
			paramSQLprcodes[28].Value = 0;
			paramSQLprcodes[29].Value = string.Empty;
			paramSQLprcodes[30].Value = string.Empty;
			paramSQLprcodes[31].Value = _baseDate;
			paramSQLprcodes[32].Value = _baseDate;
			paramSQLprcodes[33].Value = 0;
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Only resets the flags and does not call SqlInterface. _tableNumber keeps its value, so a
		/// Find after Close still targets the table opened earlier.
		/// </summary>
		public override void Close() {
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		
		/// <summary>
		/// The parameter values stay as they were, so the properties keep showing the deleted
		/// record until Clear or Find. The reset flags stop Reread from trying to fetch it.
		/// </summary>
		public override void Delete() {
			SqlInterface.SqlDeleteRecord(ref paramSQLprcodes, _tableNumber);
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Each shorter FileDef overload fills the outputs the caller did not ask for with local
		/// dummies and forwards to the seven-argument form, so all statistics come from one place.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows) {
			int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			String CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
			int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			String CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
			int RowLength = 0, Flags = 0, FileVersion = 0;
			String CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
			int Flags = 0, FileVersion = 0;
			String CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
			int FileVersion = 0;
			String CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
			String CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the row,
		/// column and row-length figures come from SqlGetTableStats for the opened table.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable) {
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		
		/// <summary>
		/// Forwards with a dummy FileMode, which is discarded.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus) {
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		/// <summary>
		/// Reports the stored name and status and does not query the database. For example, right
		/// after Open it returns the file name and 1; after a successful Find it returns 3.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		
		/// <summary>
		/// SqlGetRecord receives the array by ref and fills it with the matched record, using
		/// relativeOperator and index to choose it. The returned bool goes to _found, _status and
		/// FOUND. On a miss, _openStatus keeps its earlier value, such as 1 after Open.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index) {
			_found = SqlInterface.SqlGetRecord(ref paramSQLprcodes, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found) {
				_openStatus = 3;
			}
			FOUND = _found;
		}
		
		/// <summary>
		/// Every other database method passes _tableNumber, which is 0 until this runs. _status
		/// starts false, so a Reread straight after Open does not query.
		/// </summary>
		public override void Open() {
			_tableNumber = SqlInterface.SqlOpenTable("prcodes");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		
		public override void Relate() {
		}
		
		/// <summary>
		/// Queries only when _status is true. Otherwise _status just copies _found. Two traces:
		/// after a failed Find both flags are false and stay false; after a successful Save both
		/// are true and the record is fetched again into the array.
		/// </summary>
		public override void Reread() {
			if (_status) {
				_found = SqlInterface.SqlReread(ref paramSQLprcodes, _tableNumber);
			}
			_status = _found;
		}
		
		/// <summary>
		/// Sends the whole buffer to SqlPutRecord. On success both flags become true, so a Reread
		/// that follows loads the stored row back into the array.
		/// </summary>
		public override void Save() {
			_found = SqlInterface.SqlPutRecord(ref paramSQLprcodes, _tableNumber);
			_status = _found;
		}
		
		/// <summary>
		/// Takes no table number, so the release it asks SqlInterface for is not tied to this
		/// table.
		/// </summary>
		public override void Unlock() {
			SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// After the truncate, _found and _status both end false and _openStatus returns to 1, the
		/// same as just after Open. Clear then blanks the buffer, so no stale record stays visible.
		/// </summary>
		public override void ZeroFile() {
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

		/// <summary>
		/// Appends the current buffer values as a new row of dt. Pair it with CreateDataTable so
		/// the columns match this array.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt) {
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprcodes);
		}

		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number, limited to the
		/// 34 fields counted from the array and overlap list. It depends on Open having set
		/// _tableNumber.
		/// </summary>
		public bool Contains(string ColumnName) {
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLprcodes.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Builds the columns from the parameter array and names the table with _fileName.
		/// </summary>
		public DataTable CreateDataTable() {
			return Utilities.CreateDataTable(_fileName, ref paramSQLprcodes);
		}
		
		/// <summary>
		/// Returns the result of the last Find, Save or Reread, or false after any reset.
		/// </summary>
		public bool Found() {
			return _found;
		}

		/// <summary>
		/// Answered from the parameter definitions made in the constructor, not from the database.
		/// </summary>
		public int MaxLength(string ColumnName) {
			return Utilities.MaxLength(ColumnName, ref paramSQLprcodes);
		}

		/// <summary>
		/// Uses the same name list, table number and field count as Contains. Only the position
		/// comes back, not a yes or no.
		/// </summary>
		public int Ordinal(string ColumnName) {
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLprcodes.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Read from the matching SqlParameter by column name.
		/// </summary>
		public int Precision(string ColumnName) {
			return Utilities.Precision(ColumnName, ref paramSQLprcodes);
		}

		/// <summary>
		/// Read from the matching SqlParameter in the same way as Precision.
		/// </summary>
		public int Scale(string ColumnName) {
			return Utilities.Scale(ColumnName, ref paramSQLprcodes);
		}
		
		/// <summary>
		/// Returns 0 until Open has run.
		/// </summary>
		public int TableNumber() {
			return _tableNumber;
		}
		
		public int RECNUM {
			// Convert.ToInt32 accepts whatever numeric or numeric-string value was stored through
			// the indexer, not only an int.
			get { return Convert.ToInt32(paramSQLprcodes[0].Value); }
			set { paramSQLprcodes[0].Value = value; }
		}
		
		public string BRANCH {
			// The string getters trim trailing spaces, so fixed-width padding from the database
			// does not reach callers. The setters store the value as given, with no trim and no
			// length check against the VarChar sizes.
			get { return paramSQLprcodes[1].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[1].Value = value; }
		}
		
		public string TRAN_CODE {
			get { return paramSQLprcodes[2].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[2].Value = value; }
		}
		
		public string DESCRIPTION {
			get { return paramSQLprcodes[3].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[3].Value = value; }
		}
		
		public string TYPE {
			get { return paramSQLprcodes[4].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[4].Value = value; }
		}
		
		public decimal RATE {
			// The decimal getters convert whatever object is in the slot. A non-numeric string
			// stored through the indexer would throw FormatException here.
			get { return Convert.ToDecimal(paramSQLprcodes[5].Value); }
			set { paramSQLprcodes[5].Value = value; }
		}
		
		public string TAXFLAG {
			get { return paramSQLprcodes[6].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[6].Value = value; }
		}
		
		public string CREDIT_BRANCH {
			get { return paramSQLprcodes[7].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[7].Value = value; }
		}
		
		public string CREDIT_ACCOUNT {
			get { return paramSQLprcodes[8].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[8].Value = value; }
		}
		
		public string CREDIT_DESC {
			get { return paramSQLprcodes[9].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[9].Value = value; }
		}
		
		public string DEBIT_BRANCH {
			get { return paramSQLprcodes[10].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[10].Value = value; }
		}
		
		public string DEBIT_ACCOUNT {
			get { return paramSQLprcodes[11].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[11].Value = value; }
		}
		
		public string DEBIT_DESC {
			get { return paramSQLprcodes[12].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[12].Value = value; }
		}
		
		public decimal MTD_TOTAL {
			get { return Convert.ToDecimal(paramSQLprcodes[13].Value); }
			set { paramSQLprcodes[13].Value = value; }
		}
		
		public decimal YTD_TOTAL {
			get { return Convert.ToDecimal(paramSQLprcodes[14].Value); }
			set { paramSQLprcodes[14].Value = value; }
		}
		
		public decimal UPDATE_AMOUNT {
			get { return Convert.ToDecimal(paramSQLprcodes[15].Value); }
			set { paramSQLprcodes[15].Value = value; }
		}
		
		public string MULTIPLY {
			get { return paramSQLprcodes[16].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[16].Value = value; }
		}
		
		public string SUPER_TRAN {
			get { return paramSQLprcodes[17].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[17].Value = value; }
		}
		
		public string ACRU_ANNL {
			get { return paramSQLprcodes[18].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[18].Value = value; }
		}
		
		public string ACRU_SICK {
			get { return paramSQLprcodes[19].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[19].Value = value; }
		}
		
		public string ACRU_LSL {
			get { return paramSQLprcodes[20].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[20].Value = value; }
		}
		
		public string ACRU_RDO {
			get { return paramSQLprcodes[21].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[21].Value = value; }
		}
		
		public string NZ_ACC_EARNER {
			get { return paramSQLprcodes[22].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[22].Value = value; }
		}
		
		public string NZ_ACC_EMPLOYER {
			get { return paramSQLprcodes[23].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[23].Value = value; }
		}
		
		public string NZ_ACC_PAYMENT {
			get { return paramSQLprcodes[24].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[24].Value = value; }
		}
		
		public decimal NZ_SSCWT_RATE {
			get { return Convert.ToDecimal(paramSQLprcodes[25].Value); }
			set { paramSQLprcodes[25].Value = value; }
		}
		
		public string NZ_EE {
			get { return paramSQLprcodes[26].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[26].Value = value; }
		}
		
		public string NZ_SL_THRESH0 {
			get { return paramSQLprcodes[27].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[27].Value = value; }
		}
		
		public decimal EDIT_STATUS {
			get { return Convert.ToDecimal(paramSQLprcodes[28].Value); }
			set { paramSQLprcodes[28].Value = value; }
		}
		
		public string SPARE_STR {
			get { return paramSQLprcodes[29].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[29].Value = value; }
		}
		
		public string EMPLOYEE_CODE {
			get { return paramSQLprcodes[30].Value.ToString().TrimEnd(); }
			set { paramSQLprcodes[30].Value = value; }
		}
		
		public DateTime DATE_FROM {
			get { return Convert.ToDateTime(paramSQLprcodes[31].Value); }
			// A DateTime passed to Convert.ToDateTime comes back unchanged. The floor then
			// applies: 1700-06-30 is stored as 1753-01-01, while 1900-01-01 is kept as it is.
			set { paramSQLprcodes[31].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		
		public DateTime DATE_TO {
			get { return Convert.ToDateTime(paramSQLprcodes[32].Value); }
			// Applies the same floor as DATE_FROM, so a range written through these setters never
			// falls below 1753-01-01.
			set { paramSQLprcodes[32].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		
		public decimal PAY_RATE_NO {
			get { return Convert.ToDecimal(paramSQLprcodes[33].Value); }
			set { paramSQLprcodes[33].Value = value; }
		}
		
		/// <summary>
		/// Positional access to the same 34 slots, in the same order and with the same conversions
		/// as the named properties.
		/// </summary>
		public object this[int index] {
			get {
				switch (index) {
					 case 0:
						// Cases 0 to 33 return the same types as the properties: int, a trimmed
						// string, decimal or DateTime.
						return Convert.ToInt32(paramSQLprcodes[0].Value);
					 case 1:
						return paramSQLprcodes[1].Value.ToString().TrimEnd();
					 case 2:
						return paramSQLprcodes[2].Value.ToString().TrimEnd();
					 case 3:
						return paramSQLprcodes[3].Value.ToString().TrimEnd();
					 case 4:
						return paramSQLprcodes[4].Value.ToString().TrimEnd();
					 case 5:
						return Convert.ToDecimal(paramSQLprcodes[5].Value);
					 case 6:
						return paramSQLprcodes[6].Value.ToString().TrimEnd();
					 case 7:
						return paramSQLprcodes[7].Value.ToString().TrimEnd();
					 case 8:
						return paramSQLprcodes[8].Value.ToString().TrimEnd();
					 case 9:
						return paramSQLprcodes[9].Value.ToString().TrimEnd();
					 case 10:
						return paramSQLprcodes[10].Value.ToString().TrimEnd();
					 case 11:
						return paramSQLprcodes[11].Value.ToString().TrimEnd();
					 case 12:
						return paramSQLprcodes[12].Value.ToString().TrimEnd();
					 case 13:
						return Convert.ToDecimal(paramSQLprcodes[13].Value);
					 case 14:
						return Convert.ToDecimal(paramSQLprcodes[14].Value);
					 case 15:
						return Convert.ToDecimal(paramSQLprcodes[15].Value);
					 case 16:
						return paramSQLprcodes[16].Value.ToString().TrimEnd();
					 case 17:
						return paramSQLprcodes[17].Value.ToString().TrimEnd();
					 case 18:
						return paramSQLprcodes[18].Value.ToString().TrimEnd();
					 case 19:
						return paramSQLprcodes[19].Value.ToString().TrimEnd();
					 case 20:
						return paramSQLprcodes[20].Value.ToString().TrimEnd();
					 case 21:
						return paramSQLprcodes[21].Value.ToString().TrimEnd();
					 case 22:
						return paramSQLprcodes[22].Value.ToString().TrimEnd();
					 case 23:
						return paramSQLprcodes[23].Value.ToString().TrimEnd();
					 case 24:
						return paramSQLprcodes[24].Value.ToString().TrimEnd();
					 case 25:
						return Convert.ToDecimal(paramSQLprcodes[25].Value);
					 case 26:
						return paramSQLprcodes[26].Value.ToString().TrimEnd();
					 case 27:
						return paramSQLprcodes[27].Value.ToString().TrimEnd();
					 case 28:
						return Convert.ToDecimal(paramSQLprcodes[28].Value);
					 case 29:
						return paramSQLprcodes[29].Value.ToString().TrimEnd();
					 case 30:
						return paramSQLprcodes[30].Value.ToString().TrimEnd();
					 case 31:
						return Convert.ToDateTime(paramSQLprcodes[31].Value);
					 case 32:
						return Convert.ToDateTime(paramSQLprcodes[32].Value);
					 case 33:
						return Convert.ToDecimal(paramSQLprcodes[33].Value);
					 default:
						 // Any other index, such as -1 or 34, returns an empty string instead of
						 // throwing, so callers cannot tell a bad index from an empty text column.
						 return string.Empty;
				}
			}
			set {
				// Apart from the two date slots, values are stored as the given object with no
				// type conversion. An index outside 0 to 33 is ignored with no error.
				switch (index) {
					case 0:
						paramSQLprcodes[0].Value = value;
						break;
					case 1:
						paramSQLprcodes[1].Value = value;
						break;
					case 2:
						paramSQLprcodes[2].Value = value;
						break;
					case 3:
						paramSQLprcodes[3].Value = value;
						break;
					case 4:
						paramSQLprcodes[4].Value = value;
						break;
					case 5:
						paramSQLprcodes[5].Value = value;
						break;
					case 6:
						paramSQLprcodes[6].Value = value;
						break;
					case 7:
						paramSQLprcodes[7].Value = value;
						break;
					case 8:
						paramSQLprcodes[8].Value = value;
						break;
					case 9:
						paramSQLprcodes[9].Value = value;
						break;
					case 10:
						paramSQLprcodes[10].Value = value;
						break;
					case 11:
						paramSQLprcodes[11].Value = value;
						break;
					case 12:
						paramSQLprcodes[12].Value = value;
						break;
					case 13:
						paramSQLprcodes[13].Value = value;
						break;
					case 14:
						paramSQLprcodes[14].Value = value;
						break;
					case 15:
						paramSQLprcodes[15].Value = value;
						break;
					case 16:
						paramSQLprcodes[16].Value = value;
						break;
					case 17:
						paramSQLprcodes[17].Value = value;
						break;
					case 18:
						paramSQLprcodes[18].Value = value;
						break;
					case 19:
						paramSQLprcodes[19].Value = value;
						break;
					case 20:
						paramSQLprcodes[20].Value = value;
						break;
					case 21:
						paramSQLprcodes[21].Value = value;
						break;
					case 22:
						paramSQLprcodes[22].Value = value;
						break;
					case 23:
						paramSQLprcodes[23].Value = value;
						break;
					case 24:
						paramSQLprcodes[24].Value = value;
						break;
					case 25:
						paramSQLprcodes[25].Value = value;
						break;
					case 26:
						paramSQLprcodes[26].Value = value;
						break;
					case 27:
						paramSQLprcodes[27].Value = value;
						break;
					case 28:
						paramSQLprcodes[28].Value = value;
						break;
					case 29:
						paramSQLprcodes[29].Value = value;
						break;
					case 30:
						paramSQLprcodes[30].Value = value;
						break;
					case 31:
						// The same floor as the property setters. A null value converts to
						// DateTime.MinValue and so is stored as 1753-01-01, and a string that does
						// not parse as a date throws FormatException.
						paramSQLprcodes[31].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 32:
						// Same floor as case 31, applied to the second date slot.
						paramSQLprcodes[32].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
						break;
					case 33:
						// Stored unconverted, so a later read through PAY_RATE_NO or index 33 does
						// the decimal conversion.
						paramSQLprcodes[33].Value = value;
						break;
				}
			}
		}
	}
} // namespace Brarara
