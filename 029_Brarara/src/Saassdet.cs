/*
 * Holds one row of the saassdet SQL table as 24 SqlParameter objects, with typed properties that
 * read and write their values. The table operations (Open, Find, Save, Delete, Reread, ZeroFile)
 * hand this same parameter array by reference to SqlInterface, so whatever the properties hold is
 * what those calls receive. Open must run first, because it sets _tableNumber and every later
 * database call uses it. _found and _status record whether the last fetch or save succeeded, and
 * Reread only queries when _status is set. COMP_CODE and COMP_DESC have no parameter of their own;
 * they are fixed slices of LINE_DESCRIP, so the indexer exposes 26 columns over 24 stored values.
 */
using Brarara;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
public class Saassdet : AbstractTable
{
	
	/// <summary>
	/// Table name passed to SqlOpenTable in Open. _fileName holds the same text, but it is only
	/// reported by FileStat and used to name the DataTable.
	/// </summary>
	const string tableName = "saassdet";

	/// <summary>
	/// Shared database helper that the constructor receives. Every read, write, delete and stats
	/// call goes through it.
	/// </summary>
	internal SqlInterface SqlInterface;
	/// <summary>
	/// Set by Open and cleared by Close.
	/// </summary>
	internal bool _fileIsOpen;
	/// <summary>
	/// Result of the last Find, Save or Reread. Found() returns it.
	/// </summary>
	internal bool _found;
	/// <summary>
	/// When false, Reread skips the database call. Only a successful Find, Save or Reread leaves it
	/// true.
	/// </summary>
	internal bool _status;
	/// <summary>
	/// Handle returned by SqlOpenTable. It stays 0 until Open runs, and every SqlInterface call in
	/// this class passes it.
	/// </summary>
	internal int _tableNumber;
	/// <summary>
	/// Only read here, by FileStat.
	/// </summary>
	internal int _fileMode;
	/// <summary>
	/// 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds.
	/// </summary>
	internal int _openStatus;
	internal Utilities Utilities = new Utilities();
	/// <summary>
	/// Values for the 24 stored columns. Array positions differ from indexer column numbers after
	/// 6: parameter 7 (PROD_GROUP) is column 9, because columns 7 and 8 are the LINE_DESCRIP
	/// slices.
	/// </summary>
	internal SqlParameter[] paramSQLsaassdet = new SqlParameter[24];
	internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"); // the first date expressible with DateTime
	internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00"); // the first date (with default time) expressible with SQL DateTime
	internal string _fileName = "saassdet";
	/// <summary>
	/// Indexer positions of the two slice columns. Contains and Ordinal add this length to the
	/// parameter count, giving 24 + 2 = 26 columns.
	/// </summary>
	internal int[] overlapFieldNumbers = { 7, 8 };	
	
	/// <summary>
	/// Fixes each parameter's SQL type and, for VarChar, its maximum length. The Clear call is
	/// needed: a new SqlParameter has a null Value, and the string getters call ToString on it,
	/// which would throw before any row was loaded.
	/// </summary>
	public Saassdet(ref SqlInterface SQLInt) {
		SqlInterface = SQLInt;

		paramSQLsaassdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		paramSQLsaassdet[1] = new SqlParameter("@ASS_CODE", SqlDbType.VarChar, 25);
		paramSQLsaassdet[2] = new SqlParameter("@ASS_BATCH", SqlDbType.VarChar, 20);
		paramSQLsaassdet[3] = new SqlParameter("@ASS_OCC", SqlDbType.Decimal);
		paramSQLsaassdet[4] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
		paramSQLsaassdet[5] = new SqlParameter("@LINE_TYPE", SqlDbType.VarChar, 1);
		paramSQLsaassdet[6] = new SqlParameter("@LINE_DESCRIP", SqlDbType.VarChar, 85);
		paramSQLsaassdet[7] = new SqlParameter("@PROD_GROUP", SqlDbType.VarChar, 5);
		paramSQLsaassdet[8] = new SqlParameter("@MACHINE", SqlDbType.VarChar, 10);
		paramSQLsaassdet[9] = new SqlParameter("@OCCURENCE", SqlDbType.Decimal);
		paramSQLsaassdet[10] = new SqlParameter("@STATUS", SqlDbType.VarChar, 1);
		paramSQLsaassdet[11] = new SqlParameter("@QTY", SqlDbType.Decimal);
		paramSQLsaassdet[12] = new SqlParameter("@USE", SqlDbType.VarChar, 1);
		paramSQLsaassdet[13] = new SqlParameter("@FIXED_OH", SqlDbType.VarChar, 1);
		paramSQLsaassdet[14] = new SqlParameter("@PREREQ_PROCESS", SqlDbType.VarChar, 25);
		paramSQLsaassdet[15] = new SqlParameter("@INWARD_PROCESS", SqlDbType.VarChar, 25);
		paramSQLsaassdet[16] = new SqlParameter("@OUTWARD_QTY", SqlDbType.Decimal);
		paramSQLsaassdet[17] = new SqlParameter("@OUTWARD_PROP", SqlDbType.Decimal);
		paramSQLsaassdet[18] = new SqlParameter("@THRUPUT_CONV", SqlDbType.Decimal);
		paramSQLsaassdet[19] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		paramSQLsaassdet[20] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
		paramSQLsaassdet[21] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
		paramSQLsaassdet[22] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
		paramSQLsaassdet[23] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
		// Clear Fields
		this.Clear();
	}
	/// <summary>
	/// Gives each value a type-matching default (0 or empty string) and drops both flags, so Reread
	/// does nothing until a later Find or Save succeeds.
	/// </summary>
	public override void Clear()
	{
		paramSQLsaassdet[0].Value = 0;
		paramSQLsaassdet[1].Value = string.Empty;
		paramSQLsaassdet[2].Value = string.Empty;
		paramSQLsaassdet[3].Value = 0;
		paramSQLsaassdet[4].Value = 0;
		paramSQLsaassdet[5].Value = string.Empty;
		paramSQLsaassdet[6].Value = string.Empty;
		paramSQLsaassdet[7].Value = string.Empty;
		paramSQLsaassdet[8].Value = string.Empty;
		paramSQLsaassdet[9].Value = 0;
		paramSQLsaassdet[10].Value = string.Empty;
		paramSQLsaassdet[11].Value = 0;
		paramSQLsaassdet[12].Value = string.Empty;
		paramSQLsaassdet[13].Value = string.Empty;
		paramSQLsaassdet[14].Value = string.Empty;
		paramSQLsaassdet[15].Value = string.Empty;
		paramSQLsaassdet[16].Value = 0;
		paramSQLsaassdet[17].Value = 0;
		paramSQLsaassdet[18].Value = 0;
		paramSQLsaassdet[19].Value = 0;
		paramSQLsaassdet[20].Value = 0;
		paramSQLsaassdet[21].Value = 0;
		paramSQLsaassdet[22].Value = 0;
		paramSQLsaassdet[23].Value = string.Empty;
		_status = false;
		_found = false;
	}
	/// <summary>
	/// Only resets flags. It makes no SqlInterface call, and it leaves the field values and
	/// _tableNumber unchanged.
	/// </summary>
	public override void Close()
	{
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
	}
	/// <summary>
	/// The delete is driven by the current parameter values, so it acts on whatever row they
	/// describe. Both flags are cleared afterwards whatever the outcome, but the field values are
	/// kept.
	/// </summary>
	public override void Delete()
	{
		SqlInterface.SqlDeleteRecord(ref paramSQLsaassdet, _tableNumber);
		_status = false;
		_found = false;
	}

	/// <summary>
	/// Each shorter FileDef overload fills the arguments it lacks with throwaway locals and
	/// forwards to the seven-argument version. Values written to those locals are discarded.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows)
	{
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
	{
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
	{
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
	{
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
	{
		int FileVersion = 0;
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
	{
		string CompressionTable = string.Empty;

		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	/// <summary>
	/// Flags, FileVersion and CompressionTable are always set to fixed values (0, 1, empty). Only
	/// the row, column and length figures come from SqlGetTableStats.
	/// </summary>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
	{
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;

		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}

	/// <summary>
	/// Supplies a throwaway FileMode local and forwards to the three-argument overload.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus)
	{
		Int32 FileMode = 0;

		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}

	/// <summary>
	/// Reports the cached state only; no database call is made.
	/// </summary>
	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
	{
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
	}

	/// <summary>
	/// relativeOperator and index are passed through unchanged to SqlGetRecord. On success
	/// _openStatus becomes 3 and _status true, which enables Reread. On failure _openStatus is left
	/// as it was.
	/// </summary>
	public override void Find(ref bool FOUND, int relativeOperator, int index)
	{
		
		_found = SqlInterface.SqlGetRecord(ref paramSQLsaassdet, _tableNumber, relativeOperator, index);
		// Copied from SQLReread()
		_status = _found;	
		if(_found) {
			_openStatus = 3;
		}

		FOUND = _found;

	}

	/// <summary>
	/// Must precede any other table operation, because it obtains _tableNumber. _status is reset so
	/// that Reread will not query before a row is found.
	/// </summary>
	public override void Open()
	{
		_tableNumber = SqlInterface.SqlOpenTable(tableName);
		_fileIsOpen = true;
		_status = false;
		_openStatus = 1;
	}

	/// <summary>
	/// Has no effect; this table defines no links.
	/// </summary>
	public override void Relate()
	{
        // Links are not used
	}

	/// <summary>
	/// When _status is false no query runs, and _status then simply takes the current _found value.
	/// </summary>
	public override void Reread()
	{
		if(_status) {
			_found = SqlInterface.SqlReread(ref paramSQLsaassdet, _tableNumber);
		}
		_status = _found;
	}

	/// <summary>
	/// The SqlPutRecord result becomes both _found and _status, so a successful save allows an
	/// immediate Reread.
	/// </summary>
	public override void Save()
	{
		_found = SqlInterface.SqlPutRecord(ref paramSQLsaassdet, _tableNumber);
		_status = _found;
	}

	/// <summary>
	/// Passes no table number, so any lock handling is left entirely to SqlInterface.
	/// </summary>
	public override void Unlock()
	{
		SqlInterface.SqlUnlock();
	}

	/// <summary>
	/// Ends in the same state however the truncate went: both flags false, _openStatus 1, and the
	/// buffer reset by Clear.
	/// </summary>
	public override void ZeroFile()
	{
		_found = SqlInterface.SqlTruncateTable(_tableNumber);
		_status = false;
		_found = false;
		_openStatus = 1;
		Clear();
	}

	/// <summary>
	/// Appends the current parameter values as a row of dt. The conversion is done by Utilities.
	/// </summary>
	public void AddCurrentRowToTable(ref System.Data.DataTable dt)
	{
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaassdet);
	}

	public bool Contains(string ColumnName)
	{
		// Looks the name up in SqlInterface.NexusFieldNames for this table, across all 26 columns,
		// so the slice columns count too.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaassdet.Length + overlapFieldNumbers.Length);
	}

	public DataTable CreateDataTable()
	{
		// Built from the parameter array alone, so the table gets the 24 stored columns only,
		// named after _fileName.
		return Utilities.CreateDataTable(_fileName, ref paramSQLsaassdet);
	}

	public bool Found()
	{
		return _found;
	}

	public int MaxLength(string ColumnName)
	{
		// MaxLength, Precision and Scale read metadata from the parameter array, so they cover the
		// 24 stored columns only.
		return Utilities.MaxLength(ColumnName, ref paramSQLsaassdet);
	}

	public int Ordinal(string ColumnName)
	{
		// Uses the same 26-column name lookup as Contains, so the position it returns follows
		// column numbering, not parameter positions.
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaassdet.Length + overlapFieldNumbers.Length);
	}

	public int Precision(string ColumnName)
	{
		return Utilities.Precision(ColumnName, ref paramSQLsaassdet);
	}

	public int Scale(string ColumnName)
	{
		return Utilities.Scale(ColumnName, ref paramSQLsaassdet);
	}

	public int TableNumber()
	{
		return _tableNumber;
	}

	public Int32 RECNUM {
		get {
			// Convert.ToInt32 accepts the int default from Clear as well as boxed values from
			// other numeric types.
			return Convert.ToInt32(paramSQLsaassdet[0].Value);
		}
		set {
			paramSQLsaassdet[0].Value = value;
		}
	}

	public String ASS_CODE {
		get {
			// The string getters strip trailing spaces, so padded column values come back trimmed.
			// The setters store the value exactly as given, with no trimming and no length check.
			return paramSQLsaassdet[1].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[1].Value = value;
		}
	}

	public String ASS_BATCH {
		get {
			return paramSQLsaassdet[2].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[2].Value = value;
		}
	}

	public Decimal ASS_OCC {
		get {
			// The Decimal getters go through Convert.ToDecimal, so the int 0 set by Clear reads
			// back as 0m.
			return Convert.ToDecimal(paramSQLsaassdet[3].Value);
		}
		set {
			paramSQLsaassdet[3].Value = value;
		}
	}

	public Decimal LINE_NO {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[4].Value);
		}
		set {
			paramSQLsaassdet[4].Value = value;
		}
	}

	public String LINE_TYPE {
		get {
			return paramSQLsaassdet[5].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[5].Value = value;
		}
	}

	public String LINE_DESCRIP {
		get {
			return paramSQLsaassdet[6].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[6].Value = value;
		}
	}
    
    /// <summary>
    /// LINE_DESCRIP is treated as 85 characters: positions 0–24 are COMP_CODE and 25–84 are
    /// COMP_DESC. The setter pads or cuts value to 25 characters and overwrites only that slice.
    /// Example: with LINE_DESCRIP "X", setting "AB12" stores "AB12" plus 21 spaces, then "X" plus
    /// 84 spaces cut to 60. A null value throws on ToString.
    /// </summary>
    public String COMP_CODE {
        get {
            return LINE_DESCRIP.PadRight(85).Substring(0,25).TrimEnd();
        }
        set {
			LINE_DESCRIP = LINE_DESCRIP.PadRight(85).Remove(0,25).Insert(0,value.ToString().PadRight(25).Substring(0,25)).Substring(0,85);
        }
    }

    /// <summary>
    /// Setting "Widget" when LINE_DESCRIP is "AB12" works like this: padding gives 85 characters,
    /// removing 25..84 leaves "AB12" plus 21 spaces, and inserting "Widget" padded to 60 restores
    /// the length to 85. The COMP_CODE part is kept.
    /// </summary>
    public String COMP_DESC {
        get {
            return LINE_DESCRIP.PadRight(85).Substring(25,60).TrimEnd();
        }
        set {
			LINE_DESCRIP = LINE_DESCRIP.PadRight(85).Remove(25,60).Insert(25,value.ToString().PadRight(60).Substring(0,60)).Substring(0,85);
        }
    }

	public String PROD_GROUP {
		get {
			// Reads parameter 7, although the indexer numbers this column 9.
			return paramSQLsaassdet[7].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[7].Value = value;
		}
	}

	public String MACHINE {
		get {
			return paramSQLsaassdet[8].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[8].Value = value;
		}
	}

	public Decimal OCCURENCE {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[9].Value);
		}
		set {
			paramSQLsaassdet[9].Value = value;
		}
	}

	public String STATUS {
		get {
			return paramSQLsaassdet[10].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[10].Value = value;
		}
	}

	public Decimal QTY {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[11].Value);
		}
		set {
			paramSQLsaassdet[11].Value = value;
		}
	}

	public String USE {
		get {
			return paramSQLsaassdet[12].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[12].Value = value;
		}
	}

	public String FIXED_OH {
		get {
			return paramSQLsaassdet[13].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[13].Value = value;
		}
	}

	public String PREREQ_PROCESS {
		get {
			return paramSQLsaassdet[14].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[14].Value = value;
		}
	}

	public String INWARD_PROCESS {
		get {
			return paramSQLsaassdet[15].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[15].Value = value;
		}
	}

	public Decimal OUTWARD_QTY {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[16].Value);
		}
		set {
			paramSQLsaassdet[16].Value = value;
		}
	}

	public Decimal OUTWARD_PROP {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[17].Value);
		}
		set {
			paramSQLsaassdet[17].Value = value;
		}
	}

	public Decimal THRUPUT_CONV {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[18].Value);
		}
		set {
			paramSQLsaassdet[18].Value = value;
		}
	}

	public Decimal EDIT_STATUS {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[19].Value);
		}
		set {
			paramSQLsaassdet[19].Value = value;
		}
	}

	public Decimal SPARE_NUM_1 {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[20].Value);
		}
		set {
			paramSQLsaassdet[20].Value = value;
		}
	}

	public Decimal SPARE_NUM_2 {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[21].Value);
		}
		set {
			paramSQLsaassdet[21].Value = value;
		}
	}

	public Decimal SPARE_NUM_3 {
		get {
			return Convert.ToDecimal(paramSQLsaassdet[22].Value);
		}
		set {
			paramSQLsaassdet[22].Value = value;
		}
	}

	public String SPARE_STR {
		get {
			return paramSQLsaassdet[23].Value.ToString().TrimEnd();
		}
		set {
			paramSQLsaassdet[23].Value = value;
		}
	}

	/// <summary>
	/// Columns 0–6 map to the parameters with the same index, and 7 and 8 are the LINE_DESCRIP
	/// slices. Columns 9–25 map to parameter index minus 2. Reading an out-of-range index returns
	/// an empty string, and writing one does nothing.
	/// </summary>
	public Object this[int index] {
		get {
			switch (index) {

				case 0:
					return RECNUM;
				case 1:
					return ASS_CODE;
				case 2:
					return ASS_BATCH;
				case 3:
					return ASS_OCC;
				case 4:
					return LINE_NO;
				case 5:
					return LINE_TYPE;
				case 6:
					return LINE_DESCRIP;
				case 7:
					return COMP_CODE;
				case 8:
					return COMP_DESC;
				case 9:
					return PROD_GROUP;
				case 10:
					return MACHINE;
				case 11:
					return OCCURENCE;
				case 12:
					return STATUS;
				case 13:
					return QTY;
				case 14:
					return USE;
				case 15:
					return FIXED_OH;
				case 16:
					return PREREQ_PROCESS;
				case 17:
					return INWARD_PROCESS;
				case 18:
					return OUTWARD_QTY;
				case 19:
					return OUTWARD_PROP;
				case 20:
					return THRUPUT_CONV;
				case 21:
					return EDIT_STATUS;
				case 22:
					return SPARE_NUM_1;
				case 23:
					return SPARE_NUM_2;
				case 24:
					return SPARE_NUM_3;
				case 25:
					return SPARE_STR;
				default:
					return string.Empty;
			}
		}
		set {
			switch (index) {
				case 0:
					paramSQLsaassdet[0].Value = value;
					break;
				case 1:
					paramSQLsaassdet[1].Value = value;
					break;
				case 2:
					paramSQLsaassdet[2].Value = value;
					break;
				case 3:
					paramSQLsaassdet[3].Value = value;
					break;
				case 4:
					paramSQLsaassdet[4].Value = value;
					break;
				case 5:
					paramSQLsaassdet[5].Value = value;
					break;
				case 6:
					paramSQLsaassdet[6].Value = value;
					break;
				case 7:
					// Repeats the COMP_CODE setter inline, and case 8 repeats COMP_DESC, so both
					// index paths edit LINE_DESCRIP in the same way.
					LINE_DESCRIP = LINE_DESCRIP.PadRight(85).Remove(0,25).Insert(0,value.ToString().PadRight(25).Substring(0,25)).Substring(0,85); break;
				case 8:
					LINE_DESCRIP = LINE_DESCRIP.PadRight(85).Remove(25,60).Insert(25,value.ToString().PadRight(60).Substring(0,60)).Substring(0,85); break;
				case 9:
					// From here the setter writes parameter index minus 2, matching the getter
					// mapping. Example: column 25 writes parameter 23.
					paramSQLsaassdet[7].Value = value;
					break;
				case 10:
					paramSQLsaassdet[8].Value = value;
					break;
				case 11:
					paramSQLsaassdet[9].Value = value;
					break;
				case 12:
					paramSQLsaassdet[10].Value = value;
					break;
				case 13:
					paramSQLsaassdet[11].Value = value;
					break;
				case 14:
					paramSQLsaassdet[12].Value = value;
					break;
				case 15:
					paramSQLsaassdet[13].Value = value;
					break;
				case 16:
					paramSQLsaassdet[14].Value = value;
					break;
				case 17:
					paramSQLsaassdet[15].Value = value;
					break;
				case 18:
					paramSQLsaassdet[16].Value = value;
					break;
				case 19:
					paramSQLsaassdet[17].Value = value;
					break;
				case 20:
					paramSQLsaassdet[18].Value = value;
					break;
				case 21:
					paramSQLsaassdet[19].Value = value;
					break;
				case 22:
					paramSQLsaassdet[20].Value = value;
					break;
				case 23:
					paramSQLsaassdet[21].Value = value;
					break;
				case 24:
					paramSQLsaassdet[22].Value = value;
					break;
				case 25:
					paramSQLsaassdet[23].Value = value;
					break;

			}
		}
	}
}
}
