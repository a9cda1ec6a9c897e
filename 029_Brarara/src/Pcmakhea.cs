/*
 * Exposes one row of the SQL table "pcmakhea" as typed properties over a fixed array of 43
 * SqlParameters, which serves as the record buffer. Open obtains a table number from SqlInterface,
 * and every later call passes that number and the whole parameter array back to it: Find, Reread,
 * Save, Delete, FileDef and ZeroFile. The properties and the integer indexer only read or write
 * parameter values; nothing reaches the database until one of those calls is made. The flags
 * _found, _status and _openStatus record the outcome of the last operation. Reread depends on
 * _status.
 */
using System;
using System.Data;

namespace Brarara
{

	public class Pcmakhea : AbstractTable
	{
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Record buffer and column list in one: entry n holds column n's current value and is sent
		/// whole to every SqlInterface call. The constructor, Clear, the named properties and the
		/// indexer setter all address columns by these positions, so they must stay in step.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLpcmakhea = new System.Data.SqlClient.SqlParameter[43];
		/// <summary>
		/// Value Clear gives every date column when the buffer is emptied.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Floor for every date written through a property or the indexer; it is the lowest value
		/// the SQL Server datetime type accepts.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal Boolean _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile reset it to
		/// false.
		/// </summary>
		internal Boolean _found;
		/// <summary>
		/// Follows _found after Find and Save. Reread only goes to the database while this is true.
		/// </summary>
		internal Boolean _status;
		internal String _fileName = "pcmakhea";
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a successful Find. FileStat
		/// reports the value.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// Indexer position 4 is WH_AND_ITEM, which has no parameter of its own. Adding this
		/// array's length to the 43 parameters gives 44, matching indexer positions 0 to 43.
		/// </summary>
		internal int[] overlapFieldNumbers = { 4 };
		internal Utilities Utilities = new Utilities();
		
		public Pcmakhea(ref SqlInterface SQLInt)
		{
			// The instance is shared with the caller, so table numbers and locks from other tables
			// using the same SqlInterface live in the same object.
			SqlInterface = SQLInt;
			
      // Parameter names carry the column names. The decimal parameters get no precision or scale
      // here; Precision and Scale read whatever the parameters hold.
      paramSQLpcmakhea[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
      paramSQLpcmakhea[1] = new System.Data.SqlClient.SqlParameter("@FACTORY_NO", System.Data.SqlDbType.VarChar, 8);
      paramSQLpcmakhea[2] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
      paramSQLpcmakhea[3] = new System.Data.SqlClient.SqlParameter("@ASSEMBLY_CODE", System.Data.SqlDbType.VarChar, 25);
      paramSQLpcmakhea[4] = new System.Data.SqlClient.SqlParameter("@PROD_GROUP", System.Data.SqlDbType.VarChar, 5);
      paramSQLpcmakhea[5] = new System.Data.SqlClient.SqlParameter("@ORDER_NO", System.Data.SqlDbType.VarChar, 10);
      paramSQLpcmakhea[6] = new System.Data.SqlClient.SqlParameter("@ORDER_LINE", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[7] = new System.Data.SqlClient.SqlParameter("@DEBTOR", System.Data.SqlDbType.VarChar, 10);
      paramSQLpcmakhea[8] = new System.Data.SqlClient.SqlParameter("@ALLOCATED_TO", System.Data.SqlDbType.VarChar, 20);
      paramSQLpcmakhea[9] = new System.Data.SqlClient.SqlParameter("@DATE_RAISED", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[10] = new System.Data.SqlClient.SqlParameter("@DATE_REQ_START", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[11] = new System.Data.SqlClient.SqlParameter("@DATE_REQ_FINISH", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[12] = new System.Data.SqlClient.SqlParameter("@DATE_PLN_START", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[13] = new System.Data.SqlClient.SqlParameter("@DATE_PLN_FINISH", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[14] = new System.Data.SqlClient.SqlParameter("@DATE_CAL_START", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[15] = new System.Data.SqlClient.SqlParameter("@DATE_CAL_FINISH", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[16] = new System.Data.SqlClient.SqlParameter("@DATE_ACT_START", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[17] = new System.Data.SqlClient.SqlParameter("@DATE_ACT_FINISH", System.Data.SqlDbType.DateTime);
      paramSQLpcmakhea[18] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
      paramSQLpcmakhea[19] = new System.Data.SqlClient.SqlParameter("@DISSN_SET", System.Data.SqlDbType.VarChar, 10);
      paramSQLpcmakhea[20] = new System.Data.SqlClient.SqlParameter("@QTY_NEEDED", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[21] = new System.Data.SqlClient.SqlParameter("@QTY_TO_BUILD", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[22] = new System.Data.SqlClient.SqlParameter("@QTY_IN_PROD", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[23] = new System.Data.SqlClient.SqlParameter("@QTY_COMPLETE", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[24] = new System.Data.SqlClient.SqlParameter("@COST_IN_PROD", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[25] = new System.Data.SqlClient.SqlParameter("@COST_COMPLETE", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[26] = new System.Data.SqlClient.SqlParameter("@S_COST_IN_PROD", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[27] = new System.Data.SqlClient.SqlParameter("@S_COST_COMPLETE", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[28] = new System.Data.SqlClient.SqlParameter("@EST_MAT_AVG", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[29] = new System.Data.SqlClient.SqlParameter("@EST_MAT_STD", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[30] = new System.Data.SqlClient.SqlParameter("@EST_PR", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[31] = new System.Data.SqlClient.SqlParameter("@EST_TS", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[32] = new System.Data.SqlClient.SqlParameter("@SOURCE", System.Data.SqlDbType.VarChar, 1);
      paramSQLpcmakhea[33] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.VarChar, 1);
      paramSQLpcmakhea[34] = new System.Data.SqlClient.SqlParameter("@ACTIVE_FLAG", System.Data.SqlDbType.VarChar, 1);
      paramSQLpcmakhea[35] = new System.Data.SqlClient.SqlParameter("@FO_GROUP_PICKS", System.Data.SqlDbType.VarChar, 1);
      paramSQLpcmakhea[36] = new System.Data.SqlClient.SqlParameter("@BATCH_NO", System.Data.SqlDbType.VarChar, 8);
      paramSQLpcmakhea[37] = new System.Data.SqlClient.SqlParameter("@PERIOD_RAISED", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[38] = new System.Data.SqlClient.SqlParameter("@YEAR_RAISED", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[39] = new System.Data.SqlClient.SqlParameter("@OPERATOR", System.Data.SqlDbType.VarChar, 10);
      paramSQLpcmakhea[40] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[41] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
      paramSQLpcmakhea[42] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
			// A SqlParameter's Value starts as null, and the string getters call Value.ToString().
			// Clearing here makes every getter usable before the first Find.
			Clear();
		}
		
		/// <summary>
		/// Empties only the in-memory buffer: strings become empty, numbers 0 and dates _baseDate.
		/// The database row is untouched.
		/// </summary>
		public override void Clear()
		{
			// Numeric columns get a boxed int 0 even where the parameter is Decimal; the getters
			// go through Convert.ToDecimal or Convert.ToInt32, so reading them still works.
			paramSQLpcmakhea[0].Value = 0; //RECNUM
			paramSQLpcmakhea[1].Value = String.Empty; //FACTORY_NO
			paramSQLpcmakhea[2].Value = String.Empty; //WAREHOUSE
			paramSQLpcmakhea[3].Value = String.Empty; //ASSEMBLY_CODE
			paramSQLpcmakhea[4].Value = String.Empty; //PROD_GROUP
			paramSQLpcmakhea[5].Value = String.Empty; //ORDER_NO
			paramSQLpcmakhea[6].Value = 0; //ORDER_LINE
			paramSQLpcmakhea[7].Value = String.Empty; //DEBTOR
			paramSQLpcmakhea[8].Value = String.Empty; //ALLOCATED_TO
			// The date defaults are assigned directly rather than through the property setters.
			// _baseDate is later than _sqlMinDate, so it would pass the clamp anyway.
			paramSQLpcmakhea[9].Value = _baseDate; //DATE_RAISED
			paramSQLpcmakhea[10].Value = _baseDate; //DATE_REQ_START
			paramSQLpcmakhea[11].Value = _baseDate; //DATE_REQ_FINISH
			paramSQLpcmakhea[12].Value = _baseDate; //DATE_PLN_START
			paramSQLpcmakhea[13].Value = _baseDate; //DATE_PLN_FINISH
			paramSQLpcmakhea[14].Value = _baseDate; //DATE_CAL_START
			paramSQLpcmakhea[15].Value = _baseDate; //DATE_CAL_FINISH
			paramSQLpcmakhea[16].Value = _baseDate; //DATE_ACT_START
			paramSQLpcmakhea[17].Value = _baseDate; //DATE_ACT_FINISH
			paramSQLpcmakhea[18].Value = String.Empty; //BRANCH
			paramSQLpcmakhea[19].Value = String.Empty; //DISSN_SET
			paramSQLpcmakhea[20].Value = 0; //QTY_NEEDED
			paramSQLpcmakhea[21].Value = 0; //QTY_TO_BUILD
			paramSQLpcmakhea[22].Value = 0; //QTY_IN_PROD
			paramSQLpcmakhea[23].Value = 0; //QTY_COMPLETE
			paramSQLpcmakhea[24].Value = 0; //COST_IN_PROD
			paramSQLpcmakhea[25].Value = 0; //COST_COMPLETE
			paramSQLpcmakhea[26].Value = 0; //S_COST_IN_PROD
			paramSQLpcmakhea[27].Value = 0; //S_COST_COMPLETE
			paramSQLpcmakhea[28].Value = 0; //EST_MAT_AVG
			paramSQLpcmakhea[29].Value = 0; //EST_MAT_STD
			paramSQLpcmakhea[30].Value = 0; //EST_PR
			paramSQLpcmakhea[31].Value = 0; //EST_TS
			paramSQLpcmakhea[32].Value = String.Empty; //SOURCE
			paramSQLpcmakhea[33].Value = String.Empty; //STATUS
			paramSQLpcmakhea[34].Value = String.Empty; //ACTIVE_FLAG
			paramSQLpcmakhea[35].Value = String.Empty; //FO_GROUP_PICKS
			paramSQLpcmakhea[36].Value = String.Empty; //BATCH_NO
			paramSQLpcmakhea[37].Value = 0; //PERIOD_RAISED
			paramSQLpcmakhea[38].Value = 0; //YEAR_RAISED
			paramSQLpcmakhea[39].Value = String.Empty; //OPERATOR
			paramSQLpcmakhea[40].Value = 0; //EDIT_STATUS
			paramSQLpcmakhea[41].Value = 0; //SPARE_NUM_1
			paramSQLpcmakhea[42].Value = String.Empty; //SPARE_STR
			
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Only resets the local flags and status. It makes no SqlInterface call, so _tableNumber
		/// keeps its value.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		
		/// <summary>
		/// Sends the whole buffer to SqlDeleteRecord, which picks the row to remove. The buffer
		/// values stay as they were, but both flags drop to false.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLpcmakhea, _tableNumber);
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Each shorter overload supplies dummy locals for the outputs it does not expose and
		/// delegates to the seven-argument form. A caller receives only the values it asked for.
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
		/// Flags, FileVersion and CompressionTable are fixed constants. Only the four size figures
		/// come from the database.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			// Uses _tableNumber, so Open must come first. Before Open the field is still 0.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
			
			
		}
		
		/// <summary>
		/// Reports the fixed file name and the current _openStatus and _fileMode. It makes no
		/// database call.
		/// </summary>
		public override void FileStat(ref String Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		
		/// <summary>
		/// relativeOperator and index are passed through unchanged. The boolean result goes to
		/// _found, _status and the caller's FOUND, so all three agree afterwards.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLpcmakhea, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				// A miss leaves _openStatus at its previous value, for example 1 after Open.
				_openStatus = 3;
			}
			FOUND = _found;
		}
		
		/// <summary>
		/// Must be called before any other database operation, since it sets _tableNumber. The
		/// literal table name matches _fileName.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("pcmakhea");
			
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1; // pre Open status
		}
		
		public override void Relate()
		{
		}
		
		/// <summary>
		/// Refreshes the buffer from the database only when the last Find or Save succeeded.
		/// Otherwise _status is set to the current _found, which is false after Clear, Delete or a
		/// failed operation.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLpcmakhea, _tableNumber);
			}
			_status = _found;
		}
		
		/// <summary>
		/// The whole buffer, including RECNUM, goes to SqlPutRecord. Whether a row is inserted or
		/// updated is decided there. Its result becomes both _found and _status.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLpcmakhea, _tableNumber);
			_status = _found;
		}
		
		/// <summary>
		/// Takes no table number, so whatever SqlUnlock releases is not limited to this table.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
			
		}
		
		/// <summary>
		/// Empties the database table and then the buffer. Both flags end false and _openStatus
		/// returns to 1, whatever the truncate returns.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1; // pre Open status
			Clear();
		}
		
		// The actual fields start here
		
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// The array handed over holds the 43 column parameters only, so it has no WH_AND_ITEM
			// entry.
			Utilities.AddCurrentRowToTable(ref dt ,ref paramSQLpcmakhea);
		}

		public Boolean Contains(String ColumnName)
		{
			// Column lookup goes through SqlInterface.NexusFieldNames for this table number with a
			// count of 44 (43 parameters plus one composite), so results depend on Open having set
			// _tableNumber.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcmakhea.Length + overlapFieldNumbers.Length);
		}

		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLpcmakhea);
		}

		/// <summary>
		/// Reports the last Find, Save or Reread outcome. Clear, Close, Delete and ZeroFile reset
		/// it to false.
		/// </summary>
		public Boolean Found()
		{
			return _found;
		}

		/// <summary>
		/// Type metadata is read from the matching parameter in the buffer rather than from the
		/// database.
		/// </summary>
		public int MaxLength(String ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLpcmakhea);
		}

		/// <summary>
		/// Same lookup and 44-column count as Contains, so positions line up with the indexer
		/// rather than with the parameter array.
		/// </summary>
		public int Ordinal(String ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcmakhea.Length + overlapFieldNumbers.Length);
		}

		public int Precision(String ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLpcmakhea);
		}

		public int Scale(String ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLpcmakhea);
		}

		public int TableNumber()
		{
			return _tableNumber;
		}

		public int RECNUM
		{
			// Convert.ToInt32 also accepts the boxed int that Clear stores.
			get { return Convert.ToInt32(paramSQLpcmakhea[0].Value); }
			set { paramSQLpcmakhea[0].Value = value; }
		}
		
		public String FACTORY_NO
		{
			// Trailing spaces are trimmed on every string read. Values written through a setter
			// are stored as given, padding included.
			get { return paramSQLpcmakhea[1].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[1].Value = value; }
		}
		
		public String WAREHOUSE
		{
			get { return paramSQLpcmakhea[2].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[2].Value = value; }
		}
		
		public String ASSEMBLY_CODE
		{
			get { return paramSQLpcmakhea[3].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[3].Value = value; }
		}
		
		/// <summary>
		/// Composite key built from WAREHOUSE and ASSEMBLY_CODE. It is not stored in the buffer; it
		/// reads and writes those two parameters.
		/// </summary>
		public String WH_AND_ITEM
		{
			// WAREHOUSE is forced to exactly 5 characters and ASSEMBLY_CODE is cut to 25 and
			// trimmed. For example, WAREHOUSE "W1" and ASSEMBLY_CODE "ABC" give "W1   ABC".
			get	{ return this.WAREHOUSE.PadRight(5).Substring(0,5) + this.ASSEMBLY_CODE.PadRight(25).Substring(0,25).TrimEnd(); }
			set	
			{ 
				// The value is padded to 30 characters, and its first 5 characters replace
				// WAREHOUSE whatever its old length. The Remove and Insert steps leave just those
				// 5, so "W1   ABC" stores "W1   ". A null value throws at value.ToString().
				this.WAREHOUSE = this.WAREHOUSE.PadRight(5).Remove(0,5).Insert(0, value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
				// Characters 5 to 29 of the padded value become ASSEMBLY_CODE, so "W1   ABC"
				// stores "ABC" followed by 22 spaces. Anything past 30 characters is dropped.
				this.ASSEMBLY_CODE = this.ASSEMBLY_CODE.PadRight(25).Remove(0,25).Insert(0, value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
			}
		}
		
		public String PROD_GROUP
		{
			get { return paramSQLpcmakhea[4].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[4].Value = value; }
		}
		
		public String ORDER_NO
		{
			get { return paramSQLpcmakhea[5].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[5].Value = value; }
		}
		
		public decimal ORDER_LINE
		{
			// Accepts both the int 0 from Clear and any decimal read from the database.
			get { return Convert.ToDecimal(paramSQLpcmakhea[6].Value); }
			set { paramSQLpcmakhea[6].Value = value; }
		}
		
		public String DEBTOR
		{
			get { return paramSQLpcmakhea[7].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[7].Value = value; }
		}
		
		public String ALLOCATED_TO
		{
			get { return paramSQLpcmakhea[8].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[8].Value = value; }
		}
		
		public DateTime DATE_RAISED
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[9].Value); }
			// Any date not later than _sqlMinDate is stored as _sqlMinDate. For example,
			// default(DateTime), 0001-01-01, becomes 1753-01-01. The getter then returns
			// 1753-01-01, not the value that was set.
			set { paramSQLpcmakhea[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_REQ_START
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[10].Value); }
			set { paramSQLpcmakhea[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_REQ_FINISH
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[11].Value); }
			set { paramSQLpcmakhea[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_PLN_START
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[12].Value); }
			set { paramSQLpcmakhea[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_PLN_FINISH
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[13].Value); }
			set { paramSQLpcmakhea[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_CAL_START
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[14].Value); }
			set { paramSQLpcmakhea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_CAL_FINISH
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[15].Value); }
			set { paramSQLpcmakhea[15].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_ACT_START
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[16].Value); }
			set { paramSQLpcmakhea[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public DateTime DATE_ACT_FINISH
		{
			get { return Convert.ToDateTime(paramSQLpcmakhea[17].Value); }
			set { paramSQLpcmakhea[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		
		public String BRANCH
		{
			get { return paramSQLpcmakhea[18].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[18].Value = value; }
		}
		
		public String DISSN_SET
		{
			get { return paramSQLpcmakhea[19].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[19].Value = value; }
		}
		
		public decimal QTY_NEEDED
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[20].Value); }
			set { paramSQLpcmakhea[20].Value = value; }
		}
		
		public decimal QTY_TO_BUILD
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[21].Value); }
			set { paramSQLpcmakhea[21].Value = value; }
		}
		
		public decimal QTY_IN_PROD
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[22].Value); }
			set { paramSQLpcmakhea[22].Value = value; }
		}
		
		public decimal QTY_COMPLETE
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[23].Value); }
			set { paramSQLpcmakhea[23].Value = value; }
		}
		
		public decimal COST_IN_PROD
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[24].Value); }
			set { paramSQLpcmakhea[24].Value = value; }
		}
		
		public decimal COST_COMPLETE
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[25].Value); }
			set { paramSQLpcmakhea[25].Value = value; }
		}
		
		public decimal S_COST_IN_PROD
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[26].Value); }
			set { paramSQLpcmakhea[26].Value = value; }
		}
		
		public decimal S_COST_COMPLETE
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[27].Value); }
			set { paramSQLpcmakhea[27].Value = value; }
		}
		
		public decimal EST_MAT_AVG
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[28].Value); }
			set { paramSQLpcmakhea[28].Value = value; }
		}
		
		public decimal EST_MAT_STD
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[29].Value); }
			set { paramSQLpcmakhea[29].Value = value; }
		}
		
		public decimal EST_PR
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[30].Value); }
			set { paramSQLpcmakhea[30].Value = value; }
		}
		
		public decimal EST_TS
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[31].Value); }
			set { paramSQLpcmakhea[31].Value = value; }
		}
		
		public String SOURCE
		{
			get { return paramSQLpcmakhea[32].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[32].Value = value; }
		}
		
		public String STATUS
		{
			get { return paramSQLpcmakhea[33].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[33].Value = value; }
		}
		
		public String ACTIVE_FLAG
		{
			get { return paramSQLpcmakhea[34].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[34].Value = value; }
		}
		
		public String FO_GROUP_PICKS
		{
			get { return paramSQLpcmakhea[35].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[35].Value = value; }
		}
		
		public String BATCH_NO
		{
			get { return paramSQLpcmakhea[36].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[36].Value = value; }
		}
		
		public decimal PERIOD_RAISED
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[37].Value); }
			set { paramSQLpcmakhea[37].Value = value; }
		}
		
		public decimal YEAR_RAISED
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[38].Value); }
			set { paramSQLpcmakhea[38].Value = value; }
		}
		
		public String OPERATOR
		{
			get { return paramSQLpcmakhea[39].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[39].Value = value; }
		}
		
		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[40].Value); }
			set { paramSQLpcmakhea[40].Value = value; }
		}
		
		public decimal SPARE_NUM_1
		{
			get { return Convert.ToDecimal(paramSQLpcmakhea[41].Value); }
			set { paramSQLpcmakhea[41].Value = value; }
		}
		
		public String SPARE_STR
		{
			get { return paramSQLpcmakhea[42].Value.ToString().TrimEnd(); }
			set { paramSQLpcmakhea[42].Value = value; }
		}
		
		/// <summary>
		/// Positions follow the column order with WH_AND_ITEM inserted at 4. From 5 on, position n
		/// maps to parameter n-1, so 44 positions cover 43 parameters.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{				
					case 0: return RECNUM;
					case 1: return FACTORY_NO;
					case 2: return WAREHOUSE;
					case 3: return ASSEMBLY_CODE;
					// The only position without its own parameter. Reading it builds the composite
					// from positions 2 and 3.
					case 4: return WH_AND_ITEM;
					case 5: return PROD_GROUP;
					case 6: return ORDER_NO;
					// Example of the offset: position 7 returns ORDER_LINE, which is stored in
					// paramSQLpcmakhea[6].
					case 7: return ORDER_LINE;
					case 8: return DEBTOR;
					case 9: return ALLOCATED_TO;
					case 10: return DATE_RAISED;
					case 11: return DATE_REQ_START;
					case 12: return DATE_REQ_FINISH;
					case 13: return DATE_PLN_START;
					case 14: return DATE_PLN_FINISH;
					case 15: return DATE_CAL_START;
					case 16: return DATE_CAL_FINISH;
					case 17: return DATE_ACT_START;
					case 18: return DATE_ACT_FINISH;
					case 19: return BRANCH;
					case 20: return DISSN_SET;
					case 21: return QTY_NEEDED;
					case 22: return QTY_TO_BUILD;
					case 23: return QTY_IN_PROD;
					case 24: return QTY_COMPLETE;
					case 25: return COST_IN_PROD;
					case 26: return COST_COMPLETE;
					case 27: return S_COST_IN_PROD;
					case 28: return S_COST_COMPLETE;
					case 29: return EST_MAT_AVG;
					case 30: return EST_MAT_STD;
					case 31: return EST_PR;
					case 32: return EST_TS;
					case 33: return SOURCE;
					case 34: return STATUS;
					case 35: return ACTIVE_FLAG;
					case 36: return FO_GROUP_PICKS;
					case 37: return BATCH_NO;
					case 38: return PERIOD_RAISED;
					case 39: return YEAR_RAISED;
					case 40: return OPERATOR;
					case 41: return EDIT_STATUS;
					case 42: return SPARE_NUM_1;
					case 43: return SPARE_STR;
				}
				// Any position outside 0 to 43 reads as an empty string instead of throwing.
				return String.Empty;
			}

			// Apart from dates and WH_AND_ITEM, values go into the parameters as given, with no
			// type conversion. A position outside 0 to 43 is silently ignored.
			set
			{
				switch (index)
				{				
					case 0: paramSQLpcmakhea[0].Value = value; break;
					case 1: paramSQLpcmakhea[1].Value = value; break;
					case 2: paramSQLpcmakhea[2].Value = value; break;
					case 3: paramSQLpcmakhea[3].Value = value; break;
					// Goes through the WH_AND_ITEM setter, so the value is split into WAREHOUSE
					// and ASSEMBLY_CODE as in that setter.
					case 4: WH_AND_ITEM = value.ToString(); break;
					case 5: paramSQLpcmakhea[4].Value = value; break;
					case 6: paramSQLpcmakhea[5].Value = value; break;
					case 7: paramSQLpcmakhea[6].Value = value; break;
					case 8: paramSQLpcmakhea[7].Value = value; break;
					case 9: paramSQLpcmakhea[8].Value = value; break;
					// The value must be convertible by Convert.ToDateTime for the comparison. If
					// it passes the floor, the original object, not the converted DateTime, is
					// stored.
					case 10: paramSQLpcmakhea[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 11: paramSQLpcmakhea[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 12: paramSQLpcmakhea[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 13: paramSQLpcmakhea[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 14: paramSQLpcmakhea[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 15: paramSQLpcmakhea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 16: paramSQLpcmakhea[15].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 17: paramSQLpcmakhea[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 18: paramSQLpcmakhea[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 19: paramSQLpcmakhea[18].Value = value; break;
					case 20: paramSQLpcmakhea[19].Value = value; break;
					case 21: paramSQLpcmakhea[20].Value = value; break;
					case 22: paramSQLpcmakhea[21].Value = value; break;
					case 23: paramSQLpcmakhea[22].Value = value; break;
					case 24: paramSQLpcmakhea[23].Value = value; break;
					case 25: paramSQLpcmakhea[24].Value = value; break;
					case 26: paramSQLpcmakhea[25].Value = value; break;
					case 27: paramSQLpcmakhea[26].Value = value; break;
					case 28: paramSQLpcmakhea[27].Value = value; break;
					case 29: paramSQLpcmakhea[28].Value = value; break;
					case 30: paramSQLpcmakhea[29].Value = value; break;
					case 31: paramSQLpcmakhea[30].Value = value; break;
					case 32: paramSQLpcmakhea[31].Value = value; break;
					case 33: paramSQLpcmakhea[32].Value = value; break;
					case 34: paramSQLpcmakhea[33].Value = value; break;
					case 35: paramSQLpcmakhea[34].Value = value; break;
					case 36: paramSQLpcmakhea[35].Value = value; break;
					case 37: paramSQLpcmakhea[36].Value = value; break;
					case 38: paramSQLpcmakhea[37].Value = value; break;
					case 39: paramSQLpcmakhea[38].Value = value; break;
					case 40: paramSQLpcmakhea[39].Value = value; break;
					case 41: paramSQLpcmakhea[40].Value = value; break;
					case 42: paramSQLpcmakhea[41].Value = value; break;
					case 43: paramSQLpcmakhea[42].Value = value; break;
				}
			}
		}
	} // end class Pcmakhea
}
