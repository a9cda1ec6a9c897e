/*
 * Holds one row of the SQL table "poshhead" as twenty typed SqlParameter objects, which
 * SqlInterface reads from and writes to. Open obtains a table number, and Find, Save, Reread and
 * Delete then pass the whole parameter array with that number to SqlInterface. The flags _found,
 * _status and _openStatus record the outcome of the last operation, and Found and FileStat report
 * them. Named properties and an integer indexer read and write the same slots: strings come back
 * with trailing spaces trimmed, and dates below the SQL Server minimum are raised to it. Open has
 * to run first, because _tableNumber stays 0 until it does.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Brarara {
	public class Poshhead: AbstractTable {
	
		/// <summary>
		/// Kept from the constructor and used for every table operation, so the object shares the
		/// caller's SqlInterface instance.
		/// </summary>
		internal SqlInterface SqlInterface;

		internal bool     _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile reset it to
		/// false.
		/// </summary>
		internal bool     _found;
		/// <summary>
		/// True only after a successful Find, Save or Reread. Reread checks it before going to the
		/// database.
		/// </summary>
		internal bool     _status;
		/// <summary>
		/// Table number returned by SqlOpenTable and passed to every SqlInterface call. It is 0
		/// until Open runs.
		/// </summary>
		internal int      _tableNumber;
		internal int      _fileMode;
		/// <summary>
		/// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a successful Find. FileStat
		/// reports this value.
		/// </summary>
		internal int      _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Slot i is column i, in the same order Clear, the properties and the indexer use, so
		/// adding a column means changing all four in step.
		/// </summary>
		internal SqlParameter[] paramSQLposhhead = new SqlParameter[20];
		/// <summary>
		/// Value that Clear writes into the three date slots.
		/// </summary>
		internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// SQL Server datetime cannot hold values before this. Every date setter stores this value
		/// when the input is not later than it, so DateTime.MinValue is saved as 1753-01-01
		/// 00:00:00.
		/// </summary>
		internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
		internal string  _fileName = "poshhead";
		/// <summary>
		/// Empty, so Contains and Ordinal search 20 + 0 = 20 field names.
		/// </summary>
		internal int[] overlapFieldNumbers = {};
 
		/// <summary>
		/// Builds the parameters with names, SQL types and VarChar sizes; the Decimal parameters
		/// get no precision or scale here. Clear runs last so that no Value is null, because the
		/// string getters call Value.ToString() and would throw on null.
		/// </summary>
		public Poshhead(ref SqlInterface SQLInt) {
			this.SqlInterface = SQLInt;
			paramSQLposhhead[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLposhhead[1] = new SqlParameter("@SHIPMENT_NO", SqlDbType.VarChar, 10);
			paramSQLposhhead[2] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
			paramSQLposhhead[3] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
			paramSQLposhhead[4] = new SqlParameter("@DATE_DUE", SqlDbType.DateTime);
			paramSQLposhhead[5] = new SqlParameter("@AIR_OR_SEA", SqlDbType.VarChar, 1);
			paramSQLposhhead[6] = new SqlParameter("@SHIP", SqlDbType.VarChar, 30);
			paramSQLposhhead[7] = new SqlParameter("@COMMENT1", SqlDbType.VarChar, 50);
			paramSQLposhhead[8] = new SqlParameter("@COMMENT2", SqlDbType.VarChar, 50);
			paramSQLposhhead[9] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 20);
			paramSQLposhhead[10] = new SqlParameter("@SHIPMENT_VALUE", SqlDbType.Decimal);
			paramSQLposhhead[11] = new SqlParameter("@NO_OF_LINES", SqlDbType.Decimal);
			paramSQLposhhead[12] = new SqlParameter("@STATUS", SqlDbType.Decimal);
			paramSQLposhhead[13] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
			paramSQLposhhead[14] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLposhhead[15] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLposhhead[16] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLposhhead[17] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLposhhead[18] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
			paramSQLposhhead[19] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			Clear();
		}

	
		#region NexusLive AbstractTable implementation

		/// <summary>
		/// Resets every slot to a typed empty value (0, empty string or _baseDate) and marks that
		/// no record is current. The table number and open state are left unchanged.
		/// </summary>
		public override void Clear() {
			paramSQLposhhead[0].Value = 0;
			paramSQLposhhead[1].Value = String.Empty;
			paramSQLposhhead[2].Value = String.Empty;
			paramSQLposhhead[3].Value = _baseDate;
			paramSQLposhhead[4].Value = _baseDate;
			paramSQLposhhead[5].Value = String.Empty;
			paramSQLposhhead[6].Value = String.Empty;
			paramSQLposhhead[7].Value = String.Empty;
			paramSQLposhhead[8].Value = String.Empty;
			paramSQLposhhead[9].Value = String.Empty;
			paramSQLposhhead[10].Value = 0;
			paramSQLposhhead[11].Value = 0;
			paramSQLposhhead[12].Value = 0;
			paramSQLposhhead[13].Value = String.Empty;
			paramSQLposhhead[14].Value = 0;
			paramSQLposhhead[15].Value = 0;
			paramSQLposhhead[16].Value = 0;
			paramSQLposhhead[17].Value = 0;
			paramSQLposhhead[18].Value = _baseDate;
			paramSQLposhhead[19].Value = String.Empty;
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Changes only local state; SqlInterface is not called and the buffer keeps its values.
		/// </summary>
		public override void Close() {
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>
		/// SqlDeleteRecord receives the whole current buffer, so the values loaded by Find or set
		/// by the caller decide what is deleted. Both flags are cleared whatever happens, but the
		/// buffer values remain.
		/// </summary>
		public override void Delete() {
			this.SqlInterface.SqlDeleteRecord(ref paramSQLposhhead,_tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload supplies local dummies for the outputs it leaves out and
		/// forwards to the seven-argument form, so the caller receives only the values it asked
		/// for.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows) {
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength,
				ref Flags, ref FileVersion, ref CompressionTable);
			
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength,
				ref Flags, ref FileVersion, ref CompressionTable);
			
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength,
				ref Flags, ref FileVersion, ref CompressionTable);
			
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength,
				ref Flags, ref FileVersion, ref CompressionTable);
			
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
			int FileVersion = 0;
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength,
				ref Flags, ref FileVersion, ref CompressionTable);
			
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength,ref int Flags,ref int FileVersion) {
			string CompressionTable = String.Empty;
			FileDef(ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength,
				ref Flags, ref FileVersion, ref CompressionTable);
			
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the row,
		/// column and length figures come from SqlGetTableStats.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable) {
			Flags = 0;
			FileVersion = 1;
			CompressionTable= String.Empty;
			this.SqlInterface.SqlGetTableStats(_tableNumber,ref  CurrentNumberOfRows,ref  MaximumNumberOfRows,ref  NumberOfColumns,ref  RowLength);
		}

		/// <summary>
		/// Same as the three-argument form, with the file mode discarded.
		/// </summary>
		public override void FileStat(ref String Filename,ref int OpenStatus) {
			int FileMode = 0;
			FileStat(ref Filename,ref  OpenStatus,ref  FileMode);
			
		}

		/// <summary>
		/// Reports the fixed name "poshhead" and the status codes held in the fields.
		/// </summary>
		public override void FileStat(ref String Filename,ref int OpenStatus, ref int FileMode) {
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index go straight to SqlGetRecord together with the buffer. Its
		/// boolean result sets _found, _status and FOUND. A miss leaves _openStatus unchanged.
		/// </summary>
		public override void Find(ref Boolean FOUND, int relativeOperator, int index){
			_found = this.SqlInterface.SqlGetRecord(ref paramSQLposhhead,_tableNumber,relativeOperator,index);
			_status = _found;
			if(_found){
				_openStatus = 3;
			}
			FOUND = _found;
		}

		/// <summary>
		/// Opens by the literal table name. _status is cleared, but _found and the buffer keep
		/// their previous values.
		/// </summary>
		public override void Open() {
			_tableNumber = this.SqlInterface.SqlOpenTable("poshhead");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;

		}

		public override void Relate() {}
		
		/// <summary>
		/// Calls SqlReread only when the last operation succeeded. Otherwise no database call is
		/// made and _status simply takes the current _found value.
		/// </summary>
		public override void Reread() {
			if(_status){
				_found = this.SqlInterface.SqlReread(ref paramSQLposhhead,_tableNumber);
			}
			_status = _found;
		}

		/// <summary>
		/// Writes the whole buffer. The success result of SqlPutRecord becomes both _found and
		/// _status.
		/// </summary>
		public override void Save() {
			_found = this.SqlInterface.SqlPutRecord(ref paramSQLposhhead,_tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Takes no table number, so this unlocks at the SqlInterface level.
		/// </summary>
		public override void Unlock() {
			this.SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// _found is forced to false straight after the truncate, so Found() returns false whether
		/// or not the truncate succeeded. Clear then empties the buffer.
		/// </summary>
		public override void ZeroFile() {
			_found = this.SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		#endregion
		
		#region NexusLive Utility functions
		/// <summary>
		/// Appends the current buffer values as a new row of dt.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt) {
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLposhhead);
		}

		/// <summary>
		/// Matches the name against this table's entries in SqlInterface.NexusFieldNames, limited
		/// to 20 fields. Ordinal uses the same lookup.
		/// </summary>
		public bool Contains(string ColumnName) {
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLposhhead.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// The table is named "poshhead" and its columns are built from the parameter definitions.
		/// </summary>
		public DataTable CreateDataTable() {
			return Utilities.CreateDataTable(_fileName, ref paramSQLposhhead);
		}

		public bool Found() {
			return _found;
		}

		/// <summary>
		/// Answered from the parameter metadata set in the constructor; Precision and Scale below
		/// read the same metadata.
		/// </summary>
		public int MaxLength(string ColumnName) {
			return Utilities.MaxLength(ColumnName, ref paramSQLposhhead);
		}

		public int Ordinal(string ColumnName) {
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLposhhead.Length + overlapFieldNumbers.Length);
		}
		
		public int Precision(string ColumnName) {
			return Utilities.Precision(ColumnName, ref paramSQLposhhead);
		}
		
		public int Scale(string ColumnName) {
			return Utilities.Scale(ColumnName, ref paramSQLposhhead);
		}

		public int TableNumber() {
			return _tableNumber;
		}

		#endregion

		#region NexusLive Field Accessors

		/// <summary>
		/// Clear stores int 0 here, and Convert.ToInt32 handles that as well as a database value.
		/// </summary>
		public int RECNUM {
			get {
				return Convert.ToInt32(paramSQLposhhead[0].Value);
			}
			set {
					paramSQLposhhead[0].Value=value;
			}
		}

		/// <summary>
		/// Getters trim trailing spaces, so "AB   " comes back as "AB". Setters store the value as
		/// given, with no trimming or length check against the VarChar size of 10.
		/// </summary>
		public string SHIPMENT_NO {
			get {
				return paramSQLposhhead[1].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[1].Value=value;
			}
		}

		public string SUPPLIER {
			get {
				return paramSQLposhhead[2].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[2].Value=value;
			}
		}

		public System.DateTime DATE_RAISED {
			get {
				return Convert.ToDateTime(paramSQLposhhead[3].Value);
			}
			set {
					// Clamped to _sqlMinDate. Since value is already a DateTime,
					// Convert.ToDateTime only passes it through for the comparison.
					paramSQLposhhead[3].Value=((Convert.ToDateTime(value) > _sqlMinDate)? value: _sqlMinDate);
			}
		}

		public System.DateTime DATE_DUE {
			get {
				return Convert.ToDateTime(paramSQLposhhead[4].Value);
			}
			set {
					paramSQLposhhead[4].Value=((Convert.ToDateTime(value) > _sqlMinDate)? value: _sqlMinDate);
			}
		}

		public string AIR_OR_SEA {
			get {
				return paramSQLposhhead[5].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[5].Value=value;
			}
		}

		public string SHIP {
			get {
				return paramSQLposhhead[6].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[6].Value=value;
			}
		}

		public string COMMENT1 {
			get {
				return paramSQLposhhead[7].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[7].Value=value;
			}
		}

		public string COMMENT2 {
			get {
				return paramSQLposhhead[8].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[8].Value=value;
			}
		}

		public string REFERENCE {
			get {
				return paramSQLposhhead[9].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[9].Value=value;
			}
		}

		/// <summary>
		/// Convert.ToDecimal accepts the int 0 that Clear stores, as well as decimal values read
		/// back from the database.
		/// </summary>
		public decimal SHIPMENT_VALUE {
			get {
				return Convert.ToDecimal(paramSQLposhhead[10].Value);
			}
			set {
					paramSQLposhhead[10].Value=value;
			}
		}

		public decimal NO_OF_LINES {
			get {
				return Convert.ToDecimal(paramSQLposhhead[11].Value);
			}
			set {
					paramSQLposhhead[11].Value=value;
			}
		}

		public decimal STATUS {
			get {
				return Convert.ToDecimal(paramSQLposhhead[12].Value);
			}
			set {
					paramSQLposhhead[12].Value=value;
			}
		}

		public string ACTIVE {
			get {
				return paramSQLposhhead[13].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[13].Value=value;
			}
		}

		public decimal EDIT_STATUS {
			get {
				return Convert.ToDecimal(paramSQLposhhead[14].Value);
			}
			set {
					paramSQLposhhead[14].Value=value;
			}
		}

		public decimal SPARE_NUM_1 {
			get {
				return Convert.ToDecimal(paramSQLposhhead[15].Value);
			}
			set {
					paramSQLposhhead[15].Value=value;
			}
		}

		public decimal SPARE_NUM_2 {
			get {
				return Convert.ToDecimal(paramSQLposhhead[16].Value);
			}
			set {
					paramSQLposhhead[16].Value=value;
			}
		}

		public decimal SPARE_NUM_3 {
			get {
				return Convert.ToDecimal(paramSQLposhhead[17].Value);
			}
			set {
					paramSQLposhhead[17].Value=value;
			}
		}

		/// <summary>
		/// Handled the same way as the other dates: clamped to _sqlMinDate on set and converted on
		/// get.
		/// </summary>
		public System.DateTime SPARE_DATE {
			get {
				return Convert.ToDateTime(paramSQLposhhead[18].Value);
			}
			set {
					paramSQLposhhead[18].Value=((Convert.ToDateTime(value) > _sqlMinDate)? value: _sqlMinDate);
			}
		}

		public string SPARE_STR {
			get {
				return paramSQLposhhead[19].Value.ToString().TrimEnd();
			}
			set {
					paramSQLposhhead[19].Value=value;
			}
		}

		#endregion

	
		/// <summary>
		/// Indices 0 to 19 map to the same slots and conversions as the named properties. Any other
		/// index, including a negative one, reads as String.Empty.
		/// </summary>
		public object this[int index] {
			get {
				switch(index){
					case 0:
						return Convert.ToInt32(paramSQLposhhead[0].Value);					case 1:
						return paramSQLposhhead[1].Value.ToString().TrimEnd();					case 2:
						return paramSQLposhhead[2].Value.ToString().TrimEnd();					case 3:
						return Convert.ToDateTime(paramSQLposhhead[3].Value);					case 4:
						return Convert.ToDateTime(paramSQLposhhead[4].Value);					case 5:
						return paramSQLposhhead[5].Value.ToString().TrimEnd();					case 6:
						return paramSQLposhhead[6].Value.ToString().TrimEnd();					case 7:
						return paramSQLposhhead[7].Value.ToString().TrimEnd();					case 8:
						return paramSQLposhhead[8].Value.ToString().TrimEnd();					case 9:
						return paramSQLposhhead[9].Value.ToString().TrimEnd();					case 10:
						return Convert.ToDecimal(paramSQLposhhead[10].Value);					case 11:
						return Convert.ToDecimal(paramSQLposhhead[11].Value);					case 12:
						return Convert.ToDecimal(paramSQLposhhead[12].Value);					case 13:
						return paramSQLposhhead[13].Value.ToString().TrimEnd();					case 14:
						return Convert.ToDecimal(paramSQLposhhead[14].Value);					case 15:
						return Convert.ToDecimal(paramSQLposhhead[15].Value);					case 16:
						return Convert.ToDecimal(paramSQLposhhead[16].Value);					case 17:
						return Convert.ToDecimal(paramSQLposhhead[17].Value);					case 18:
						return Convert.ToDateTime(paramSQLposhhead[18].Value);					case 19:
						return paramSQLposhhead[19].Value.ToString().TrimEnd();
					// Out-of-range reads return an empty string instead of throwing.
					default:
					return String.Empty;
				}
			}
			// Non-date slots store the object unconverted, so its type is whatever the caller
			// passed in.
			set {
				switch(index){
					case 0:
						paramSQLposhhead[0].Value = value;
						break;					case 1:
						paramSQLposhhead[1].Value = value;
						break;					case 2:
						paramSQLposhhead[2].Value = value;
						// Date slots go through Convert.ToDateTime first, so an object that cannot
						// be converted throws. A parsable date string passes the check and is
						// stored as the string itself, not as a DateTime.
						break;					case 3:
						paramSQLposhhead[3].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;					case 4:
						paramSQLposhhead[4].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;					case 5:
						paramSQLposhhead[5].Value = value;
						break;					case 6:
						paramSQLposhhead[6].Value = value;
						break;					case 7:
						paramSQLposhhead[7].Value = value;
						break;					case 8:
						paramSQLposhhead[8].Value = value;
						break;					case 9:
						paramSQLposhhead[9].Value = value;
						break;					case 10:
						paramSQLposhhead[10].Value = value;
						break;					case 11:
						paramSQLposhhead[11].Value = value;
						break;					case 12:
						paramSQLposhhead[12].Value = value;
						break;					case 13:
						paramSQLposhhead[13].Value = value;
						break;					case 14:
						paramSQLposhhead[14].Value = value;
						break;					case 15:
						paramSQLposhhead[15].Value = value;
						break;					case 16:
						paramSQLposhhead[16].Value = value;
						break;					case 17:
						paramSQLposhhead[17].Value = value;
						break;					case 18:
						paramSQLposhhead[18].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						// Out-of-range writes are ignored without error.
						break;					case 19:
						paramSQLposhhead[19].Value = value;
						break;					default:
						break;
				}
			}
		}
	}
}
