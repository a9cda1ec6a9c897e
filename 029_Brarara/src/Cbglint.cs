/*
 * Holds one row of the cbglint table in a fixed array of 25 SQL parameters and moves it to and
 * from the database through the shared SqlInterface. Typed properties and an integer indexer read
 * and write the same array slots, so a slot's position is the column's identity throughout. Open
 * runs first to get the table number that the table calls here pass on. Find, Save and Reread then
 * load or store the whole array and set the found and status flags that callers read through
 * Found. Clear resets every slot to an empty or zero value and is also run by the constructor and
 * ZeroFile, while Utilities answers column metadata questions from the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
	/// <summary>
	/// Each instance keeps its own parameter array, so one instance holds one current row; callers
	/// sharing an instance share that row.
	/// </summary>
	public class Cbglint: AbstractTable {
	 /// <summary>
	 /// Connection layer handed in by the caller; every table operation here goes through it.
	 /// </summary>
	 internal SqlInterface SqlInterface;
		/// <summary>
		/// _found is the result of the last Find, Save or Reread; _status says whether the array
		/// holds a row that Reread may refresh. Clear, Close, Delete and ZeroFile reset both to
		/// false.
		/// </summary>
		internal bool _fileIsOpen, _found, _status;
		/// <summary>
		/// _tableNumber stays 0 until Open stores the handle returned for "cbglint"; _openStatus is
		/// 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that hits.
		/// </summary>
		internal int _tableNumber, _fileMode, _openStatus;
		internal Utilities Utilities = new Utilities(); //required for various functions within this class
		/// <summary>
		/// One slot per column; properties and the indexer address slots by position, so inserting
		/// or reordering a slot means renumbering every index that follows it.
		/// </summary>
		internal SqlParameter[] paramSQLcbglint = new SqlParameter[25];
		/// <summary>
		/// _baseDate is the value Clear puts in DATE; _sqlMinDate is the floor for DATE writes,
		/// matching the earliest value a SQL Server datetime column accepts.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"), _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
	internal string _fileName = "cbglint";
	/// <summary>
	/// Counted together with the 25 slots when Contains and Ordinal pass a column count; it is
	/// empty here, so that count is 25.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0];

	/// <summary>
	/// Sizes set the VarChar limits, for example 30 for DESCRIPTION, that MaxLength later reports;
	/// the Decimal, Int and DateTime slots carry no size.
	/// </summary>
	public Cbglint(ref SqlInterface SQLInt) {
	SqlInterface = SQLInt;
		paramSQLcbglint[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLcbglint[1] = new SqlParameter("@REC_TYPE", SqlDbType.VarChar, 1);
		paramSQLcbglint[2] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);
		paramSQLcbglint[3] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 2);
		paramSQLcbglint[4] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 10);
		paramSQLcbglint[5] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
		paramSQLcbglint[6] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
		paramSQLcbglint[7] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
		paramSQLcbglint[8] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
		paramSQLcbglint[9] = new SqlParameter("@DEBT_CREDITOR", SqlDbType.VarChar, 10);
		paramSQLcbglint[10] = new SqlParameter("@CREDIT_BRANCH", SqlDbType.VarChar, 5);
		paramSQLcbglint[11] = new SqlParameter("@CREDIT_ACCOUNT", SqlDbType.VarChar, 15);
		paramSQLcbglint[12] = new SqlParameter("@DEBIT_BRANCH", SqlDbType.VarChar, 5);
		paramSQLcbglint[13] = new SqlParameter("@DEBIT_ACCOUNT", SqlDbType.VarChar, 15);
		paramSQLcbglint[14] = new SqlParameter("@DATE", SqlDbType.DateTime);
		paramSQLcbglint[15] = new SqlParameter("@STATUS", SqlDbType.Decimal);
		paramSQLcbglint[16] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 10);
		paramSQLcbglint[17] = new SqlParameter("@FUTURE_FLAG", SqlDbType.VarChar, 1);
		paramSQLcbglint[18] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal);
		paramSQLcbglint[19] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal);
		paramSQLcbglint[20] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
		paramSQLcbglint[21] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);
		paramSQLcbglint[22] = new SqlParameter("@OS_AMOUNT", SqlDbType.Decimal);
		paramSQLcbglint[23] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		paramSQLcbglint[24] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 50);
		
				// Without this every Value would still be null, and the string getters'
				// Value.ToString() would throw before the first Find.
				Clear();
	}

/// <summary>
/// Strings become empty, numbers 0 and DATE becomes _baseDate, which is later than _sqlMinDate and
/// so needs no clamping. The database is not touched.
/// </summary>
public override void Clear() {
		paramSQLcbglint[0].Value = 0;
		paramSQLcbglint[1].Value = string.Empty;
		paramSQLcbglint[2].Value = string.Empty;
		paramSQLcbglint[3].Value = string.Empty;
		paramSQLcbglint[4].Value = string.Empty;
		paramSQLcbglint[5].Value = 0;
		paramSQLcbglint[6].Value = string.Empty;
		paramSQLcbglint[7].Value = string.Empty;
		paramSQLcbglint[8].Value = string.Empty;
		paramSQLcbglint[9].Value = string.Empty;
		paramSQLcbglint[10].Value = string.Empty;
		paramSQLcbglint[11].Value = string.Empty;
		paramSQLcbglint[12].Value = string.Empty;
		paramSQLcbglint[13].Value = string.Empty;
		paramSQLcbglint[14].Value = _baseDate;
		paramSQLcbglint[15].Value = 0;
		paramSQLcbglint[16].Value = string.Empty;
		paramSQLcbglint[17].Value = string.Empty;
		paramSQLcbglint[18].Value = 0;
		paramSQLcbglint[19].Value = 0;
		paramSQLcbglint[20].Value = 0;
		paramSQLcbglint[21].Value = 0;
		paramSQLcbglint[22].Value = 0;
		paramSQLcbglint[23].Value = 0;
		paramSQLcbglint[24].Value = string.Empty;
		_status = false; _found = false;
	}

/// <summary>
/// Only flags change: no SqlInterface call is made and the parameter array keeps the last row's
/// values; reopening means calling Open, which fetches the table number again.
/// </summary>
public override void Close() {
	
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}

	/// <summary>
	/// Deletes using the values currently in the array, then drops both flags whatever the outcome;
	/// the array is not cleared, so the deleted row's values stay readable.
	/// </summary>
	public override void Delete() {
	SqlInterface.SqlDeleteRecord(ref paramSQLcbglint, _tableNumber);
	_status = false; _found = false;
	}
	
	/// <summary>
	/// The six shorter overloads fill the outputs they lack with locals and forward to the
	/// seven-argument form, so every result comes from one place.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows) {
		int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
		int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
		int RowLength = 0, Flags = 0, FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
		int Flags = 0, FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	/// <summary>
	/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; the four counts come
	/// from SqlGetTableStats for _tableNumber, which is 0 if Open has not run.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
		Flags = 0; FileVersion = 1; CompressionTable = string.Empty;
		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}
	
	/// <summary>
	/// Forwards to the three-argument form and discards the FileMode it returns.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus) {
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}
	/// <summary>
	/// Reports the fixed name "cbglint" with the current _openStatus, for example 3 right after a
	/// successful Find.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
		Filename = _fileName; OpenStatus = _openStatus; FileMode = _fileMode;
	}
	
	/// <summary>
	/// SqlGetRecord is given the array to fill from the row chosen by relativeOperator and index.
	/// On a miss both flags and FOUND become false and _openStatus keeps its earlier value.
	/// </summary>
	public override void Find(ref bool FOUND, int relativeOperator, int index) {
	_found = SqlInterface.SqlGetRecord(ref paramSQLcbglint, _tableNumber, relativeOperator, index);
	_status = _found;
	if (_found) _openStatus = 3;
	FOUND = _found;
	}
	
	/// <summary>
	/// Stores the table handle that Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and
	/// Ordinal pass on. _status starts false, so Reread does nothing until a row is found or saved.
	/// </summary>
	public override void Open() {
	_tableNumber = SqlInterface.SqlOpenTable("cbglint");
	_fileIsOpen = true;
	_status = false;
	_openStatus = 1;
	}

	/// <summary>
	/// Does no work for this table; it returns at once.
	/// </summary>
	public override void Relate() {
		return;
	}
	
	/// <summary>
	/// Refreshes the row only when _status is true. When it is false, _found is left as it was and
	/// _status copies it.
	/// </summary>
	public override void Reread() {
	if(_status)
	_found = SqlInterface.SqlReread(ref paramSQLcbglint, _tableNumber);
	_status = _found;
	}
	
	/// <summary>
	/// SqlPutRecord is given the whole array; its result becomes both _found and _status, so after
	/// a successful save Reread can refresh the same row.
	/// </summary>
	public override void Save() {
	_found = SqlInterface.SqlPutRecord(ref paramSQLcbglint, _tableNumber);
	_status = _found;
	}
	
	/// <summary>
	/// Takes no table argument; unlocking is left to SqlInterface as a whole.
	/// </summary>
	public override void Unlock() {
	SqlInterface.SqlUnlock();
	}
	
/// <summary>
/// Empties the table, then resets the flags to their just-opened state with _openStatus 1 and
/// clears the array so no removed row stays in memory.
/// </summary>
public override void ZeroFile() {
	_found = SqlInterface.SqlTruncateTable(_tableNumber);
		_status = false;
		_found = false;
		_openStatus = 1;
	Clear();
	}

	/// <summary>
	/// Appends the values currently in the array, so calling it after each successful Find builds
	/// one DataTable row per record read.
	/// </summary>
	public void AddCurrentRowToTable(ref DataTable dt) {
	Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcbglint);
	}

	/// <summary>
	/// Looks the name up in SqlInterface.NexusFieldNames for this table number with a column count
	/// of 25 + 0 = 25, not in the parameter array, so it relies on Open having set _tableNumber.
	/// </summary>
	public bool Contains(string ColumnName) {
	return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLcbglint.Length + overlapFieldNumbers.Length));
	}

	/// <summary>
	/// Builds a DataTable named "cbglint" from the parameter definitions, whether or not a row is
	/// loaded.
	/// </summary>
	public DataTable CreateDataTable() {
		return Utilities.CreateDataTable(_fileName, ref paramSQLcbglint);
	}
	
	/// <summary>
	/// Reflects the last Find, Save or Reread, and is false after Clear, Close, Delete or ZeroFile.
	/// </summary>
	public bool Found() {
		return _found;
	}
	
	/// <summary>
	/// MaxLength, Precision and Scale read the parameter definitions, whereas Contains and Ordinal
	/// consult the field-name list held by SqlInterface.
	/// </summary>
	public int MaxLength(string ColumnName) {
	return Utilities.MaxLength(ColumnName, ref paramSQLcbglint);
	}

	public int Ordinal(string ColumnName) {
	return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLcbglint.Length + overlapFieldNumbers.Length));
	}

	public int Precision(string ColumnName) {
	return Utilities.Precision(ColumnName, ref paramSQLcbglint);
	}

	public int Scale(string ColumnName) {
	return Utilities.Scale(ColumnName, ref paramSQLcbglint);
	}
	
	public int TableNumber() {
		return _tableNumber;
	}
	
	/// <summary>
	/// Getters convert the stored object on every read, so a value put in slot 0 through the
	/// indexer must be convertible by Convert.ToInt32.
	/// </summary>
	public int RECNUM {
	get { return Convert.ToInt32(paramSQLcbglint[0].Value); }
	set { paramSQLcbglint[0].Value = value; }
	}
	
	/// <summary>
	/// String getters strip trailing spaces, so "AB   " reads back as "AB"; setters store the value
	/// untouched and do not enforce the VarChar length.
	/// </summary>
	public string REC_TYPE {
	get { return paramSQLcbglint[1].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[1].Value = value; }
	}
	
	public string BANK_ACCOUNT {
	get { return paramSQLcbglint[2].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[2].Value = value; }
	}
	
	public string TRAN_TYPE {
	get { return paramSQLcbglint[3].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[3].Value = value; }
	}
	
	public string TRAN_NO {
	get { return paramSQLcbglint[4].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[4].Value = value; }
	}
	
	public decimal LINE_NO {
	get { return Convert.ToDecimal(paramSQLcbglint[5].Value); }
	set { paramSQLcbglint[5].Value = value; }
	}
	
	public string BRANCH {
	get { return paramSQLcbglint[6].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[6].Value = value; }
	}
	
	public string DISSECTION {
	get { return paramSQLcbglint[7].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[7].Value = value; }
	}
	
	public string DESCRIPTION {
	get { return paramSQLcbglint[8].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[8].Value = value; }
	}
	
	public string DEBT_CREDITOR {
	get { return paramSQLcbglint[9].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[9].Value = value; }
	}
	
	public string CREDIT_BRANCH {
	get { return paramSQLcbglint[10].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[10].Value = value; }
	}
	
	public string CREDIT_ACCOUNT {
	get { return paramSQLcbglint[11].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[11].Value = value; }
	}
	
	public string DEBIT_BRANCH {
	get { return paramSQLcbglint[12].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[12].Value = value; }
	}
	
	public string DEBIT_ACCOUNT {
	get { return paramSQLcbglint[13].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[13].Value = value; }
	}
	
	/// <summary>
	/// Writes at or before _sqlMinDate are replaced with it: DateTime.MinValue (0001-01-01) is
	/// stored as 1753-01-01, while Clear's 1900-01-01 passes through unchanged.
	/// </summary>
	public DateTime DATE {
	get { return Convert.ToDateTime(paramSQLcbglint[14].Value); }
	set { paramSQLcbglint[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
	}
	
	public decimal STATUS {
	get { return Convert.ToDecimal(paramSQLcbglint[15].Value); }
	set { paramSQLcbglint[15].Value = value; }
	}
	
	public string SOURCE {
	get { return paramSQLcbglint[16].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[16].Value = value; }
	}
	
	public string FUTURE_FLAG {
	get { return paramSQLcbglint[17].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[17].Value = value; }
	}
	
	public decimal TAX_AMOUNT {
	get { return Convert.ToDecimal(paramSQLcbglint[18].Value); }
	set { paramSQLcbglint[18].Value = value; }
	}
	
	public decimal TAX_NR_AMOUNT {
	get { return Convert.ToDecimal(paramSQLcbglint[19].Value); }
	set { paramSQLcbglint[19].Value = value; }
	}
	
	public decimal AMOUNT {
	get { return Convert.ToDecimal(paramSQLcbglint[20].Value); }
	set { paramSQLcbglint[20].Value = value; }
	}
	
	public decimal EXCHANGE_RATE {
	get { return Convert.ToDecimal(paramSQLcbglint[21].Value); }
	set { paramSQLcbglint[21].Value = value; }
	}
	
	public decimal OS_AMOUNT {
	get { return Convert.ToDecimal(paramSQLcbglint[22].Value); }
	set { paramSQLcbglint[22].Value = value; }
	}
	
	public decimal EDIT_STATUS {
	get { return Convert.ToDecimal(paramSQLcbglint[23].Value); }
	set { paramSQLcbglint[23].Value = value; }
	}
	
	public string SPARE_STR {
	get { return paramSQLcbglint[24].Value.ToString().TrimEnd(); }
	set { paramSQLcbglint[24].Value = value; }
	}
	/// <summary>
	/// Position-based access to the same 25 slots for code that loops over columns; each index
	/// returns, boxed, the same converted value as its named property.
	/// </summary>
	public object this[int index] {
        get {
            switch (index) {
                case 0: return Convert.ToInt32(paramSQLcbglint[0].Value);
                case 1: return paramSQLcbglint[1].Value.ToString().TrimEnd();
                case 2: return paramSQLcbglint[2].Value.ToString().TrimEnd();
                case 3: return paramSQLcbglint[3].Value.ToString().TrimEnd();
                case 4: return paramSQLcbglint[4].Value.ToString().TrimEnd();
                case 5: return Convert.ToDecimal(paramSQLcbglint[5].Value);
                case 6: return paramSQLcbglint[6].Value.ToString().TrimEnd();
                case 7: return paramSQLcbglint[7].Value.ToString().TrimEnd();
                case 8: return paramSQLcbglint[8].Value.ToString().TrimEnd();
                case 9: return paramSQLcbglint[9].Value.ToString().TrimEnd();
                case 10: return paramSQLcbglint[10].Value.ToString().TrimEnd();
                case 11: return paramSQLcbglint[11].Value.ToString().TrimEnd();
                case 12: return paramSQLcbglint[12].Value.ToString().TrimEnd();
                case 13: return paramSQLcbglint[13].Value.ToString().TrimEnd();
                case 14: return Convert.ToDateTime(paramSQLcbglint[14].Value);
                case 15: return Convert.ToDecimal(paramSQLcbglint[15].Value);
                case 16: return paramSQLcbglint[16].Value.ToString().TrimEnd();
                case 17: return paramSQLcbglint[17].Value.ToString().TrimEnd();
                case 18: return Convert.ToDecimal(paramSQLcbglint[18].Value);
                case 19: return Convert.ToDecimal(paramSQLcbglint[19].Value);
                case 20: return Convert.ToDecimal(paramSQLcbglint[20].Value);
                case 21: return Convert.ToDecimal(paramSQLcbglint[21].Value);
                case 22: return Convert.ToDecimal(paramSQLcbglint[22].Value);
                case 23: return Convert.ToDecimal(paramSQLcbglint[23].Value);
                case 24: return paramSQLcbglint[24].Value.ToString().TrimEnd();
                // Indexes outside 0 to 24 read as an empty string rather than throwing.
                default:
                    return string.Empty;
            }
        }
        // Unlike the typed properties, any object is accepted and stored as is, except in slot 14;
        // a mismatched type shows up only when a getter converts it, as Convert.ToDecimal on a
        // non-numeric string throws FormatException. Indexes outside 0 to 24 are ignored.
        set {
            switch (index) {
                case 0: paramSQLcbglint[0].Value = value;
                    break;
                case 1: paramSQLcbglint[1].Value = value;
                    break;
                case 2: paramSQLcbglint[2].Value = value;
                    break;
                case 3: paramSQLcbglint[3].Value = value;
                    break;
                case 4: paramSQLcbglint[4].Value = value;
                    break;
                case 5: paramSQLcbglint[5].Value = value;
                    break;
                case 6: paramSQLcbglint[6].Value = value;
                    break;
                case 7: paramSQLcbglint[7].Value = value;
                    break;
                case 8: paramSQLcbglint[8].Value = value;
                    break;
                case 9: paramSQLcbglint[9].Value = value;
                    break;
                case 10: paramSQLcbglint[10].Value = value;
                    break;
                case 11: paramSQLcbglint[11].Value = value;
                    break;
                case 12: paramSQLcbglint[12].Value = value;
                    break;
                case 13: paramSQLcbglint[13].Value = value;
                    break;
                // Same date floor as DATE; Convert.ToDateTime throws if value is neither a date
                // nor a parsable date string, so such a value never reaches the slot.
                case 14: paramSQLcbglint[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 15: paramSQLcbglint[15].Value = value;
                    break;
                case 16: paramSQLcbglint[16].Value = value;
                    break;
                case 17: paramSQLcbglint[17].Value = value;
                    break;
                case 18: paramSQLcbglint[18].Value = value;
                    break;
                case 19: paramSQLcbglint[19].Value = value;
                    break;
                case 20: paramSQLcbglint[20].Value = value;
                    break;
                case 21: paramSQLcbglint[21].Value = value;
                    break;
                case 22: paramSQLcbglint[22].Value = value;
                    break;
                case 23: paramSQLcbglint[23].Value = value;
                    break;
                case 24: paramSQLcbglint[24].Value = value;
                    break;
            }
        }
	}
	}
}
