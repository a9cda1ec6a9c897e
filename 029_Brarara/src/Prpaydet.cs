/*
 * Holds one row of the prpaydet SQL table in memory and moves it to and from the database through
 * SqlInterface. Each column value lives in one slot of a 16-element SqlParameter array; the typed
 * properties and the integer indexer read and write that array, and the record calls hand the
 * whole array to SqlInterface. Open must run before the table-based calls, since it supplies the
 * table number they all pass on. The flags _found and _status record whether the last call reached
 * a row; Reread, Clear and ZeroFile depend on them. Column metadata queries go to Utilities with
 * the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
public class Prpaydet : AbstractTable {
	internal SqlInterface SqlInterface;
	/// <summary>
	/// The slot order is the column ordinal: the constructor, properties, indexer and Clear all use
	/// positions 0 to 15. Its length also counts toward the field total passed in Contains and
	/// Ordinal.
	/// </summary>
	internal SqlParameter[] paramSQLprpaydet = new SqlParameter[16];
	internal Utilities Utilities = new Utilities();
	internal DateTime _baseDate;
	internal DateTime _sqlMinDate;
	internal string _fileName;
	internal bool _fileIsOpen;
	internal bool _found;
	internal bool _status;
	internal int _fileMode;
	/// <summary>
	/// Set to 0 by Close, 1 by Open and ZeroFile, and 3 after a Find that hits a row; FileStat
	/// reports it to callers.
	/// </summary>
	internal int _openStatus;
	internal int _tableNumber;
	/// <summary>
	/// Empty, so Contains and Ordinal pass a field total of exactly 16.
	/// </summary>
	internal int[] overlapFieldNumbers = new int[0];

	/// <summary>
	/// Sets each parameter's SQL type and varchar length, then calls Clear so that no Value is
	/// null. The string getters call ToString on Value, which would throw on null.
	/// </summary>
	public Prpaydet(ref SqlInterface SQLInt) {
		SqlInterface = SQLInt;
		paramSQLprpaydet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLprpaydet[1] = new SqlParameter("@EMPLOYEE_CODE", SqlDbType.VarChar, 10);
		paramSQLprpaydet[2] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
		paramSQLprpaydet[3] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
		paramSQLprpaydet[4] = new SqlParameter("@BANK", SqlDbType.VarChar, 5);
		paramSQLprpaydet[5] = new SqlParameter("@ACCT_BSB", SqlDbType.VarChar, 15);
		paramSQLprpaydet[6] = new SqlParameter("@ACCT_NO", SqlDbType.VarChar, 20);
		paramSQLprpaydet[7] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
		paramSQLprpaydet[8] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
		paramSQLprpaydet[9] = new SqlParameter("@PAY_METHOD", SqlDbType.VarChar, 1);
		paramSQLprpaydet[10] = new SqlParameter("@THIS_PAY", SqlDbType.Decimal);
		paramSQLprpaydet[11] = new SqlParameter("@EFT_REFERENCE", SqlDbType.VarChar, 18);
		paramSQLprpaydet[12] = new SqlParameter("@TRAN_CODE", SqlDbType.VarChar, 5);
		paramSQLprpaydet[13] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		paramSQLprpaydet[14] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
		paramSQLprpaydet[15] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
		_baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		_sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		_fileName = "prpaydet";
		Clear();
	}

	public int RECNUM {
		// Convert.ToInt32 accepts whatever object the slot holds, such as the int 0 from Clear or
		// a value set through the indexer.
		get { return Convert.ToInt32(paramSQLprpaydet[0].Value); }
		set { paramSQLprpaydet[0].Value = value; }
	}

	public string EMPLOYEE_CODE {
		// String getters trim trailing spaces, so a stored "E01       " reads back as "E01".
		// Setters store the value as given, with no trimming or length check.
		get { return paramSQLprpaydet[1].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[1].Value = value; }
	}

	public string BRANCH {
		get { return paramSQLprpaydet[2].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[2].Value = value; }
	}

	public decimal LINE_NO {
		// Convert.ToDecimal turns the int 0 stored by Clear into 0m.
		get { return Convert.ToDecimal(paramSQLprpaydet[3].Value); }
		set { paramSQLprpaydet[3].Value = value; }
	}

	public string BANK {
		get { return paramSQLprpaydet[4].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[4].Value = value; }
	}

	public string ACCT_BSB {
		get { return paramSQLprpaydet[5].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[5].Value = value; }
	}

	public string ACCT_NO {
		get { return paramSQLprpaydet[6].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[6].Value = value; }
	}

	public string TYPE {
		get { return paramSQLprpaydet[7].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[7].Value = value; }
	}

	public decimal AMOUNT {
		get { return Convert.ToDecimal(paramSQLprpaydet[8].Value); }
		set { paramSQLprpaydet[8].Value = value; }
	}

	public string PAY_METHOD {
		get { return paramSQLprpaydet[9].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[9].Value = value; }
	}

	public decimal THIS_PAY {
		get { return Convert.ToDecimal(paramSQLprpaydet[10].Value); }
		set { paramSQLprpaydet[10].Value = value; }
	}

	public string EFT_REFERENCE {
		get { return paramSQLprpaydet[11].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[11].Value = value; }
	}

	public string TRAN_CODE {
		get { return paramSQLprpaydet[12].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[12].Value = value; }
	}

	public decimal EDIT_STATUS {
		get { return Convert.ToDecimal(paramSQLprpaydet[13].Value); }
		set { paramSQLprpaydet[13].Value = value; }
	}

	public decimal SPARE_NUM_1 {
		get { return Convert.ToDecimal(paramSQLprpaydet[14].Value); }
		set { paramSQLprpaydet[14].Value = value; }
	}

	public string SPARE_STR {
		get { return paramSQLprpaydet[15].Value.ToString().TrimEnd(); }
		set { paramSQLprpaydet[15].Value = value; }
	}

	/// <summary>
	/// Positions match the array slots and the named properties, and the getter applies the same
	/// conversions. An index outside 0 to 15 reads as string.Empty, and a write to it is ignored
	/// without error. The setter stores the object unconverted, so the type is only checked when it
	/// is read back.
	/// </summary>
	public object this[int index] {
		get {
			switch (index) {
				case 0: return Convert.ToInt32(paramSQLprpaydet[0].Value);
				case 1: return paramSQLprpaydet[1].Value.ToString().TrimEnd();
				case 2: return paramSQLprpaydet[2].Value.ToString().TrimEnd();
				case 3: return Convert.ToDecimal(paramSQLprpaydet[3].Value);
				case 4: return paramSQLprpaydet[4].Value.ToString().TrimEnd();
				case 5: return paramSQLprpaydet[5].Value.ToString().TrimEnd();
				case 6: return paramSQLprpaydet[6].Value.ToString().TrimEnd();
				case 7: return paramSQLprpaydet[7].Value.ToString().TrimEnd();
				case 8: return Convert.ToDecimal(paramSQLprpaydet[8].Value);
				case 9: return paramSQLprpaydet[9].Value.ToString().TrimEnd();
				case 10: return Convert.ToDecimal(paramSQLprpaydet[10].Value);
				case 11: return paramSQLprpaydet[11].Value.ToString().TrimEnd();
				case 12: return paramSQLprpaydet[12].Value.ToString().TrimEnd();
				case 13: return Convert.ToDecimal(paramSQLprpaydet[13].Value);
				case 14: return Convert.ToDecimal(paramSQLprpaydet[14].Value);
				case 15: return paramSQLprpaydet[15].Value.ToString().TrimEnd();
				default: return string.Empty;
			}
		}
		set {
			switch (index) {
				case 0: paramSQLprpaydet[0].Value = value; break;
				case 1: paramSQLprpaydet[1].Value = value; break;
				case 2: paramSQLprpaydet[2].Value = value; break;
				case 3: paramSQLprpaydet[3].Value = value; break;
				case 4: paramSQLprpaydet[4].Value = value; break;
				case 5: paramSQLprpaydet[5].Value = value; break;
				case 6: paramSQLprpaydet[6].Value = value; break;
				case 7: paramSQLprpaydet[7].Value = value; break;
				case 8: paramSQLprpaydet[8].Value = value; break;
				case 9: paramSQLprpaydet[9].Value = value; break;
				case 10: paramSQLprpaydet[10].Value = value; break;
				case 11: paramSQLprpaydet[11].Value = value; break;
				case 12: paramSQLprpaydet[12].Value = value; break;
				case 13: paramSQLprpaydet[13].Value = value; break;
				case 14: paramSQLprpaydet[14].Value = value; break;
				case 15: paramSQLprpaydet[15].Value = value; break;
			}
		}
	}

	/// <summary>
	/// Numeric slots get 0 and string slots get string.Empty. Both flags are reset, so Found
	/// returns false until the next successful read or save.
	/// </summary>
	public override void Clear() {
		paramSQLprpaydet[0].Value = 0;
		paramSQLprpaydet[1].Value = string.Empty;
		paramSQLprpaydet[2].Value = string.Empty;
		paramSQLprpaydet[3].Value = 0;
		paramSQLprpaydet[4].Value = string.Empty;
		paramSQLprpaydet[5].Value = string.Empty;
		paramSQLprpaydet[6].Value = string.Empty;
		paramSQLprpaydet[7].Value = string.Empty;
		paramSQLprpaydet[8].Value = 0;
		paramSQLprpaydet[9].Value = string.Empty;
		paramSQLprpaydet[10].Value = 0;
		paramSQLprpaydet[11].Value = string.Empty;
		paramSQLprpaydet[12].Value = string.Empty;
		paramSQLprpaydet[13].Value = 0;
		paramSQLprpaydet[14].Value = 0;
		paramSQLprpaydet[15].Value = string.Empty;
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Resets only local state; no SqlInterface call is made, and _tableNumber keeps its value.
	/// </summary>
	public override void Close() {
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}

	/// <summary>
	/// Passes the whole buffer, so SqlInterface works from the current slot values. Afterwards the
	/// flags are false, but the values remain in the buffer.
	/// </summary>
	public override void Delete() {
		SqlInterface.SqlDeleteRecord(ref paramSQLprpaydet, _tableNumber);
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Each shorter overload fills the outputs it lacks with local variables and calls the
	/// seven-argument form, so callers receive only the values they asked for.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows) {
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
		int Flags = 0;
		int FileVersion = 0;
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
	/// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty. Only the four
	/// counts come from SqlGetTableStats.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;
		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}

	/// <summary>
	/// Reports the fixed name "prpaydet" together with the current _openStatus and _fileMode.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus) {
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}

	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}

	/// <summary>
	/// relativeOperator and index go straight to SqlGetRecord, which fills the buffer. Its result
	/// is copied into _found, _status and FOUND. A miss leaves _openStatus at its earlier value.
	/// </summary>
	public override void Find(ref bool FOUND, int relativeOperator, int index) {
		_found = SqlInterface.SqlGetRecord(ref paramSQLprpaydet, _tableNumber, relativeOperator, index);
		_status = _found;
		if (_found == true) {
			_openStatus = 3;
		}
		FOUND = _found;
	}

	/// <summary>
	/// The table number comes from SqlOpenTable by name and is reused by every later record call.
	/// _status is set false, so Reread does nothing until a Find or Save succeeds.
	/// </summary>
	public override void Open() {
		_tableNumber = SqlInterface.SqlOpenTable("prpaydet");
		_fileIsOpen = true;
		_status = false;
		_openStatus = 1;
	}

	public override void Relate() {
	}

	/// <summary>
	/// When _status is false, SqlReread is not called and _status takes the current _found value.
	/// For example, after Find succeeds and Open runs again, _status becomes true with no database
	/// call.
	/// </summary>
	public override void Reread() {
		if (_status == true) {
			_found = SqlInterface.SqlReread(ref paramSQLprpaydet, _tableNumber);
		}
		_status = _found;
	}

	/// <summary>
	/// Whatever SqlPutRecord returns becomes both flags. A true result lets a later Reread refresh
	/// the buffer.
	/// </summary>
	public override void Save() {
		_found = SqlInterface.SqlPutRecord(ref paramSQLprpaydet, _tableNumber);
		_status = _found;
	}

	public override void Unlock() {
		SqlInterface.SqlUnlock();
	}

	/// <summary>
	/// The SqlTruncateTable result is not kept: both flags end false, _openStatus returns to 1 as
	/// after Open, and Clear empties the buffer.
	/// </summary>
	public override void ZeroFile() {
		_found = SqlInterface.SqlTruncateTable(_tableNumber);
		_status = false;
		_found = false;
		_openStatus = 1;
		Clear();
	}

	/// <summary>
	/// Appends the current slot values as a row of dt through Utilities.
	/// </summary>
	public void AddCurrentRowToTable(ref DataTable dt) {
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprpaydet);
	}

	public bool Contains(string ColumnName) {
		// The name is looked up in SqlInterface.NexusFieldNames for this table number, with a
		// field total of 16.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprpaydet.Length + overlapFieldNumbers.Length);
	}

	/// <summary>
	/// Builds a DataTable named "prpaydet" whose columns come from the parameter definitions.
	/// </summary>
	public DataTable CreateDataTable() {
		return Utilities.CreateDataTable(_fileName, ref paramSQLprpaydet);
	}

	public bool Found() {
		return _found;
	}

	/// <summary>
	/// MaxLength, Precision and Scale are read by Utilities from the parameter definitions set in
	/// the constructor, not from the database.
	/// </summary>
	public int MaxLength(string ColumnName) {
		return Utilities.MaxLength(ColumnName, ref paramSQLprpaydet);
	}

	public int Ordinal(string ColumnName) {
		// Uses the same name lookup and field total as Contains.
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprpaydet.Length + overlapFieldNumbers.Length);
	}

	public int Precision(string ColumnName) {
		return Utilities.Precision(ColumnName, ref paramSQLprpaydet);
	}

	public int Scale(string ColumnName) {
		return Utilities.Scale(ColumnName, ref paramSQLprpaydet);
	}

	/// <summary>
	/// Returns the number assigned by Open, or 0 if Open has not yet run.
	/// </summary>
	public int TableNumber() {
		return _tableNumber;
	}

}
}
