/*
 * Wraps one SQL table as a record buffer of 42 SqlParameter objects, one per column, which the
 * typed properties and the integer indexer read and write. Open obtains a table number from
 * SqlInterface, and every later data call (Find, Save, Delete, Reread, ZeroFile, FileDef) passes
 * that number, mostly along with the whole buffer, so Open must come first. Find, Reread and Save
 * copy the SqlInterface result into the shared _found and _status flags; Reread only goes to the
 * database while _status is true. Clear resets the buffer to empty strings and zeros and must have
 * run before any getter is used, which the constructor ensures.
 */
namespace Brarara
{
	// Class definition
	public class Jcdissec : AbstractTable
	{

		/// <summary>
		/// Shared SQL gateway that every data operation delegates to; it is assigned once in the
		/// constructor and used unchanged afterwards.
		/// </summary>
		internal SqlInterface SqlInterface;

		// saved instance members
		internal bool _fileIsOpen;
		/// <summary>
		/// Outcome of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile force it to
		/// false, and Found() returns it.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Marks whether the buffer holds a row the last call located or stored; Reread only
		/// queries the table while this is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call, as well
		/// as to the Contains and Ordinal lookups. It is the int default 0 until Open runs.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Open state reported by FileStat: 0 after Close or before Open, 1 after Open or ZeroFile,
		/// and 3 after a Find that succeeds.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// Record buffer whose array index is the column ordinal; the properties, the indexer and
		/// the SqlInterface calls all address columns by these same positions, so reordering
		/// entries changes which column every accessor touches.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLjcdissec = new System.Data.SqlClient.SqlParameter[42];
		internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
		internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Used by FileStat and as the name of the DataTable built by CreateDataTable; Open passes
		/// the same text as a separate literal.
		/// </summary>
		internal string _fileName = "jcdissec";
		/// <summary>
		/// Empty, so the column count given to Contains and Ordinal is the buffer length alone: 42
		/// + 0 = 42.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];

		//***********
		//  Constructor
		//***********
		public Jcdissec(ref SqlInterface SQLInt)
		{

			// The SqlInterface reference is kept, so later calls go through the caller's object.
			// Clear runs after all 42 parameters exist because every getter converts the
			// parameter's Value, and a new SqlParameter has no value until one is set.
			SqlInterface = SQLInt;

			// The ordinal and parameter name of each entry must match the Clear comments, the
			// property numbering and the indexer cases.
			paramSQLjcdissec[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			// String columns carry a declared size, for example 5 for BRANCH and 10 for CODE;
			// MaxLength answers from these same parameter definitions.
			paramSQLjcdissec[1] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLjcdissec[2] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
			paramSQLjcdissec[3] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
			paramSQLjcdissec[4] = new System.Data.SqlClient.SqlParameter("@CREDIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLjcdissec[5] = new System.Data.SqlClient.SqlParameter("@CREDIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
			paramSQLjcdissec[6] = new System.Data.SqlClient.SqlParameter("@CREDIT_DESC", System.Data.SqlDbType.VarChar, 30);
			paramSQLjcdissec[7] = new System.Data.SqlClient.SqlParameter("@DEBIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLjcdissec[8] = new System.Data.SqlClient.SqlParameter("@DEBIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
			paramSQLjcdissec[9] = new System.Data.SqlClient.SqlParameter("@DEBIT_DESC", System.Data.SqlDbType.VarChar, 30);
			// Decimal columns are created without an explicit precision or scale, and Precision
			// and Scale read these definitions.
			paramSQLjcdissec[10] = new System.Data.SqlClient.SqlParameter("@MTD_SALES", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[11] = new System.Data.SqlClient.SqlParameter("@YTD_SALES", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[12] = new System.Data.SqlClient.SqlParameter("@MONTH01", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[13] = new System.Data.SqlClient.SqlParameter("@MONTH02", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[14] = new System.Data.SqlClient.SqlParameter("@MONTH03", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[15] = new System.Data.SqlClient.SqlParameter("@MONTH04", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[16] = new System.Data.SqlClient.SqlParameter("@MONTH05", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[17] = new System.Data.SqlClient.SqlParameter("@MONTH06", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[18] = new System.Data.SqlClient.SqlParameter("@MONTH07", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[19] = new System.Data.SqlClient.SqlParameter("@MONTH08", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[20] = new System.Data.SqlClient.SqlParameter("@MONTH09", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[21] = new System.Data.SqlClient.SqlParameter("@MONTH10", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[22] = new System.Data.SqlClient.SqlParameter("@MONTH11", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[23] = new System.Data.SqlClient.SqlParameter("@MONTH12", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[24] = new System.Data.SqlClient.SqlParameter("@MONTH13", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[25] = new System.Data.SqlClient.SqlParameter("@MONTH14", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[26] = new System.Data.SqlClient.SqlParameter("@MONTH15", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[27] = new System.Data.SqlClient.SqlParameter("@MONTH16", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[28] = new System.Data.SqlClient.SqlParameter("@MONTH17", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[29] = new System.Data.SqlClient.SqlParameter("@MONTH18", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[30] = new System.Data.SqlClient.SqlParameter("@MONTH19", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[31] = new System.Data.SqlClient.SqlParameter("@MONTH20", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[32] = new System.Data.SqlClient.SqlParameter("@MONTH21", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[33] = new System.Data.SqlClient.SqlParameter("@MONTH22", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[34] = new System.Data.SqlClient.SqlParameter("@MONTH23", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[35] = new System.Data.SqlClient.SqlParameter("@MONTH24", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[36] = new System.Data.SqlClient.SqlParameter("@MONTH25", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[37] = new System.Data.SqlClient.SqlParameter("@MONTH26", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[38] = new System.Data.SqlClient.SqlParameter("@UPDATE_AMOUNT", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[39] = new System.Data.SqlClient.SqlParameter("@DIRECTION", System.Data.SqlDbType.VarChar, 1);
			paramSQLjcdissec[40] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
			paramSQLjcdissec[41] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 5);
			// Create default buffer

			Clear();

		} // Jcdissec

		//***********
		// Clear
		// Clear the file buffer
		//***********
		public override void Clear()
		{
			// 0 = RECNUM
			paramSQLjcdissec[0].Value = 0;
			// 1 = BRANCH
			paramSQLjcdissec[1].Value = string.Empty;
			// 2 = CODE
			paramSQLjcdissec[2].Value = string.Empty;
			// 3 = DESCRIPTION
			paramSQLjcdissec[3].Value = string.Empty;
			// 4 = CREDIT_BRANCH
			paramSQLjcdissec[4].Value = string.Empty;
			// 5 = CREDIT_ACCOUNT
			paramSQLjcdissec[5].Value = string.Empty;
			// 6 = CREDIT_DESC
			paramSQLjcdissec[6].Value = string.Empty;
			// 7 = DEBIT_BRANCH
			paramSQLjcdissec[7].Value = string.Empty;
			// 8 = DEBIT_ACCOUNT
			paramSQLjcdissec[8].Value = string.Empty;
			// 9 = DEBIT_DESC
			paramSQLjcdissec[9].Value = string.Empty;
			// 10 = MTD_SALES
			paramSQLjcdissec[10].Value = 0;
			// 11 = YTD_SALES
			paramSQLjcdissec[11].Value = 0;
			// 12 = MONTH01
			paramSQLjcdissec[12].Value = 0;
			// 13 = MONTH02
			paramSQLjcdissec[13].Value = 0;
			// 14 = MONTH03
			paramSQLjcdissec[14].Value = 0;
			// 15 = MONTH04
			paramSQLjcdissec[15].Value = 0;
			// 16 = MONTH05
			paramSQLjcdissec[16].Value = 0;
			// 17 = MONTH06
			paramSQLjcdissec[17].Value = 0;
			// 18 = MONTH07
			paramSQLjcdissec[18].Value = 0;
			// 19 = MONTH08
			paramSQLjcdissec[19].Value = 0;
			// 20 = MONTH09
			paramSQLjcdissec[20].Value = 0;
			// 21 = MONTH10
			paramSQLjcdissec[21].Value = 0;
			// 22 = MONTH11
			paramSQLjcdissec[22].Value = 0;
			// 23 = MONTH12
			paramSQLjcdissec[23].Value = 0;
			// 24 = MONTH13
			paramSQLjcdissec[24].Value = 0;
			// 25 = MONTH14
			paramSQLjcdissec[25].Value = 0;
			// 26 = MONTH15
			paramSQLjcdissec[26].Value = 0;
			// 27 = MONTH16
			paramSQLjcdissec[27].Value = 0;
			// 28 = MONTH17
			paramSQLjcdissec[28].Value = 0;
			// 29 = MONTH18
			paramSQLjcdissec[29].Value = 0;
			// 30 = MONTH19
			paramSQLjcdissec[30].Value = 0;
			// 31 = MONTH20
			paramSQLjcdissec[31].Value = 0;
			// 32 = MONTH21
			paramSQLjcdissec[32].Value = 0;
			// 33 = MONTH22
			paramSQLjcdissec[33].Value = 0;
			// 34 = MONTH23
			paramSQLjcdissec[34].Value = 0;
			// 35 = MONTH24
			paramSQLjcdissec[35].Value = 0;
			// 36 = MONTH25
			paramSQLjcdissec[36].Value = 0;
			// 37 = MONTH26
			paramSQLjcdissec[37].Value = 0;
			// 38 = UPDATE_AMOUNT
			paramSQLjcdissec[38].Value = 0;
			// 39 = DIRECTION
			paramSQLjcdissec[39].Value = string.Empty;
			// 40 = EDIT_STATUS
			paramSQLjcdissec[40].Value = 0;
			// 41 = SPARE_STR
			paramSQLjcdissec[41].Value = string.Empty;

			// Clearing the buffer also means no row is current, so a following Reread will not
			// query the table until a Find or Save sets _status again.
			_status = false;
			_found = false;
		} // Clear

		//***********
		// Close file
		//***********
		public override void Close()
		{
			// Only the flags are reset. The buffer and _tableNumber are left as they are, and
			// SqlInterface is not called.
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		} // Close

		//***********
		// Delete
		// Delete a record at RECNUM from the file
		//***********
		public override void Delete()
		{

			// The entire buffer is handed to SqlDeleteRecord, so the row it picks is determined by
			// the buffer's current contents, normally those left by a prior Find. Afterwards the
			// buffer still holds the deleted row's values, but both flags say no row is current.
			SqlInterface.SqlDeleteRecord(ref paramSQLjcdissec, _tableNumber);

			_status = false;
			_found = false;

		} // Delete

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			// Each shorter FileDef overload creates throwaway locals for the values the caller did
			// not ask for and delegates to the seven-argument form, so all of them share one
			// implementation.
			int maximumNumberOfRows = 0;
			int numberOfColumns = 0;
			int rowLength = 0;
			int flags = 0;
			int fileVersion = 0;
			string compressionTable = string.Empty;

			// The discarded locals still receive the values set by the full overload and by
			// SqlGetTableStats; only CurrentNumberOfRows reaches the caller here.
			FileDef(ref CurrentNumberOfRows, ref maximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);

		} // FileDef

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int numberOfColumns = 0;
			int rowLength = 0;
			int flags = 0;
			int fileVersion = 0;
			string compressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);

		} // FileDef

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int rowLength = 0;
			int flags = 0;
			int fileVersion = 0;
			string compressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);

		} // FileDef

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int flags = 0;
			int fileVersion = 0;
			string compressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref flags, ref fileVersion, ref compressionTable);

		} // FileDef

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int fileVersion = 0;
			string compressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref fileVersion, ref compressionTable);

		} // FileDef

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string compressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref compressionTable);

		} // FileDef

		//***********
		//  File def
		//***********
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			// These three outputs are fixed constants here: Flags 0, FileVersion 1 and an empty
			// CompressionTable, whatever the caller passed in.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;

			// Row counts, column count and row length come from SqlGetTableStats for the opened
			// table, so this needs Open to have set _tableNumber.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

		} // FileDef

		//***********
		//  File stat
		//***********
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			// Supplies a local for the file mode the caller left out and delegates to the
			// three-argument form.
			int fileMode = 0;

			FileStat(ref Filename, ref OpenStatus, ref fileMode);

		} // FileStat

		//***********
		//  File stat
		//***********
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// Returns cached fields only and does not touch the database; for example, right after
			// Open this reports the table name with OpenStatus 1.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;

		} // FileStat

		//***********
		// Find
		// Set status and _status = [Relative operator] to an index value
		//***********
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{

			// relativeOperator and index are forwarded unchanged, and on success SqlGetRecord
			// works with the buffer passed by ref. The boolean result becomes the shared found
			// state.
			_found = SqlInterface.SqlGetRecord(ref paramSQLjcdissec, _tableNumber, relativeOperator, index);

			_status = _found;
			// OpenStatus rises to 3 only on success; a failed Find leaves it at its earlier value,
			// for example 1 after Open.
			if (_found)
			{
				_openStatus = 3;
			};
			// The same result is given back through the ref argument as well as kept in _found.
			FOUND = _found;

		} // Find

		//***********
		// Open
		//***********
		public override void Open()
		{
			// Every later table call depends on this handle, so Find, Save, Delete, Reread,
			// ZeroFile, FileDef, Contains and Ordinal must not be used before Open.
			_tableNumber = SqlInterface.SqlOpenTable("jcdissec");

			// The open flag is set, but _status is cleared so no row counts as current until a
			// Find or Save. _found is left as it was.
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;

		} // Open

		//***********
		// Relate
		//***********
		public override void Relate()
		{

			// No relations exist

		} // Relate

		//***********
		//  Reread
		//***********
		public override void Reread()
		{
			// Rereading happens only while a row is current. For example, after a successful Find,
			// SqlReread gets the buffer and its result replaces _found; after Clear or a failed
			// Find nothing is queried.
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLjcdissec, _tableNumber);
			};
			// When the reread was skipped, _status simply takes the current _found value, which is
			// false after Clear, Delete, Close or a failed Find.
			_status = _found;

		} // Reread

		//***********
		// Save
		// Save a new record to the file
		//***********
		public override void Save()
		{
			// The whole buffer, RECNUM included, is passed to SqlPutRecord, and its success
			// becomes both flags. A successful Save therefore lets a following Reread query the
			// table.
			_found = SqlInterface.SqlPutRecord(ref paramSQLjcdissec, _tableNumber);
			_status = _found;
		} // Save

		//***********
		//  Unlock
		//***********
		public override void Unlock()
		{
			// Forwards to SqlInterface without a table number or buffer, so it does not depend on
			// this object's state.
			SqlInterface.SqlUnlock();
		} // Unlock

		//***********
		// ZeroFile
		// Removes all records
		//***********
		public override void ZeroFile()
		{
			// After truncation the object returns to the state Open leaves: no current row,
			// OpenStatus 1, and a cleared buffer.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			// Clearing the buffer drops any values left over from the last row, so the properties
			// report empty strings and zeros.
			Clear();
		}  // ZeroFile

		//***********
		//***********
		// Helper functions
		//***********
		//***********

		//***********
		//***********
		// AddCurrentRowToTable
		//***********
		//***********
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{

			// Delegates to the static Utilities helper with the current buffer, which supplies the
			// values for the row it appends to dt.
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjcdissec); ;

		} // AddCurrentRowToTable

		//***********
		//***********
		// Contains
		//***********
		//***********
		public bool Contains(string ColumnName)
		{

			// Looks the name up in SqlInterface.NexusFieldNames for this table, bounded by the
			// 42-column count. It depends on _tableNumber, so it needs Open first.
			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjcdissec.Length + overlapFieldNumbers.Length);

		} // Contains

		//***********
		//***********
		// CreateDataTable
		//***********
		//***********
		public System.Data.DataTable CreateDataTable()
		{

			// The table is named after _fileName and built from the parameter array; unlike
			// Contains, this does not depend on Open.
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLjcdissec);

		} // CreateData Table

		//***********
		//***********
		// Found
		//***********
		//***********
		public bool Found()
		{
			// Reports the result of the last Find, Save or Reread, or false after Clear, Close,
			// Delete or ZeroFile.
			return _found;
		} // Found

		//***********
		//***********
		// MaxLength
		// returns the maximum possible length of a column
		//***********
		//***********
		public int MaxLength(string ColumnName)
		{

			// Answered from the parameter definitions rather than the database, so the answer is
			// available before Open.
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLjcdissec);

		} // MaxLength

		//***********
		//***********
		// Ordinal
		//***********
		//***********
		public int Ordinal(string ColumnName)
		{

			// Uses the same field-name table and 42-column bound as Contains, and likewise needs
			// Open to have set _tableNumber.
			return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjcdissec.Length + overlapFieldNumbers.Length);

		} // Ordinal

		//***********
		//***********
		// Precision
		//***********
		//***********
		public int Precision(string ColumnName)
		{

			// Read from the parameter array; the decimal parameters here were built without an
			// explicit precision.
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLjcdissec);

		} // Precision

		//***********
		//***********
		// Scale
		//***********
		//***********
		public int Scale(string ColumnName)
		{

			// Read from the parameter array; no decimal parameter here was given an explicit
			// scale.
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLjcdissec);

		} // Scale

		//***********
		//***********
		// TableNumber
		//***********
		//***********
		public int TableNumber()
		{
			// Returns the handle stored by Open, or 0 before it.
			return _tableNumber;
		} // TableNumber

		//***********
		// Properties
		//***********

		// 0 - RECNUM
		public int RECNUM
		{
			get
			{
				// Convert.ToInt32 accepts the boxed 0 that Clear stores as well as any integer
				// value placed in the buffer.
				return System.Convert.ToInt32(paramSQLjcdissec[0].Value);
			}
			set
			{
				paramSQLjcdissec[0].Value = value;
			}
		} // RECNUM

		// 1 - BRANCH
		public string BRANCH
		{
			get
			{
				// Trailing spaces are removed on read, so a stored "AB   " is returned as "AB".
				// The stored value must not be null, since ToString is called on it; Clear
				// supplies an empty string.
				return paramSQLjcdissec[1].Value.ToString().TrimEnd();
			}
			set
			{
				// The value is stored as given, with no trimming or length check in this class;
				// the declared size of 5 sits only on the parameter.
				paramSQLjcdissec[1].Value = value;
			}
		} // BRANCH

		// 2 - CODE
		public string CODE
		{
			get
			{
				return paramSQLjcdissec[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[2].Value = value;
			}
		} // CODE

		// 3 - DESCRIPTION
		public string DESCRIPTION
		{
			get
			{
				return paramSQLjcdissec[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[3].Value = value;
			}
		} // DESCRIPTION

		// 4 - CREDIT_BRANCH
		public string CREDIT_BRANCH
		{
			get
			{
				return paramSQLjcdissec[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[4].Value = value;
			}
		} // CREDIT_BRANCH

		// 5 - CREDIT_ACCOUNT
		public string CREDIT_ACCOUNT
		{
			get
			{
				return paramSQLjcdissec[5].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[5].Value = value;
			}
		} // CREDIT_ACCOUNT

		// 6 - CREDIT_DESC
		public string CREDIT_DESC
		{
			get
			{
				return paramSQLjcdissec[6].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[6].Value = value;
			}
		} // CREDIT_DESC

		// 7 - DEBIT_BRANCH
		public string DEBIT_BRANCH
		{
			get
			{
				return paramSQLjcdissec[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[7].Value = value;
			}
		} // DEBIT_BRANCH

		// 8 - DEBIT_ACCOUNT
		public string DEBIT_ACCOUNT
		{
			get
			{
				return paramSQLjcdissec[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[8].Value = value;
			}
		} // DEBIT_ACCOUNT

		// 9 - DEBIT_DESC
		public string DEBIT_DESC
		{
			get
			{
				return paramSQLjcdissec[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[9].Value = value;
			}
		} // DEBIT_DESC

		// 10 - MTD_SALES
		public decimal MTD_SALES
		{
			get
			{
				// Clear stores a boxed int 0 here, and Convert.ToDecimal turns it into 0m, so
				// decimal getters work on a cleared buffer.
				return System.Convert.ToDecimal(paramSQLjcdissec[10].Value);
			}
			set
			{
				// Setting a property changes only the buffer; the row in the table changes only
				// when Save or Delete is called.
				paramSQLjcdissec[10].Value = value;
			}
		} // MTD_SALES

		// 11 - YTD_SALES
		public decimal YTD_SALES
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[11].Value);
			}
			set
			{
				paramSQLjcdissec[11].Value = value;
			}
		} // YTD_SALES

		// 12 - MONTH01
		public decimal MONTH01
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[12].Value);
			}
			set
			{
				paramSQLjcdissec[12].Value = value;
			}
		} // MONTH01

		// 13 - MONTH02
		public decimal MONTH02
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[13].Value);
			}
			set
			{
				paramSQLjcdissec[13].Value = value;
			}
		} // MONTH02

		// 14 - MONTH03
		public decimal MONTH03
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[14].Value);
			}
			set
			{
				paramSQLjcdissec[14].Value = value;
			}
		} // MONTH03

		// 15 - MONTH04
		public decimal MONTH04
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[15].Value);
			}
			set
			{
				paramSQLjcdissec[15].Value = value;
			}
		} // MONTH04

		// 16 - MONTH05
		public decimal MONTH05
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[16].Value);
			}
			set
			{
				paramSQLjcdissec[16].Value = value;
			}
		} // MONTH05

		// 17 - MONTH06
		public decimal MONTH06
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[17].Value);
			}
			set
			{
				paramSQLjcdissec[17].Value = value;
			}
		} // MONTH06

		// 18 - MONTH07
		public decimal MONTH07
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[18].Value);
			}
			set
			{
				paramSQLjcdissec[18].Value = value;
			}
		} // MONTH07

		// 19 - MONTH08
		public decimal MONTH08
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[19].Value);
			}
			set
			{
				paramSQLjcdissec[19].Value = value;
			}
		} // MONTH08

		// 20 - MONTH09
		public decimal MONTH09
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[20].Value);
			}
			set
			{
				paramSQLjcdissec[20].Value = value;
			}
		} // MONTH09

		// 21 - MONTH10
		public decimal MONTH10
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[21].Value);
			}
			set
			{
				paramSQLjcdissec[21].Value = value;
			}
		} // MONTH10

		// 22 - MONTH11
		public decimal MONTH11
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[22].Value);
			}
			set
			{
				paramSQLjcdissec[22].Value = value;
			}
		} // MONTH11

		// 23 - MONTH12
		public decimal MONTH12
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[23].Value);
			}
			set
			{
				paramSQLjcdissec[23].Value = value;
			}
		} // MONTH12

		// 24 - MONTH13
		public decimal MONTH13
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[24].Value);
			}
			set
			{
				paramSQLjcdissec[24].Value = value;
			}
		} // MONTH13

		// 25 - MONTH14
		public decimal MONTH14
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[25].Value);
			}
			set
			{
				paramSQLjcdissec[25].Value = value;
			}
		} // MONTH14

		// 26 - MONTH15
		public decimal MONTH15
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[26].Value);
			}
			set
			{
				paramSQLjcdissec[26].Value = value;
			}
		} // MONTH15

		// 27 - MONTH16
		public decimal MONTH16
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[27].Value);
			}
			set
			{
				paramSQLjcdissec[27].Value = value;
			}
		} // MONTH16

		// 28 - MONTH17
		public decimal MONTH17
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[28].Value);
			}
			set
			{
				paramSQLjcdissec[28].Value = value;
			}
		} // MONTH17

		// 29 - MONTH18
		public decimal MONTH18
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[29].Value);
			}
			set
			{
				paramSQLjcdissec[29].Value = value;
			}
		} // MONTH18

		// 30 - MONTH19
		public decimal MONTH19
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[30].Value);
			}
			set
			{
				paramSQLjcdissec[30].Value = value;
			}
		} // MONTH19

		// 31 - MONTH20
		public decimal MONTH20
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[31].Value);
			}
			set
			{
				paramSQLjcdissec[31].Value = value;
			}
		} // MONTH20

		// 32 - MONTH21
		public decimal MONTH21
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[32].Value);
			}
			set
			{
				paramSQLjcdissec[32].Value = value;
			}
		} // MONTH21

		// 33 - MONTH22
		public decimal MONTH22
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[33].Value);
			}
			set
			{
				paramSQLjcdissec[33].Value = value;
			}
		} // MONTH22

		// 34 - MONTH23
		public decimal MONTH23
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[34].Value);
			}
			set
			{
				paramSQLjcdissec[34].Value = value;
			}
		} // MONTH23

		// 35 - MONTH24
		public decimal MONTH24
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[35].Value);
			}
			set
			{
				paramSQLjcdissec[35].Value = value;
			}
		} // MONTH24

		// 36 - MONTH25
		public decimal MONTH25
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[36].Value);
			}
			set
			{
				paramSQLjcdissec[36].Value = value;
			}
		} // MONTH25

		// 37 - MONTH26
		public decimal MONTH26
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[37].Value);
			}
			set
			{
				paramSQLjcdissec[37].Value = value;
			}
		} // MONTH26

		// 38 - UPDATE_AMOUNT
		public decimal UPDATE_AMOUNT
		{
			get
			{
				return System.Convert.ToDecimal(paramSQLjcdissec[38].Value);
			}
			set
			{
				paramSQLjcdissec[38].Value = value;
			}
		} // UPDATE_AMOUNT

		// 39 - DIRECTION
		public string DIRECTION
		{
			get
			{
				// Trimmed like the other string columns, so a single space stored here reads back
				// as an empty string.
				return paramSQLjcdissec[39].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[39].Value = value;
			}
		} // DIRECTION

		// 40 - EDIT_STATUS
		public decimal EDIT_STATUS
		{
			get
			{
				// Held as a decimal column even though Clear stores the integer 0, and read back
				// through Convert.ToDecimal.
				return System.Convert.ToDecimal(paramSQLjcdissec[40].Value);
			}
			set
			{
				paramSQLjcdissec[40].Value = value;
			}
		} // EDIT_STATUS

		// 41 - SPARE_STR
		public string SPARE_STR
		{
			get
			{
				// Read in the same way as the other string columns: ToString on the stored value
				// followed by TrimEnd.
				return paramSQLjcdissec[41].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjcdissec[41].Value = value;
			}
		} // SPARE_STR

		//***********
		//  Ordinal Indexer Support
		//***********
		public object this[int index]
		{
			get
			{
				// Each case applies the same conversion as the matching named property, so
				// this[10] returns the same decimal as MTD_SALES.
				switch (index)
				{
					// An ordinal outside 0 to 41, such as 42 or -1, returns an empty string
					// instead of throwing.
					default:
						return string.Empty;
					case 0:
						// Boxed as an int, so callers need to unbox or convert it as an int rather
						// than cast it to decimal.
						return System.Convert.ToInt32(paramSQLjcdissec[0].Value);
					case 1:
						return paramSQLjcdissec[1].Value.ToString().TrimEnd();
					case 2:
						return paramSQLjcdissec[2].Value.ToString().TrimEnd();
					case 3:
						return paramSQLjcdissec[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLjcdissec[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLjcdissec[5].Value.ToString().TrimEnd();
					case 6:
						return paramSQLjcdissec[6].Value.ToString().TrimEnd();
					case 7:
						return paramSQLjcdissec[7].Value.ToString().TrimEnd();
					case 8:
						return paramSQLjcdissec[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLjcdissec[9].Value.ToString().TrimEnd();
					case 10:
						return System.Convert.ToDecimal(paramSQLjcdissec[10].Value);
					case 11:
						return System.Convert.ToDecimal(paramSQLjcdissec[11].Value);
					case 12:
						return System.Convert.ToDecimal(paramSQLjcdissec[12].Value);
					case 13:
						return System.Convert.ToDecimal(paramSQLjcdissec[13].Value);
					case 14:
						return System.Convert.ToDecimal(paramSQLjcdissec[14].Value);
					case 15:
						return System.Convert.ToDecimal(paramSQLjcdissec[15].Value);
					case 16:
						return System.Convert.ToDecimal(paramSQLjcdissec[16].Value);
					case 17:
						return System.Convert.ToDecimal(paramSQLjcdissec[17].Value);
					case 18:
						return System.Convert.ToDecimal(paramSQLjcdissec[18].Value);
					case 19:
						return System.Convert.ToDecimal(paramSQLjcdissec[19].Value);
					case 20:
						return System.Convert.ToDecimal(paramSQLjcdissec[20].Value);
					case 21:
						return System.Convert.ToDecimal(paramSQLjcdissec[21].Value);
					case 22:
						return System.Convert.ToDecimal(paramSQLjcdissec[22].Value);
					case 23:
						return System.Convert.ToDecimal(paramSQLjcdissec[23].Value);
					case 24:
						return System.Convert.ToDecimal(paramSQLjcdissec[24].Value);
					case 25:
						return System.Convert.ToDecimal(paramSQLjcdissec[25].Value);
					case 26:
						return System.Convert.ToDecimal(paramSQLjcdissec[26].Value);
					case 27:
						return System.Convert.ToDecimal(paramSQLjcdissec[27].Value);
					case 28:
						return System.Convert.ToDecimal(paramSQLjcdissec[28].Value);
					case 29:
						return System.Convert.ToDecimal(paramSQLjcdissec[29].Value);
					case 30:
						return System.Convert.ToDecimal(paramSQLjcdissec[30].Value);
					case 31:
						return System.Convert.ToDecimal(paramSQLjcdissec[31].Value);
					case 32:
						return System.Convert.ToDecimal(paramSQLjcdissec[32].Value);
					case 33:
						return System.Convert.ToDecimal(paramSQLjcdissec[33].Value);
					case 34:
						return System.Convert.ToDecimal(paramSQLjcdissec[34].Value);
					case 35:
						return System.Convert.ToDecimal(paramSQLjcdissec[35].Value);
					case 36:
						return System.Convert.ToDecimal(paramSQLjcdissec[36].Value);
					case 37:
						return System.Convert.ToDecimal(paramSQLjcdissec[37].Value);
					case 38:
						return System.Convert.ToDecimal(paramSQLjcdissec[38].Value);
					case 39:
						return paramSQLjcdissec[39].Value.ToString().TrimEnd();
					case 40:
						return System.Convert.ToDecimal(paramSQLjcdissec[40].Value);
					case 41:
						return paramSQLjcdissec[41].Value.ToString().TrimEnd();
				}
			}
			set
			{
				// The value is stored without any conversion; a wrong type only surfaces when a
				// getter converts it or when SqlInterface sends the buffer.
				switch (index)
				{
					// Ordinals line up with the properties: 0 is RECNUM, 10 is MTD_SALES and 41 is
					// SPARE_STR.
					case 0:
						paramSQLjcdissec[0].Value = value;
						break;
					case 1:
						paramSQLjcdissec[1].Value = value;
						break;
					case 2:
						paramSQLjcdissec[2].Value = value;
						break;
					case 3:
						paramSQLjcdissec[3].Value = value;
						break;
					case 4:
						paramSQLjcdissec[4].Value = value;
						break;
					case 5:
						paramSQLjcdissec[5].Value = value;
						break;
					case 6:
						paramSQLjcdissec[6].Value = value;
						break;
					case 7:
						paramSQLjcdissec[7].Value = value;
						break;
					case 8:
						paramSQLjcdissec[8].Value = value;
						break;
					case 9:
						paramSQLjcdissec[9].Value = value;
						break;
					case 10:
						paramSQLjcdissec[10].Value = value;
						break;
					case 11:
						paramSQLjcdissec[11].Value = value;
						break;
					case 12:
						paramSQLjcdissec[12].Value = value;
						break;
					case 13:
						paramSQLjcdissec[13].Value = value;
						break;
					case 14:
						paramSQLjcdissec[14].Value = value;
						break;
					case 15:
						paramSQLjcdissec[15].Value = value;
						break;
					case 16:
						paramSQLjcdissec[16].Value = value;
						break;
					case 17:
						paramSQLjcdissec[17].Value = value;
						break;
					case 18:
						paramSQLjcdissec[18].Value = value;
						break;
					case 19:
						paramSQLjcdissec[19].Value = value;
						break;
					case 20:
						paramSQLjcdissec[20].Value = value;
						break;
					case 21:
						paramSQLjcdissec[21].Value = value;
						break;
					case 22:
						paramSQLjcdissec[22].Value = value;
						break;
					case 23:
						paramSQLjcdissec[23].Value = value;
						break;
					case 24:
						paramSQLjcdissec[24].Value = value;
						break;
					case 25:
						paramSQLjcdissec[25].Value = value;
						break;
					case 26:
						paramSQLjcdissec[26].Value = value;
						break;
					case 27:
						paramSQLjcdissec[27].Value = value;
						break;
					case 28:
						paramSQLjcdissec[28].Value = value;
						break;
					case 29:
						paramSQLjcdissec[29].Value = value;
						break;
					case 30:
						paramSQLjcdissec[30].Value = value;
						break;
					case 31:
						paramSQLjcdissec[31].Value = value;
						break;
					case 32:
						paramSQLjcdissec[32].Value = value;
						break;
					case 33:
						paramSQLjcdissec[33].Value = value;
						break;
					case 34:
						paramSQLjcdissec[34].Value = value;
						break;
					case 35:
						paramSQLjcdissec[35].Value = value;
						break;
					case 36:
						paramSQLjcdissec[36].Value = value;
						break;
					case 37:
						paramSQLjcdissec[37].Value = value;
						break;
					case 38:
						paramSQLjcdissec[38].Value = value;
						break;
					case 39:
						paramSQLjcdissec[39].Value = value;
						break;
					case 40:
						paramSQLjcdissec[40].Value = value;
						break;
					case 41:
						// There is no default case, so an ordinal outside 0 to 41 is ignored and
						// the buffer is left unchanged.
						paramSQLjcdissec[41].Value = value;
						break;
				}
			}
		}
	}
}
