/*
 * Holds one row of the SQL table "saprdgrp" as an array of 34 typed SqlParameter objects, which
 * act as the current-record buffer. Typed properties and an integer indexer read and write those
 * parameter values. Find, Reread, Save and Delete hand the whole array by ref to the shared
 * SqlInterface, together with the table number that only Open assigns, so Open has to run before
 * any of them. The flags _found and _status record whether the last lookup or save succeeded, and
 * Clear resets both the buffer and the flags. The Utilities helpers take schema details and
 * DataTable rows from the same parameter array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
	/// <summary>
	/// Each instance has a single record buffer, so two lookups on the same instance overwrite each
	/// other's values; use separate instances to hold two rows at once.
	/// </summary>
	public class Saprdgrp : AbstractTable
	{
		/// <summary>
		/// A parameter's position in the array is its column ordinal everywhere in this class:
		/// properties, indexer, Clear and the array size of 34 all depend on it. Adding, removing
		/// or reordering a column means changing all of them together.
		/// </summary>
		public Saprdgrp(ref SqlInterface SQLInt) {
			SqlInterface = SQLInt;
			paramSQLsaprdgrp[0] = new SqlParameter("@RECNUM",SqlDbType.Int);
			paramSQLsaprdgrp[1] = new SqlParameter("@CODE",SqlDbType.VarChar, 5);
			paramSQLsaprdgrp[2] = new SqlParameter("@DESCRIPTION",SqlDbType.VarChar, 20);
			paramSQLsaprdgrp[3] = new SqlParameter("@GROUP_CATEGORY",SqlDbType.VarChar, 5);
			paramSQLsaprdgrp[4] = new SqlParameter("@NEGATIVE",SqlDbType.VarChar, 1);
			paramSQLsaprdgrp[5] = new SqlParameter("@DEF_PC_BRANCH",SqlDbType.VarChar, 5);
			paramSQLsaprdgrp[6] = new SqlParameter("@DEF_PC_SET",SqlDbType.VarChar, 10);
			// Decimal parameters are created without precision or scale; any Precision or Scale
			// answer for these columns comes from whatever these objects carry.
			paramSQLsaprdgrp[7] = new SqlParameter("@BOX_DISCOUNT",SqlDbType.Decimal);
			paramSQLsaprdgrp[8] = new SqlParameter("@MARGIN01",SqlDbType.Decimal);
			paramSQLsaprdgrp[9] = new SqlParameter("@MARGIN02",SqlDbType.Decimal);
			paramSQLsaprdgrp[10] = new SqlParameter("@MARGIN03",SqlDbType.Decimal);
			paramSQLsaprdgrp[11] = new SqlParameter("@MARGIN04",SqlDbType.Decimal);
			paramSQLsaprdgrp[12] = new SqlParameter("@MARGIN05",SqlDbType.Decimal);
			paramSQLsaprdgrp[13] = new SqlParameter("@MARGIN06",SqlDbType.Decimal);
			paramSQLsaprdgrp[14] = new SqlParameter("@MARGIN07",SqlDbType.Decimal);
			paramSQLsaprdgrp[15] = new SqlParameter("@MARGIN08",SqlDbType.Decimal);
			paramSQLsaprdgrp[16] = new SqlParameter("@MARGIN09",SqlDbType.Decimal);
			paramSQLsaprdgrp[17] = new SqlParameter("@MARGIN10",SqlDbType.Decimal);
			paramSQLsaprdgrp[18] = new SqlParameter("@MARGIN11",SqlDbType.Decimal);
			paramSQLsaprdgrp[19] = new SqlParameter("@MARGIN12",SqlDbType.Decimal);
			paramSQLsaprdgrp[20] = new SqlParameter("@MARGIN13",SqlDbType.Decimal);
			paramSQLsaprdgrp[21] = new SqlParameter("@MARGIN14",SqlDbType.Decimal);
			paramSQLsaprdgrp[22] = new SqlParameter("@MARGIN15",SqlDbType.Decimal);
			paramSQLsaprdgrp[23] = new SqlParameter("@MTD_COST",SqlDbType.Decimal);
			paramSQLsaprdgrp[24] = new SqlParameter("@YTD_COST",SqlDbType.Decimal);
			paramSQLsaprdgrp[25] = new SqlParameter("@LY_COST",SqlDbType.Decimal);
			paramSQLsaprdgrp[26] = new SqlParameter("@MTD_REBATE",SqlDbType.Decimal);
			paramSQLsaprdgrp[27] = new SqlParameter("@YTD_REBATE",SqlDbType.Decimal);
			paramSQLsaprdgrp[28] = new SqlParameter("@MTD_VALUE",SqlDbType.Decimal);
			paramSQLsaprdgrp[29] = new SqlParameter("@YTD_VALUE",SqlDbType.Decimal);
			paramSQLsaprdgrp[30] = new SqlParameter("@LY_VALUE",SqlDbType.Decimal);
			paramSQLsaprdgrp[31] = new SqlParameter("@COLOUR_REF",SqlDbType.VarChar, 8);
			paramSQLsaprdgrp[32] = new SqlParameter("@EDIT_STATUS",SqlDbType.Decimal);
			paramSQLsaprdgrp[33] = new SqlParameter("@SPARE_STR",SqlDbType.VarChar, 89);
			// Clear gives every parameter a non-null Value, so the string getters'
			// Value.ToString() and the numeric Convert calls work on a fresh instance before any
			// row is read.
			Clear();
		}

		#region AbstractTable Members
		/// <summary>
		/// Resets every column to 0 or an empty string and drops both result flags. It leaves
		/// _tableNumber and _openStatus alone, so the table stays usable without another Open.
		/// </summary>
		public override void Clear() {			
			paramSQLsaprdgrp[0].Value = 0;
			paramSQLsaprdgrp[1].Value = string.Empty;
			paramSQLsaprdgrp[2].Value = string.Empty;
			paramSQLsaprdgrp[3].Value = string.Empty;
			paramSQLsaprdgrp[4].Value = string.Empty;
			paramSQLsaprdgrp[5].Value = string.Empty;
			paramSQLsaprdgrp[6].Value = string.Empty;
			paramSQLsaprdgrp[7].Value = 0;
			paramSQLsaprdgrp[8].Value = 0;
			paramSQLsaprdgrp[9].Value = 0;
			paramSQLsaprdgrp[10].Value = 0;
			paramSQLsaprdgrp[11].Value = 0;
			paramSQLsaprdgrp[12].Value = 0;
			paramSQLsaprdgrp[13].Value = 0;
			paramSQLsaprdgrp[14].Value = 0;
			paramSQLsaprdgrp[15].Value = 0;
			paramSQLsaprdgrp[16].Value = 0;
			paramSQLsaprdgrp[17].Value = 0;
			paramSQLsaprdgrp[18].Value = 0;
			paramSQLsaprdgrp[19].Value = 0;
			paramSQLsaprdgrp[20].Value = 0;
			paramSQLsaprdgrp[21].Value = 0;
			paramSQLsaprdgrp[22].Value = 0;
			paramSQLsaprdgrp[23].Value = 0;
			paramSQLsaprdgrp[24].Value = 0;
			paramSQLsaprdgrp[25].Value = 0;
			paramSQLsaprdgrp[26].Value = 0;
			paramSQLsaprdgrp[27].Value = 0;
			paramSQLsaprdgrp[28].Value = 0;
			paramSQLsaprdgrp[29].Value = 0;
			paramSQLsaprdgrp[30].Value = 0;
			paramSQLsaprdgrp[31].Value = string.Empty;
			paramSQLsaprdgrp[32].Value = 0;
			paramSQLsaprdgrp[33].Value = string.Empty;
			// With _status false, a following Reread skips the database call.
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Only local state changes here and SqlInterface is not called; _tableNumber keeps its
		/// value, and _openStatus returns to 0.
		/// </summary>
		public override void Close() {
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// The whole buffer goes to SqlDeleteRecord and the column values stay in place afterwards.
		/// Only the flags are cleared, so Found reports false after a delete.
		/// </summary>
		public override void Delete() {
			SqlInterface.SqlDeleteRecord(ref paramSQLsaprdgrp, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed values set here. Only the row count,
		/// row limit, column count and row length come from SqlGetTableStats for the opened table.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
			Flags = 0;
			FileVersion = 1;
			CompressionTable = "";
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows,
			                              ref NumberOfColumns, ref RowLength);
		}
		/// <summary>
		/// _fileMode is not assigned anywhere in this class, so FileMode comes back as 0;
		/// OpenStatus reflects the last Open, Find, ZeroFile or Close.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// relativeOperator and index are passed through unchanged to SqlGetRecord. Its boolean
		/// result sets _found and _status alike, and _openStatus moves to 3 only on a hit; a miss
		/// keeps the earlier value, such as 1 after Open.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index) {
			_found = SqlInterface.SqlGetRecord(ref paramSQLsaprdgrp, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found) {
				_openStatus = 3;
			}
			FOUND = _found;
		}
		/// <summary>
		/// The table name here is a literal that matches _fileName; renaming the table means
		/// changing both. _found is not reset here, so call Clear if an earlier result must not
		/// carry over.
		/// </summary>
		public override void Open() {
			_tableNumber = SqlInterface.SqlOpenTable("saprdgrp");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		public override void Relate() {
		}
		/// <summary>
		/// Every other method sets _status and _found to the same value, so when _status is false
		/// the call is skipped and both stay false. When it runs, the SqlReread result becomes the
		/// new state.
		/// </summary>
		public override void Reread() {
			if (_status) {
				_found = SqlInterface.SqlReread(ref paramSQLsaprdgrp, _tableNumber);
			}
			_status = _found;
		}
		/// <summary>
		/// SqlPutRecord's result sets both flags; how a row is inserted or updated is left to
		/// SqlInterface.
		/// </summary>
		public override void Save() {
			_found = SqlInterface.SqlPutRecord(ref paramSQLsaprdgrp, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// SqlUnlock is called with no table number, so nothing in this call limits it to this
		/// table.
		/// </summary>
		public override void Unlock() {
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Once the table is truncated, the flags are forced to false, _openStatus goes back to 1
		/// as after Open, and Clear empties the buffer so no row from before the truncation is left
		/// behind.
		/// </summary>
		public override void ZeroFile() {
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		#endregion
		
		#region AbstractUtilities Members
		/// <summary>
		/// Appends the buffer's current values as a row; use a DataTable from CreateDataTable,
		/// which is built from the same parameter array.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt) {
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaprdgrp);
		}
		
		/// <summary>
		/// The column count passed is paramSQLsaprdgrp.Length + overlapFieldNumbers.Length, which
		/// is 34 + 0 = 34. The lookup goes through NexusFieldNames for _tableNumber, so it depends
		/// on Open having run.
		/// </summary>
		public bool Contains(string ColumnName) {
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsaprdgrp.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// The DataTable is named after _fileName, and its columns come from the parameter
		/// definitions.
		/// </summary>
		public DataTable CreateDataTable() {
			return Utilities.CreateDataTable(_fileName, ref paramSQLsaprdgrp);
		}
		
		/// <summary>
		/// Reports the last Find, Save or Reread result; Clear, Delete and ZeroFile set it back to
		/// false.
		/// </summary>
		public bool Found() {
			return _found;
		}
		/// <summary>
		/// Answers come from the parameter definitions in the constructor; for example, CODE is
		/// declared with size 5.
		/// </summary>
		public int MaxLength(string ColumnName) {
			return Utilities.MaxLength(ColumnName, ref paramSQLsaprdgrp);
		}
		/// <summary>
		/// Uses the same 34-column count and table lookup as Contains.
		/// </summary>
		public int Ordinal(string ColumnName) {
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsaprdgrp.Length + overlapFieldNumbers.Length));
		}
		/// <summary>
		/// The decimal columns get no explicit precision in the constructor, so the value comes
		/// from the parameter objects' defaults.
		/// </summary>
		public int Precision(string ColumnName) {
			return Utilities.Precision(ColumnName, ref paramSQLsaprdgrp);
		}
		public int Scale(string ColumnName) {
			return Utilities.Scale(ColumnName, ref paramSQLsaprdgrp);
		}
		public int TableNumber() {
			return _tableNumber;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the outputs it does not expose with throwaway locals
		/// and calls the seven-argument version, so every overload gets the same statistics call
		/// and returns only its leading values.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows) {
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Drops FileMode and returns the file name and open status from the three-argument
		/// version.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus) {
			int FileMode = 0;
			
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		#endregion
		
		/// <summary>
		/// Left empty, so it adds 0 to the field count used by Contains and Ordinal.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		
		#region Properties
		/// <summary>
		/// After Clear, Value holds the int 0, which Convert.ToInt32 returns unchanged.
		/// </summary>
		public int RECNUM {
			get { return Convert.ToInt32(paramSQLsaprdgrp[0].Value); }
			set { paramSQLsaprdgrp[0].Value = value; }
		}
		/// <summary>
		/// The getter trims trailing spaces, so a value stored with padding reads back shorter than
		/// stored. The setter stores the string exactly as given, with no trimming or length check
		/// here.
		/// </summary>
		public string CODE {
			get { return paramSQLsaprdgrp[1].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[1].Value = value; }
		}
		public string DESCRIPTION {
			get { return paramSQLsaprdgrp[2].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[2].Value = value; }
		}
		public string GROUP_CATEGORY {
			get { return paramSQLsaprdgrp[3].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[3].Value = value; }
		}
		public string NEGATIVE {
			get { return paramSQLsaprdgrp[4].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[4].Value = value; }
		}
		public string DEF_PC_BRANCH {
			get { return paramSQLsaprdgrp[5].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[5].Value = value; }
		}
		public string DEF_PC_SET {
			get { return paramSQLsaprdgrp[6].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[6].Value = value; }
		}
		/// <summary>
		/// Convert.ToDecimal accepts the int 0 that Clear stores, so the getter works before any
		/// row is loaded; a DBNull in the buffer would make it throw InvalidCastException.
		/// </summary>
		public decimal BOX_DISCOUNT {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[7].Value); }
			set { paramSQLsaprdgrp[7].Value = value; }
		}
		/// <summary>
		/// The fifteen MARGIN properties sit at indexes 8 to 22, with MARGINnn at index nn + 7; for
		/// example, MARGIN10 is parameter 17.
		/// </summary>
		public decimal MARGIN01 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[8].Value); }
			set { paramSQLsaprdgrp[8].Value = value; }
		}
		public decimal MARGIN02 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[9].Value); }
			set { paramSQLsaprdgrp[9].Value = value; }
		}
		public decimal MARGIN03 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[10].Value); }
			set { paramSQLsaprdgrp[10].Value = value; }
		}
		public decimal MARGIN04 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[11].Value); }
			set { paramSQLsaprdgrp[11].Value = value; }
		}
		public decimal MARGIN05 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[12].Value); }
			set { paramSQLsaprdgrp[12].Value = value; }
		}
		public decimal MARGIN06 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[13].Value); }
			set { paramSQLsaprdgrp[13].Value = value; }
		}
		public decimal MARGIN07 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[14].Value); }
			set { paramSQLsaprdgrp[14].Value = value; }
		}
		public decimal MARGIN08 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[15].Value); }
			set { paramSQLsaprdgrp[15].Value = value; }
		}
		public decimal MARGIN09 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[16].Value); }
			set { paramSQLsaprdgrp[16].Value = value; }
		}
		public decimal MARGIN10 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[17].Value); }
			set { paramSQLsaprdgrp[17].Value = value; }
		}
		public decimal MARGIN11 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[18].Value); }
			set { paramSQLsaprdgrp[18].Value = value; }
		}
		public decimal MARGIN12 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[19].Value); }
			set { paramSQLsaprdgrp[19].Value = value; }
		}
		public decimal MARGIN13 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[20].Value); }
			set { paramSQLsaprdgrp[20].Value = value; }
		}
		public decimal MARGIN14 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[21].Value); }
			set { paramSQLsaprdgrp[21].Value = value; }
		}
		public decimal MARGIN15 {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[22].Value); }
			set { paramSQLsaprdgrp[22].Value = value; }
		}
		/// <summary>
		/// The cost, rebate and value totals take indexes 23 to 30 in the order declared in the
		/// constructor.
		/// </summary>
		public decimal MTD_COST {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[23].Value); }
			set { paramSQLsaprdgrp[23].Value = value; }
		}
		public decimal YTD_COST {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[24].Value); }
			set { paramSQLsaprdgrp[24].Value = value; }
		}
		public decimal LY_COST {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[25].Value); }
			set { paramSQLsaprdgrp[25].Value = value; }
		}
		public decimal MTD_REBATE {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[26].Value); }
			set { paramSQLsaprdgrp[26].Value = value; }
		}
		public decimal YTD_REBATE {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[27].Value); }
			set { paramSQLsaprdgrp[27].Value = value; }
		}
		public decimal MTD_VALUE {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[28].Value); }
			set { paramSQLsaprdgrp[28].Value = value; }
		}
		public decimal YTD_VALUE {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[29].Value); }
			set { paramSQLsaprdgrp[29].Value = value; }
		}
		public decimal LY_VALUE {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[30].Value); }
			set { paramSQLsaprdgrp[30].Value = value; }
		}
		public string COLOUR_REF {
			get { return paramSQLsaprdgrp[31].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[31].Value = value; }
		}
		/// <summary>
		/// This column is declared as a Decimal parameter, so it reads and writes as decimal like
		/// the numeric columns around it.
		/// </summary>
		public decimal EDIT_STATUS {
			get { return Convert.ToDecimal(paramSQLsaprdgrp[32].Value); }
			set { paramSQLsaprdgrp[32].Value = value; }
		}
		/// <summary>
		/// Index 33 is the last slot in the 34-element array.
		/// </summary>
		public string SPARE_STR {
			get { return paramSQLsaprdgrp[33].Value.ToString().TrimEnd(); }
			set { paramSQLsaprdgrp[33].Value = value; }
		}
		#endregion
		
		#region Indexer
		/// <summary>
		/// The index is the parameter position, and each case returns the same converted or trimmed
		/// value as the matching property, boxed as object.
		/// </summary>
		public object this[int index] {
			get {
				switch (index) {
				case 0:
					return Convert.ToInt32(paramSQLsaprdgrp[0].Value);
				case 1:
					return paramSQLsaprdgrp[1].Value.ToString().TrimEnd();
				case 2:
					return paramSQLsaprdgrp[2].Value.ToString().TrimEnd();
				case 3:
					return paramSQLsaprdgrp[3].Value.ToString().TrimEnd();
				case 4:
					return paramSQLsaprdgrp[4].Value.ToString().TrimEnd();
				case 5:
					return paramSQLsaprdgrp[5].Value.ToString().TrimEnd();
				case 6:
					return paramSQLsaprdgrp[6].Value.ToString().TrimEnd();
				case 7:
					return Convert.ToDecimal(paramSQLsaprdgrp[7].Value);
				case 8:
					return Convert.ToDecimal(paramSQLsaprdgrp[8].Value);
				case 9:
					return Convert.ToDecimal(paramSQLsaprdgrp[9].Value);
				case 10:
					return Convert.ToDecimal(paramSQLsaprdgrp[10].Value);
				case 11:
					return Convert.ToDecimal(paramSQLsaprdgrp[11].Value);
				case 12:
					return Convert.ToDecimal(paramSQLsaprdgrp[12].Value);
				case 13:
					return Convert.ToDecimal(paramSQLsaprdgrp[13].Value);
				case 14:
					return Convert.ToDecimal(paramSQLsaprdgrp[14].Value);
				case 15:
					return Convert.ToDecimal(paramSQLsaprdgrp[15].Value);
				case 16:
					return Convert.ToDecimal(paramSQLsaprdgrp[16].Value);
				case 17:
					return Convert.ToDecimal(paramSQLsaprdgrp[17].Value);
				case 18:
					return Convert.ToDecimal(paramSQLsaprdgrp[18].Value);
				case 19:
					return Convert.ToDecimal(paramSQLsaprdgrp[19].Value);
				case 20:
					return Convert.ToDecimal(paramSQLsaprdgrp[20].Value);
				case 21:
					return Convert.ToDecimal(paramSQLsaprdgrp[21].Value);
				case 22:
					return Convert.ToDecimal(paramSQLsaprdgrp[22].Value);
				case 23:
					return Convert.ToDecimal(paramSQLsaprdgrp[23].Value);
				case 24:
					return Convert.ToDecimal(paramSQLsaprdgrp[24].Value);
				case 25:
					return Convert.ToDecimal(paramSQLsaprdgrp[25].Value);
				case 26:
					return Convert.ToDecimal(paramSQLsaprdgrp[26].Value);
				case 27:
					return Convert.ToDecimal(paramSQLsaprdgrp[27].Value);
				case 28:
					return Convert.ToDecimal(paramSQLsaprdgrp[28].Value);
				case 29:
					return Convert.ToDecimal(paramSQLsaprdgrp[29].Value);
				case 30:
					return Convert.ToDecimal(paramSQLsaprdgrp[30].Value);
				case 31:
					return paramSQLsaprdgrp[31].Value.ToString().TrimEnd();
				case 32:
					return Convert.ToDecimal(paramSQLsaprdgrp[32].Value);
				case 33:
					return paramSQLsaprdgrp[33].Value.ToString().TrimEnd();
				// An index outside 0 to 33 returns an empty string and does not throw, so a bad
				// ordinal goes unnoticed by callers.
				default:
					return String.Empty;
				}
			}
			// The setter stores the object as given, with no conversion. For example, this[8] =
			// "1.5" keeps a string, and the getter converts it with Convert.ToDecimal only when
			// read, using the current culture. An index outside 0 to 33 is ignored.
			set {
				switch (index) {
				case 0:
					paramSQLsaprdgrp[0].Value = value;
					break;
				case 1:
					paramSQLsaprdgrp[1].Value = value;
					break;
				case 2:
					paramSQLsaprdgrp[2].Value = value;
					break;
				case 3:
					paramSQLsaprdgrp[3].Value = value;
					break;
				case 4:
					paramSQLsaprdgrp[4].Value = value;
					break;
				case 5:
					paramSQLsaprdgrp[5].Value = value;
					break;
				case 6:
					paramSQLsaprdgrp[6].Value = value;
					break;
				case 7:
					paramSQLsaprdgrp[7].Value = value;
					break;
				case 8:
					paramSQLsaprdgrp[8].Value = value;
					break;
				case 9:
					paramSQLsaprdgrp[9].Value = value;
					break;
				case 10:
					paramSQLsaprdgrp[10].Value = value;
					break;
				case 11:
					paramSQLsaprdgrp[11].Value = value;
					break;
				case 12:
					paramSQLsaprdgrp[12].Value = value;
					break;
				case 13:
					paramSQLsaprdgrp[13].Value = value;
					break;
				case 14:
					paramSQLsaprdgrp[14].Value = value;
					break;
				case 15:
					paramSQLsaprdgrp[15].Value = value;
					break;
				case 16:
					paramSQLsaprdgrp[16].Value = value;
					break;
				case 17:
					paramSQLsaprdgrp[17].Value = value;
					break;
				case 18:
					paramSQLsaprdgrp[18].Value = value;
					break;
				case 19:
					paramSQLsaprdgrp[19].Value = value;
					break;
				case 20:
					paramSQLsaprdgrp[20].Value = value;
					break;
				case 21:
					paramSQLsaprdgrp[21].Value = value;
					break;
				case 22:
					paramSQLsaprdgrp[22].Value = value;
					break;
				case 23:
					paramSQLsaprdgrp[23].Value = value;
					break;
				case 24:
					paramSQLsaprdgrp[24].Value = value;
					break;
				case 25:
					paramSQLsaprdgrp[25].Value = value;
					break;
				case 26:
					paramSQLsaprdgrp[26].Value = value;
					break;
				case 27:
					paramSQLsaprdgrp[27].Value = value;
					break;
				case 28:
					paramSQLsaprdgrp[28].Value = value;
					break;
				case 29:
					paramSQLsaprdgrp[29].Value = value;
					break;
				case 30:
					paramSQLsaprdgrp[30].Value = value;
					break;
				case 31:
					paramSQLsaprdgrp[31].Value = value;
					break;
				case 32:
					paramSQLsaprdgrp[32].Value = value;
					break;
				case 33:
					paramSQLsaprdgrp[33].Value = value;
					break;
				}
			}
		}
		#endregion

		#region Declarations
		/// <summary>
		/// A helper owned by this instance and used by the schema and DataTable methods above.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Set in the constructor from the caller's instance and used for all database work; every
		/// table wrapper given the same instance shares its connection state.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Must stay at 34 elements, matching the parameters created in the constructor and the
		/// cases in the indexer.
		/// </summary>
		internal SqlParameter[] paramSQLsaprdgrp = new SqlParameter[34];
		/// <summary>
		/// Set true by Open and false by Close; no method in this class reads it.
		/// </summary>
		internal bool _fileIsOpen;
		internal bool _found;
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Whether the buffer matches a row from the last successful Find, Save or Reread; it
		/// decides whether Reread contacts the database.
		/// </summary>
		internal bool _status;
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "saprdgrp";
		/// <summary>
		/// The handle returned by SqlOpenTable and passed to every SqlInterface call; it stays 0
		/// until Open runs.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// 0 before Open and after Close, 1 after Open or ZeroFile, and 3 after a successful Find;
		/// FileStat reports it.
		/// </summary>
		internal int _openStatus;
		#endregion
	}
}
