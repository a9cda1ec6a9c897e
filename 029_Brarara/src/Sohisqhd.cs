/*
 * Holds one row of a SQL table in memory as an array of 34 SqlParameter objects, which serve both
 * as the current record's values and as the parameters handed to SqlInterface. Open gets a table
 * number from SqlInterface, and every later database call passes that number back, so Open has to
 * come before Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal. Find and Reread
 * fill the array through SqlInterface, Save and Delete send its current contents, and the _found,
 * _status and _openStatus flags record the outcome of those calls. The typed properties and the
 * integer indexer read and write the same array slots. They trim trailing blanks from strings and
 * replace dates that are not later than 1753-01-01 with that date. Utilities helpers derive column
 * facts and DataTable rows from the same array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Sohisqhd : AbstractTable
	{
		/// <summary>
		/// Every database operation in this class goes through this reference, which the
		/// constructor sets from its argument.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Set by Open and cleared by Close; no method in this class reads it.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Holds the result of the most recent Find, Reread or Save, and is returned by Found() and
		/// through Find's FOUND argument.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only after a successful Find, Reread or Save. Clear, Close, Delete, Open and
		/// ZeroFile set it false, and Reread goes to the database only while it is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable and passed to every SqlInterface call; it stays 0 until
		/// Open runs, and Close does not reset it.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Reported through FileStat's FileMode argument; nothing in this class assigns it.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Holds 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds.
		/// FileStat reports it as OpenStatus.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Slot i holds column i; the constructor, Clear, the properties and both indexer switches
		/// all rely on the same ordering. The array length also feeds the column count used by
		/// Contains and Ordinal.
		/// </summary>
		internal SqlParameter[] paramSQLsohisqhd = new SqlParameter[34];
		/// <summary>
		/// Default value that Clear puts in every date column.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound enforced by every date setter, because SQL Server's datetime type cannot
		/// hold earlier values.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "sohisqhd";
		/// <summary>
		/// Empty, so Contains and Ordinal pass a column count of 34 + 0 = 34.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		/// <summary>
		/// Builds the parameter definitions and then clears them. A new instance is usable for
		/// reads at once, but it needs Open before any database call because _tableNumber is still
		/// 0.
		/// </summary>
		public Sohisqhd(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;

			// The name, type and size given here are the column metadata that the Utilities
			// helpers later read. Changing an index here moves the column for the indexer and the
			// properties as well.
			paramSQLsohisqhd[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsohisqhd[1] = new SqlParameter("@QUOTE_NO", SqlDbType.VarChar, 10);
			paramSQLsohisqhd[2] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
			paramSQLsohisqhd[3] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLsohisqhd[4] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar, 5);
			paramSQLsohisqhd[5] = new SqlParameter("@NDQ_FLAG", SqlDbType.VarChar, 1);
			paramSQLsohisqhd[6] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
			paramSQLsohisqhd[7] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
			paramSQLsohisqhd[8] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
			paramSQLsohisqhd[9] = new SqlParameter("@DEL_DATE", SqlDbType.DateTime);
			paramSQLsohisqhd[10] = new SqlParameter("@EXPIRY_DATE", SqlDbType.DateTime);
			paramSQLsohisqhd[11] = new SqlParameter("@CUST_ORDER", SqlDbType.VarChar, 20);
			paramSQLsohisqhd[12] = new SqlParameter("@RELEASE_TYPE", SqlDbType.VarChar, 1);
			paramSQLsohisqhd[13] = new SqlParameter("@SALESMAN", SqlDbType.VarChar, 5);
			paramSQLsohisqhd[14] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
			paramSQLsohisqhd[15] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
			paramSQLsohisqhd[16] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
			paramSQLsohisqhd[17] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
			paramSQLsohisqhd[18] = new SqlParameter("@DETAIL_LINES", SqlDbType.Decimal);
			paramSQLsohisqhd[19] = new SqlParameter("@TAX", SqlDbType.Decimal);
			paramSQLsohisqhd[20] = new SqlParameter("@QUOTE_VALUE", SqlDbType.Decimal);
			paramSQLsohisqhd[21] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar, 1);
			paramSQLsohisqhd[22] = new SqlParameter("@CHARGE_RATE", SqlDbType.Decimal);
			paramSQLsohisqhd[23] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
			paramSQLsohisqhd[24] = new SqlParameter("@SALES_ORDER_NO", SqlDbType.VarChar, 10);
			paramSQLsohisqhd[25] = new SqlParameter("@HISTORY_TYPE", SqlDbType.VarChar, 1);
			paramSQLsohisqhd[26] = new SqlParameter("@REASON_CODE", SqlDbType.VarChar, 6);
			paramSQLsohisqhd[27] = new SqlParameter("@REASON_SUBCODE", SqlDbType.VarChar, 6);
			paramSQLsohisqhd[28] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLsohisqhd[29] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLsohisqhd[30] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLsohisqhd[31] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLsohisqhd[32] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
			paramSQLsohisqhd[33] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

			// New SqlParameter objects have a null Value, and the string getters call
			// Value.ToString(), which would throw on null; Clear gives every slot a non-null
			// default first.
			Clear();
		}
		/// <summary>
		/// Clear File to Default Data
		/// </summary>
		public override void Clear()
		{
			// Every slot gets a typed default: 0 for numbers, an empty string for text and
			// _baseDate for dates. After this, every getter returns a value instead of throwing.
			paramSQLsohisqhd[0].Value = 0;
			paramSQLsohisqhd[1].Value = string.Empty;
			paramSQLsohisqhd[2].Value = string.Empty;
			paramSQLsohisqhd[3].Value = string.Empty;
			paramSQLsohisqhd[4].Value = string.Empty;
			paramSQLsohisqhd[5].Value = string.Empty;
			// Assigned directly rather than through the date setter; 1900-01-01 is already later
			// than _sqlMinDate, so the clamp would leave it unchanged anyway.
			paramSQLsohisqhd[6].Value = _baseDate;
			paramSQLsohisqhd[7].Value = 0;
			paramSQLsohisqhd[8].Value = 0;
			paramSQLsohisqhd[9].Value = _baseDate;
			paramSQLsohisqhd[10].Value = _baseDate;
			paramSQLsohisqhd[11].Value = string.Empty;
			paramSQLsohisqhd[12].Value = string.Empty;
			paramSQLsohisqhd[13].Value = string.Empty;
			paramSQLsohisqhd[14].Value = string.Empty;
			paramSQLsohisqhd[15].Value = string.Empty;
			paramSQLsohisqhd[16].Value = 0;
			paramSQLsohisqhd[17].Value = 0;
			paramSQLsohisqhd[18].Value = 0;
			paramSQLsohisqhd[19].Value = 0;
			paramSQLsohisqhd[20].Value = 0;
			paramSQLsohisqhd[21].Value = string.Empty;
			paramSQLsohisqhd[22].Value = 0;
			paramSQLsohisqhd[23].Value = string.Empty;
			paramSQLsohisqhd[24].Value = string.Empty;
			paramSQLsohisqhd[25].Value = string.Empty;
			paramSQLsohisqhd[26].Value = string.Empty;
			paramSQLsohisqhd[27].Value = string.Empty;
			paramSQLsohisqhd[28].Value = 0;
			paramSQLsohisqhd[29].Value = 0;
			paramSQLsohisqhd[30].Value = 0;
			paramSQLsohisqhd[31].Value = 0;
			paramSQLsohisqhd[32].Value = _baseDate;
			paramSQLsohisqhd[33].Value = string.Empty;
			// With both flags false, Found() reports false and Reread makes no database call until
			// a Find or Save succeeds.
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Close table
		/// </summary>     
		public override void Close()
		{
			// Resets only the local flags; SqlInterface is not called and _tableNumber is kept.
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Delete current sohisqhd Record
		/// </summary>
		public override void Delete()
		{
			// Hands the whole current buffer and the table number to SqlInterface; the buffer's
			// values stay in place after the call.
			SqlInterface.SqlDeleteRecord(ref paramSQLsohisqhd, _tableNumber);

			// The buffer no longer matches a stored row, so both flags drop and Reread will not
			// try to refresh it.
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			// Each shorter FileDef overload declares locals for the outputs it does not expose and
			// forwards to the seven-argument overload, so the caller receives only the leading
			// values.
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			// Same forwarding pattern as above, exposing one more output.
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			// Flags, FileVersion and CompressionTable are fixed values here. Only the row, column
			// and length figures come from the database.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;

			// Fills the four counts for the table opened by Open. Before Open, _tableNumber is 0.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			// Forwards to the three-argument overload and discards the file mode.
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		/// <summary>
		/// Get general information about the sohisqhd file
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// Returns cached state only; no database call is made.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// Finds a sohisqhd record
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			// relativeOperator and index go to SqlGetRecord unchanged. When it returns true, the
			// array has been filled with the located row.
			_found = SqlInterface.SqlGetRecord(ref paramSQLsohisqhd, _tableNumber, relativeOperator, index);
			_status = _found;
			// Only a successful find raises _openStatus to 3; a failed find leaves its previous
			// value.
			if (_found) { _openStatus = 3; }

			// Returns the same result the Found() method will report.
			FOUND = _found;
		}
		/// <summary>
		/// Open sohisqhd table
		/// </summary>
		public override void Open()
		{
			// Uses the literal table name; it is the same text as _fileName.
			_tableNumber = SqlInterface.SqlOpenTable("sohisqhd");

			_fileIsOpen = true;
			_status = false;
			// Marks the table as opened; a successful Find later raises this to 3.
			_openStatus = 1;
		}
		/// <summary>
		/// Empty override; calling it changes no state.
		/// </summary>
		public override void Relate()
		{
		}
		/// <summary>
		/// Read the sohisqhd record again
		/// </summary>
		public override void Reread()
		{
			// The database is read only when the buffer came from a successful Find, Reread or
			// Save. Otherwise _found keeps its old value.
			if (_status)
			{ _found = SqlInterface.SqlReread(ref paramSQLsohisqhd, _tableNumber); }
			// When no reread happened, _status simply copies _found. For example, after a
			// successful Find followed by Open, _found is still true, so _status becomes true
			// without the database being read.
			_status = _found;
		}
		/// <summary>
		/// Updates a sohisqhd record
		/// </summary>
		public override void Save()
		{
			// The result of SqlPutRecord sets both flags, so after a successful save Reread can
			// refresh the buffer from the database.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsohisqhd, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// Releases record locks on all tables
		/// </summary>
		public override void Unlock()
		{
			// No table number is passed, so the release is not limited to this table.
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Empty the sohisqhd file
		/// </summary>
		public override void ZeroFile()
		{
			// The truncate result is overwritten just below, so the caller cannot read the outcome
			// of the truncation from Found().
			_found = SqlInterface.SqlTruncateTable(_tableNumber);

			_status = false;
			// Resets to the same state Open leaves, then clears the buffer so no values from a
			// removed row remain.
			_found = false;
			_openStatus = 1;
			Clear();
		}
		/// <summary>
		/// Add row data in SQL params to an existing sohisqhd table
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Hands dt and the current buffer to Utilities, which appends the buffer's values as a
			// row.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsohisqhd);
		}
		/// <summary>
		/// Check if a column exists in the sohisqhd table
		/// </summary>
		public bool Contains(string ColumnName)
		{
			// Looks up the name in SqlInterface's field-name list for this table number, bounded
			// by 34 columns. It depends on Open having set _tableNumber.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsohisqhd.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Create a table schema that matches the sohisqhd row params
		/// </summary>
		/// <returns>Returns a table structure</returns>
		public DataTable CreateDataTable()
		{
			// The schema is built from _fileName and the parameter definitions only; no table
			// number is involved.
			return Utilities.CreateDataTable(_fileName, ref paramSQLsohisqhd);
		}
		/// <summary>
		/// Determines if a record was found with the last relative find
		/// </summary>
		/// <returns>Returns a boolean value</returns>
		public bool Found()
		{
			// False after Clear, Close, Delete or ZeroFile, whatever the last Find returned.
			return _found;
		}
		/// <summary>
		/// Returns the number of characters in a char,nchar,varchar,nvarchar column
		/// </summary>
		/// <returns>Returns an integer value</returns>
		public int MaxLength(string ColumnName)
		{
			// Utilities receives only the column name and the parameter array, so the answer comes
			// from the sizes declared in the constructor.
			return Utilities.MaxLength(ColumnName, ref paramSQLsohisqhd);
		}
		/// <summary>
		/// Returns the relative position of a named column
		/// </summary>
		/// <returns>Returns an integer value</returns>
		public int Ordinal(string ColumnName)
		{
			// Uses the same field-name list and the same 34-column bound as Contains.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsohisqhd.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Returns number of digits in a decimal column
		/// </summary>
		/// <returns>Returns an integer value</returns>
		public int Precision(string ColumnName)
		{
			// The decimal parameters are declared without an explicit precision; whatever
			// Utilities reports comes from these parameter objects.
			return Utilities.Precision(ColumnName, ref paramSQLsohisqhd);
		}
		/// <summary>
		/// Returns number of decimal places in a decimal column
		/// </summary>
		/// <returns>Returns an integer value</returns>
		public int Scale(string ColumnName)
		{
			// Answered from the parameter objects in the same way as Precision.
			return Utilities.Scale(ColumnName, ref paramSQLsohisqhd);
		}
		/// <summary>
		/// Returns the sohisqhd table index
		/// </summary>
		/// <returns>Returns an integer value</returns>
		public int TableNumber()
		{
			// 0 until Open has run.
			return (_tableNumber);
		}
		/// <summary>
		/// Database column RECNUM
		/// </summary>
		public int RECNUM { get { return Convert.ToInt32(paramSQLsohisqhd[0].Value); } set { paramSQLsohisqhd[0].Value = value; } }
		/// <summary>
		/// Database column QUOTE_NO
		/// </summary>
		public string QUOTE_NO { get { return paramSQLsohisqhd[1].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[1].Value = value; } }
		/// <summary>
		/// Database column DEBTOR
		/// </summary>
		public string DEBTOR { get { return paramSQLsohisqhd[2].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[2].Value = value; } }
		/// <summary>
		/// Database column BRANCH
		/// </summary>
		public string BRANCH { get { return paramSQLsohisqhd[3].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[3].Value = value; } }
		/// <summary>
		/// Database column SALES_BRANCH
		/// </summary>
		public string SALES_BRANCH { get { return paramSQLsohisqhd[4].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[4].Value = value; } }
		/// <summary>
		/// Database column NDQ_FLAG
		/// </summary>
		public string NDQ_FLAG { get { return paramSQLsohisqhd[5].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[5].Value = value; } }
		/// <summary>
		/// Database column DATE_RAISED
		/// </summary>
		public DateTime DATE_RAISED { get { return Convert.ToDateTime(paramSQLsohisqhd[6].Value); } set { paramSQLsohisqhd[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; } }
		/// <summary>
		/// Database column PERIOD_RAISED
		/// </summary>
		public decimal PERIOD_RAISED { get { return Convert.ToDecimal(paramSQLsohisqhd[7].Value); } set { paramSQLsohisqhd[7].Value = value; } }
		/// <summary>
		/// Database column YEAR_RAISED
		/// </summary>
		public decimal YEAR_RAISED { get { return Convert.ToDecimal(paramSQLsohisqhd[8].Value); } set { paramSQLsohisqhd[8].Value = value; } }
		/// <summary>
		/// Database column DEL_DATE
		/// </summary>
		public DateTime DEL_DATE { get { return Convert.ToDateTime(paramSQLsohisqhd[9].Value); } set { paramSQLsohisqhd[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; } }
		/// <summary>
		/// Database column EXPIRY_DATE
		/// </summary>
		public DateTime EXPIRY_DATE { get { return Convert.ToDateTime(paramSQLsohisqhd[10].Value); } set { paramSQLsohisqhd[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; } }
		/// <summary>
		/// Database column CUST_ORDER
		/// </summary>
		public string CUST_ORDER { get { return paramSQLsohisqhd[11].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[11].Value = value; } }
		/// <summary>
		/// Database column RELEASE_TYPE
		/// </summary>
		public string RELEASE_TYPE { get { return paramSQLsohisqhd[12].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[12].Value = value; } }
		/// <summary>
		/// Database column SALESMAN
		/// </summary>
		public string SALESMAN { get { return paramSQLsohisqhd[13].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[13].Value = value; } }
		/// <summary>
		/// Database column WAREHOUSE
		/// </summary>
		public string WAREHOUSE { get { return paramSQLsohisqhd[14].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[14].Value = value; } }
		/// <summary>
		/// Database column EXCHANGE_CODE
		/// </summary>
		public string EXCHANGE_CODE { get { return paramSQLsohisqhd[15].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[15].Value = value; } }
		/// <summary>
		/// Database column PRICE_CODE
		/// </summary>
		public decimal PRICE_CODE { get { return Convert.ToDecimal(paramSQLsohisqhd[16].Value); } set { paramSQLsohisqhd[16].Value = value; } }
		/// <summary>
		/// Database column DISC_PERCENT
		/// </summary>
		public decimal DISC_PERCENT { get { return Convert.ToDecimal(paramSQLsohisqhd[17].Value); } set { paramSQLsohisqhd[17].Value = value; } }
		/// <summary>
		/// Database column DETAIL_LINES
		/// </summary>
		public decimal DETAIL_LINES { get { return Convert.ToDecimal(paramSQLsohisqhd[18].Value); } set { paramSQLsohisqhd[18].Value = value; } }
		/// <summary>
		/// Database column TAX
		/// </summary>
		public decimal TAX { get { return Convert.ToDecimal(paramSQLsohisqhd[19].Value); } set { paramSQLsohisqhd[19].Value = value; } }
		/// <summary>
		/// Database column QUOTE_VALUE
		/// </summary>
		public decimal QUOTE_VALUE { get { return Convert.ToDecimal(paramSQLsohisqhd[20].Value); } set { paramSQLsohisqhd[20].Value = value; } }
		/// <summary>
		/// Database column CHARGE_TYPE
		/// </summary>
		public string CHARGE_TYPE { get { return paramSQLsohisqhd[21].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[21].Value = value; } }
		/// <summary>
		/// Database column CHARGE_RATE
		/// </summary>
		public decimal CHARGE_RATE { get { return Convert.ToDecimal(paramSQLsohisqhd[22].Value); } set { paramSQLsohisqhd[22].Value = value; } }
		/// <summary>
		/// Database column JOB_NO
		/// </summary>
		public string JOB_NO { get { return paramSQLsohisqhd[23].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[23].Value = value; } }
		/// <summary>
		/// Database column SALES_ORDER_NO
		/// </summary>
		public string SALES_ORDER_NO { get { return paramSQLsohisqhd[24].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[24].Value = value; } }
		/// <summary>
		/// Database column HISTORY_TYPE
		/// </summary>
		public string HISTORY_TYPE { get { return paramSQLsohisqhd[25].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[25].Value = value; } }
		/// <summary>
		/// Database column REASON_CODE
		/// </summary>
		public string REASON_CODE { get { return paramSQLsohisqhd[26].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[26].Value = value; } }
		/// <summary>
		/// Database column REASON_SUBCODE
		/// </summary>
		public string REASON_SUBCODE { get { return paramSQLsohisqhd[27].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[27].Value = value; } }
		/// <summary>
		/// Database column EDIT_STATUS
		/// </summary>
		public decimal EDIT_STATUS { get { return Convert.ToDecimal(paramSQLsohisqhd[28].Value); } set { paramSQLsohisqhd[28].Value = value; } }
		/// <summary>
		/// Database column SPARE_NUM_1
		/// </summary>
		public decimal SPARE_NUM_1 { get { return Convert.ToDecimal(paramSQLsohisqhd[29].Value); } set { paramSQLsohisqhd[29].Value = value; } }
		/// <summary>
		/// Database column SPARE_NUM_2
		/// </summary>
		public decimal SPARE_NUM_2 { get { return Convert.ToDecimal(paramSQLsohisqhd[30].Value); } set { paramSQLsohisqhd[30].Value = value; } }
		/// <summary>
		/// Database column SPARE_NUM_3
		/// </summary>
		public decimal SPARE_NUM_3 { get { return Convert.ToDecimal(paramSQLsohisqhd[31].Value); } set { paramSQLsohisqhd[31].Value = value; } }
		/// <summary>
		/// Database column SPARE_DATE_1
		/// </summary>
		public DateTime SPARE_DATE_1 { get { return Convert.ToDateTime(paramSQLsohisqhd[32].Value); } set { paramSQLsohisqhd[32].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; } }
		/// <summary>
		/// Database column SPARE_STR
		/// </summary>
		public string SPARE_STR { get { return paramSQLsohisqhd[33].Value.ToString().TrimEnd(); } set { paramSQLsohisqhd[33].Value = value; } }
		/// <summary>
		/// Get/Set any sohisqhd column
		/// </summary>
		public object this[int index]
		{
			// Returns each column boxed as its typed form: int for slot 0, trimmed string,
			// DateTime or decimal. For example, a stored "AB   " in slot 1 comes back as "AB".
			get
			{
				switch (index)
				{
					// Convert.ToInt32 accepts any convertible value stored in the slot, so an int
					// set through the indexer and an integral decimal both read back as int.
					case 0: return Convert.ToInt32(paramSQLsohisqhd[0].Value);
					case 1: return paramSQLsohisqhd[1].Value.ToString().TrimEnd();
					case 2: return paramSQLsohisqhd[2].Value.ToString().TrimEnd();
					case 3: return paramSQLsohisqhd[3].Value.ToString().TrimEnd();
					case 4: return paramSQLsohisqhd[4].Value.ToString().TrimEnd();
					case 5: return paramSQLsohisqhd[5].Value.ToString().TrimEnd();
					case 6: return Convert.ToDateTime(paramSQLsohisqhd[6].Value);
					case 7: return Convert.ToDecimal(paramSQLsohisqhd[7].Value);
					case 8: return Convert.ToDecimal(paramSQLsohisqhd[8].Value);
					case 9: return Convert.ToDateTime(paramSQLsohisqhd[9].Value);
					case 10: return Convert.ToDateTime(paramSQLsohisqhd[10].Value);
					case 11: return paramSQLsohisqhd[11].Value.ToString().TrimEnd();
					case 12: return paramSQLsohisqhd[12].Value.ToString().TrimEnd();
					case 13: return paramSQLsohisqhd[13].Value.ToString().TrimEnd();
					case 14: return paramSQLsohisqhd[14].Value.ToString().TrimEnd();
					case 15: return paramSQLsohisqhd[15].Value.ToString().TrimEnd();
					case 16: return Convert.ToDecimal(paramSQLsohisqhd[16].Value);
					case 17: return Convert.ToDecimal(paramSQLsohisqhd[17].Value);
					case 18: return Convert.ToDecimal(paramSQLsohisqhd[18].Value);
					case 19: return Convert.ToDecimal(paramSQLsohisqhd[19].Value);
					case 20: return Convert.ToDecimal(paramSQLsohisqhd[20].Value);
					case 21: return paramSQLsohisqhd[21].Value.ToString().TrimEnd();
					case 22: return Convert.ToDecimal(paramSQLsohisqhd[22].Value);
					case 23: return paramSQLsohisqhd[23].Value.ToString().TrimEnd();
					case 24: return paramSQLsohisqhd[24].Value.ToString().TrimEnd();
					case 25: return paramSQLsohisqhd[25].Value.ToString().TrimEnd();
					case 26: return paramSQLsohisqhd[26].Value.ToString().TrimEnd();
					case 27: return paramSQLsohisqhd[27].Value.ToString().TrimEnd();
					case 28: return Convert.ToDecimal(paramSQLsohisqhd[28].Value);
					case 29: return Convert.ToDecimal(paramSQLsohisqhd[29].Value);
					case 30: return Convert.ToDecimal(paramSQLsohisqhd[30].Value);
					case 31: return Convert.ToDecimal(paramSQLsohisqhd[31].Value);
					case 32: return Convert.ToDateTime(paramSQLsohisqhd[32].Value);
					case 33: return paramSQLsohisqhd[33].Value.ToString().TrimEnd();
					// An index outside 0 to 33 returns an empty string rather than throwing, so
					// this[34] cannot be told apart from a blank text column.
					default: return String.Empty;
				}
			}
			// Non-date values are stored exactly as passed, without conversion. A mismatched type
			// shows up only when a getter converts it or when the buffer is sent to the database;
			// for example, an int 12 set at index 7 reads back as 12m.
			set
			{
				switch (index)
				{
					case 0: paramSQLsohisqhd[0].Value = value; break;
					case 1: paramSQLsohisqhd[1].Value = value; break;
					case 2: paramSQLsohisqhd[2].Value = value; break;
					case 3: paramSQLsohisqhd[3].Value = value; break;
					case 4: paramSQLsohisqhd[4].Value = value; break;
					case 5: paramSQLsohisqhd[5].Value = value; break;
					// The value is converted only to compare it with _sqlMinDate. If it is later,
					// the original object is stored unchanged, so a string date stays a string.
					// Otherwise 1753-01-01 is stored, as with DateTime.MinValue.
					case 6: paramSQLsohisqhd[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 7: paramSQLsohisqhd[7].Value = value; break;
					case 8: paramSQLsohisqhd[8].Value = value; break;
					case 9: paramSQLsohisqhd[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 10: paramSQLsohisqhd[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 11: paramSQLsohisqhd[11].Value = value; break;
					case 12: paramSQLsohisqhd[12].Value = value; break;
					case 13: paramSQLsohisqhd[13].Value = value; break;
					case 14: paramSQLsohisqhd[14].Value = value; break;
					case 15: paramSQLsohisqhd[15].Value = value; break;
					case 16: paramSQLsohisqhd[16].Value = value; break;
					case 17: paramSQLsohisqhd[17].Value = value; break;
					case 18: paramSQLsohisqhd[18].Value = value; break;
					case 19: paramSQLsohisqhd[19].Value = value; break;
					case 20: paramSQLsohisqhd[20].Value = value; break;
					case 21: paramSQLsohisqhd[21].Value = value; break;
					case 22: paramSQLsohisqhd[22].Value = value; break;
					case 23: paramSQLsohisqhd[23].Value = value; break;
					case 24: paramSQLsohisqhd[24].Value = value; break;
					case 25: paramSQLsohisqhd[25].Value = value; break;
					case 26: paramSQLsohisqhd[26].Value = value; break;
					case 27: paramSQLsohisqhd[27].Value = value; break;
					case 28: paramSQLsohisqhd[28].Value = value; break;
					case 29: paramSQLsohisqhd[29].Value = value; break;
					case 30: paramSQLsohisqhd[30].Value = value; break;
					case 31: paramSQLsohisqhd[31].Value = value; break;
					case 32: paramSQLsohisqhd[32].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					// There is no default case, so an index outside 0 to 33 is ignored without
					// error.
					case 33: paramSQLsohisqhd[33].Value = value; break;
				}
			}
		}
	}
}
