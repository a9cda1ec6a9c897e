/*
 * Holds one row of the sadepend table as an array of 23 SQL parameters. That array is both the
 * in-memory record buffer and the argument list handed to SqlInterface for fetching, reread,
 * saving and deleting, with _tableNumber naming the table. A caller builds the object with a
 * shared SqlInterface, calls Open to get the table number, then uses Find, Save, Delete or Reread;
 * Clear resets the buffer between records. Typed properties and an integer indexer read and write
 * buffer slots. Four composite columns have no slot of their own: they split or join two
 * neighbouring fields, so indexer positions run 0 to 26 while the buffer has 23 slots.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace  Brarara{
	/// <summary>
	/// class sadepend
	/// </summary>
	public class Sadepend : AbstractTable {
			/// <summary>
			/// Helper used by the column-metadata and DataTable methods near the end of the class,
			/// each of which passes it the parameter array or the field-name list.
			/// </summary>
			internal Utilities Utilities = new Utilities();

			/// <summary>
			/// Shared database interface stored by the constructor; every record operation goes
			/// through it together with _tableNumber.
			/// </summary>
			internal SqlInterface SqlInterface;
			/// <summary>
			/// Set by Open and cleared by Close; this class never reads it.
			/// </summary>
			internal bool _fileIsOpen;
			/// <summary>
			/// True when the last Find, Reread or Save reported success; Clear, Close, Delete and
			/// ZeroFile reset it, and Found() returns it.
			/// </summary>
			internal bool _found;
			/// <summary>
			/// Follows _found after Find, Reread and Save; Reread only calls the database while
			/// this is true, so a failed operation leaves Reread unable to fetch again.
			/// </summary>
			internal bool _status;
			/// <summary>
			/// Handle returned by SqlOpenTable in Open; zero until Open runs, and passed to every
			/// SqlInterface call that names a table.
			/// </summary>
			internal int _tableNumber;
			/// <summary>
			/// This class never assigns it, so FileStat reports its default of 0 unless it is set
			/// from outside.
			/// </summary>
			internal int _fileMode;
			/// <summary>
			/// 0 after construction or Close, 1 after Open or ZeroFile, 3 after a successful Find;
			/// a failed Find leaves it unchanged.
			/// </summary>
			internal int _openStatus;
			/// <summary>
			/// Buffer slots 0 to 22 follow the table's stored columns; these indexes differ from
			/// the indexer positions, which also count the four composite columns.
			/// </summary>
			internal SqlParameter[] paramSQLsadepend = new SqlParameter[23];
			/// <summary>
			/// Value Clear puts in the DATE_RAISED slot when no record is loaded.
			/// </summary>
			internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
			/// <summary>
			/// Floor for DATE_RAISED writes, matching the lower limit of the SQL Server datetime
			/// type named in the parameter definitions.
			/// </summary>
			internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
			internal string _fileName = "sadepend";
			/// <summary>
			/// Indexer positions of the composite columns: 6 PARENT_INDEX, 9 PARENT_WH_ITEM, 15
			/// CHILD_INDEX, 18 CHILD_WH_ITEM; its length added to the buffer length gives 27, the
			/// column count Contains and Ordinal pass on.
			/// </summary>
			internal int[] overlapFieldNumbers = { 6,9,15,18 };

		/// <summary>
		/// Although the interface arrives by ref, only the reference is stored, so this object
		/// shares it with its caller; string parameter sizes match the CHAR widths in the property
		/// summaries.
		/// </summary>
		public Sadepend(ref SqlInterface SQLInt){
			SqlInterface = SQLInt;

			//Set the SQL parameters
			paramSQLsadepend[0] = new SqlParameter("@RECNUM",SqlDbType.Int);
			paramSQLsadepend[1] = new SqlParameter("@RECORD_TYPE",SqlDbType.VarChar,1);
			paramSQLsadepend[2] = new SqlParameter("@PARENT_TYPE",SqlDbType.VarChar,1);
			paramSQLsadepend[3] = new SqlParameter("@PARENT_ID",SqlDbType.VarChar,10);
			paramSQLsadepend[4] = new SqlParameter("@PARENT_REF",SqlDbType.VarChar,10);
			paramSQLsadepend[5] = new SqlParameter("@PARENT_LINE_NO",SqlDbType.Decimal);
			paramSQLsadepend[6] = new SqlParameter("@PARENT_WH",SqlDbType.VarChar,5);
			paramSQLsadepend[7] = new SqlParameter("@PARENT_ITEM",SqlDbType.VarChar,25);
			paramSQLsadepend[8] = new SqlParameter("@QUANTITY",SqlDbType.Decimal);
			paramSQLsadepend[9] = new SqlParameter("@CHILD_TYPE",SqlDbType.VarChar,1);
			paramSQLsadepend[10] = new SqlParameter("@CHILD_ID",SqlDbType.VarChar,20);
			paramSQLsadepend[11] = new SqlParameter("@CHILD_REF",SqlDbType.VarChar,10);
			paramSQLsadepend[12] = new SqlParameter("@CHILD_LINE_NO",SqlDbType.Decimal);
			paramSQLsadepend[13] = new SqlParameter("@CHILD_WH",SqlDbType.VarChar,5);
			paramSQLsadepend[14] = new SqlParameter("@CHILD_ITEM",SqlDbType.VarChar,25);
			paramSQLsadepend[15] = new SqlParameter("@DATE_RAISED",SqlDbType.DateTime);
			paramSQLsadepend[16] = new SqlParameter("@PERIOD_RAISED",SqlDbType.Decimal);
			paramSQLsadepend[17] = new SqlParameter("@YEAR_RAISED",SqlDbType.Decimal);
			paramSQLsadepend[18] = new SqlParameter("@OPERATOR",SqlDbType.VarChar,10);
			paramSQLsadepend[19] = new SqlParameter("@BATCH_NUM",SqlDbType.VarChar,20);
			paramSQLsadepend[20] = new SqlParameter("@STATUS",SqlDbType.VarChar,1);
			paramSQLsadepend[21] = new SqlParameter("@EDIT_STATUS",SqlDbType.Decimal);
			paramSQLsadepend[22] = new SqlParameter("@SPARE_STR",SqlDbType.VarChar,100);

			// Must follow creation of all 23 parameters; a new SqlParameter starts with no Value,
			// and the string getters call Value.ToString(), which would throw before Clear fills
			// every slot.
			Clear();
		}

		/// <summary>
		/// Resets every slot to an empty string, zero or _baseDate and marks no record as loaded;
		/// the table number and open state are left untouched.
		/// </summary>
		public override void Clear(){
			//Initialise SQL Parameter values.
			paramSQLsadepend[0].Value = 0;
			paramSQLsadepend[1].Value = string.Empty;
			paramSQLsadepend[2].Value = string.Empty;
			paramSQLsadepend[3].Value = string.Empty;
			paramSQLsadepend[4].Value = string.Empty;
			paramSQLsadepend[5].Value = 0;
			paramSQLsadepend[6].Value = string.Empty;
			paramSQLsadepend[7].Value = string.Empty;
			paramSQLsadepend[8].Value = 0;
			paramSQLsadepend[9].Value = string.Empty;
			paramSQLsadepend[10].Value = string.Empty;
			paramSQLsadepend[11].Value = string.Empty;
			paramSQLsadepend[12].Value = 0;
			paramSQLsadepend[13].Value = string.Empty;
			paramSQLsadepend[14].Value = string.Empty;
			paramSQLsadepend[15].Value = _baseDate;
			paramSQLsadepend[16].Value = 0;
			paramSQLsadepend[17].Value = 0;
			paramSQLsadepend[18].Value = string.Empty;
			paramSQLsadepend[19].Value = string.Empty;
			paramSQLsadepend[20].Value = string.Empty;
			paramSQLsadepend[21].Value = 0;
			paramSQLsadepend[22].Value = string.Empty;
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only resets flags; no database call is made, and the buffer and _tableNumber keep their
		/// values.
		/// </summary>
		public override void Close(){
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>
		/// Hands the whole buffer to SqlDeleteRecord, so the buffer must hold the target record
		/// (normally from Find); the buffer is not cleared afterwards.
		/// </summary>
		public override void Delete(){
			SqlInterface.SqlDeleteRecord(ref paramSQLsadepend, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload creates throwaway locals for the trailing outputs and
		/// forwards to the seven-argument form, so a caller gets back only the values it passes by
		/// ref.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows){
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows){
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns){
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength){
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags){
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion){
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags is always 0, FileVersion always 1 and CompressionTable empty; only the row counts,
		/// column count and row length come from the database.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable){
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Forwards with a discarded FileMode local.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus){
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode){
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index go straight to SqlGetRecord, which gets the buffer by ref
		/// together with the search values currently in it; the result lands in both flags and in
		/// FOUND.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index){
			_found = SqlInterface.SqlGetRecord(ref paramSQLsadepend, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found){
				_openStatus = 3;
			}
			FOUND = _found;
		}

		/// <summary>
		/// Must run before any record call, because _tableNumber is zero until then; _status is
		/// cleared so Reread makes no database call before a record is found.
		/// </summary>
		public override void Open()
		{
			//Open file table using interface
			_tableNumber = SqlInterface.SqlOpenTable("sadepend");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		public override void Relate(){
		}

		/// <summary>
		/// When _status is false no database call is made, and _status simply takes the current
		/// _found value.
		/// </summary>
		public override void Reread(){
			if (_status){
				_found = SqlInterface.SqlReread(ref paramSQLsadepend, _tableNumber);
			}
			_status = _found;
		}

		/// <summary>
		/// Writes the whole buffer through SqlPutRecord; the returned success lands in both flags.
		/// </summary>
		public override void Save(){
			_found = SqlInterface.SqlPutRecord(ref paramSQLsadepend, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// No table number is passed, so this acts through the interface rather than on this table
		/// alone.
		/// </summary>
		public override void Unlock(){
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Afterwards both flags are false, _openStatus is back to 1 as after Open, and the buffer
		/// is cleared, whatever SqlTruncateTable returned.
		/// </summary>
		public override void ZeroFile(){
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

		/// <summary>
		/// Appends the current buffer values to dt; the column layout comes from the parameter
		/// array, so dt should come from CreateDataTable.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt){
			Utilities.AddCurrentRowToTable(ref dt,ref paramSQLsadepend);
		}

		/// <summary>
		/// Looks the name up in the interface's field-name list for this table, passing 27 (23
		/// slots plus 4 composite columns) as the column count.
		/// </summary>
		public bool Contains(string ColumnName){
			return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, paramSQLsadepend.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Builds a DataTable named after _fileName, with columns taken from the parameter
		/// definitions.
		/// </summary>
		public DataTable CreateDataTable(){
			return Utilities.CreateDataTable(_fileName, ref paramSQLsadepend);
		}

		public bool Found(){
			return _found;
		}

		/// <summary>
		/// Width, precision and scale come from the parameter definitions, not from the database.
		/// </summary>
		public int MaxLength(string ColumnName){
			return Utilities.MaxLength(ColumnName, ref paramSQLsadepend);
		}

		public int Ordinal(string ColumnName){
			// Uses the same 27-column count as Contains, so returned ordinals follow indexer
			// positions rather than buffer slots.
			return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, paramSQLsadepend.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName){
			return Utilities.Precision(ColumnName, ref paramSQLsadepend);
		}

		public int Scale(string ColumnName){
			return Utilities.Scale(ColumnName, ref paramSQLsadepend);
		}

		public int TableNumber(){
			return _tableNumber;
		}

		/// <summary>
		/// int RECNUM
		/// Data structure row 1, element 1
		/// </summary>
		public int RECNUM{
			get{
				// Convert handles whatever numeric type the slot holds, such as the int 0 that
				// Clear stores.
				return System.Convert.ToInt32(paramSQLsadepend[0].Value);
			}
			set{
				paramSQLsadepend[0].Value = value;
			}
		}

		/// <summary>
		/// string RECORD_TYPE CHAR(1)
		/// Data structure row 1, element 2
		/// </summary>
		public string RECORD_TYPE
		{
			get
			{
				// TrimEnd removes the padding of fixed-width CHAR columns, so a stored "A " reads
				// back as "A"; every string getter does the same.
				return paramSQLsadepend[1].Value.ToString().TrimEnd();
			}
			set
			{
				// The value is stored as given, with no trimming and no width check.
				paramSQLsadepend[1].Value = value;
			}
		}

		/// <summary>
		/// string PARENT_TYPE CHAR(1)
		/// Data structure row 1, element 3
		/// </summary>
		public string PARENT_TYPE
		{
			get
			{
				return paramSQLsadepend[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[2].Value = value;
			}
		}

		/// <summary>
		/// string PARENT_ID CHAR(10)
		/// Data structure row 1, element 4
		/// </summary>
		public string PARENT_ID
		{
			get
			{
				return paramSQLsadepend[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[3].Value = value;
			}
		}

		/// <summary>
		/// string PARENT_REF CHAR(10)
		/// Data structure row 1, element 5
		/// </summary>
		public string PARENT_REF
		{
			get
			{
				return paramSQLsadepend[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[4].Value = value;
			}
		}

		/// <summary>
		/// decimal PARENT_LINE_NO
		/// Data structure row 1, element 6
		/// </summary>
		public decimal PARENT_LINE_NO{
			get{
				// Convert is used instead of a cast because Clear stores an int 0 in decimal
				// slots, and unboxing that as decimal would throw.
				return System.Convert.ToDecimal(paramSQLsadepend[5].Value);
			}
			set{
				paramSQLsadepend[5].Value = value;
			}
		}

		/// <summary>
		/// Overlapped string PARENT_INDEX PARENT_TYPE PARENT_ID
		/// Data structure row 1, element 7
		/// Set returns PARENT_TYPE and PARENT_ID values as PARENT_INDEX
		/// </summary>
		public string PARENT_INDEX
		{
			get
			{
				// Pads the type to 1 character and the ID to 10, then trims only the end; type "S"
				// with ID "123" gives "S123", while an empty type gives " 123".
				return PARENT_TYPE.PadRight(1).Substring(0,1) + PARENT_ID.PadRight(10).Substring(0,10).TrimEnd();
			}
			set
			{
				// Padding value to 11 puts character 0 into PARENT_TYPE and characters 1 to 10
				// into PARENT_ID; because the whole old width is removed, the old values play no
				// part. "S123" yields "S" and "123" padded to 10, characters past 11 are dropped,
				// and a null value throws.
				PARENT_TYPE = PARENT_TYPE.PadRight(1).Remove(0,1).Insert(0,value.ToString().PadRight(11).Substring(0,1)).Substring(0,1);
				PARENT_ID = PARENT_ID.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(11).Substring(1,10)).Substring(0,10);
			}
		}

		/// <summary>
		/// string PARENT_WH CHAR(5)
		/// Data structure row 1, element 8
		/// </summary>
		public string PARENT_WH
		{
			get
			{
				return paramSQLsadepend[6].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[6].Value = value;
			}
		}

		/// <summary>
		/// string PARENT_ITEM CHAR(25)
		/// Data structure row 1, element 9
		/// </summary>
		public string PARENT_ITEM
		{
			get
			{
				return paramSQLsadepend[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[7].Value = value;
			}
		}

		/// <summary>
		/// Overlapped string PARENT_WH_ITEM PARENT_WH PARENT_ITEM
		/// Data structure row 1, element 10
		/// Set returns PARENT_WH and PARENT_ITEM values as PARENT_WH_ITEM
		/// </summary>
		public string PARENT_WH_ITEM
		{
			get
			{
				// The warehouse keeps its full 5-character width so the item always starts at
				// character 5; "W1" and "BOLT" give "W1   BOLT".
				return PARENT_WH.PadRight(5).Substring(0,5) + PARENT_ITEM.PadRight(25).Substring(0,25).TrimEnd();
			}
			set
			{
				// value is padded to 30; characters 0 to 4 go to PARENT_WH and 5 to 29 to
				// PARENT_ITEM, so "W1   BOLT" splits back into "W1   " and "BOLT" padded to 25.
				PARENT_WH = PARENT_WH.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
				PARENT_ITEM = PARENT_ITEM.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
			}
		}

		/// <summary>
		/// decimal QUANTITY
		/// Data structure row 1, element 11
		/// </summary>
		public decimal QUANTITY{
			get{
				return System.Convert.ToDecimal(paramSQLsadepend[8].Value);
			}
			set{
				paramSQLsadepend[8].Value = value;
			}
		}

		/// <summary>
		/// string CHILD_TYPE CHAR(1)
		/// Data structure row 1, element 12
		/// </summary>
		public string CHILD_TYPE
		{
			get
			{
				return paramSQLsadepend[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[9].Value = value;
			}
		}

		/// <summary>
		/// string CHILD_ID CHAR(20)
		/// Data structure row 1, element 13
		/// </summary>
		public string CHILD_ID
		{
			get
			{
				return paramSQLsadepend[10].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[10].Value = value;
			}
		}

		/// <summary>
		/// string CHILD_REF CHAR(10)
		/// Data structure row 1, element 14
		/// </summary>
		public string CHILD_REF
		{
			get
			{
				return paramSQLsadepend[11].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[11].Value = value;
			}
		}

		/// <summary>
		/// decimal CHILD_LINE_NO
		/// Data structure row 1, element 15
		/// </summary>
		public decimal CHILD_LINE_NO{
			get{
				return System.Convert.ToDecimal(paramSQLsadepend[12].Value);
			}
			set{
				paramSQLsadepend[12].Value = value;
			}
		}

		/// <summary>
		/// Overlapped string CHILD_INDEX CHILD_TYPE CHILD_ID
		/// Data structure row 1, element 16
		/// Set returns CHILD_TYPE and CHILD_ID values as CHILD_INDEX
		/// </summary>
		public string CHILD_INDEX
		{
			get
			{
				// Same layout as PARENT_INDEX but with a 20-character ID, so type "P" with ID "A7"
				// gives "PA7".
				return CHILD_TYPE.PadRight(1).Substring(0,1) + CHILD_ID.PadRight(20).Substring(0,20).TrimEnd();
			}
			set
			{
				// value is padded to 21: character 0 becomes CHILD_TYPE and characters 1 to 20
				// CHILD_ID; anything past 21 characters is dropped.
				CHILD_TYPE = CHILD_TYPE.PadRight(1).Remove(0,1).Insert(0,value.ToString().PadRight(21).Substring(0,1)).Substring(0,1);
				CHILD_ID = CHILD_ID.PadRight(20).Remove(0,20).Insert(0,value.ToString().PadRight(21).Substring(1,20)).Substring(0,20);
			}
		}

		/// <summary>
		/// string CHILD_WH CHAR(5)
		/// Data structure row 1, element 17
		/// </summary>
		public string CHILD_WH
		{
			get
			{
				return paramSQLsadepend[13].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[13].Value = value;
			}
		}

		/// <summary>
		/// string CHILD_ITEM CHAR(25)
		/// Data structure row 1, element 18
		/// </summary>
		public string CHILD_ITEM
		{
			get
			{
				return paramSQLsadepend[14].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[14].Value = value;
			}
		}

		/// <summary>
		/// Overlapped string CHILD_WH_ITEM CHILD_WH CHILD_ITEM
		/// Data structure row 1, element 19
		/// Set returns CHILD_WH and CHILD_ITEM values as CHILD_WH_ITEM
		/// </summary>
		public string CHILD_WH_ITEM
		{
			get
			{
				// Same 5-plus-25 layout as PARENT_WH_ITEM.
				return CHILD_WH.PadRight(5).Substring(0,5) + CHILD_ITEM.PadRight(25).Substring(0,25).TrimEnd();
			}
			set
			{
				// Same 30-character split as PARENT_WH_ITEM: characters 0 to 4 to CHILD_WH and 5
				// to 29 to CHILD_ITEM.
				CHILD_WH = CHILD_WH.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
				CHILD_ITEM = CHILD_ITEM.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
			}
		}

		/// <summary>
		/// DateTime DATE_RAISED
		/// Data structure row 1, element 20
		/// </summary>
		public System.DateTime DATE_RAISED
		{
			get
			{
				return System.Convert.ToDateTime(paramSQLsadepend[15].Value);
			}
			set
			{
				// Any date not after 1753-01-01 is stored as 1753-01-01, so DateTime.MinValue
				// reads back as 1753-01-01 rather than failing when sent to SQL Server.
				paramSQLsadepend[15].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}

		/// <summary>
		/// decimal PERIOD_RAISED
		/// Data structure row 1, element 21
		/// </summary>
		public decimal PERIOD_RAISED{
			get{
				return System.Convert.ToDecimal(paramSQLsadepend[16].Value);
			}
			set{
				paramSQLsadepend[16].Value = value;
			}
		}

		/// <summary>
		/// decimal YEAR_RAISED
		/// Data structure row 1, element 22
		/// </summary>
		public decimal YEAR_RAISED{
			get{
				return System.Convert.ToDecimal(paramSQLsadepend[17].Value);
			}
			set{
				paramSQLsadepend[17].Value = value;
			}
		}

		/// <summary>
		/// string OPERATOR CHAR(10)
		/// Data structure row 1, element 23
		/// </summary>
		public string OPERATOR
		{
			get
			{
				return paramSQLsadepend[18].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[18].Value = value;
			}
		}

		/// <summary>
		/// string BATCH_NUM CHAR(20)
		/// Data structure row 1, element 24
		/// </summary>
		public string BATCH_NUM
		{
			get
			{
				return paramSQLsadepend[19].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[19].Value = value;
			}
		}

		/// <summary>
		/// string STATUS CHAR(1)
		/// Data structure row 1, element 25
		/// </summary>
		public string STATUS
		{
			get
			{
				return paramSQLsadepend[20].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[20].Value = value;
			}
		}

		/// <summary>
		/// decimal EDIT_STATUS
		/// Data structure row 1, element 26
		/// </summary>
		public decimal EDIT_STATUS{
			get{
				return System.Convert.ToDecimal(paramSQLsadepend[21].Value);
			}
			set{
				paramSQLsadepend[21].Value = value;
			}
		}

		/// <summary>
		/// string SPARE_STR CHAR(100)
		/// Data structure row 1, element 27
		/// </summary>
		public string SPARE_STR
		{
			get
			{
				return paramSQLsadepend[22].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsadepend[22].Value = value;
			}
		}

		/// <summary>
		/// Position maps to slot as follows: 0 to 5 equal the slot, 7 and 8 go to slots 6 and 7, 10
		/// to 14 to 8 to 12, 16 and 17 to 13 and 14, and 19 to 26 to 15 to 22; 6, 9, 15 and 18 are
		/// the composite columns.
		/// </summary>
		public object this[int index]{
			get{
				switch(index){
					case 0 :
					{
						return System.Convert.ToInt32(paramSQLsadepend[0].Value);
					}
					case 1 :
					{
						return paramSQLsadepend[1].Value.ToString().TrimEnd();
					}
					case 2 :
					{
						return paramSQLsadepend[2].Value.ToString().TrimEnd();
					}
					case 3 :
					{
						return paramSQLsadepend[3].Value.ToString().TrimEnd();
					}
					case 4 :
					{
						return paramSQLsadepend[4].Value.ToString().TrimEnd();
					}
					case 5 :
					{
						return System.Convert.ToDecimal(paramSQLsadepend[5].Value);
					}
					case 6 :
					{
						// Composite reads repeat the matching property's expression, so a change
						// to one must be made in both places.
						return PARENT_TYPE.PadRight(1).Substring(0,1) + PARENT_ID.PadRight(10).Substring(0,10).TrimEnd();
					}
					case 7 :
					{
						return paramSQLsadepend[6].Value.ToString().TrimEnd();
					}
					case 8 :
					{
						return paramSQLsadepend[7].Value.ToString().TrimEnd();
					}
					case 9 :
					{
						return PARENT_WH.PadRight(5).Substring(0,5) + PARENT_ITEM.PadRight(25).Substring(0,25).TrimEnd();
					}
					case 10 :
					{
						return System.Convert.ToDecimal(paramSQLsadepend[8].Value);
					}
					case 11 :
					{
						return paramSQLsadepend[9].Value.ToString().TrimEnd();
					}
					case 12 :
					{
						return paramSQLsadepend[10].Value.ToString().TrimEnd();
					}
					case 13 :
					{
						return paramSQLsadepend[11].Value.ToString().TrimEnd();
					}
					case 14 :
					{
						return System.Convert.ToDecimal(paramSQLsadepend[12].Value);
					}
					case 15 :
					{
						return CHILD_TYPE.PadRight(1).Substring(0,1) + CHILD_ID.PadRight(20).Substring(0,20).TrimEnd();
					}
					case 16 :
					{
						return paramSQLsadepend[13].Value.ToString().TrimEnd();
					}
					case 17 :
					{
						return paramSQLsadepend[14].Value.ToString().TrimEnd();
					}
					case 18 :
					{
						return CHILD_WH.PadRight(5).Substring(0,5) + CHILD_ITEM.PadRight(25).Substring(0,25).TrimEnd();
					}
					case 19 :
					{
						return System.Convert.ToDateTime(paramSQLsadepend[15].Value);
					}
					case 20 :
					{
						return System.Convert.ToDecimal(paramSQLsadepend[16].Value);
					}
					case 21 :
					{
						return System.Convert.ToDecimal(paramSQLsadepend[17].Value);
					}
					case 22 :
					{
						return paramSQLsadepend[18].Value.ToString().TrimEnd();
					}
					case 23 :
					{
						return paramSQLsadepend[19].Value.ToString().TrimEnd();
					}
					case 24 :
					{
						return paramSQLsadepend[20].Value.ToString().TrimEnd();
					}
					case 25 :
					{
						return System.Convert.ToDecimal(paramSQLsadepend[21].Value);
					}
					case 26 :
					{
						return paramSQLsadepend[22].Value.ToString().TrimEnd();
					}
				}
				// An index outside 0 to 26 returns an empty string instead of throwing.
				return string.Empty;
			}
			set{
				// Plain slots receive the object without conversion, so a value of the wrong type
				// goes unnoticed until it is read back or sent to the database; an unknown index
				// is silently ignored.
				switch(index){
					case 0 :
					{
						paramSQLsadepend[0].Value = value;
						break;
					}
					case 1 :
					{
						paramSQLsadepend[1].Value = value;
						break;
					}
					case 2 :
					{
						paramSQLsadepend[2].Value = value;
						break;
					}
					case 3 :
					{
						paramSQLsadepend[3].Value = value;
						break;
					}
					case 4 :
					{
						paramSQLsadepend[4].Value = value;
						break;
					}
					case 5 :
					{
						paramSQLsadepend[5].Value = value;
						break;
					}
					case 6 :
					{
						// Same 1-plus-10 split as the PARENT_INDEX setter; value.ToString() throws
						// on null.
						PARENT_TYPE = PARENT_TYPE.PadRight(1).Remove(0,1).Insert(0,value.ToString().PadRight(11).Substring(0,1)).Substring(0,1);
						PARENT_ID = PARENT_ID.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(11).Substring(1,10)).Substring(0,10);
						break;
					}
					case 7 :
					{
						paramSQLsadepend[6].Value = value;
						break;
					}
					case 8 :
					{
						paramSQLsadepend[7].Value = value;
						break;
					}
					case 9 :
					{
						// Same 30-character split as the PARENT_WH_ITEM setter.
						PARENT_WH = PARENT_WH.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
						PARENT_ITEM = PARENT_ITEM.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
						break;
					}
					case 10 :
					{
						paramSQLsadepend[8].Value = value;
						break;
					}
					case 11 :
					{
						paramSQLsadepend[9].Value = value;
						break;
					}
					case 12 :
					{
						paramSQLsadepend[10].Value = value;
						break;
					}
					case 13 :
					{
						paramSQLsadepend[11].Value = value;
						break;
					}
					case 14 :
					{
						paramSQLsadepend[12].Value = value;
						break;
					}
					case 15 :
					{
						// Same 1-plus-20 split as the CHILD_INDEX setter.
						CHILD_TYPE = CHILD_TYPE.PadRight(1).Remove(0,1).Insert(0,value.ToString().PadRight(21).Substring(0,1)).Substring(0,1);
						CHILD_ID = CHILD_ID.PadRight(20).Remove(0,20).Insert(0,value.ToString().PadRight(21).Substring(1,20)).Substring(0,20);
						break;
					}
					case 16 :
					{
						paramSQLsadepend[13].Value = value;
						break;
					}
					case 17 :
					{
						paramSQLsadepend[14].Value = value;
						break;
					}
					case 18 :
					{
						// Same 30-character split as the CHILD_WH_ITEM setter.
						CHILD_WH = CHILD_WH.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
						CHILD_ITEM = CHILD_ITEM.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
						break;
					}
					case 19 :
					{
						// Applies the DATE_RAISED floor; Convert.ToDateTime throws if value cannot
						// be read as a date.
						paramSQLsadepend[15].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					}
					case 20 :
					{
						paramSQLsadepend[16].Value = value;
						break;
					}
					case 21 :
					{
						paramSQLsadepend[17].Value = value;
						break;
					}
					case 22 :
					{
						paramSQLsadepend[18].Value = value;
						break;
					}
					case 23 :
					{
						paramSQLsadepend[19].Value = value;
						break;
					}
					case 24 :
					{
						paramSQLsadepend[20].Value = value;
						break;
					}
					case 25 :
					{
						paramSQLsadepend[21].Value = value;
						break;
					}
					case 26 :
					{
						// The string is stored unchecked, even if longer than the 100 characters
						// declared for the parameter.
						paramSQLsadepend[22].Value = value;
						break;
					}
				}
			}
		}

	}
}
