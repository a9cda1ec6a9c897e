/*
 * Wraps one SQL table as a single-record buffer: an array of 31 named SqlParameter objects holds
 * the current row, typed properties and an integer indexer read and write it, and the overridden
 * AbstractTable methods hand that same array to SqlInterface to fetch, reread, save or delete a
 * row. Open must run first because it obtains the table number that every later record call
 * passes. Find, Save and Reread copy the call's boolean result into _found and _status, and Reread
 * checks _status before touching the database. Clear, Close, Delete and ZeroFile all drop both
 * flags. Most helper methods delegate column metadata and DataTable building to Utilities.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Apchqreg : AbstractTable
	{
		internal SqlInterface SqlInterface;
		/// <summary>
		/// _status marks whether the last database operation left a current record, and Reread only
		/// calls SqlInterface while it is true; _found is what Found() reports.
		/// </summary>
		internal bool _fileIsOpen, _found, _status;
		/// <summary>
		/// _tableNumber comes from SqlOpenTable in Open and stays 0 before that. _fileMode is never
		/// assigned in this class, so FileStat reports 0 for it. _openStatus is set to 1 by Open
		/// and ZeroFile, to 3 after a successful Find, and to 0 by Close.
		/// </summary>
		internal int _tableNumber, _fileMode, _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// The record buffer: one parameter per column, indexed 0 to 30. It is passed by ref to
		/// every SqlInterface record call, so the same parameter objects carry values out, and
		/// whatever those calls leave in them is what the properties read next.
		/// </summary>
		internal SqlParameter[] paramSQLapchqreg = new SqlParameter[31];
		/// <summary>
		/// _baseDate is the blank date that Clear writes straight into the three date parameters,
		/// bypassing the setters' clamp.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// _sqlMinDate is 1753-01-01, the earliest value SQL Server's datetime type accepts; the
		/// date setters replace anything not later than it with it.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal String _fileName = "apchqreg";
		/// <summary>
		/// Empty, so the column count handed to Contains and Ordinal is just the 31 parameters.
		/// </summary>
		internal int[] overlapFieldNumbers = { };

		public Apchqreg(ref SqlInterface SQLInt)
		{  // constructor
			SqlInterface = SQLInt;
			// Array index, parameter name and the case number in both indexer switches must stay
			// aligned. VarChar sizes set each string column's declared length, while the Decimal
			// parameters get no precision or scale here.
			paramSQLapchqreg[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLapchqreg[1] = new SqlParameter("@CHEQUE_NO", SqlDbType.VarChar, 20);
			paramSQLapchqreg[2] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);
			paramSQLapchqreg[3] = new SqlParameter("@CARD_CODE", SqlDbType.VarChar, 5);
			paramSQLapchqreg[4] = new SqlParameter("@PAYMENT_TYPE", SqlDbType.VarChar, 1);
			paramSQLapchqreg[5] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
			paramSQLapchqreg[6] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
			paramSQLapchqreg[7] = new SqlParameter("@DATE_REMITTED", SqlDbType.DateTime);
			paramSQLapchqreg[8] = new SqlParameter("@PRESENTED", SqlDbType.VarChar, 1);
			paramSQLapchqreg[9] = new SqlParameter("@DATE_PRESENTED", SqlDbType.DateTime);
			paramSQLapchqreg[10] = new SqlParameter("@PERIOD_CREATED", SqlDbType.Decimal);
			paramSQLapchqreg[11] = new SqlParameter("@YEAR_CREATED", SqlDbType.Decimal);
			paramSQLapchqreg[12] = new SqlParameter("@NAME", SqlDbType.VarChar, 35);
			paramSQLapchqreg[13] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 1);
			paramSQLapchqreg[14] = new SqlParameter("@INC_OR_EXP", SqlDbType.VarChar, 1);
			paramSQLapchqreg[15] = new SqlParameter("@EFT_SUMMARY", SqlDbType.VarChar, 1);
			paramSQLapchqreg[16] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
			paramSQLapchqreg[17] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLapchqreg[18] = new SqlParameter("@BATCH_NO", SqlDbType.Decimal);
			paramSQLapchqreg[19] = new SqlParameter("@STATEMENT_REF", SqlDbType.VarChar, 5);
			paramSQLapchqreg[20] = new SqlParameter("@INCORRECT_AMT", SqlDbType.Decimal);
			paramSQLapchqreg[21] = new SqlParameter("@RECONCILED", SqlDbType.VarChar, 1);
			paramSQLapchqreg[22] = new SqlParameter("@PRESENTED_AMT", SqlDbType.Decimal);
			paramSQLapchqreg[23] = new SqlParameter("@ORIG_DATE", SqlDbType.DateTime);
			paramSQLapchqreg[24] = new SqlParameter("@ORIG_PRESENTED", SqlDbType.VarChar, 1);
			paramSQLapchqreg[25] = new SqlParameter("@ORIG_AMOUNT", SqlDbType.Decimal);
			paramSQLapchqreg[26] = new SqlParameter("@ADJUST_DISSEC", SqlDbType.VarChar, 10);
			paramSQLapchqreg[27] = new SqlParameter("@ADJUST_AMOUNT", SqlDbType.Decimal);
			paramSQLapchqreg[28] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
			paramSQLapchqreg[29] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLapchqreg[30] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 67);
			// Gives every parameter a non-null value, so the getters can call ToString or Convert
			// on a freshly built object.
			Clear();
		}

		/// <summary>
		/// Resets the buffer to blank values (0 for numbers, empty strings, _baseDate for dates),
		/// then drops both flags, so Reread does nothing until another Find or Save succeeds.
		/// </summary>
		public override void Clear()
		{
			paramSQLapchqreg[0].Value = 0;
			paramSQLapchqreg[1].Value = String.Empty;
			paramSQLapchqreg[2].Value = String.Empty;
			paramSQLapchqreg[3].Value = String.Empty;
			paramSQLapchqreg[4].Value = String.Empty;
			paramSQLapchqreg[5].Value = String.Empty;
			paramSQLapchqreg[6].Value = 0;
			paramSQLapchqreg[7].Value = _baseDate;
			paramSQLapchqreg[8].Value = String.Empty;
			paramSQLapchqreg[9].Value = _baseDate;
			paramSQLapchqreg[10].Value = 0;
			paramSQLapchqreg[11].Value = 0;
			paramSQLapchqreg[12].Value = String.Empty;
			paramSQLapchqreg[13].Value = String.Empty;
			paramSQLapchqreg[14].Value = String.Empty;
			paramSQLapchqreg[15].Value = String.Empty;
			paramSQLapchqreg[16].Value = String.Empty;
			paramSQLapchqreg[17].Value = String.Empty;
			paramSQLapchqreg[18].Value = 0;
			paramSQLapchqreg[19].Value = String.Empty;
			paramSQLapchqreg[20].Value = 0;
			paramSQLapchqreg[21].Value = String.Empty;
			paramSQLapchqreg[22].Value = 0;
			paramSQLapchqreg[23].Value = _baseDate;
			paramSQLapchqreg[24].Value = String.Empty;
			paramSQLapchqreg[25].Value = 0;
			paramSQLapchqreg[26].Value = String.Empty;
			paramSQLapchqreg[27].Value = 0;
			paramSQLapchqreg[28].Value = String.Empty;
			paramSQLapchqreg[29].Value = 0;
			paramSQLapchqreg[30].Value = String.Empty;
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only resets local state. No SqlInterface call is made and _tableNumber is kept, so a
		/// later record call still passes the old table number.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>
		/// Passes the whole current buffer to SqlDeleteRecord, so the row acted on depends on what
		/// the buffer holds at this moment. The buffer values stay in place; only the flags drop.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLapchqreg, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the arguments it lacks with throwaway locals and
		/// forwards to the seven-argument version, so callers receive only the values they passed
		/// by ref.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0,
				Flags = 0, FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
				ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
				ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0, Flags = 0, FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
				ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0, FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
				ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
				ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
				ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed here as 0, 1 and empty rather than
		/// read from the database. The four size figures come from SqlGetTableStats for the table
		/// opened by Open.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows,
				ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		public override void FileStat(ref String Filename, ref int OpenStatus)
		{
			// The file mode is routed into a local and discarded.
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
		{
			// Reports cached state only: the fixed name "apchqreg" and the last _openStatus and
			// _fileMode, without querying the database.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			// relativeOperator and index go straight to SqlGetRecord, which decides how the row is
			// matched. Its result drives _found, _status and the FOUND out-argument; _openStatus
			// moves to 3 only on success and stays as it was on a miss.
			_found = SqlInterface.SqlGetRecord(ref paramSQLapchqreg, _tableNumber,
				relativeOperator, index);
			_status = _found;
			if (_found) _openStatus = 3;
			FOUND = _found;
		}

		public override void Open()
		{
			// The table name here is a literal kept separately from _fileName. Open must run
			// before any record call, because every record call passes the number it returns.
			_tableNumber = SqlInterface.SqlOpenTable("apchqreg");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		public override void Relate()
		{
		}

		/// <summary>
		/// Refreshes only when the previous operation left a current record. Otherwise nothing is
		/// sent, and _status simply copies whatever _found holds.
		/// </summary>
		public override void Reread()
		{
			if (_status)
				_found = SqlInterface.SqlReread(ref paramSQLapchqreg, _tableNumber);
			_status = _found;
		}

		public override void Save()
		{
			// Sends the current buffer to SqlPutRecord. A false result clears both flags, so a
			// following Reread makes no call.
			_found = SqlInterface.SqlPutRecord(ref paramSQLapchqreg, _tableNumber);
			_status = _found;
		}

		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the whole table, then forces both flags to false whatever the truncate call
		/// returned. It also sets _openStatus back to 1, as Open does, and blanks the buffer.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

		//Utility methods that call functions in the Utility class

		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			// The row is built from the parameter array, so it reflects the buffer exactly as it
			// is now, whether or not a record was fetched.
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLapchqreg);
		}

		public Boolean Contains(String ColumnName)
		{
			// Passes a column count of 31 (31 parameters plus 0 overlap fields) for this table's
			// entry in SqlInterface.NexusFieldNames.
			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapchqreg.Length + overlapFieldNumbers.Length);
		}

		public System.Data.DataTable CreateDataTable()
		{
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLapchqreg);
		}

		/// <summary>
		/// Reflects the last Find, Save or Reread that reached the database, or false after Clear,
		/// Close, Delete or ZeroFile.
		/// </summary>
		public Boolean Found()
		{
			return _found;
		}

		public int MaxLength(String ColumnName)
		{
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLapchqreg);
		}

		public int Ordinal(String ColumnName)
		{
			// Uses the same lookup scope as Contains: the 31 column names for this table in
			// NexusFieldNames.
			return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
				paramSQLapchqreg.Length + overlapFieldNumbers.Length);
		}

		public int Precision(String ColumnName)
		{
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLapchqreg);
		}

		public int Scale(String ColumnName)
		{
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLapchqreg);
		}

		public int TableNumber()
		{
			return _tableNumber;
		}

		//Get columns from input param array
		public int RECNUM
		{
			get
			{
				int var;
				// Convert.ToInt32 accepts whatever numeric type the parameter holds, such as the
				// int 0 written by Clear or a value left by SqlInterface.
				var = Convert.ToInt32(paramSQLapchqreg[0].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[0].Value = value;
			}
		}

		public String CHEQUE_NO
		{
			get
			{
				String var;
				// Trailing padding is stripped on read. The setter stores the string as given,
				// with no trimming and no length check here against the declared size of 20.
				var = paramSQLapchqreg[1].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[1].Value = value;
			}
		}

		public String BANK_ACCOUNT
		{
			get
			{
				String var;
				var = paramSQLapchqreg[2].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[2].Value = value;
			}
		}

		public String CARD_CODE
		{
			get
			{
				String var;
				var = paramSQLapchqreg[3].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[3].Value = value;
			}
		}

		public String PAYMENT_TYPE
		{
			get
			{
				String var;
				var = paramSQLapchqreg[4].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[4].Value = value;
			}
		}

		public String CREDITOR
		{
			get
			{
				String var;
				var = paramSQLapchqreg[5].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[5].Value = value;
			}
		}

		public decimal AMOUNT
		{
			get
			{
				decimal var;
				// Clear stores the int 0 here, which Convert.ToDecimal returns as 0m.
				var = Convert.ToDecimal(paramSQLapchqreg[6].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[6].Value = value;
			}
		}

		public DateTime DATE_REMITTED
		{
			get
			{
				DateTime var;
				var = Convert.ToDateTime(paramSQLapchqreg[7].Value);
				return var;
			}
			set
			{
				// Dates not later than 1753-01-01 are replaced by it. For example, setting
				// 1600-06-30 or DateTime.MinValue stores 1753-01-01, while 1753-01-02 is stored
				// unchanged.
				paramSQLapchqreg[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}

		public String PRESENTED
		{
			get
			{
				String var;
				var = paramSQLapchqreg[8].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[8].Value = value;
			}
		}

		public DateTime DATE_PRESENTED
		{
			get
			{
				DateTime var;
				var = Convert.ToDateTime(paramSQLapchqreg[9].Value);
				return var;
			}
			set
			{
				// Uses the same clamp as DATE_REMITTED. A cleared buffer still reads back
				// 1900-01-01, because Clear bypasses this setter.
				paramSQLapchqreg[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}

		public decimal PERIOD_CREATED
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[10].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[10].Value = value;
			}
		}

		public decimal YEAR_CREATED
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[11].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[11].Value = value;
			}
		}

		public String NAME
		{
			get
			{
				String var;
				var = paramSQLapchqreg[12].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[12].Value = value;
			}
		}

		public String SOURCE
		{
			get
			{
				String var;
				var = paramSQLapchqreg[13].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[13].Value = value;
			}
		}

		public String INC_OR_EXP
		{
			get
			{
				String var;
				var = paramSQLapchqreg[14].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[14].Value = value;
			}
		}

		public String EFT_SUMMARY
		{
			get
			{
				String var;
				var = paramSQLapchqreg[15].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[15].Value = value;
			}
		}

		public String TRAN_NO
		{
			get
			{
				String var;
				var = paramSQLapchqreg[16].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[16].Value = value;
			}
		}

		public String BRANCH
		{
			get
			{
				String var;
				var = paramSQLapchqreg[17].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[17].Value = value;
			}
		}

		public decimal BATCH_NO
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[18].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[18].Value = value;
			}
		}

		public String STATEMENT_REF
		{
			get
			{
				String var;
				var = paramSQLapchqreg[19].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[19].Value = value;
			}
		}

		public decimal INCORRECT_AMT
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[20].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[20].Value = value;
			}
		}

		public String RECONCILED
		{
			get
			{
				String var;
				var = paramSQLapchqreg[21].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[21].Value = value;
			}
		}

		public decimal PRESENTED_AMT
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[22].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[22].Value = value;
			}
		}

		public DateTime ORIG_DATE
		{
			get
			{
				DateTime var;
				var = Convert.ToDateTime(paramSQLapchqreg[23].Value);
				return var;
			}
			set
			{
				// Uses the same clamp as the other two date columns; its index, 23, must match
				// case 23 in the indexer setter.
				paramSQLapchqreg[23].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}

		public String ORIG_PRESENTED
		{
			get
			{
				String var;
				var = paramSQLapchqreg[24].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[24].Value = value;
			}
		}

		public decimal ORIG_AMOUNT
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[25].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[25].Value = value;
			}
		}

		public String ADJUST_DISSEC
		{
			get
			{
				String var;
				var = paramSQLapchqreg[26].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[26].Value = value;
			}
		}

		public decimal ADJUST_AMOUNT
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[27].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[27].Value = value;
			}
		}

		public String OPERATOR
		{
			get
			{
				String var;
				var = paramSQLapchqreg[28].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[28].Value = value;
			}
		}

		public decimal EDIT_STATUS
		{
			get
			{
				decimal var;
				var = Convert.ToDecimal(paramSQLapchqreg[29].Value);
				return var;
			}
			set
			{
				paramSQLapchqreg[29].Value = value;
			}
		}

		public String SPARE_STR
		{
			get
			{
				String var;
				// Last of the 31 columns. Adding a column means changing the array size, the
				// constructor, Clear, a new property and both indexer switches together.
				var = paramSQLapchqreg[30].Value.ToString().TrimEnd();
				return var;
			}
			set
			{
				paramSQLapchqreg[30].Value = value;
			}
		}

		// Generic support for record arrays

		public object this[int index]
		{
			get
			{
				// Converting an int index with Convert.ToInt32 changes nothing. Each case returns
				// the same typed value as the matching property, and any index outside 0 to 30
				// yields an empty string rather than an exception.
				switch (Convert.ToInt32(index))
				{
					case 0: return Convert.ToInt32(paramSQLapchqreg[0].Value);
					case 1: return paramSQLapchqreg[1].Value.ToString().TrimEnd();
					case 2: return paramSQLapchqreg[2].Value.ToString().TrimEnd();
					case 3: return paramSQLapchqreg[3].Value.ToString().TrimEnd();
					case 4: return paramSQLapchqreg[4].Value.ToString().TrimEnd();
					case 5: return paramSQLapchqreg[5].Value.ToString().TrimEnd();
					case 6: return Convert.ToDecimal(paramSQLapchqreg[6].Value);
					case 7: return Convert.ToDateTime(paramSQLapchqreg[7].Value);
					case 8: return paramSQLapchqreg[8].Value.ToString().TrimEnd();
					case 9: return Convert.ToDateTime(paramSQLapchqreg[9].Value);
					case 10: return Convert.ToDecimal(paramSQLapchqreg[10].Value);
					case 11: return Convert.ToDecimal(paramSQLapchqreg[11].Value);
					case 12: return paramSQLapchqreg[12].Value.ToString().TrimEnd();
					case 13: return paramSQLapchqreg[13].Value.ToString().TrimEnd();
					case 14: return paramSQLapchqreg[14].Value.ToString().TrimEnd();
					case 15: return paramSQLapchqreg[15].Value.ToString().TrimEnd();
					case 16: return paramSQLapchqreg[16].Value.ToString().TrimEnd();
					case 17: return paramSQLapchqreg[17].Value.ToString().TrimEnd();
					case 18: return Convert.ToDecimal(paramSQLapchqreg[18].Value);
					case 19: return paramSQLapchqreg[19].Value.ToString().TrimEnd();
					case 20: return Convert.ToDecimal(paramSQLapchqreg[20].Value);
					case 21: return paramSQLapchqreg[21].Value.ToString().TrimEnd();
					case 22: return Convert.ToDecimal(paramSQLapchqreg[22].Value);
					case 23: return Convert.ToDateTime(paramSQLapchqreg[23].Value);
					case 24: return paramSQLapchqreg[24].Value.ToString().TrimEnd();
					case 25: return Convert.ToDecimal(paramSQLapchqreg[25].Value);
					case 26: return paramSQLapchqreg[26].Value.ToString().TrimEnd();
					case 27: return Convert.ToDecimal(paramSQLapchqreg[27].Value);
					case 28: return paramSQLapchqreg[28].Value.ToString().TrimEnd();
					case 29: return Convert.ToDecimal(paramSQLapchqreg[29].Value);
					case 30: return paramSQLapchqreg[30].Value.ToString().TrimEnd();
					default: return string.Empty;
				}
			}
			set
			{
				// Unlike the properties, values arrive as object and are stored without
				// conversion, so the stored type is whatever the caller passes. Only the three
				// date cases inspect the value, and an index outside 0 to 30 is silently ignored.
				switch (Convert.ToInt32(index))
				{
					case 0: paramSQLapchqreg[0].Value = value;
						break;
					case 1: paramSQLapchqreg[1].Value = value;
						break;
					case 2: paramSQLapchqreg[2].Value = value;
						break;
					case 3: paramSQLapchqreg[3].Value = value;
						break;
					case 4: paramSQLapchqreg[4].Value = value;
						break;
					case 5: paramSQLapchqreg[5].Value = value;
						break;
					case 6: paramSQLapchqreg[6].Value = value;
						break;
					// Convert.ToDateTime(value) must succeed for the comparison. If the value is
					// later than 1753-01-01, the original object is stored rather than the
					// converted DateTime.
					case 7: paramSQLapchqreg[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 8: paramSQLapchqreg[8].Value = value;
						break;
					case 9: paramSQLapchqreg[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 10: paramSQLapchqreg[10].Value = value;
						break;
					case 11: paramSQLapchqreg[11].Value = value;
						break;
					case 12: paramSQLapchqreg[12].Value = value;
						break;
					case 13: paramSQLapchqreg[13].Value = value;
						break;
					case 14: paramSQLapchqreg[14].Value = value;
						break;
					case 15: paramSQLapchqreg[15].Value = value;
						break;
					case 16: paramSQLapchqreg[16].Value = value;
						break;
					case 17: paramSQLapchqreg[17].Value = value;
						break;
					case 18: paramSQLapchqreg[18].Value = value;
						break;
					case 19: paramSQLapchqreg[19].Value = value;
						break;
					case 20: paramSQLapchqreg[20].Value = value;
						break;
					case 21: paramSQLapchqreg[21].Value = value;
						break;
					case 22: paramSQLapchqreg[22].Value = value;
						break;
					case 23: paramSQLapchqreg[23].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 24: paramSQLapchqreg[24].Value = value;
						break;
					case 25: paramSQLapchqreg[25].Value = value;
						break;
					case 26: paramSQLapchqreg[26].Value = value;
						break;
					case 27: paramSQLapchqreg[27].Value = value;
						break;
					case 28: paramSQLapchqreg[28].Value = value;
						break;
					case 29: paramSQLapchqreg[29].Value = value;
						break;
					case 30: paramSQLapchqreg[30].Value = value;
						break;
				}
			}
		}
	}
}
