using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using Brarara;

namespace Brarara
{
	/// <summary>
	/// EXOStreamlineDB wrapper for table cbperiod
	/// </summary>
	public class Cbperiod : AbstractTable
	{
		// Constructor
		public
		Cbperiod(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			// The array position of each parameter is the column ordinal. Clear, the typed
			// properties and both indexer switches all hard-code these positions, so adding or
			// reordering a column means changing all of them together.
			paramSQLcbperiod[ 0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLcbperiod[ 1] = new SqlParameter("@PAYMENT_NO", SqlDbType.Decimal);
			// The sizes given for VarChar parameters are what MaxLength reports for each column,
			// so they must match the widths of the table columns.
			paramSQLcbperiod[ 2] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
			paramSQLcbperiod[ 3] = new SqlParameter("@INVOICE_ONLY", SqlDbType.VarChar, 1);
			paramSQLcbperiod[ 4] = new SqlParameter("@PRINT_CHEQUE", SqlDbType.VarChar, 1);
			paramSQLcbperiod[ 5] = new SqlParameter("@FREQUENCY", SqlDbType.VarChar, 1);
			paramSQLcbperiod[ 6] = new SqlParameter("@START_PERIOD", SqlDbType.Decimal);
			paramSQLcbperiod[ 7] = new SqlParameter("@NO_PERIODS", SqlDbType.Decimal);
			paramSQLcbperiod[ 8] = new SqlParameter("@CREATE_DATE", SqlDbType.Decimal);
			paramSQLcbperiod[ 9] = new SqlParameter("@ASSET_ID", SqlDbType.VarChar, 10);
			paramSQLcbperiod[10] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLcbperiod[11] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
			paramSQLcbperiod[12] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
			paramSQLcbperiod[13] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
			paramSQLcbperiod[14] = new SqlParameter("@LINE_TAX", SqlDbType.Decimal);
			paramSQLcbperiod[15] = new SqlParameter("@LINE_NR_TAX", SqlDbType.Decimal);
			paramSQLcbperiod[16] = new SqlParameter("@TAX_AMOUNT1", SqlDbType.Decimal);
			paramSQLcbperiod[17] = new SqlParameter("@TAX_AMOUNT2", SqlDbType.Decimal);
			paramSQLcbperiod[18] = new SqlParameter("@TAX_AMOUNT3", SqlDbType.Decimal);
			paramSQLcbperiod[19] = new SqlParameter("@TAX_AMOUNT4", SqlDbType.Decimal);
			paramSQLcbperiod[20] = new SqlParameter("@TAX_AMOUNT5", SqlDbType.Decimal);
			paramSQLcbperiod[21] = new SqlParameter("@TAX_AMOUNT6", SqlDbType.Decimal);
			paramSQLcbperiod[22] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal);
			paramSQLcbperiod[23] = new SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar, 15);
			paramSQLcbperiod[24] = new SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar, 15);
			paramSQLcbperiod[25] = new SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar, 15);
			paramSQLcbperiod[26] = new SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar, 15);
			paramSQLcbperiod[27] = new SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar, 15);
			paramSQLcbperiod[28] = new SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar, 15);
			paramSQLcbperiod[29] = new SqlParameter("@TAX_DEL_STATE", SqlDbType.VarChar, 5);
			paramSQLcbperiod[30] = new SqlParameter("@TAX_NR_AMOUNT1", SqlDbType.Decimal);
			paramSQLcbperiod[31] = new SqlParameter("@TAX_NR_AMOUNT2", SqlDbType.Decimal);
			paramSQLcbperiod[32] = new SqlParameter("@TAX_NR_AMOUNT3", SqlDbType.Decimal);
			paramSQLcbperiod[33] = new SqlParameter("@TAX_NR_AMOUNT4", SqlDbType.Decimal);
			paramSQLcbperiod[34] = new SqlParameter("@TAX_NR_AMOUNT5", SqlDbType.Decimal);
			paramSQLcbperiod[35] = new SqlParameter("@TAX_NR_AMOUNT6", SqlDbType.Decimal);
			paramSQLcbperiod[36] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal);
			paramSQLcbperiod[37] = new SqlParameter("@TAX_TYPE", SqlDbType.VarChar, 1);
			paramSQLcbperiod[38] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLcbperiod[39] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);
			paramSQLcbperiod[40] = new SqlParameter("@LAST_RUN_DATE", SqlDbType.DateTime);
			paramSQLcbperiod[41] = new SqlParameter("@LAST_PERIOD", SqlDbType.Decimal);
			paramSQLcbperiod[42] = new SqlParameter("@LAST_YEAR", SqlDbType.Decimal);
			paramSQLcbperiod[43] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLcbperiod[44] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLcbperiod[45] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLcbperiod[46] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
			paramSQLcbperiod[47] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			// Clear is called so no parameter holds a null Value. The getters call
			// Value.ToString() and Convert directly, and a null Value would fail in ToString.
			Clear();
		}

		internal SqlInterface SqlInterface;
		internal Utilities Utilities = new Utilities();
		internal bool _fileIsOpen;
		internal bool _found;
		internal bool _status;
		internal int _tableNumber;
		/// <summary>
		/// This is the default for date columns after Clear. It is later than _sqlMinDate, so a
		/// cleared record saves without hitting the date clamp.
		/// </summary>
		internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal int _fileMode;
		internal string _fileName = "cbperiod";
		internal int _openStatus;

		/// <summary>
		/// The length of 48 must equal the number of columns set up in the constructor. Contains
		/// and Ordinal use this length as the field count.
		/// </summary>
		internal SqlParameter[] paramSQLcbperiod = new SqlParameter[48];


		/// <summary>
		/// This array is empty, so the field count passed to Contains and Ordinal is just the 48
		/// parameters.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];


	/// <summary>
		/// Contains is used for Interrogating sets of tables (that were joined by aliase use alternative constructors.
		/// </summary>
		/// <param name="ColumnName">ColumnName consists of the table name and column name (a period delimited string) - example: "[Charge].[SalescommExtra1]</param>
		/// <returns>true is the column exists in the table</returns>
		public bool
		Contains(string ColumnName)
		{
			// The lookup goes by the table number that Open assigned. Before Open it uses 0.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLcbperiod.Length + overlapFieldNumbers.Length);
		}


		/// <summary>
		/// Transfers values from internal program variables to columns of the current sql recordset row.
		/// </summary>
		public void
		AddCurrentRowToTable(ref DataTable dt)
		{
			// The current parameter values are copied into a new row of dt, whose columns should
			// come from CreateDataTable.
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcbperiod);
		}


		/// <summary>
		/// Create a DataTable that can be returned in DALC.select() of function FetchDataTable()
		/// </summary>
		public DataTable
		CreateDataTable()
		{
			// The DataTable is named after the table, with one column for each parameter in array
			// order.
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLcbperiod);
		}


		/// <summary>
		/// This function closes the data file and resets its status flags.
		/// </summary>
		public override void
		Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}


		/// <summary>
		/// This function clears the data buffers.<para />
		///         This function should be called before saving data when adding new records. A clear should also be performed after a save or append to ensure a clean record.
		/// </summary>
		public override void
		Clear()
		{
			// Clear sets every column to a typed default: 0, an empty string, or _baseDate. It
			// also drops the found and status flags, so Reread does nothing until the next
			// successful Find or Save.
			paramSQLcbperiod[0].Value = 0;
			paramSQLcbperiod[1].Value = 0;
			paramSQLcbperiod[2].Value = string.Empty;
			paramSQLcbperiod[3].Value = string.Empty;
			paramSQLcbperiod[4].Value = string.Empty;
			paramSQLcbperiod[5].Value = string.Empty;
			paramSQLcbperiod[6].Value = 0;
			paramSQLcbperiod[7].Value = 0;
			paramSQLcbperiod[8].Value = 0;
			paramSQLcbperiod[9].Value = string.Empty;
			paramSQLcbperiod[10].Value = 0;
			paramSQLcbperiod[11].Value = string.Empty;
			paramSQLcbperiod[12].Value = string.Empty;
			paramSQLcbperiod[13].Value = 0;
			paramSQLcbperiod[14].Value = 0;
			paramSQLcbperiod[15].Value = 0;
			paramSQLcbperiod[16].Value = 0;
			paramSQLcbperiod[17].Value = 0;
			paramSQLcbperiod[18].Value = 0;
			paramSQLcbperiod[19].Value = 0;
			paramSQLcbperiod[20].Value = 0;
			paramSQLcbperiod[21].Value = 0;
			paramSQLcbperiod[22].Value = 0;
			paramSQLcbperiod[23].Value = string.Empty;
			paramSQLcbperiod[24].Value = string.Empty;
			paramSQLcbperiod[25].Value = string.Empty;
			paramSQLcbperiod[26].Value = string.Empty;
			paramSQLcbperiod[27].Value = string.Empty;
			paramSQLcbperiod[28].Value = string.Empty;
			paramSQLcbperiod[29].Value = string.Empty;
			paramSQLcbperiod[30].Value = 0;
			paramSQLcbperiod[31].Value = 0;
			paramSQLcbperiod[32].Value = 0;
			paramSQLcbperiod[33].Value = 0;
			paramSQLcbperiod[34].Value = 0;
			paramSQLcbperiod[35].Value = 0;
			paramSQLcbperiod[36].Value = 0;
			paramSQLcbperiod[37].Value = string.Empty;
			paramSQLcbperiod[38].Value = string.Empty;
			paramSQLcbperiod[39].Value = string.Empty;
			paramSQLcbperiod[40].Value = _baseDate;
			paramSQLcbperiod[41].Value = 0;
			paramSQLcbperiod[42].Value = 0;
			paramSQLcbperiod[43].Value = 0;
			paramSQLcbperiod[44].Value = 0;
			paramSQLcbperiod[45].Value = 0;
			paramSQLcbperiod[46].Value = _baseDate;
			paramSQLcbperiod[47].Value = string.Empty;
			_status = false;
			_found = false;
		}


		/// <summary>
		/// Deletes the record currently selected from the table.
		/// </summary>
		public override void
		Delete()
		{
			// Only the local flags are reset after the delete. The parameter values stay as they
			// were until Clear is called.
			SqlInterface.SqlDeleteRecord(ref paramSQLcbperiod, _tableNumber);
			_status = false;
			_found = false;
		}


		/// <summary>
		/// Find a Records using an Index.
		/// </summary>
		/// <param name="FOUND">
		/// [OUT]  A return value indicates whether an exact match was found (true) or not (false). <para />
		/// </param>
		/// <param name="relativeOperator">
		/// [IN] Comparison operator (one of the following constants):<para />
		///         ExoSQLRelationOp.exoEqual   <para />
		///         ExoSQLRelationOp.exoGreater <para />
		///         ExoSQLRelationOp.exoLess    <para />
		///         ExoSQLRelationOp.exoGrEqual <para />
		///         ExoSQLRelationOp.exoLessEq <para />
		/// </param>
		/// <param name="index">
		/// [IN[  Index number to use. (1,2,3,..)
		/// </param><para />
		/// <para>
		/// </para>
		public override void
		Find(ref bool FOUND, int relativeOperator, int index)
		{
			// On success the parameters hold the matched row. _status follows _found, so Reread
			// works only after a successful find.
			_found = SqlInterface.SqlGetRecord(ref paramSQLcbperiod, _tableNumber, relativeOperator, index); 
			_status = _found;
			// _openStatus moves to 3 only on a hit. A miss leaves it at its previous value, for
			// example 1 after Open.
			if(_found) _openStatus = 3;
			FOUND = _found;			  
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		public override void
		FileDef(ref int CurrentNumberOfRows)
		{
			// The throwaway locals fill the outputs that this overload does not return. The same
			// pattern repeats in the other FileDef overloads, each delegating to the full
			// seven-argument form.
			int x1 = 0, x2 = 0, x3 = 0, x4 = 0, x5 = 0;
			string x7 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref x1, ref x2, ref x3, ref x4, ref x5, ref x7);
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		/// <param name="MaximumNumberOfRows">[OUT] Maximum number of rows that can be stored in the file, expressed as a signed long-integer. Has no impact in the Microsoft driver</param>
		public override void
		FileDef(
			ref int CurrentNumberOfRows,
			ref int MaximumNumberOfRows)
		{
			int x1 = 0, x2 = 0, x3 = 0, x4 = 0;
			string x6 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x1, ref x2, ref x3, ref x4, ref x6);
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		/// <param name="MaximumNumberOfRows">[OUT] Maximum number of rows that can be stored in the file, expressed as a signed long-integer. Has no impact in the Microsoft driver</param>
		/// <param name="NumberOfColumns">Number of columns in each row.</param>
		public override void
		FileDef(
			ref int CurrentNumberOfRows,
			ref int MaximumNumberOfRows,
			ref int NumberOfColumns)
		{
			int x1 = 0, x2 = 0, x3 = 0;
			string x5 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x1, ref x2, ref x3, ref x5);
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		/// <param name="MaximumNumberOfRows">[OUT] Maximum number of rows that can be stored in the file, expressed as a signed long-integer. Has no impact in the Microsoft driver</param>
		/// <param name="NumberOfColumns">[OUT] Number of columns in each row.</param>
		/// <param name="RowLength">[OUT] Data item defining the row length.</param>
		public override void
		FileDef(
			ref int CurrentNumberOfRows,
			ref int MaximumNumberOfRows,
			ref int NumberOfColumns,
			ref int RowLength)
		{
			int x1 = 0, x2 = 0;
			string x4 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x1, ref x2, ref x4);
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		/// <param name="MaximumNumberOfRows">[OUT] Maximum number of rows that can be stored in the file, expressed as a signed long-integer. Has no impact in the Microsoft driver</param>
		/// <param name="NumberOfColumns">[OUT] Number of columns in each row.</param>
		/// <param name="RowLength">[OUT] Data item defining the row length.</param>
		/// <param name="Flags">[OUT] Mode flags (data item). Refer to the description of FileOpen() for a list of flags.</param>
		public override void
		FileDef(
			ref int CurrentNumberOfRows,
			ref int MaximumNumberOfRows,
			ref int NumberOfColumns,
			ref int RowLength,
			ref int Flags)
		{
			int x1 = 0;
			string x2 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref x1, ref x2);
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		/// <param name="MaximumNumberOfRows">[OUT] Maximum number of rows that can be stored in the file, expressed as a signed long-integer. Has no impact in the Microsoft driver</param>
		/// <param name="NumberOfColumns">[OUT] Number of columns in each row.</param>
		/// <param name="RowLength">[OUT] Data item defining the row length.</param>
		/// <param name="Flags">[OUT] Mode flags (data item). Refer to the description of FileOpen() for a list of flags.</param>
		/// <param name="FileVersion">[OUT] Data file format: 133, 134, 135, 136 or 137.</param>
		public override void
		FileDef(
			ref int CurrentNumberOfRows,
			ref int MaximumNumberOfRows,
			ref int NumberOfColumns,
			ref int RowLength,
			ref int Flags,
			ref int FileVersion)
		{
			string x1 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x1);
		}


		/// <summary>
		///     FileDef() is used to query the settings of a data file
		/// </summary>
		/// <param name="CurrentNumberOfRows">[OUT] Number of rows (records) currently in the data file.</param>
		/// <param name="MaximumNumberOfRows">[OUT] Maximum number of rows that can be stored in the file, expressed as a signed long-integer. Has no impact in the Microsoft driver</param>
		/// <param name="NumberOfColumns">[OUT] Number of columns in each row.</param>
		/// <param name="RowLength">[OUT] Data item defining the row length.</param>
		/// <param name="Flags">[OUT] Mode flags (data item). Always 0.</param>
		/// <param name="FileVersion">[OUT] Data file format. Always 1.</param>
		/// <param name="CompressionTable">[OUT] Always an empty string.</param>
		public override void
		FileDef(
			ref int CurrentNumberOfRows,
			ref int MaximumNumberOfRows,
			ref int NumberOfColumns,
			ref int RowLength,
			ref int Flags,
			ref int FileVersion,
			ref string CompressionTable)
		{
			// Flags, FileVersion and CompressionTable are fixed values for a SQL table. Only the
			// four statistics come from the server.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}


		/// <summary>
		///     Get the Filename and OpenStatus
		/// </summary>
		/// <param name="Filename">A data item used to store the Filename.</param>
		/// <param name="OpenStatus">A data item used to store the OpenStatus.</param>
		public override void
		FileStat(ref string Filename, ref int OpenStatus)
		{
			int x1 = 0;
			FileStat(ref Filename, ref OpenStatus, ref x1);
		}


		/// <summary>
		///     Get the Filename, OpenStatus and FileMode
		/// </summary>
		/// <param name="Filename">A data item used to store the Filename.</param>
		/// <param name="OpenStatus">A data item used to store the OpenStatus.</param>
		/// <param name="FileMode">A data item used to store the FileMode.</param>
		public override void
		FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}


		/// <summary>
		///     Returns TRUE if the last search was successfull, False otherwise.
		/// </summary>
		public bool
		Found()
		{
			return _found;
		}


		/// <summary>
		///     This function opens the table and stores its table number.
		/// </summary>
		public override void
		Open()
		{
			// The table number returned here is the key for every later SqlInterface call on this
			// table, so Find, Save and the others depend on Open having been called first.
			_tableNumber = SqlInterface.SqlOpenTable("cbperiod");
			_fileIsOpen = true;
			_status = false;
			// An _openStatus of 1 means open but with no current record. Find raises it to 3, and
			// ZeroFile sets it back to 1.
			_openStatus = 1;
		}


		/// <summary>
		///     Use this function to lookup the MaxLength (size) of a string column in the file based on the column's name.
		/// </summary>
		public int
		MaxLength(string ColumnName)
		{
			// Column metadata comes from the parameter definitions in this class, not from the
			// server.
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLcbperiod);
		}


		/// <summary>
		///     Use this function to lookup the ordinal of a string column in the file based on the column's name.
		/// </summary>
		public int
		Ordinal(string ColumnName)
		{
			return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLcbperiod.Length + overlapFieldNumbers.Length);
		}


		/// <summary>
		///     Use this function to lookup the precision of a decimal or numeric column in the file based on the column's name.<para />
		///         The precision represents the maximum total digits, on all locations.
		/// </summary>
		public int
		Precision(string ColumnName)
		{
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLcbperiod);
		}


		/// <summary>
		///     Use this function to lookup the scale of a decimal or numeric column in the file based on the column's name.<para />
		///         In SQL Server, the scale represents the maximum number of digits on the right-side of the decimal point.
		/// </summary>
		public int
		Scale(string ColumnName)
		{
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLcbperiod);
		}


		/// <summary>
		///     Returns the table number assigned when the table was opened.
		/// </summary>
		public int
		TableNumber()
		{
			return _tableNumber;
		}


		/// <summary>
		/// Does nothing for this table.
		/// </summary>
		public override void
		Relate()
		{
		}


		/// <summary>
		///     This function is used to refresh the records data columns with their current database contents.
		/// </summary>
		public override void
		Reread()
		{
			// The record is reread only when the last Find, Save or Reread succeeded. Otherwise
			// _found keeps its last value, which is false after Clear or Delete.
			if(_status) _found = SqlInterface.SqlReread(ref paramSQLcbperiod, _tableNumber);
			_status = _found;
		}


		/// <summary>
		/// This function saves the current record to the table.
		/// </summary>
		public override void
		Save()
		{
			// Whatever SqlPutRecord returns becomes both _found and _status, so a failed save also
			// disables Reread.
			_found = SqlInterface.SqlPutRecord(ref paramSQLcbperiod, _tableNumber);
			_status = _found;
		}


		/// <summary>
		/// This function removes the exclusive lock on a locked record.
		/// </summary>
		public override void
		Unlock()
		{
			// The unlock goes through the shared SqlInterface and takes no table number, so it is
			// not limited to this table.
			SqlInterface.SqlUnlock();
		}


		/// <summary>
		/// This function deletes all rows from the file.
		/// </summary>
		public override void
		ZeroFile()
		{
			// The result of the truncate is overwritten on the next line, so ZeroFile gives no
			// report of success or failure.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			// The buffers are cleared so no values from a row that no longer exists remain in the
			// record.
			Clear();
		}
		public int RECNUM
		{
			get
				{ return Convert.ToInt32(paramSQLcbperiod[0].Value); }
			set
				{ paramSQLcbperiod[0].Value = value; }
		}
	
		public decimal PAYMENT_NO
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[1].Value); }
			set
				{ paramSQLcbperiod[1].Value = value; }
		}
	
		public string CREDITOR
		{
			// TrimEnd removes trailing padding, so a value read back may be shorter than the one
			// written. A null Value would throw here.
			get
				{ return paramSQLcbperiod[2].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[2].Value = value; }
		}
	
		public string INVOICE_ONLY
		{
			get
				{ return paramSQLcbperiod[3].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[3].Value = value; }
		}
	
		public string PRINT_CHEQUE
		{
			get
				{ return paramSQLcbperiod[4].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[4].Value = value; }
		}
	
		public string FREQUENCY
		{
			get
				{ return paramSQLcbperiod[5].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[5].Value = value; }
		}
	
		public decimal START_PERIOD
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[6].Value); }
			set
				{ paramSQLcbperiod[6].Value = value; }
		}
	
		public decimal NO_PERIODS
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[7].Value); }
			set
				{ paramSQLcbperiod[7].Value = value; }
		}
	
		public decimal CREATE_DATE
		{
			// This column holds the date as a decimal, not a DateTime, so it gets no 1753 clamp.
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[8].Value); }
			set
				{ paramSQLcbperiod[8].Value = value; }
		}
	
		public string ASSET_ID
		{
			get
				{ return paramSQLcbperiod[9].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[9].Value = value; }
		}
	
		public decimal LINE_NO
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[10].Value); }
			set
				{ paramSQLcbperiod[10].Value = value; }
		}
	
		public string DISSECTION
		{
			get
				{ return paramSQLcbperiod[11].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[11].Value = value; }
		}
	
		public string DESCRIPTION
		{
			get
				{ return paramSQLcbperiod[12].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[12].Value = value; }
		}
	
		public decimal AMOUNT
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[13].Value); }
			set
				{ paramSQLcbperiod[13].Value = value; }
		}
	
		public decimal LINE_TAX
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[14].Value); }
			set
				{ paramSQLcbperiod[14].Value = value; }
		}
	
		public decimal LINE_NR_TAX
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[15].Value); }
			set
				{ paramSQLcbperiod[15].Value = value; }
		}
	
		public decimal TAX_AMOUNT1
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[16].Value); }
			set
				{ paramSQLcbperiod[16].Value = value; }
		}
	
		public decimal TAX_AMOUNT2
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[17].Value); }
			set
				{ paramSQLcbperiod[17].Value = value; }
		}
	
		public decimal TAX_AMOUNT3
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[18].Value); }
			set
				{ paramSQLcbperiod[18].Value = value; }
		}
	
		public decimal TAX_AMOUNT4
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[19].Value); }
			set
				{ paramSQLcbperiod[19].Value = value; }
		}
	
		public decimal TAX_AMOUNT5
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[20].Value); }
			set
				{ paramSQLcbperiod[20].Value = value; }
		}
	
		public decimal TAX_AMOUNT6
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[21].Value); }
			set
				{ paramSQLcbperiod[21].Value = value; }
		}
	
		public decimal TAX_AMOUNT
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[22].Value); }
			set
				{ paramSQLcbperiod[22].Value = value; }
		}
	
		public string TAX_EXEMPTION1
		{
			get
				{ return paramSQLcbperiod[23].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[23].Value = value; }
		}
	
		public string TAX_EXEMPTION2
		{
			get
				{ return paramSQLcbperiod[24].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[24].Value = value; }
		}
	
		public string TAX_EXEMPTION3
		{
			get
				{ return paramSQLcbperiod[25].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[25].Value = value; }
		}
	
		public string TAX_EXEMPTION4
		{
			get
				{ return paramSQLcbperiod[26].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[26].Value = value; }
		}
	
		public string TAX_EXEMPTION5
		{
			get
				{ return paramSQLcbperiod[27].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[27].Value = value; }
		}
	
		public string TAX_EXEMPTION6
		{
			get
				{ return paramSQLcbperiod[28].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[28].Value = value; }
		}
	
		public string TAX_DEL_STATE
		{
			get
				{ return paramSQLcbperiod[29].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[29].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT1
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[30].Value); }
			set
				{ paramSQLcbperiod[30].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT2
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[31].Value); }
			set
				{ paramSQLcbperiod[31].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT3
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[32].Value); }
			set
				{ paramSQLcbperiod[32].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT4
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[33].Value); }
			set
				{ paramSQLcbperiod[33].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT5
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[34].Value); }
			set
				{ paramSQLcbperiod[34].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT6
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[35].Value); }
			set
				{ paramSQLcbperiod[35].Value = value; }
		}
	
		public decimal TAX_NR_AMOUNT
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[36].Value); }
			set
				{ paramSQLcbperiod[36].Value = value; }
		}
	
		public string TAX_TYPE
		{
			get
				{ return paramSQLcbperiod[37].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[37].Value = value; }
		}
	
		public string BRANCH
		{
			get
				{ return paramSQLcbperiod[38].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[38].Value = value; }
		}
	
		public string BANK_ACCOUNT
		{
			get
				{ return paramSQLcbperiod[39].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[39].Value = value; }
		}
	
		public DateTime LAST_RUN_DATE
		{
			get
				{ return Convert.ToDateTime(paramSQLcbperiod[40].Value); }
			// The value is clamped so it is never earlier than 1753-01-01, the lowest SQL
			// datetime. A default(DateTime) therefore reads back as 1753-01-01, not as year 1.
			set
				{ paramSQLcbperiod[40].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
	
		public decimal LAST_PERIOD
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[41].Value); }
			set
				{ paramSQLcbperiod[41].Value = value; }
		}
	
		public decimal LAST_YEAR
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[42].Value); }
			set
				{ paramSQLcbperiod[42].Value = value; }
		}
	
		public decimal EDIT_STATUS
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[43].Value); }
			set
				{ paramSQLcbperiod[43].Value = value; }
		}
	
		public decimal SPARE_NUM_1
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[44].Value); }
			set
				{ paramSQLcbperiod[44].Value = value; }
		}
	
		public decimal SPARE_NUM_2
		{
			get
				{ return Convert.ToDecimal(paramSQLcbperiod[45].Value); }
			set
				{ paramSQLcbperiod[45].Value = value; }
		}
	
		public DateTime SPARE_DATE
		{
			get
				{ return Convert.ToDateTime(paramSQLcbperiod[46].Value); }
			// The same 1753-01-01 floor as LAST_RUN_DATE, so an unset or very old date can still
			// be sent in a datetime parameter.
			set
				{ paramSQLcbperiod[46].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
	
		public string SPARE_STR
		{
			get
				{ return paramSQLcbperiod[47].Value.ToString().TrimEnd(); }
			set
				{ paramSQLcbperiod[47].Value = value; }
		}
	
		public object this[int index]
		{
			set
			{
				// The indexed setter stores the value as given, with no conversion, except for the
				// two date columns. A wrong type shows up only when the value is read back or sent
				// to SQL.
				switch(index)
				{
					case 0: paramSQLcbperiod[0].Value = value;  break;
					case 1: paramSQLcbperiod[1].Value = value;  break;
					case 2: paramSQLcbperiod[2].Value = value;  break;
					case 3: paramSQLcbperiod[3].Value = value;  break;
					case 4: paramSQLcbperiod[4].Value = value;  break;
					case 5: paramSQLcbperiod[5].Value = value;  break;
					case 6: paramSQLcbperiod[6].Value = value;  break;
					case 7: paramSQLcbperiod[7].Value = value;  break;
					case 8: paramSQLcbperiod[8].Value = value;  break;
					case 9: paramSQLcbperiod[9].Value = value;  break;
					case 10: paramSQLcbperiod[10].Value = value;  break;
					case 11: paramSQLcbperiod[11].Value = value;  break;
					case 12: paramSQLcbperiod[12].Value = value;  break;
					case 13: paramSQLcbperiod[13].Value = value;  break;
					case 14: paramSQLcbperiod[14].Value = value;  break;
					case 15: paramSQLcbperiod[15].Value = value;  break;
					case 16: paramSQLcbperiod[16].Value = value;  break;
					case 17: paramSQLcbperiod[17].Value = value;  break;
					case 18: paramSQLcbperiod[18].Value = value;  break;
					case 19: paramSQLcbperiod[19].Value = value;  break;
					case 20: paramSQLcbperiod[20].Value = value;  break;
					case 21: paramSQLcbperiod[21].Value = value;  break;
					case 22: paramSQLcbperiod[22].Value = value;  break;
					case 23: paramSQLcbperiod[23].Value = value;  break;
					case 24: paramSQLcbperiod[24].Value = value;  break;
					case 25: paramSQLcbperiod[25].Value = value;  break;
					case 26: paramSQLcbperiod[26].Value = value;  break;
					case 27: paramSQLcbperiod[27].Value = value;  break;
					case 28: paramSQLcbperiod[28].Value = value;  break;
					case 29: paramSQLcbperiod[29].Value = value;  break;
					case 30: paramSQLcbperiod[30].Value = value;  break;
					case 31: paramSQLcbperiod[31].Value = value;  break;
					case 32: paramSQLcbperiod[32].Value = value;  break;
					case 33: paramSQLcbperiod[33].Value = value;  break;
					case 34: paramSQLcbperiod[34].Value = value;  break;
					case 35: paramSQLcbperiod[35].Value = value;  break;
					case 36: paramSQLcbperiod[36].Value = value;  break;
					case 37: paramSQLcbperiod[37].Value = value;  break;
					case 38: paramSQLcbperiod[38].Value = value;  break;
					case 39: paramSQLcbperiod[39].Value = value;  break;
					// Values at or before 1753-01-01 are replaced by that date, the smallest
					// datetime SQL Server accepts. A DateTime.MinValue becomes 1753-01-01, and so
					// does 1753-01-01 itself, because the test is strictly greater. A value that
					// is not a date or a parseable string throws from Convert.ToDateTime.
					case 40: paramSQLcbperiod[40].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 41: paramSQLcbperiod[41].Value = value;  break;
					case 42: paramSQLcbperiod[42].Value = value;  break;
					case 43: paramSQLcbperiod[43].Value = value;  break;
					case 44: paramSQLcbperiod[44].Value = value;  break;
					case 45: paramSQLcbperiod[45].Value = value;  break;
					// This case must keep the same clamp as the SPARE_DATE property, so indexed
					// and typed writes store the same value.
					case 46: paramSQLcbperiod[46].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
					case 47: paramSQLcbperiod[47].Value = value;  break;
					// An index outside 0 to 47 is silently ignored, so a wrong ordinal writes
					// nothing and raises no error.
					default: break;
				};
			}
			
			get
			{
				// Each case converts to the same type as the matching named property, so indexed
				// reads return boxed int, decimal, DateTime or trimmed string.
				switch(index)
				{
					case 0: return Convert.ToInt32(paramSQLcbperiod[0].Value) ;
					case 1: return Convert.ToDecimal(paramSQLcbperiod[1].Value) ;
					case 2: return paramSQLcbperiod[2].Value.ToString().TrimEnd() ;
					case 3: return paramSQLcbperiod[3].Value.ToString().TrimEnd() ;
					case 4: return paramSQLcbperiod[4].Value.ToString().TrimEnd() ;
					case 5: return paramSQLcbperiod[5].Value.ToString().TrimEnd() ;
					case 6: return Convert.ToDecimal(paramSQLcbperiod[6].Value) ;
					case 7: return Convert.ToDecimal(paramSQLcbperiod[7].Value) ;
					case 8: return Convert.ToDecimal(paramSQLcbperiod[8].Value) ;
					case 9: return paramSQLcbperiod[9].Value.ToString().TrimEnd() ;
					case 10: return Convert.ToDecimal(paramSQLcbperiod[10].Value) ;
					case 11: return paramSQLcbperiod[11].Value.ToString().TrimEnd() ;
					case 12: return paramSQLcbperiod[12].Value.ToString().TrimEnd() ;
					case 13: return Convert.ToDecimal(paramSQLcbperiod[13].Value) ;
					case 14: return Convert.ToDecimal(paramSQLcbperiod[14].Value) ;
					case 15: return Convert.ToDecimal(paramSQLcbperiod[15].Value) ;
					case 16: return Convert.ToDecimal(paramSQLcbperiod[16].Value) ;
					case 17: return Convert.ToDecimal(paramSQLcbperiod[17].Value) ;
					case 18: return Convert.ToDecimal(paramSQLcbperiod[18].Value) ;
					case 19: return Convert.ToDecimal(paramSQLcbperiod[19].Value) ;
					case 20: return Convert.ToDecimal(paramSQLcbperiod[20].Value) ;
					case 21: return Convert.ToDecimal(paramSQLcbperiod[21].Value) ;
					case 22: return Convert.ToDecimal(paramSQLcbperiod[22].Value) ;
					case 23: return paramSQLcbperiod[23].Value.ToString().TrimEnd() ;
					case 24: return paramSQLcbperiod[24].Value.ToString().TrimEnd() ;
					case 25: return paramSQLcbperiod[25].Value.ToString().TrimEnd() ;
					case 26: return paramSQLcbperiod[26].Value.ToString().TrimEnd() ;
					case 27: return paramSQLcbperiod[27].Value.ToString().TrimEnd() ;
					case 28: return paramSQLcbperiod[28].Value.ToString().TrimEnd() ;
					case 29: return paramSQLcbperiod[29].Value.ToString().TrimEnd() ;
					case 30: return Convert.ToDecimal(paramSQLcbperiod[30].Value) ;
					case 31: return Convert.ToDecimal(paramSQLcbperiod[31].Value) ;
					case 32: return Convert.ToDecimal(paramSQLcbperiod[32].Value) ;
					case 33: return Convert.ToDecimal(paramSQLcbperiod[33].Value) ;
					case 34: return Convert.ToDecimal(paramSQLcbperiod[34].Value) ;
					case 35: return Convert.ToDecimal(paramSQLcbperiod[35].Value) ;
					case 36: return Convert.ToDecimal(paramSQLcbperiod[36].Value) ;
					case 37: return paramSQLcbperiod[37].Value.ToString().TrimEnd() ;
					case 38: return paramSQLcbperiod[38].Value.ToString().TrimEnd() ;
					case 39: return paramSQLcbperiod[39].Value.ToString().TrimEnd() ;
					// Reading a date converts back with Convert.ToDateTime. A column that has only
					// been cleared returns _baseDate, 1900-01-01.
					case 40: return Convert.ToDateTime(paramSQLcbperiod[40].Value) ;
					case 41: return Convert.ToDecimal(paramSQLcbperiod[41].Value) ;
					case 42: return Convert.ToDecimal(paramSQLcbperiod[42].Value) ;
					case 43: return Convert.ToDecimal(paramSQLcbperiod[43].Value) ;
					case 44: return Convert.ToDecimal(paramSQLcbperiod[44].Value) ;
					case 45: return Convert.ToDecimal(paramSQLcbperiod[45].Value) ;
					case 46: return Convert.ToDateTime(paramSQLcbperiod[46].Value) ;
					case 47: return paramSQLcbperiod[47].Value.ToString().TrimEnd() ;
					// An out-of-range index returns an empty string instead of throwing, so
					// callers cannot tell it apart from a blank string column.
					default: return string.Empty;
				}
			}
		}
	}
}
