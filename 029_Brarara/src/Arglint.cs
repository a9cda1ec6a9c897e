/*
 * Keeps one row of the arglint SQL table in memory as an array of 29 typed SqlParameter objects,
 * so that the same array serves as the row buffer and as the argument list for every database
 * call. The typed properties and the integer indexer read and write the parameter values directly,
 * trimming trailing spaces from strings and keeping dates at or above the SQL datetime minimum.
 * Open must run first, because it obtains the table number that Find, Save, Delete, Reread,
 * ZeroFile and FileDef pass to the shared SqlInterface. Each of those calls records its outcome in
 * the _found and _status flags, which Found and Reread then read.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	/// <summary>
	/// Implements the AbstractTable record contract for arglint; an instance holds exactly one
	/// current record at a time, so reading a second record overwrites the first.
	/// </summary>
	public class Arglint : Brarara.AbstractTable
	{
	
		/// <summary>
		/// Database gateway supplied by the constructor; every read, write, delete, truncate and
		/// metadata call goes through it, so it may be shared with other table objects.
		/// </summary>
		internal Brarara.SqlInterface SqlInterface;
		/// <summary>
		/// Each instance creates its own helper, which supplies DataTable building and column
		/// metadata lookups over the parameter array.
		/// </summary>
		internal Brarara.Utilities Utilities = new Utilities();
		internal bool _fileIsOpen;
		/// <summary>
		/// True when the last Find, Save or Reread succeeded; Clear, Close, Delete and ZeroFile
		/// reset it to false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Mirrors _found after each database operation, and Reread goes to the database only while
		/// it is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Table handle returned by SqlOpenTable; it stays 0 until Open runs, and every database
		/// call uses it.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Open sets this to 1, a successful Find sets it to 3, and Close sets it to 0; FileStat
		/// reports it.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// Index i holds column ordinal i, so the properties, the indexer, Clear and the column
		/// count of 29 used by Contains and Ordinal all depend on this order and size.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLarglint = new System.Data.SqlClient.SqlParameter[29];
		/// <summary>
		/// Value a cleared record carries in DATE.
		/// </summary>
		internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Earliest value the SQL Server datetime type accepts; DATE writes below or equal to it
		/// are stored as this value.
		/// </summary>
		internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "arglint";
		/// <summary>
		/// Empty, so the column count passed to Contains and Ordinal is 29 + 0 = 29.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[]{};
		
		
		#region Constructors
		/// <summary>
		/// The SqlInterface reference is stored for later calls, and each column parameter is
		/// created once, named after its column, with a maximum length on every VarChar. Clear runs
		/// last so that no parameter starts with a null Value.
		/// </summary>
		public Arglint(ref Brarara.SqlInterface SQLInt)
		{
		
		SqlInterface = SQLInt;
		paramSQLarglint[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
		paramSQLarglint[1] = new SqlParameter("@TRAN_NO",System.Data.SqlDbType.VarChar, 20);
		paramSQLarglint[2] = new SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
		paramSQLarglint[3] = new SqlParameter("@BRANCH",System.Data.SqlDbType.VarChar, 5);
		paramSQLarglint[4] = new SqlParameter("@DEBTOR",System.Data.SqlDbType.VarChar, 10);
		paramSQLarglint[5] = new SqlParameter("@DISSECTION",System.Data.SqlDbType.VarChar, 10);
		paramSQLarglint[6] = new SqlParameter("@DESCRIPTION",System.Data.SqlDbType.VarChar, 60);
		paramSQLarglint[7] = new SqlParameter("@CREDIT_BRANCH",System.Data.SqlDbType.VarChar, 5);
		paramSQLarglint[8] = new SqlParameter("@CREDIT_ACCOUNT",System.Data.SqlDbType.VarChar, 15);
		paramSQLarglint[9] = new SqlParameter("@DEBIT_BRANCH",System.Data.SqlDbType.VarChar, 5);
		paramSQLarglint[10] = new SqlParameter("@DEBIT_ACCOUNT",System.Data.SqlDbType.VarChar, 15);
		paramSQLarglint[11] = new SqlParameter("@DATE",System.Data.SqlDbType.DateTime);
		paramSQLarglint[12] = new SqlParameter("@TYPE",System.Data.SqlDbType.VarChar, 2);
		paramSQLarglint[13] = new SqlParameter("@STATUS",System.Data.SqlDbType.Decimal);
		paramSQLarglint[14] = new SqlParameter("@SOURCE",System.Data.SqlDbType.VarChar, 30);
		paramSQLarglint[15] = new SqlParameter("@REFERENCE",System.Data.SqlDbType.VarChar, 30);
		paramSQLarglint[16] = new SqlParameter("@REFERENCE2",System.Data.SqlDbType.VarChar, 30);
		paramSQLarglint[17] = new SqlParameter("@REFERENCE3",System.Data.SqlDbType.VarChar, 30);
		paramSQLarglint[18] = new SqlParameter("@FUTURE_FLAG",System.Data.SqlDbType.VarChar, 1);
		paramSQLarglint[19] = new SqlParameter("@CR_CARD_COMM",System.Data.SqlDbType.VarChar, 1);
		paramSQLarglint[20] = new SqlParameter("@AMOUNT",System.Data.SqlDbType.Decimal);
		paramSQLarglint[21] = new SqlParameter("@EXCHANGE_RATE",System.Data.SqlDbType.Decimal);
		paramSQLarglint[22] = new SqlParameter("@OS_AMOUNT",System.Data.SqlDbType.Decimal);
		paramSQLarglint[23] = new SqlParameter("@EQUIPMENT_CODE",System.Data.SqlDbType.VarChar, 25);
		paramSQLarglint[24] = new SqlParameter("@EQUIPMENT_SERL",System.Data.SqlDbType.VarChar, 20);
		paramSQLarglint[25] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
		paramSQLarglint[26] = new SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
		paramSQLarglint[27] = new SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
		paramSQLarglint[28] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 100);
		// Without this, the string getters would call ToString on a null Value.
		Clear();

		}
		#endregion Constructors
		
		
		
		#region Columns
		public int RECNUM
		{
			// Convert.ToInt32 accepts the boxed int that Clear stores as well as whatever type the
			// database layer writes back.
			get { return Convert.ToInt32(paramSQLarglint[0].Value); }
			set { paramSQLarglint[0].Value = value; }
		}
		public string TRAN_NO
		{
			// TrimEnd strips trailing padding, so "A1    " reads as "A1"; the stored parameter
			// value keeps any spaces it was given.
			get { return paramSQLarglint[1].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[1].Value = value; }
		}
		public decimal LINE_NO
		{
			get { return Convert.ToDecimal(paramSQLarglint[2].Value); }
			set { paramSQLarglint[2].Value = value; }
		}
		public string BRANCH
		{
			get { return paramSQLarglint[3].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[3].Value = value; }
		}
		public string DEBTOR
		{
			get { return paramSQLarglint[4].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[4].Value = value; }
		}
		public string DISSECTION
		{
			get { return paramSQLarglint[5].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[5].Value = value; }
		}
		public string DESCRIPTION
		{
			get { return paramSQLarglint[6].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[6].Value = value; }
		}
		public string CREDIT_BRANCH
		{
			get { return paramSQLarglint[7].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[7].Value = value; }
		}
		public string CREDIT_ACCOUNT
		{
			get { return paramSQLarglint[8].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[8].Value = value; }
		}
		public string DEBIT_BRANCH
		{
			get { return paramSQLarglint[9].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[9].Value = value; }
		}
		public string DEBIT_ACCOUNT
		{
			get { return paramSQLarglint[10].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[10].Value = value; }
		}
		public DateTime DATE
		{
			// Returns _baseDate, 1900-01-01, after Clear, because Clear writes that field directly
			// without passing through this setter.
			get { return Convert.ToDateTime(paramSQLarglint[11].Value); }
			set 
			{
			// Values not later than 1753-01-01 are replaced, so assigning DateTime.MinValue stores
			// 1753-01-01 00:00:00, while 2020-03-05 is stored unchanged.
			paramSQLarglint[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
			}
		}
		public string TYPE
		{
			get { return paramSQLarglint[12].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[12].Value = value; }
		}
		public decimal STATUS
		{
			get { return Convert.ToDecimal(paramSQLarglint[13].Value); }
			set { paramSQLarglint[13].Value = value; }
		}
		public string SOURCE
		{
			get { return paramSQLarglint[14].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[14].Value = value; }
		}
		public string REFERENCE
		{
			get { return paramSQLarglint[15].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[15].Value = value; }
		}
		public string REFERENCE2
		{
			get { return paramSQLarglint[16].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[16].Value = value; }
		}
		public string REFERENCE3
		{
			get { return paramSQLarglint[17].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[17].Value = value; }
		}
		public string FUTURE_FLAG
		{
			get { return paramSQLarglint[18].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[18].Value = value; }
		}
		public string CR_CARD_COMM
		{
			get { return paramSQLarglint[19].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[19].Value = value; }
		}
		public decimal AMOUNT
		{
			get { return Convert.ToDecimal(paramSQLarglint[20].Value); }
			set { paramSQLarglint[20].Value = value; }
		}
		public decimal EXCHANGE_RATE
		{
			get { return Convert.ToDecimal(paramSQLarglint[21].Value); }
			set { paramSQLarglint[21].Value = value; }
		}
		public decimal OS_AMOUNT
		{
			get { return Convert.ToDecimal(paramSQLarglint[22].Value); }
			set { paramSQLarglint[22].Value = value; }
		}
		public string EQUIPMENT_CODE
		{
			get { return paramSQLarglint[23].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[23].Value = value; }
		}
		public string EQUIPMENT_SERL
		{
			get { return paramSQLarglint[24].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[24].Value = value; }
		}
		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLarglint[25].Value); }
			set { paramSQLarglint[25].Value = value; }
		}
		public decimal SPARE_NUM_1
		{
			get { return Convert.ToDecimal(paramSQLarglint[26].Value); }
			set { paramSQLarglint[26].Value = value; }
		}
		public decimal SPARE_NUM_2
		{
			get { return Convert.ToDecimal(paramSQLarglint[27].Value); }
			set { paramSQLarglint[27].Value = value; }
		}
		public string SPARE_STR
		{
			get { return paramSQLarglint[28].Value.ToString().TrimEnd(); }
			set { paramSQLarglint[28].Value = value; }
		}
		#endregion Columns
		
		
		
		#region Indexer
		/// <summary>
		/// Gives access by column ordinal with the same conversions as the named properties, so
		/// callers can loop over columns 0 to 28 generically.
		/// </summary>
		public object this[int index]
		{
		get
		{
				int columnOrdinal = index;
				switch (columnOrdinal)
				{
					case 0:
						// Each case returns the boxed typed value, so callers must cast according
						// to the column type.
						return   Convert.ToInt32(paramSQLarglint[0].Value);
					case 1:
						return   paramSQLarglint[1].Value.ToString().TrimEnd();
					case 2:
						return   Convert.ToDecimal(paramSQLarglint[2].Value);
					case 3:
						return   paramSQLarglint[3].Value.ToString().TrimEnd();
					case 4:
						return   paramSQLarglint[4].Value.ToString().TrimEnd();
					case 5:
						return   paramSQLarglint[5].Value.ToString().TrimEnd();
					case 6:
						return   paramSQLarglint[6].Value.ToString().TrimEnd();
					case 7:
						return   paramSQLarglint[7].Value.ToString().TrimEnd();
					case 8:
						return   paramSQLarglint[8].Value.ToString().TrimEnd();
					case 9:
						return   paramSQLarglint[9].Value.ToString().TrimEnd();
					case 10:
						return   paramSQLarglint[10].Value.ToString().TrimEnd();
					case 11:
						// Read without trimming or clamping; any clamping already happened when
						// the value was written.
						return   Convert.ToDateTime(paramSQLarglint[11].Value);
					case 12:
						return   paramSQLarglint[12].Value.ToString().TrimEnd();
					case 13:
						return   Convert.ToDecimal(paramSQLarglint[13].Value);
					case 14:
						return   paramSQLarglint[14].Value.ToString().TrimEnd();
					case 15:
						return   paramSQLarglint[15].Value.ToString().TrimEnd();
					case 16:
						return   paramSQLarglint[16].Value.ToString().TrimEnd();
					case 17:
						return   paramSQLarglint[17].Value.ToString().TrimEnd();
					case 18:
						return   paramSQLarglint[18].Value.ToString().TrimEnd();
					case 19:
						return   paramSQLarglint[19].Value.ToString().TrimEnd();
					case 20:
						return   Convert.ToDecimal(paramSQLarglint[20].Value);
					case 21:
						return   Convert.ToDecimal(paramSQLarglint[21].Value);
					case 22:
						return   Convert.ToDecimal(paramSQLarglint[22].Value);
					case 23:
						return   paramSQLarglint[23].Value.ToString().TrimEnd();
					case 24:
						return   paramSQLarglint[24].Value.ToString().TrimEnd();
					case 25:
						return   Convert.ToDecimal(paramSQLarglint[25].Value);
					case 26:
						return   Convert.ToDecimal(paramSQLarglint[26].Value);
					case 27:
						return   Convert.ToDecimal(paramSQLarglint[27].Value);
					case 28:
						return   paramSQLarglint[28].Value.ToString().TrimEnd();
				// An ordinal outside 0 to 28 yields an empty string instead of throwing.
				default:
					return string.Empty;
				}
			}
		set
		{
		    int columnOrdinal = index;
			// No default case exists, so writing to an ordinal outside 0 to 28 is silently
			// ignored.
			switch (columnOrdinal)
			{
				case 0:
					paramSQLarglint[0].Value = value;
					break;
				case 1:
					paramSQLarglint[1].Value = value;
					break;
				case 2:
					paramSQLarglint[2].Value = value;
					break;
				case 3:
					paramSQLarglint[3].Value = value;
					break;
				case 4:
					paramSQLarglint[4].Value = value;
					break;
				case 5:
					paramSQLarglint[5].Value = value;
					break;
				case 6:
					paramSQLarglint[6].Value = value;
					break;
				case 7:
					paramSQLarglint[7].Value = value;
					break;
				case 8:
					paramSQLarglint[8].Value = value;
					break;
				case 9:
					paramSQLarglint[9].Value = value;
					break;
				case 10:
					paramSQLarglint[10].Value = value;
					break;
				case 11:
					// Convert.ToDateTime also accepts date strings and maps null to
					// DateTime.MinValue; both then go through the same 1753 clamp as the DATE
					// property.
					paramSQLarglint[11].Value = Convert.ToDateTime(value) > _sqlMinDate  ? value : (object)_sqlMinDate; 
					break;
				case 12:
					paramSQLarglint[12].Value = value;
					break;
				case 13:
					paramSQLarglint[13].Value = value;
					break;
				case 14:
					paramSQLarglint[14].Value = value;
					break;
				case 15:
					paramSQLarglint[15].Value = value;
					break;
				case 16:
					paramSQLarglint[16].Value = value;
					break;
				case 17:
					paramSQLarglint[17].Value = value;
					break;
				case 18:
					paramSQLarglint[18].Value = value;
					break;
				case 19:
					paramSQLarglint[19].Value = value;
					break;
				case 20:
					paramSQLarglint[20].Value = value;
					break;
				case 21:
					paramSQLarglint[21].Value = value;
					break;
				case 22:
					paramSQLarglint[22].Value = value;
					break;
				case 23:
					paramSQLarglint[23].Value = value;
					break;
				case 24:
					paramSQLarglint[24].Value = value;
					break;
				case 25:
					paramSQLarglint[25].Value = value;
					break;
				case 26:
					paramSQLarglint[26].Value = value;
					break;
				case 27:
					paramSQLarglint[27].Value = value;
					break;
				case 28:
					paramSQLarglint[28].Value = value;
					break;
				}
			}
		}
		#endregion Indexer
		
		
		#region Methods
		/// <summary>
		/// Numeric columns are reset to a boxed int 0, which the decimal getters still convert
		/// through Convert.ToDecimal. Resetting both flags means Found reports false and Reread
		/// does nothing until another successful Find.
		/// </summary>
		public override void Clear()
		{
		paramSQLarglint[0].Value = 0;
		paramSQLarglint[1].Value = string.Empty;
		paramSQLarglint[2].Value = 0;
		paramSQLarglint[3].Value = string.Empty;
		paramSQLarglint[4].Value = string.Empty;
		paramSQLarglint[5].Value = string.Empty;
		paramSQLarglint[6].Value = string.Empty;
		paramSQLarglint[7].Value = string.Empty;
		paramSQLarglint[8].Value = string.Empty;
		paramSQLarglint[9].Value = string.Empty;
		paramSQLarglint[10].Value = string.Empty;
		paramSQLarglint[11].Value = _baseDate;
		paramSQLarglint[12].Value = string.Empty;
		paramSQLarglint[13].Value = 0;
		paramSQLarglint[14].Value = string.Empty;
		paramSQLarglint[15].Value = string.Empty;
		paramSQLarglint[16].Value = string.Empty;
		paramSQLarglint[17].Value = string.Empty;
		paramSQLarglint[18].Value = string.Empty;
		paramSQLarglint[19].Value = string.Empty;
		paramSQLarglint[20].Value = 0;
		paramSQLarglint[21].Value = 0;
		paramSQLarglint[22].Value = 0;
		paramSQLarglint[23].Value = string.Empty;
		paramSQLarglint[24].Value = string.Empty;
		paramSQLarglint[25].Value = 0;
		paramSQLarglint[26].Value = 0;
		paramSQLarglint[27].Value = 0;
		paramSQLarglint[28].Value = string.Empty;
		_status = false;
		_found = false;
		}
		
		/// <summary>
		/// Only resets local state; SqlInterface is not called and the record buffer keeps its
		/// values.
		/// </summary>
		public override void Close()
		{
		_status = false;
		_found = false;
		_fileIsOpen = false;
		_openStatus = 0;
		}
		/// <summary>
		/// The current parameter values are passed to SqlDeleteRecord, which must identify the row
		/// to delete. The buffer is not cleared afterwards, but the flags drop so that Reread will
		/// not fetch the deleted row.
		/// </summary>
		public override void Delete()
		{
		SqlInterface.SqlDeleteRecord(ref paramSQLarglint,_tableNumber);
		_status = false;
		_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the outputs it does not expose with throwaway locals
		/// and forwards to the seven-argument version, so all table statistics come from a single
		/// code path.
		/// </summary>
		public override void FileDef (ref int CurrentNumberOfRows)
		{
			int  tMaximumNumberOfRows = 0;
			int tNumberOfColumns = 0;
			int tRowLength = 0;
			int tFlags = 0;
			int tFileVersion = 0;
			string tCompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,
					ref tMaximumNumberOfRows,
					ref tNumberOfColumns,
					ref tRowLength,
					ref tFlags,
					ref tFileVersion,
					ref tCompressionTable);
		}
		public override void FileDef (ref int CurrentNumberOfRows,
					ref int MaximumNumberOfRows)
		{
			int tNumberOfColumns = 0;
			int tRowLength = 0;
			int tFlags = 0;
			int tFileVersion = 0;
			string tCompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,
					ref MaximumNumberOfRows,
					ref tNumberOfColumns,
					ref tRowLength,
					ref tFlags,
					ref tFileVersion,
					ref tCompressionTable);
		}
		public override void FileDef (ref int CurrentNumberOfRows,
					ref int MaximumNumberOfRows,
					ref int NumberOfColumns)
		{
			int tRowLength = 0;
			int tFlags = 0;
			int tFileVersion = 0;
			string tCompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,
					ref MaximumNumberOfRows,
					ref NumberOfColumns,
					ref tRowLength,
					ref tFlags,
					ref tFileVersion,
					ref tCompressionTable);
		}

		public override void FileDef (ref int CurrentNumberOfRows,
					ref int MaximumNumberOfRows,
					ref int NumberOfColumns,
					ref int RowLength)
		{
			int tFlags = 0;
			int tFileVersion = 0;
			string tCompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,
					ref MaximumNumberOfRows,
					ref NumberOfColumns,
					ref RowLength,
					ref tFlags,
					ref tFileVersion,
					ref tCompressionTable);
		}

		public override void FileDef (ref int CurrentNumberOfRows,
					ref int MaximumNumberOfRows,
					ref int NumberOfColumns,
					ref int RowLength,
					ref int Flags)
		{
			int tFileVersion = 0;
			string tCompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,
					ref MaximumNumberOfRows,
					ref NumberOfColumns,
					ref RowLength,
					ref Flags,
					ref tFileVersion,
					ref tCompressionTable);
		}

		public override void FileDef (ref int CurrentNumberOfRows,
					ref int MaximumNumberOfRows,
					ref int NumberOfColumns,
					ref int RowLength,
					ref int Flags,
					ref int FileVersion)
		{
			string tCompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows,
					ref MaximumNumberOfRows,
					ref NumberOfColumns,
					ref RowLength,
					ref Flags,
					ref FileVersion,
					ref tCompressionTable);
		}

		public override void FileDef (ref int CurrentNumberOfRows,
					ref int MaximumNumberOfRows,
					ref int NumberOfColumns,
					ref int RowLength,
					ref int Flags,
					ref int FileVersion,
					ref string CompressionTable)
		{
		// These three outputs are fixed values for this SQL-backed table and overwrite whatever
		// the caller passed in.
		Flags = 0;
		FileVersion = 1;
		CompressionTable = string.Empty;
		// Row counts, column count and row length come from the database for the table opened by
		// Open.
		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, 
						  ref MaximumNumberOfRows, ref NumberOfColumns, 
						  ref RowLength);
		}

		/// <summary>
		/// The two-argument form discards FileMode through a local variable.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
		// Reports the table name and the cached status fields; the database is not contacted.
		Filename = _fileName;
		OpenStatus = _openStatus;
		FileMode = _fileMode;
		}
		
		/// <summary>
		/// relativeOperator and index are forwarded unchanged to SqlGetRecord, which fills
		/// paramSQLarglint in place when a record matches.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
		_found = SqlInterface.SqlGetRecord(ref paramSQLarglint, _tableNumber, relativeOperator, index);
		_status = _found;
		// A failed find leaves _openStatus at its previous value, such as 1 after Open.
		if (_found)  _openStatus = 3;
		FOUND = _found;
		}
		
		public override void Open()
		{
		// Opens the table by name and keeps the handle that all later database calls need.
		_tableNumber = SqlInterface.SqlOpenTable("arglint");
		_fileIsOpen = true;
		// Marks that no record has been read since opening, so Reread will not query the database.
		_status = false;
		_openStatus = 1;
		}
		
		public override void Relate()
		{
		}

		/// <summary>
		/// Refreshes the buffer from the database using the current parameter values.
		/// </summary>
		public override void Reread()
		{
		// The database is queried only when _status is true, for example after a successful Find
		// or Save; otherwise the existing _found value is carried into _status.
		if (_status) _found = SqlInterface.SqlReread(ref paramSQLarglint, _tableNumber);
		_status = _found;
		}
		
		/// <summary>
		/// Sends the whole parameter array to SqlPutRecord, and its success flag becomes both
		/// _found and _status, so a successful save can be followed by Reread.
		/// </summary>
		public override void Save()
		{
		_found = SqlInterface.SqlPutRecord(ref paramSQLarglint, _tableNumber);
		_status = _found;
		}
		
		/// <summary>
		/// Delegates to SqlInterface with no table number.
		/// </summary>
		public override void Unlock()
		{
		SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// Empties the table through SqlTruncateTable, then returns the object to the just-opened
		/// state: no current record, status 1 and a cleared buffer.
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
		/// Appends the current buffer as a new row in dt, using the parameter array as the column
		/// source.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
		Utilities.AddCurrentRowToTable(ref dt,ref paramSQLarglint);
		}
		
		public bool Contains(string ColumnName)
		{
		// Column names are looked up through the field-name list that SqlInterface holds for this
		// table number, so the result depends on Open having set _tableNumber.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarglint.Length + overlapFieldNumbers.Length);
		}
		
		public System.Data.DataTable CreateDataTable()
		{
		// The DataTable is named after the table, and its column layout comes from the parameter
		// array.
		return Utilities.CreateDataTable(_fileName, ref paramSQLarglint);
		}
		
		/// <summary>
		/// Reports the outcome of the most recent Find, Save or Reread, or false after Clear,
		/// Close, Delete or ZeroFile.
		/// </summary>
		public bool Found()
		{
		return _found;
		}
		
		public int MaxLength(string ColumnName)
		{
		// Length, precision and scale are read from the parameter definitions set up in the
		// constructor, not from the database.
		return Utilities.MaxLength(ColumnName, ref paramSQLarglint);
		}
		
		public int Ordinal(string ColumnName)
		{
		// Uses the same field-name lookup and the same column count of 29 as Contains.
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarglint.Length + overlapFieldNumbers.Length);
		}
		
		public int Precision(string ColumnName)
		{
		return Utilities.Precision(ColumnName, ref paramSQLarglint);
		}

		public int Scale(string ColumnName)
		{
		return Utilities.Scale(ColumnName, ref paramSQLarglint);
		}
		
		public int TableNumber()
		{
		// Stays 0 until Open has run.
		return _tableNumber;
		}
		
		#endregion Methods
		
		
		
	}
}
