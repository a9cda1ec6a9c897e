/*
 * Holds one row of the sohisqdt table as an array of 35 SqlParameter objects and moves it to and
 * from the database through a shared SqlInterface. Typed properties and an integer indexer read
 * and write the parameter values in place, so the same array is both the current record and the
 * argument list passed by ref to each SqlInterface call. Open must run first, because it obtains
 * the table number that Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal pass
 * on. The _found and _status flags hold the outcome of the last database call, and Clear resets
 * both the buffer and the flags.
 */
#pragma warning  disable 219
#pragma warning disable 642
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Sohisqdt : AbstractTable
	{
		/// <summary>
		/// Set true by Open and false by Close.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile reset it to
		/// false, and Found() returns it.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True while the buffer holds a row that the last call confirmed; Reread checks it before
		/// going to the database.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable; it stays at the int default of 0 until Open runs.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Holds an Enums.OpenModeCode value: Open and ZeroFile set OpenedForWrite, a successful
		/// Find sets OpenedForRead, and Close sets Closed.
		/// </summary>
		internal int _openStatus;
		internal SqlInterface SqlInterface = null;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// One slot per column, ordered as the constructor fills them; that position is the column
		/// number used by the properties and the indexer, and the array Length of 35 feeds the
		/// field count in Contains and Ordinal.
		/// </summary>
		internal SqlParameter[] paramSQLsohisqdt = new SqlParameter[35];
		/// <summary>
		/// Empty value that Clear writes into both date columns.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound for the date setters; 1753-01-01 is the earliest value the SQL Server
		/// datetime type accepts.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal String _fileName = "sohisqdt";
		/// <summary>
		/// Empty, so it adds 0 to the field count in Contains and Ordinal.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0] {

		};
		/// <summary>
		/// Keeps the passed interface, builds every parameter with its SQL type and, for VarChar
		/// columns, a size, then calls Clear so that no Value is null when a getter calls
		/// Value.ToString().
		/// </summary>
		public Sohisqdt(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			// RECNUM is the only Int column; the Decimal parameters get no precision or scale
			// here, and the VarChar sizes (10 for QUOTE_NO, 60 for DESCRIPTION) are what MaxLength
			// later receives through the array.
			paramSQLsohisqdt[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsohisqdt[1] = new SqlParameter("@QUOTE_NO", SqlDbType.VarChar, 10);
			paramSQLsohisqdt[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLsohisqdt[3] = new SqlParameter("@L_TYPE", SqlDbType.VarChar, 1);
			paramSQLsohisqdt[4] = new SqlParameter("@L_HIST", SqlDbType.VarChar, 1);
			paramSQLsohisqdt[5] = new SqlParameter("@L_PRINT", SqlDbType.VarChar, 1);
			paramSQLsohisqdt[6] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
			paramSQLsohisqdt[7] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLsohisqdt[8] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
			paramSQLsohisqdt[9] = new SqlParameter("@ITEM", SqlDbType.VarChar, 25);
			paramSQLsohisqdt[10] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
			paramSQLsohisqdt[11] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
			paramSQLsohisqdt[12] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
			paramSQLsohisqdt[13] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
			paramSQLsohisqdt[14] = new SqlParameter("@ALT_QTY", SqlDbType.Decimal);
			paramSQLsohisqdt[15] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
			paramSQLsohisqdt[16] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
			paramSQLsohisqdt[17] = new SqlParameter("@PRICE", SqlDbType.Decimal);
			paramSQLsohisqdt[18] = new SqlParameter("@GROSS", SqlDbType.Decimal);
			paramSQLsohisqdt[19] = new SqlParameter("@TAX", SqlDbType.Decimal);
			paramSQLsohisqdt[20] = new SqlParameter("@BULK_DISC_PERC", SqlDbType.Decimal);
			paramSQLsohisqdt[21] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
			paramSQLsohisqdt[22] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
			paramSQLsohisqdt[23] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
			paramSQLsohisqdt[24] = new SqlParameter("@COST", SqlDbType.Decimal);
			paramSQLsohisqdt[25] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar, 1);
			paramSQLsohisqdt[26] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
			paramSQLsohisqdt[27] = new SqlParameter("@DISSECTION_COS", SqlDbType.VarChar, 10);
			paramSQLsohisqdt[28] = new SqlParameter("@USED_PRICE", SqlDbType.VarChar, 1);
			paramSQLsohisqdt[29] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLsohisqdt[30] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLsohisqdt[31] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLsohisqdt[32] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLsohisqdt[33] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
			paramSQLsohisqdt[34] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			Clear();
		}
		/// <summary>
		/// Numbers go to 0, strings to String.Empty and dates to _baseDate, written straight to
		/// Value so the date clamp is bypassed; 1900-01-01 already lies after the 1753 bound. Both
		/// flags drop to false, so a Reread straight after Clear does not reach the database.
		/// </summary>
		public override void Clear()
		{
			paramSQLsohisqdt[0].Value = 0;
			paramSQLsohisqdt[1].Value = String.Empty;
			paramSQLsohisqdt[2].Value = 0;
			paramSQLsohisqdt[3].Value = String.Empty;
			paramSQLsohisqdt[4].Value = String.Empty;
			paramSQLsohisqdt[5].Value = String.Empty;
			paramSQLsohisqdt[6].Value = String.Empty;
			paramSQLsohisqdt[7].Value = String.Empty;
			paramSQLsohisqdt[8].Value = String.Empty;
			paramSQLsohisqdt[9].Value = String.Empty;
			paramSQLsohisqdt[10].Value = String.Empty;
			paramSQLsohisqdt[11].Value = 0;
			paramSQLsohisqdt[12].Value = _baseDate;
			paramSQLsohisqdt[13].Value = 0;
			paramSQLsohisqdt[14].Value = 0;
			paramSQLsohisqdt[15].Value = 0;
			paramSQLsohisqdt[16].Value = 0;
			paramSQLsohisqdt[17].Value = 0;
			paramSQLsohisqdt[18].Value = 0;
			paramSQLsohisqdt[19].Value = 0;
			paramSQLsohisqdt[20].Value = 0;
			paramSQLsohisqdt[21].Value = 0;
			paramSQLsohisqdt[22].Value = 0;
			paramSQLsohisqdt[23].Value = 0;
			paramSQLsohisqdt[24].Value = 0;
			paramSQLsohisqdt[25].Value = String.Empty;
			paramSQLsohisqdt[26].Value = String.Empty;
			paramSQLsohisqdt[27].Value = String.Empty;
			paramSQLsohisqdt[28].Value = String.Empty;
			paramSQLsohisqdt[29].Value = 0;
			paramSQLsohisqdt[30].Value = 0;
			paramSQLsohisqdt[31].Value = 0;
			paramSQLsohisqdt[32].Value = 0;
			paramSQLsohisqdt[33].Value = _baseDate;
			paramSQLsohisqdt[34].Value = String.Empty;
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only resets local state: SqlInterface is not called and the buffer keeps its values, so
		/// the properties still return the last row.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = (int)Enums.OpenModeCode.Closed;
		}

		/// <summary>
		/// Sends the whole buffer and table number to SqlDeleteRecord; the flags are cleared
		/// afterwards whatever happened, while the buffer values stay in place.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsohisqdt, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter overload fills the outputs it lacks with locals and forwards to the
		/// seven-argument form, so every caller goes through the same stats query and the extra
		/// results are discarded.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			String CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty whatever the
		/// caller passed; only the row count, maximum rows, column count and row length come from
		/// SqlGetTableStats for _tableNumber.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
		{
			Flags = 0; //no bitmap indexes	
			FileVersion = 1;
			CompressionTable = String.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Forwards with a local mode that is then thrown away.
		/// </summary>
		public override void FileStat(ref String Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		/// <summary>
		/// Copies the fixed name "sohisqdt", the current open status and the mode into the outputs
		/// without touching the database.
		/// </summary>
		public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// SqlGetRecord receives the buffer by ref together with the comparison operator and index
		/// number, which pass through unchanged; its result becomes _found, _status and the FOUND
		/// output.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsohisqdt, _tableNumber, relativeOperator, index);
			_status = _found;
			// Only a hit switches the open status to OpenedForRead; a miss leaves the previous
			// status.
			if (_found) _openStatus = (int)Enums.OpenModeCode.OpenedForRead;
			FOUND = _found;
		}

		/// <summary>
		/// The table name is passed as a literal that matches _fileName. Clearing _status means a
		/// Reread straight after Open makes no database call.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("sohisqdt");
			_fileIsOpen = true;
			_status = false;
			_openStatus = (int)Enums.OpenModeCode.OpenedForWrite;
		}

		public override void Relate()
		{
		}

		/// <summary>
		/// When _status is false no database call is made and _status simply takes the current
		/// _found, so after Clear both stay false. When it is true, the SqlReread result replaces
		/// both flags.
		/// </summary>
		public override void Reread()
		{
			if (_status) _found = SqlInterface.SqlReread(ref paramSQLsohisqdt, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Writes the buffer through SqlPutRecord; success goes into both flags, so a later Reread
		/// will query the database.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsohisqdt, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Forwards to SqlUnlock without a table number.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Truncates the table, then sets both flags false, marks the table OpenedForWrite and
		/// calls Clear so the buffer no longer holds a row from the emptied table.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false; _found = false;
			_openStatus = (int)Enums.OpenModeCode.OpenedForWrite;
			Clear();
		}
#region "GENERIC DATATABLE METHODS"
		/// <summary>
		/// Appends the current buffer values as a row to dt; CreateDataTable builds its table from
		/// the same parameter array.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsohisqdt);
		}
		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number with a field
		/// count of 35 + 0 = 35, so it needs the table number that Open sets.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsohisqdt.Length + overlapFieldNumbers.Length);
		}
		public DataTable CreateDataTable()
		{
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsohisqdt);
		}
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// MaxLength, Precision and Scale read the parameter definitions built in the constructor
		/// rather than querying the database.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsohisqdt);
		}
		public int Ordinal(string ColumnName)
		{
			return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsohisqdt.Length + overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLsohisqdt);
		}
		public int Scale(string ColumnName)
		{
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLsohisqdt);
		}
		public int TableNumber()
		{
			return _tableNumber;
		}
#endregion	
#region "PROPERTIES"
		/// <summary>
		/// Each property maps to a fixed slot. Numeric getters convert through Convert, string
		/// getters trim trailing spaces, so a stored "Q12   " comes back as "Q12", and the non-date
		/// setters store the value unchanged, even one longer than the VarChar size.
		/// </summary>
		public Int32 RECNUM
		{
			get { return Convert.ToInt32(paramSQLsohisqdt[0].Value); }
			set { paramSQLsohisqdt[0].Value = value; }
		}
		public String QUOTE_NO
		{
			get { return paramSQLsohisqdt[1].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[1].Value = value; }
		}
		public Decimal LINE_NO
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[2].Value); }
			set { paramSQLsohisqdt[2].Value = value; }
		}
		public String L_TYPE
		{
			get { return paramSQLsohisqdt[3].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[3].Value = value; }
		}
		public String L_HIST
		{
			get { return paramSQLsohisqdt[4].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[4].Value = value; }
		}
		public String L_PRINT
		{
			get { return paramSQLsohisqdt[5].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[5].Value = value; }
		}
		public String DEBTOR
		{
			get { return paramSQLsohisqdt[6].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[6].Value = value; }
		}
		public String BRANCH
		{
			get { return paramSQLsohisqdt[7].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[7].Value = value; }
		}
		public String WAREHOUSE
		{
			get { return paramSQLsohisqdt[8].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[8].Value = value; }
		}
		public String ITEM
		{
			get { return paramSQLsohisqdt[9].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[9].Value = value; }
		}
		public String DESCRIPTION
		{
			get { return paramSQLsohisqdt[10].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[10].Value = value; }
		}
		public Decimal QUANTITY
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[11].Value); }
			set { paramSQLsohisqdt[11].Value = value; }
		}
		public DateTime DELIVERY_DATE
		{
			get { return Convert.ToDateTime(paramSQLsohisqdt[12].Value); }
			// Any value not strictly later than _sqlMinDate is replaced by it; DateTime.MinValue
			// is stored as 1753-01-01, while 1900-01-01 passes unchanged.
			set { paramSQLsohisqdt[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public Decimal DECIMAL_PLACES
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[13].Value); }
			set { paramSQLsohisqdt[13].Value = value; }
		}
		public Decimal ALT_QTY
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[14].Value); }
			set { paramSQLsohisqdt[14].Value = value; }
		}
		public Decimal CONV_FACTOR
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[15].Value); }
			set { paramSQLsohisqdt[15].Value = value; }
		}
		public Decimal PRICE_CODE
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[16].Value); }
			set { paramSQLsohisqdt[16].Value = value; }
		}
		public Decimal PRICE
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[17].Value); }
			set { paramSQLsohisqdt[17].Value = value; }
		}
		public Decimal GROSS
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[18].Value); }
			set { paramSQLsohisqdt[18].Value = value; }
		}
		public Decimal TAX
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[19].Value); }
			set { paramSQLsohisqdt[19].Value = value; }
		}
		public Decimal BULK_DISC_PERC
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[20].Value); }
			set { paramSQLsohisqdt[20].Value = value; }
		}
		public Decimal DISC_PERCENT
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[21].Value); }
			set { paramSQLsohisqdt[21].Value = value; }
		}
		public Decimal DISCOUNT
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[22].Value); }
			set { paramSQLsohisqdt[22].Value = value; }
		}
		public Decimal EXTENSION
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[23].Value); }
			set { paramSQLsohisqdt[23].Value = value; }
		}
		public Decimal COST
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[24].Value); }
			set { paramSQLsohisqdt[24].Value = value; }
		}
		public String CHARGE_TYPE
		{
			get { return paramSQLsohisqdt[25].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[25].Value = value; }
		}
		public String DISSECTION
		{
			get { return paramSQLsohisqdt[26].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[26].Value = value; }
		}
		public String DISSECTION_COS
		{
			get { return paramSQLsohisqdt[27].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[27].Value = value; }
		}
		public String USED_PRICE
		{
			get { return paramSQLsohisqdt[28].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[28].Value = value; }
		}
		public Decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[29].Value); }
			set { paramSQLsohisqdt[29].Value = value; }
		}
		public Decimal SPARE_NUM_1
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[30].Value); }
			set { paramSQLsohisqdt[30].Value = value; }
		}
		public Decimal SPARE_NUM_2
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[31].Value); }
			set { paramSQLsohisqdt[31].Value = value; }
		}
		public Decimal SPARE_NUM_3
		{
			get { return Convert.ToDecimal(paramSQLsohisqdt[32].Value); }
			set { paramSQLsohisqdt[32].Value = value; }
		}
		public DateTime SPARE_DATE_1
		{
			get { return Convert.ToDateTime(paramSQLsohisqdt[33].Value); }
			// Same clamp as DELIVERY_DATE.
			set { paramSQLsohisqdt[33].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public String SPARE_STR
		{
			get { return paramSQLsohisqdt[34].Value.ToString().TrimEnd(); }
			set { paramSQLsohisqdt[34].Value = value; }
		}
		/// <summary>
		/// The index is the slot position, and each case converts exactly as the matching typed
		/// property does. Any index outside 0 to 34, negative ones included, returns String.Empty
		/// instead of throwing.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{
					default:
						return String.Empty;
					case 0:
						return Convert.ToInt32(paramSQLsohisqdt[0].Value);
					case 1:
						return paramSQLsohisqdt[1].Value.ToString().TrimEnd();
					case 2:
						return Convert.ToDecimal(paramSQLsohisqdt[2].Value);
					case 3:
						return paramSQLsohisqdt[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLsohisqdt[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLsohisqdt[5].Value.ToString().TrimEnd();
					case 6:
						return paramSQLsohisqdt[6].Value.ToString().TrimEnd();
					case 7:
						return paramSQLsohisqdt[7].Value.ToString().TrimEnd();
					case 8:
						return paramSQLsohisqdt[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLsohisqdt[9].Value.ToString().TrimEnd();
					case 10:
						return paramSQLsohisqdt[10].Value.ToString().TrimEnd();
					case 11:
						return Convert.ToDecimal(paramSQLsohisqdt[11].Value);
					case 12:
						return Convert.ToDateTime(paramSQLsohisqdt[12].Value);
					case 13:
						return Convert.ToDecimal(paramSQLsohisqdt[13].Value);
					case 14:
						return Convert.ToDecimal(paramSQLsohisqdt[14].Value);
					case 15:
						return Convert.ToDecimal(paramSQLsohisqdt[15].Value);
					case 16:
						return Convert.ToDecimal(paramSQLsohisqdt[16].Value);
					case 17:
						return Convert.ToDecimal(paramSQLsohisqdt[17].Value);
					case 18:
						return Convert.ToDecimal(paramSQLsohisqdt[18].Value);
					case 19:
						return Convert.ToDecimal(paramSQLsohisqdt[19].Value);
					case 20:
						return Convert.ToDecimal(paramSQLsohisqdt[20].Value);
					case 21:
						return Convert.ToDecimal(paramSQLsohisqdt[21].Value);
					case 22:
						return Convert.ToDecimal(paramSQLsohisqdt[22].Value);
					case 23:
						return Convert.ToDecimal(paramSQLsohisqdt[23].Value);
					case 24:
						return Convert.ToDecimal(paramSQLsohisqdt[24].Value);
					case 25:
						return paramSQLsohisqdt[25].Value.ToString().TrimEnd();
					case 26:
						return paramSQLsohisqdt[26].Value.ToString().TrimEnd();
					case 27:
						return paramSQLsohisqdt[27].Value.ToString().TrimEnd();
					case 28:
						return paramSQLsohisqdt[28].Value.ToString().TrimEnd();
					case 29:
						return Convert.ToDecimal(paramSQLsohisqdt[29].Value);
					case 30:
						return Convert.ToDecimal(paramSQLsohisqdt[30].Value);
					case 31:
						return Convert.ToDecimal(paramSQLsohisqdt[31].Value);
					case 32:
						return Convert.ToDecimal(paramSQLsohisqdt[32].Value);
					case 33:
						return Convert.ToDateTime(paramSQLsohisqdt[33].Value);
					case 34:
						return paramSQLsohisqdt[34].Value.ToString().TrimEnd();

				}
			}
			// Stores the object as given with no conversion, so this[11] = "5" puts a string into
			// a Decimal parameter and the getter later parses it through Convert.ToDecimal. An
			// index outside 0 to 34 is ignored.
			set
			{
				switch (index)
				{
					default:
						break;
					case 0:
						paramSQLsohisqdt[0].Value = value;
						break;
					case 1:
						paramSQLsohisqdt[1].Value = value;
						break;
					case 2:
						paramSQLsohisqdt[2].Value = value;
						break;
					case 3:
						paramSQLsohisqdt[3].Value = value;
						break;
					case 4:
						paramSQLsohisqdt[4].Value = value;
						break;
					case 5:
						paramSQLsohisqdt[5].Value = value;
						break;
					case 6:
						paramSQLsohisqdt[6].Value = value;
						break;
					case 7:
						paramSQLsohisqdt[7].Value = value;
						break;
					case 8:
						paramSQLsohisqdt[8].Value = value;
						break;
					case 9:
						paramSQLsohisqdt[9].Value = value;
						break;
					case 10:
						paramSQLsohisqdt[10].Value = value;
						break;
					case 11:
						paramSQLsohisqdt[11].Value = value;
						break;
					case 12:
						// Date slots 12 and 33 apply the same clamp, so the value must be
						// convertible by Convert.ToDateTime. When it passes the bound the original
						// object is stored, not the converted DateTime, so a string such as
						// "2001-05-06" stays a string in the parameter.
						paramSQLsohisqdt[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					case 13:
						paramSQLsohisqdt[13].Value = value;
						break;
					case 14:
						paramSQLsohisqdt[14].Value = value;
						break;
					case 15:
						paramSQLsohisqdt[15].Value = value;
						break;
					case 16:
						paramSQLsohisqdt[16].Value = value;
						break;
					case 17:
						paramSQLsohisqdt[17].Value = value;
						break;
					case 18:
						paramSQLsohisqdt[18].Value = value;
						break;
					case 19:
						paramSQLsohisqdt[19].Value = value;
						break;
					case 20:
						paramSQLsohisqdt[20].Value = value;
						break;
					case 21:
						paramSQLsohisqdt[21].Value = value;
						break;
					case 22:
						paramSQLsohisqdt[22].Value = value;
						break;
					case 23:
						paramSQLsohisqdt[23].Value = value;
						break;
					case 24:
						paramSQLsohisqdt[24].Value = value;
						break;
					case 25:
						paramSQLsohisqdt[25].Value = value;
						break;
					case 26:
						paramSQLsohisqdt[26].Value = value;
						break;
					case 27:
						paramSQLsohisqdt[27].Value = value;
						break;
					case 28:
						paramSQLsohisqdt[28].Value = value;
						break;
					case 29:
						paramSQLsohisqdt[29].Value = value;
						break;
					case 30:
						paramSQLsohisqdt[30].Value = value;
						break;
					case 31:
						paramSQLsohisqdt[31].Value = value;
						break;
					case 32:
						paramSQLsohisqdt[32].Value = value;
						break;
					case 33:
						paramSQLsohisqdt[33].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					case 34:
						paramSQLsohisqdt[34].Value = value;
						break;
				}
			}
		}
#endregion
	}

}
