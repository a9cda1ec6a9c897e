/*
 * Keeps one row of the cbdissec table in memory as an array of 48 SqlParameter objects, and moves
 * that row to and from the database through a shared SqlInterface. Typed properties and an int
 * indexer read and write the array slots, and the table operations pass the whole array by ref to
 * SqlInterface calls together with a table number. Open must run first, because it obtains that
 * table number, which later calls use. Find and Save record success in _found and _status, and
 * Reread queries only while _status is true. The array index of each column is the contract shared
 * by the constructor, Clear, the properties and the indexer.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{   
	/// <summary>
	/// A single instance holds only one current row, so reading a new row replaces the values of
	/// the last one.
	/// </summary>
	public class Cbdissec: AbstractTable
	{
		/// <summary>
		/// Received by ref in the constructor, and the target of every database call made by this
		/// class.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal bool _fileIsOpen;
		/// <summary>
		/// Holds the outcome of the last Find, Save or Reread. Found() returns it, and Clear,
		/// Close, Delete and ZeroFile set it to false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only after a successful Find, Save or Reread. Reread checks it before it queries
		/// again.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Set by Open from SqlOpenTable. Until Open runs it keeps the int default of 0, and that 0
		/// is then what the other calls pass.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Not assigned in this class, so FileStat reports whatever it holds, which is 0 by
		/// default.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a Find that matches a row.
		/// FileStat reports it.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// One slot per column. Slot 0 is RECNUM, 1 to 11 and 47 are strings, and 12 to 46 are
		/// decimals, so every index-based member here must use the same mapping.
		/// </summary>
		internal SqlParameter[] paramSQLcbdissec = new SqlParameter[48];
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// FileStat reports this name and CreateDataTable uses it as the table name, while Open
		/// passes its own literal to SqlOpenTable.
		/// </summary>
		internal string _fileName = "cbdissec";
		/// <summary>
		/// Empty, so the column count that Contains and Ordinal pass is 48 + 0 = 48.
		/// </summary>
		internal int[] overlapFieldNumbers = {};

		/// <summary>
		/// Builds the parameters in column order, then calls Clear. The string and decimal getters
		/// call Value.ToString() or Convert, and a new SqlParameter starts with a null Value, so
		/// without Clear every string getter would throw until a row was loaded.
		/// </summary>
		public Cbdissec(ref SqlInterface SQLInt)
		{
			SqlInterface=SQLInt;
			// The VarChar sizes that follow are the declared maximum lengths, for example 10 for
			// CODE and 30 for DESCRIPTION. MaxLength reads them back through Utilities.
			paramSQLcbdissec[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLcbdissec[1] = new SqlParameter("@REC_TYPE", SqlDbType.VarChar, 1);
			paramSQLcbdissec[2] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLcbdissec[3] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);
			paramSQLcbdissec[4] = new SqlParameter("@SA_ANAL_FLAG", SqlDbType.VarChar, 1);
			paramSQLcbdissec[5] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
			paramSQLcbdissec[6] = new SqlParameter("@CREDIT_BRANCH", SqlDbType.VarChar, 5);
			paramSQLcbdissec[7] = new SqlParameter("@CREDIT_ACCOUNT", SqlDbType.VarChar, 15);
			paramSQLcbdissec[8] = new SqlParameter("@CREDIT_DESC", SqlDbType.VarChar, 30);
			paramSQLcbdissec[9] = new SqlParameter("@DEBIT_BRANCH", SqlDbType.VarChar, 5);
			paramSQLcbdissec[10] = new SqlParameter("@DEBIT_ACCOUNT", SqlDbType.VarChar, 15);
			paramSQLcbdissec[11] = new SqlParameter("@DEBIT_DESC", SqlDbType.VarChar, 30);
			// Slots 12 to 46 are Decimal parameters built without precision or scale, so Precision
			// and Scale report whatever these parameter objects hold.
			paramSQLcbdissec[12] = new SqlParameter("@UPDATE_AMOUNT", SqlDbType.Decimal);
			paramSQLcbdissec[13] = new SqlParameter("@MTD_SALES", SqlDbType.Decimal);
			paramSQLcbdissec[14] = new SqlParameter("@YTD_SALES", SqlDbType.Decimal);
			paramSQLcbdissec[15] = new SqlParameter("@LY_SALES", SqlDbType.Decimal);
			paramSQLcbdissec[16] = new SqlParameter("@FUTURE_SALES", SqlDbType.Decimal);
			paramSQLcbdissec[17] = new SqlParameter("@MONTH01", SqlDbType.Decimal);
			paramSQLcbdissec[18] = new SqlParameter("@MONTH02", SqlDbType.Decimal);
			paramSQLcbdissec[19] = new SqlParameter("@MONTH03", SqlDbType.Decimal);
			paramSQLcbdissec[20] = new SqlParameter("@MONTH04", SqlDbType.Decimal);
			paramSQLcbdissec[21] = new SqlParameter("@MONTH05", SqlDbType.Decimal);
			paramSQLcbdissec[22] = new SqlParameter("@MONTH06", SqlDbType.Decimal);
			paramSQLcbdissec[23] = new SqlParameter("@MONTH07", SqlDbType.Decimal);
			paramSQLcbdissec[24] = new SqlParameter("@MONTH08", SqlDbType.Decimal);
			paramSQLcbdissec[25] = new SqlParameter("@MONTH09", SqlDbType.Decimal);
			paramSQLcbdissec[26] = new SqlParameter("@MONTH10", SqlDbType.Decimal);
			paramSQLcbdissec[27] = new SqlParameter("@MONTH11", SqlDbType.Decimal);
			paramSQLcbdissec[28] = new SqlParameter("@MONTH12", SqlDbType.Decimal);
			paramSQLcbdissec[29] = new SqlParameter("@MONTH13", SqlDbType.Decimal);
			paramSQLcbdissec[30] = new SqlParameter("@MONTH14", SqlDbType.Decimal);
			paramSQLcbdissec[31] = new SqlParameter("@MONTH15", SqlDbType.Decimal);
			paramSQLcbdissec[32] = new SqlParameter("@MONTH16", SqlDbType.Decimal);
			paramSQLcbdissec[33] = new SqlParameter("@MONTH17", SqlDbType.Decimal);
			paramSQLcbdissec[34] = new SqlParameter("@MONTH18", SqlDbType.Decimal);
			paramSQLcbdissec[35] = new SqlParameter("@MONTH19", SqlDbType.Decimal);
			paramSQLcbdissec[36] = new SqlParameter("@MONTH20", SqlDbType.Decimal);
			paramSQLcbdissec[37] = new SqlParameter("@MONTH21", SqlDbType.Decimal);
			paramSQLcbdissec[38] = new SqlParameter("@MONTH22", SqlDbType.Decimal);
			paramSQLcbdissec[39] = new SqlParameter("@MONTH23", SqlDbType.Decimal);
			paramSQLcbdissec[40] = new SqlParameter("@MONTH24", SqlDbType.Decimal);
			paramSQLcbdissec[41] = new SqlParameter("@MONTH25", SqlDbType.Decimal);
			paramSQLcbdissec[42] = new SqlParameter("@MONTH26", SqlDbType.Decimal);
			paramSQLcbdissec[43] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLcbdissec[44] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLcbdissec[45] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLcbdissec[46] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			// The last slot, index 47, so the array length of 48 equals this index + 1.
			paramSQLcbdissec[47] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 92);
			// Gives every slot a non-null starting value before the object is used.
			this.Clear();
		}

		/// <summary>
		/// Resets only the row buffer and the two result flags. The table number and the open state
		/// survive, so a cleared object can still Find or Save without opening again. Numeric slots
		/// receive a boxed int 0, which the decimal getters still read as 0 because they go through
		/// Convert.ToDecimal.
		/// </summary>
		public override void Clear()
		{
			paramSQLcbdissec[0].Value = 0;
			paramSQLcbdissec[1].Value = string.Empty;
			paramSQLcbdissec[2].Value = string.Empty;
			paramSQLcbdissec[3].Value = string.Empty;
			paramSQLcbdissec[4].Value = string.Empty;
			paramSQLcbdissec[5].Value = string.Empty;
			paramSQLcbdissec[6].Value = string.Empty;
			paramSQLcbdissec[7].Value = string.Empty;
			paramSQLcbdissec[8].Value = string.Empty;
			paramSQLcbdissec[9].Value = string.Empty;
			paramSQLcbdissec[10].Value = string.Empty;
			paramSQLcbdissec[11].Value = string.Empty;
			paramSQLcbdissec[12].Value = 0;
			paramSQLcbdissec[13].Value = 0;
			paramSQLcbdissec[14].Value = 0;
			paramSQLcbdissec[15].Value = 0;
			paramSQLcbdissec[16].Value = 0;
			paramSQLcbdissec[17].Value = 0;
			paramSQLcbdissec[18].Value = 0;
			paramSQLcbdissec[19].Value = 0;
			paramSQLcbdissec[20].Value = 0;
			paramSQLcbdissec[21].Value = 0;
			paramSQLcbdissec[22].Value = 0;
			paramSQLcbdissec[23].Value = 0;
			paramSQLcbdissec[24].Value = 0;
			paramSQLcbdissec[25].Value = 0;
			paramSQLcbdissec[26].Value = 0;
			paramSQLcbdissec[27].Value = 0;
			paramSQLcbdissec[28].Value = 0;
			paramSQLcbdissec[29].Value = 0;
			paramSQLcbdissec[30].Value = 0;
			paramSQLcbdissec[31].Value = 0;
			paramSQLcbdissec[32].Value = 0;
			paramSQLcbdissec[33].Value = 0;
			paramSQLcbdissec[34].Value = 0;
			paramSQLcbdissec[35].Value = 0;
			paramSQLcbdissec[36].Value = 0;
			paramSQLcbdissec[37].Value = 0;
			paramSQLcbdissec[38].Value = 0;
			paramSQLcbdissec[39].Value = 0;
			paramSQLcbdissec[40].Value = 0;
			paramSQLcbdissec[41].Value = 0;
			paramSQLcbdissec[42].Value = 0;
			paramSQLcbdissec[43].Value = 0;
			paramSQLcbdissec[44].Value = 0;
			paramSQLcbdissec[45].Value = 0;
			paramSQLcbdissec[46].Value = 0;
			paramSQLcbdissec[47].Value = string.Empty;
			// With _status false, a Reread right after Clear does not query the database.
			_status=false;
			_found=false;
		}

		/// <summary>
		/// Makes no SqlInterface call and leaves _tableNumber and the buffer values as they are.
		/// Only the flags and _openStatus go back to their closed values.
		/// </summary>
		public override void Close()
		{
			_status=false;
			_found=false;
			_fileIsOpen=false;
			_openStatus=0;
		}

		/// <summary>
		/// Passes the whole buffer, so SqlDeleteRecord works from the values currently loaded.
		/// Afterwards the values stay in the buffer, but both flags are false, so Reread will not
		/// query until another Find or Save succeeds.
		/// </summary>
		public override void Delete()
		{
			this.SqlInterface.SqlDeleteRecord(ref paramSQLcbdissec,_tableNumber);
			_status=false;
			_found=false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the arguments it does not take with local variables
		/// and forwards to the seven-argument version. The values written into those locals are
		/// then dropped.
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
			String CompressionTable = String.Empty;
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
		/// Flags, FileVersion and CompressionTable are fixed values set here: 0, 1 and an empty
		/// string. Only the four size counts come from SqlGetTableStats for the current table
		/// number.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags=0;
			FileVersion=1;
			CompressionTable="";
			this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Supplies a local FileMode and drops it, so the caller gets only the name and the open
		/// status.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Copies the stored state into the ref arguments and makes no database call.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index go straight to SqlGetRecord, which receives the buffer by
		/// ref. On a miss, _found and _status become false, and _openStatus keeps its earlier value
		/// instead of falling back to 1.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index )
		{ 
			_found = this.SqlInterface.SqlGetRecord(ref paramSQLcbdissec,_tableNumber, relativeOperator, index );
			_status = _found;
			// The value 3 is what FileStat reports after a successful read. The value 1 from Open
			// stays in place while no row has been found.
			if (_found)
				_openStatus=3;
			FOUND = _found;
		}

		/// <summary>
		/// Opens by the literal "cbdissec" and stores the returned table number. _found and the
		/// buffer values are left as they were.
		/// </summary>
		public override void Open()
		{
			_tableNumber=this.SqlInterface.SqlOpenTable("cbdissec");
			_fileIsOpen=true;
			_status=false;
			_openStatus=1;
		}

		/// <summary>
		/// Does nothing for this table.
		/// </summary>
		public override void Relate(){}

		/// <summary>
		/// Queries again only when the last Find, Save or Reread succeeded. Otherwise _status
		/// copies the current _found. For example, after Clear both flags are false, so they stay
		/// false and no query runs.
		/// </summary>
		public override void Reread()
		{
			if (_status) 
			{
				_found = this.SqlInterface.SqlReread(ref paramSQLcbdissec,_tableNumber );
			}
			_status=_found;
		}

		/// <summary>
		/// The success result of SqlPutRecord sets both flags, so a successful Save permits a later
		/// Reread of the same buffer.
		/// </summary>
		public override void Save()
		{
			_found = this.SqlInterface.SqlPutRecord(ref paramSQLcbdissec, _tableNumber );
			_status=_found; 
		}

		/// <summary>
		/// Passes no table number or buffer, so it unlocks whatever SqlInterface holds at that
		/// level.
		/// </summary>
		public override void Unlock()
		{
			this.SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// The result of SqlTruncateTable is stored and then overwritten by the false that follows,
		/// so callers cannot read it back from Found(). The buffer is then cleared, and _openStatus
		/// returns to 1, the same value Open sets.
		/// </summary>
		public override void ZeroFile()
		{ 
			_found = this.SqlInterface.SqlTruncateTable(_tableNumber);
			_status=false;
			_found=false;
			_openStatus=1; 
			this.Clear();
		}
		/// <summary>
		/// Passes the dt reference and the buffer to Utilities, which appends the current values to
		/// the given table.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcbdissec);
		}

		/// <summary>
		/// Looks the name up in the field names that SqlInterface holds, using this table's number
		/// and a column count of 48.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, (paramSQLcbdissec.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Builds a DataTable from the parameter definitions and names it with _fileName.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLcbdissec);
		}

		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// Reads the size from the parameter definitions, not from the database.
		/// </summary>
		public Int32 MaxLength(string ColumnName)
		{		
			return Utilities.MaxLength(ColumnName, ref paramSQLcbdissec);
		}

		/// <summary>
		/// Resolves the position from SqlInterface field names, in the same way Contains does,
		/// rather than from this array's order.
		/// </summary>
		public Int32 Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, (paramSQLcbdissec.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Precision and Scale read the parameter objects. The decimal parameters here are built
		/// without setting either.
		/// </summary>
		public Int32 Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLcbdissec);
		}

		public Int32 Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLcbdissec);
		}

		/// <summary>
		/// Returns 0 if Open has not run.
		/// </summary>
		public Int32 TableNumber()
		{
			return _tableNumber;
		}

		/// <summary>
		/// The getter converts with Convert.ToInt32, while the setter stores the value as given,
		/// with no conversion.
		/// </summary>
		public Int32 RECNUM 
		{
			get {return Convert.ToInt32(paramSQLcbdissec[0].Value);}
			set {paramSQLcbdissec[0].Value=value;}
		}

		/// <summary>
		/// String getters trim trailing spaces only, and setters store the value untrimmed. If null
		/// is assigned, the getter's Value.ToString() throws.
		/// </summary>
		public String REC_TYPE
		{
			get {return paramSQLcbdissec[1].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[1].Value = value;}
		}

		public String BRANCH
		{
			get {return paramSQLcbdissec[2].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[2].Value = value;}
		}

		public String CODE
		{
			get {return paramSQLcbdissec[3].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[3].Value = value;}
		}

		public String SA_ANAL_FLAG
		{
			get {return paramSQLcbdissec[4].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[4].Value = value;}
		}

		public String DESCRIPTION
		{
			get {return paramSQLcbdissec[5].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[5].Value = value;}
		}

		public String CREDIT_BRANCH
		{
			get {return paramSQLcbdissec[6].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[6].Value = value;}
		}

		public String CREDIT_ACCOUNT
		{
			get {return paramSQLcbdissec[7].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[7].Value = value;}
		}

		public String CREDIT_DESC
		{
			get {return paramSQLcbdissec[8].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[8].Value = value;}
		}

		public String DEBIT_BRANCH
		{
			get {return paramSQLcbdissec[9].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[9].Value = value;}
		}

		public String DEBIT_ACCOUNT
		{
			get {return paramSQLcbdissec[10].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[10].Value = value;}
		}

		public String DEBIT_DESC
		{
			get {return paramSQLcbdissec[11].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[11].Value = value;}
		}

		/// <summary>
		/// Decimal getters use Convert.ToDecimal, so the int 0 placed by Clear reads as 0m and a
		/// null Value reads as 0.
		/// </summary>
		public Decimal UPDATE_AMOUNT 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[12].Value);}
			set {paramSQLcbdissec[12].Value=value;}
		}

		public Decimal MTD_SALES 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[13].Value);}
			set {paramSQLcbdissec[13].Value=value;}
		}

		public Decimal YTD_SALES 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[14].Value);}
			set {paramSQLcbdissec[14].Value=value;}
		}

		public Decimal LY_SALES 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[15].Value);}
			set {paramSQLcbdissec[15].Value=value;}
		}

		public Decimal FUTURE_SALES 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[16].Value);}
			set {paramSQLcbdissec[16].Value=value;}
		}

		/// <summary>
		/// MONTHnn sits in slot nn + 16. For example, MONTH01 is in 17, MONTH13 in 29 and MONTH26
		/// in 42.
		/// </summary>
		public Decimal MONTH01 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[17].Value);}
			set {paramSQLcbdissec[17].Value=value;}
		}

		public Decimal MONTH02 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[18].Value);}
			set {paramSQLcbdissec[18].Value=value;}
		}

		public Decimal MONTH03 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[19].Value);}
			set {paramSQLcbdissec[19].Value=value;}
		}

		public Decimal MONTH04 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[20].Value);}
			set {paramSQLcbdissec[20].Value=value;}
		}

		public Decimal MONTH05 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[21].Value);}
			set {paramSQLcbdissec[21].Value=value;}
		}

		public Decimal MONTH06 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[22].Value);}
			set {paramSQLcbdissec[22].Value=value;}
		}

		public Decimal MONTH07 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[23].Value);}
			set {paramSQLcbdissec[23].Value=value;}
		}

		public Decimal MONTH08 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[24].Value);}
			set {paramSQLcbdissec[24].Value=value;}
		}

		public Decimal MONTH09 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[25].Value);}
			set {paramSQLcbdissec[25].Value=value;}
		}

		public Decimal MONTH10 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[26].Value);}
			set {paramSQLcbdissec[26].Value=value;}
		}

		public Decimal MONTH11 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[27].Value);}
			set {paramSQLcbdissec[27].Value=value;}
		}

		public Decimal MONTH12 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[28].Value);}
			set {paramSQLcbdissec[28].Value=value;}
		}

		public Decimal MONTH13 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[29].Value);}
			set {paramSQLcbdissec[29].Value=value;}
		}

		public Decimal MONTH14 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[30].Value);}
			set {paramSQLcbdissec[30].Value=value;}
		}

		public Decimal MONTH15 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[31].Value);}
			set {paramSQLcbdissec[31].Value=value;}
		}

		public Decimal MONTH16 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[32].Value);}
			set {paramSQLcbdissec[32].Value=value;}
		}

		public Decimal MONTH17 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[33].Value);}
			set {paramSQLcbdissec[33].Value=value;}
		}

		public Decimal MONTH18 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[34].Value);}
			set {paramSQLcbdissec[34].Value=value;}
		}

		public Decimal MONTH19 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[35].Value);}
			set {paramSQLcbdissec[35].Value=value;}
		}

		public Decimal MONTH20 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[36].Value);}
			set {paramSQLcbdissec[36].Value=value;}
		}

		public Decimal MONTH21 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[37].Value);}
			set {paramSQLcbdissec[37].Value=value;}
		}

		public Decimal MONTH22 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[38].Value);}
			set {paramSQLcbdissec[38].Value=value;}
		}

		public Decimal MONTH23 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[39].Value);}
			set {paramSQLcbdissec[39].Value=value;}
		}

		public Decimal MONTH24 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[40].Value);}
			set {paramSQLcbdissec[40].Value=value;}
		}

		public Decimal MONTH25 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[41].Value);}
			set {paramSQLcbdissec[41].Value=value;}
		}

		public Decimal MONTH26 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[42].Value);}
			set {paramSQLcbdissec[42].Value=value;}
		}

		/// <summary>
		/// Slot 43, which is stored as Decimal even though the name suggests a status.
		/// </summary>
		public Decimal EDIT_STATUS 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[43].Value);}
			set {paramSQLcbdissec[43].Value=value;}
		}

		/// <summary>
		/// SPARE_NUM_1 to SPARE_NUM_3 use slots 44 to 46.
		/// </summary>
		public Decimal SPARE_NUM_1 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[44].Value);}
			set {paramSQLcbdissec[44].Value=value;}
		}

		public Decimal SPARE_NUM_2 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[45].Value);}
			set {paramSQLcbdissec[45].Value=value;}
		}

		public Decimal SPARE_NUM_3 
		{
			get {return Convert.ToDecimal(paramSQLcbdissec[46].Value);}
			set {paramSQLcbdissec[46].Value=value;}
		}

		/// <summary>
		/// Slot 47, the VarChar of size 92 and the only string slot after the decimal block.
		/// </summary>
		public String SPARE_STR
		{
			get {return paramSQLcbdissec[47].Value.ToString().TrimEnd();}
			set {paramSQLcbdissec[47].Value = value;}
		}

		/// <summary>
		/// Uses the same index as the array. The getter converts each slot exactly as its named
		/// property does, so this[13] equals MTD_SALES as a boxed decimal, and this[0] is a boxed
		/// int.
		/// </summary>
		public object this[int index]
		{ 
			get {switch (index)
				{
				case 0:
					return Convert.ToInt32(paramSQLcbdissec[0].Value);
				case 1: 
					return paramSQLcbdissec[1].Value.ToString().TrimEnd();
				case 2: 
					return paramSQLcbdissec[2].Value.ToString().TrimEnd();
				case 3: 
					return paramSQLcbdissec[3].Value.ToString().TrimEnd();
				case 4: 
					return paramSQLcbdissec[4].Value.ToString().TrimEnd();
				case 5: 
					return paramSQLcbdissec[5].Value.ToString().TrimEnd();
				case 6: 
					return paramSQLcbdissec[6].Value.ToString().TrimEnd();
				case 7: 
					return paramSQLcbdissec[7].Value.ToString().TrimEnd();
				case 8: 
					return paramSQLcbdissec[8].Value.ToString().TrimEnd();
				case 9: 
					return paramSQLcbdissec[9].Value.ToString().TrimEnd();
				case 10: 
					return paramSQLcbdissec[10].Value.ToString().TrimEnd();
				case 11: 
					return paramSQLcbdissec[11].Value.ToString().TrimEnd();
				case 12: 
					return Convert.ToDecimal(paramSQLcbdissec[12].Value);
				case 13: 
					return Convert.ToDecimal(paramSQLcbdissec[13].Value);
				case 14: 
					return Convert.ToDecimal(paramSQLcbdissec[14].Value);
				case 15: 
					return Convert.ToDecimal(paramSQLcbdissec[15].Value);
				case 16: 
					return Convert.ToDecimal(paramSQLcbdissec[16].Value);
				case 17: 
					return Convert.ToDecimal(paramSQLcbdissec[17].Value);
				case 18: 
					return Convert.ToDecimal(paramSQLcbdissec[18].Value);
				case 19: 
					return Convert.ToDecimal(paramSQLcbdissec[19].Value);
				case 20: 
					return Convert.ToDecimal(paramSQLcbdissec[20].Value);
				case 21: 
					return Convert.ToDecimal(paramSQLcbdissec[21].Value);
				case 22: 
					return Convert.ToDecimal(paramSQLcbdissec[22].Value);
				case 23: 
					return Convert.ToDecimal(paramSQLcbdissec[23].Value);
				case 24: 
					return Convert.ToDecimal(paramSQLcbdissec[24].Value);
				case 25: 
					return Convert.ToDecimal(paramSQLcbdissec[25].Value);
				case 26: 
					return Convert.ToDecimal(paramSQLcbdissec[26].Value);
				case 27: 
					return Convert.ToDecimal(paramSQLcbdissec[27].Value);
				case 28: 
					return Convert.ToDecimal(paramSQLcbdissec[28].Value);
				case 29: 
					return Convert.ToDecimal(paramSQLcbdissec[29].Value);
				case 30: 
					return Convert.ToDecimal(paramSQLcbdissec[30].Value);
				case 31: 
					return Convert.ToDecimal(paramSQLcbdissec[31].Value);
				case 32: 
					return Convert.ToDecimal(paramSQLcbdissec[32].Value);
				case 33: 
					return Convert.ToDecimal(paramSQLcbdissec[33].Value);
				case 34: 
					return Convert.ToDecimal(paramSQLcbdissec[34].Value);
				case 35: 
					return Convert.ToDecimal(paramSQLcbdissec[35].Value);
				case 36: 
					return Convert.ToDecimal(paramSQLcbdissec[36].Value);
				case 37: 
					return Convert.ToDecimal(paramSQLcbdissec[37].Value);
				case 38: 
					return Convert.ToDecimal(paramSQLcbdissec[38].Value);
				case 39: 
					return Convert.ToDecimal(paramSQLcbdissec[39].Value);
				case 40: 
					return Convert.ToDecimal(paramSQLcbdissec[40].Value);
				case 41: 
					return Convert.ToDecimal(paramSQLcbdissec[41].Value);
				case 42: 
					return Convert.ToDecimal(paramSQLcbdissec[42].Value);
				case 43: 
					return Convert.ToDecimal(paramSQLcbdissec[43].Value);
				case 44: 
					return Convert.ToDecimal(paramSQLcbdissec[44].Value);
				case 45: 
					return Convert.ToDecimal(paramSQLcbdissec[45].Value);
				case 46: 
					return Convert.ToDecimal(paramSQLcbdissec[46].Value);
				case 47: 
					return paramSQLcbdissec[47].Value.ToString().TrimEnd();
				// Any index outside 0 to 47, such as -1 or 48, returns an empty string instead of
				// throwing.
				default:
					return string.Empty;
				}
			}
			// The setter stores the object as given, with no conversion or trimming. Its type only
			// matters later, when a getter converts it.
			set {switch (index)
				{ 
				    // An index outside 0 to 47 is silently ignored. C# matches switch labels by
				    // value, so putting default first does not change which case runs.
				    default:
						return;
					case 0:
					{
						// Assigning a non-numeric value here makes the RECNUM getter and this[0]
						// throw when Convert.ToInt32 runs.
						paramSQLcbdissec[0].Value = value;
						break;
					}
					case 1:
					{
						paramSQLcbdissec[1].Value = value;
						break;
					}
					case 2:
					{
						paramSQLcbdissec[2].Value = value;
						break;
					}
					case 3:
					{
						paramSQLcbdissec[3].Value = value;
						break;
					}
					case 4:
					{
						paramSQLcbdissec[4].Value = value;
						break;
					}
					case 5:
					{
						paramSQLcbdissec[5].Value = value;
						break;
					}
					case 6:
					{
						paramSQLcbdissec[6].Value = value;
						break;
					}
					case 7:
					{
						paramSQLcbdissec[7].Value = value;
						break;
					}
					case 8:
					{
						paramSQLcbdissec[8].Value = value;
						break;
					}
					case 9:
					{
						paramSQLcbdissec[9].Value = value;
						break;
					}
					case 10:
					{
						paramSQLcbdissec[10].Value = value;
						break;
					}
					case 11:
					{
						paramSQLcbdissec[11].Value = value;
						break;
					}
					case 12:
					{
						// Numeric slots accept any object. A string such as "12.5" still converts
						// to 12.5 on read, but one that does not parse makes the getter throw.
						paramSQLcbdissec[12].Value = value;
						break;
					}
					case 13:
					{
						paramSQLcbdissec[13].Value = value;
						break;
					}
					case 14:
					{
						paramSQLcbdissec[14].Value = value;
						break;
					}
					case 15:
					{
						paramSQLcbdissec[15].Value = value;
						break;
					}
					case 16:
					{
						paramSQLcbdissec[16].Value = value;
						break;
					}
					case 17:
					{
						paramSQLcbdissec[17].Value = value;
						break;
					}
					case 18:
					{
						paramSQLcbdissec[18].Value = value;
						break;
					}
					case 19:
					{
						paramSQLcbdissec[19].Value = value;
						break;
					}
					case 20:
					{
						paramSQLcbdissec[20].Value = value;
						break;
					}
					case 21:
					{
						paramSQLcbdissec[21].Value = value;
						break;
					}
					case 22:
					{
						paramSQLcbdissec[22].Value = value;
						break;
					}
					case 23:
					{
						paramSQLcbdissec[23].Value = value;
						break;
					}
					case 24:
					{
						paramSQLcbdissec[24].Value = value;
						break;
					}
					case 25:
					{
						paramSQLcbdissec[25].Value = value;
						break;
					}
					case 26:
					{
						paramSQLcbdissec[26].Value = value;
						break;
					}
					case 27:
					{
						paramSQLcbdissec[27].Value = value;
						break;
					}
					case 28:
					{
						paramSQLcbdissec[28].Value = value;
						break;
					}
					case 29:
					{
						paramSQLcbdissec[29].Value = value;
						break;
					}
					case 30:
					{
						paramSQLcbdissec[30].Value = value;
						break;
					}
					case 31:
					{
						paramSQLcbdissec[31].Value = value;
						break;
					}
					case 32:
					{
						paramSQLcbdissec[32].Value = value;
						break;
					}
					case 33:
					{
						paramSQLcbdissec[33].Value = value;
						break;
					}
					case 34:
					{
						paramSQLcbdissec[34].Value = value;
						break;
					}
					case 35:
					{
						paramSQLcbdissec[35].Value = value;
						break;
					}
					case 36:
					{
						paramSQLcbdissec[36].Value = value;
						break;
					}
					case 37:
					{
						paramSQLcbdissec[37].Value = value;
						break;
					}
					case 38:
					{
						paramSQLcbdissec[38].Value = value;
						break;
					}
					case 39:
					{
						paramSQLcbdissec[39].Value = value;
						break;
					}
					case 40:
					{
						paramSQLcbdissec[40].Value = value;
						break;
					}
					case 41:
					{
						paramSQLcbdissec[41].Value = value;
						break;
					}
					case 42:
					{
						paramSQLcbdissec[42].Value = value;
						break;
					}
					case 43:
					{
						paramSQLcbdissec[43].Value = value;
						break;
					}
					case 44:
					{
						paramSQLcbdissec[44].Value = value;
						break;
					}
					case 45:
					{
						paramSQLcbdissec[45].Value = value;
						break;
					}
					case 46:
					{
						paramSQLcbdissec[46].Value = value;
						break;
					}
					case 47:
					{
						// Stored without length checks, so anything longer than 92 characters is
						// passed on to the parameter as it is.
						paramSQLcbdissec[47].Value = value;
						break;
					}
				}
			}
		}
	}
}
