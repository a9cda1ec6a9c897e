/*
 * Wraps one SQL table, opened under the name "poprofil", as a single-record buffer of twenty
 * SqlParameter objects that typed properties and an integer indexer read and write. _tableNumber
 * stays 0 until Open stores the number returned by the shared SqlInterface, and every later Find,
 * Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal call passes that number along.
 * Find, Save and Reread copy the bool result of their SqlInterface call into _found and _status;
 * Reread checks _status before calling, and Found() exposes _found. Clear resets the buffer to
 * zeros, empty strings and 1900-01-01, while the date setters raise any value not later than
 * 1753-01-01 to that date.
 */
using Brarara;

using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Poprofil : AbstractTable
	{
		/// <summary>
		/// Shared instance taken by ref in the constructor; every data operation goes through it,
		/// and Contains and Ordinal also read its NexusFieldNames.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal bool _fileIsOpen;
		/// <summary>
		/// _found and _status are set together by Find, Save, Clear, Delete, ZeroFile and Close,
		/// while Open resets only _status; Reread uses _status as its guard.
		/// </summary>
		internal bool _found;
		internal bool _status;
		/// <summary>
		/// Holds the value returned by SqlOpenTable in Open and is 0 before that.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Nothing in this class assigns it, so FileStat reports whatever it holds, 0 by default.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that succeeds; a failed Find
		/// leaves it unchanged.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();

	//object type structures - REQUIRED FOR SQL INTERFACE
		internal SqlParameter[] paramSQLpoprofil = new SqlParameter[20];
			/// <summary>
			/// Clear writes this straight into both date slots, so it bypasses the 1753 floor that
			/// the setters apply.
			/// </summary>
			internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
			/// <summary>
			/// Floor for the date setters: a value not later than it is stored as this date, so
			/// DateTime.MinValue is stored as 1753-01-01 00:00:00.
			/// </summary>
			internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
	/// <summary>
	/// Returned by FileStat and used as the DataTable name in CreateDataTable; Open passes its own
	/// literal, so renaming this does not change the table that is opened.
	/// </summary>
	internal string _fileName = "poprofil";
		//meant for dbase files only.  do not fil in.
		internal int[] overlapFieldNumbers = new int[0];
		/// <summary>
		/// Builds the twenty parameters with their names, SQL types and VarChar sizes, then calls
		/// Clear so every Value is set before any getter calls ToString or Convert on it.
		/// </summary>
		public Poprofil(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLpoprofil[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLpoprofil[1] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
			paramSQLpoprofil[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLpoprofil[3] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
			paramSQLpoprofil[4] = new SqlParameter("@SUPP_SKU", SqlDbType.VarChar, 25);
			paramSQLpoprofil[5] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
			paramSQLpoprofil[6] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
			paramSQLpoprofil[7] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
			paramSQLpoprofil[8] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
			paramSQLpoprofil[9] = new SqlParameter("@OS_PRICE", SqlDbType.Decimal);
			paramSQLpoprofil[10] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
			paramSQLpoprofil[11] = new SqlParameter("@SUPP_SA_EXTRA", SqlDbType.VarChar, 1);
			paramSQLpoprofil[12] = new SqlParameter("@DATE_ADDED", SqlDbType.DateTime);
			paramSQLpoprofil[13] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLpoprofil[14] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLpoprofil[15] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLpoprofil[16] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLpoprofil[17] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
			paramSQLpoprofil[18] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
			paramSQLpoprofil[19] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			Clear();
		}
		/// <summary>
		/// Resets only the buffer and the two flags; _tableNumber, _openStatus and _fileIsOpen keep
		/// their values, so the table stays usable after a Clear.
		/// </summary>
		public override void Clear()
		{
			paramSQLpoprofil[0].Value = 0;
			paramSQLpoprofil[1].Value = string.Empty;
			paramSQLpoprofil[2].Value = 0;
			paramSQLpoprofil[3].Value = string.Empty;
			paramSQLpoprofil[4].Value = string.Empty;
			paramSQLpoprofil[5].Value = string.Empty;
			paramSQLpoprofil[6].Value = string.Empty;
			paramSQLpoprofil[7].Value = 0;
			paramSQLpoprofil[8].Value = 0;
			paramSQLpoprofil[9].Value = 0;
			paramSQLpoprofil[10].Value = 0;
			paramSQLpoprofil[11].Value = string.Empty;
			paramSQLpoprofil[12].Value = _baseDate;
			paramSQLpoprofil[13].Value = 0;
			paramSQLpoprofil[14].Value = 0;
			paramSQLpoprofil[15].Value = 0;
			paramSQLpoprofil[16].Value = 0;
			paramSQLpoprofil[17].Value = 0;
			paramSQLpoprofil[18].Value = _baseDate;
			paramSQLpoprofil[19].Value = string.Empty;
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Only resets state held in this object; it makes no SqlInterface call and leaves
		/// _tableNumber and the buffer values as they were.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Sends the current buffer and table number; whatever the call does, both flags end false
		/// afterwards, so Reread makes no call until a later Find or Save succeeds.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLpoprofil, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Each shorter FileDef overload fills the outputs it does not expose with throwaway locals
		/// and forwards to the seven-argument overload, so only that one holds the logic.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int e = 0;
			int x = 0;
			int y = 0;
			int z = 0;
			int aa = 0;
			string ab = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref e, ref x, ref y, ref z, ref aa, ref ab);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int e = 0;
			int x = 0;
			int y = 0;
			int z = 0;
			string aa = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref e, ref x, ref y, ref z, ref aa);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int e = 0;
			int x = 0;
			int y = 0;
			string z = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref e, ref x, ref y, ref z);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int e = 0;
			int x = 0;
			string y = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref e, ref x, ref y);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int e = 0;
			string x = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref e, ref x);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string e = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref e);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable always come back as 0, 1 and an empty string;
		/// the four row and column figures come from SqlGetTableStats for _tableNumber.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		/// <summary>
		/// Forwards with a discarded local for FileMode.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int e = 0;
			FileStat(ref Filename, ref OpenStatus, ref e);
		}
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// Passes the buffer by ref with relativeOperator and index unchanged; the bool result
		/// becomes _found, _status and the FOUND output alike.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLpoprofil, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found) _openStatus = 3;
			FOUND = _found;
		}
		/// <summary>
		/// Resets _status but not _found, so a Reread straight after Open makes no SqlInterface
		/// call.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("poprofil");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		public override void Relate()
		{
			//no relates found
		}
		/// <summary>
		/// With _status true, a false result clears both flags; with _status false no call is made
		/// and _status simply takes the current value of _found.
		/// </summary>
		public override void Reread()
		{
			if (_status) _found = SqlInterface.SqlReread(ref paramSQLpoprofil, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// The result of SqlPutRecord becomes both flags, so a Save that returns true lets a
		/// following Reread go ahead.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLpoprofil, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// Takes no table number and passes nothing from this object.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// After the truncate call both flags end false, _openStatus returns to 1 as after Open,
		/// and the buffer is cleared.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		#region Utilities
		/// <summary>
		/// Hands the whole buffer to Utilities to be added as a row to the given table.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpoprofil);
		}
		/// <summary>
		/// Looks the name up through SqlInterface.NexusFieldNames for _tableNumber with a count of
		/// 20; before Open that table number is 0.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpoprofil.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Builds a table named from _fileName out of the buffer's parameter definitions.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLpoprofil);
		}
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// MaxLength, Precision and Scale receive the parameter array rather than the table number,
		/// so they answer from the buffer definitions built in the constructor.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLpoprofil);
		}
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpoprofil.Length + overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLpoprofil);
		}
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLpoprofil);
		}
		public int TableNumber()
		{
			return _tableNumber;
		}



		#endregion

		#region Field Definition
		public int RECNUM
		{
			get { return System.Convert.ToInt32(paramSQLpoprofil[0].Value); }
			set { paramSQLpoprofil[0].Value = value; }
		}
		public string SUPPLIER
		{
			// String getters trim trailing spaces only, so a stored "AB  " reads back as "AB" and
			// leading spaces stay; setters store the value as given, with no length check here
			// against the VarChar size.
			get { return paramSQLpoprofil[1].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[1].Value = value; }
		}
		public decimal LINE_NO
		{
			// Numeric getters go through Convert, so a value put in through the indexer as a
			// string is converted on each read.
			get { return System.Convert.ToDecimal(paramSQLpoprofil[2].Value); }
			set { paramSQLpoprofil[2].Value = value; }
		}
		public string STOCK_CODE
		{
			get { return paramSQLpoprofil[3].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[3].Value = value; }
		}
		public string SUPP_SKU
		{
			get { return paramSQLpoprofil[4].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[4].Value = value; }
		}
		public string DISSECTION
		{
			get { return paramSQLpoprofil[5].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[5].Value = value; }
		}
		public string DESCRIPTION
		{
			get { return paramSQLpoprofil[6].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[6].Value = value; }
		}
		public decimal DECIMAL_PLACES
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[7].Value); }
			set { paramSQLpoprofil[7].Value = value; }
		}
		public decimal QUANTITY
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[8].Value); }
			set { paramSQLpoprofil[8].Value = value; }
		}
		public decimal OS_PRICE
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[9].Value); }
			set { paramSQLpoprofil[9].Value = value; }
		}
		public decimal DISCOUNT
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[10].Value); }
			set { paramSQLpoprofil[10].Value = value; }
		}
		public string SUPP_SA_EXTRA
		{
			get { return paramSQLpoprofil[11].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[11].Value = value; }
		}
		public DateTime DATE_ADDED
		{
			get { return System.Convert.ToDateTime(paramSQLpoprofil[12].Value); }
			// The comparison is strict, so a value equal to _sqlMinDate is replaced by the same
			// date and anything later is stored as given.
			set { paramSQLpoprofil[12].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public decimal EDIT_STATUS
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[13].Value); }
			set { paramSQLpoprofil[13].Value = value; }
		}
		public decimal SPARE_NUM_1
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[14].Value); }
			set { paramSQLpoprofil[14].Value = value; }
		}
		public decimal SPARE_NUM_2
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[15].Value); }
			set { paramSQLpoprofil[15].Value = value; }
		}
		public decimal SPARE_NUM_3
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[16].Value); }
			set { paramSQLpoprofil[16].Value = value; }
		}
		public decimal SPARE_NUM_4
		{
			get { return System.Convert.ToDecimal(paramSQLpoprofil[17].Value); }
			set { paramSQLpoprofil[17].Value = value; }
		}
		public DateTime SPARE_DATE
		{
			get { return System.Convert.ToDateTime(paramSQLpoprofil[18].Value); }
			// Same floor as DATE_ADDED: DateTime.MinValue is stored as 1753-01-01, later values
			// unchanged.
			set { paramSQLpoprofil[18].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}
		public string SPARE_STR
		{
			get { return paramSQLpoprofil[19].Value.ToString().TrimEnd(); }
			set { paramSQLpoprofil[19].Value = value; }
		}


		/// <summary>
		/// Each case converts its slot the same way as the matching property; an index outside 0 to
		/// 19, such as 20 or -1, returns an empty string instead of throwing.
		/// </summary>
		public object this[int index]
		{
            get
            {
				int x = index;
				switch (x)
				{
				case 0: return System.Convert.ToInt32(paramSQLpoprofil[0].Value);
				case 1: return paramSQLpoprofil[1].Value.ToString().TrimEnd();
				case 2: return System.Convert.ToDecimal(paramSQLpoprofil[2].Value);
				case 3: return paramSQLpoprofil[3].Value.ToString().TrimEnd();
				case 4: return paramSQLpoprofil[4].Value.ToString().TrimEnd();
				case 5: return paramSQLpoprofil[5].Value.ToString().TrimEnd();
				case 6: return paramSQLpoprofil[6].Value.ToString().TrimEnd();
				case 7: return System.Convert.ToDecimal(paramSQLpoprofil[7].Value);
				case 8: return System.Convert.ToDecimal(paramSQLpoprofil[8].Value);
				case 9: return System.Convert.ToDecimal(paramSQLpoprofil[9].Value);
				case 10: return System.Convert.ToDecimal(paramSQLpoprofil[10].Value);
				case 11: return paramSQLpoprofil[11].Value.ToString().TrimEnd();
				case 12: return System.Convert.ToDateTime(paramSQLpoprofil[12].Value);
				case 13: return System.Convert.ToDecimal(paramSQLpoprofil[13].Value);
				case 14: return System.Convert.ToDecimal(paramSQLpoprofil[14].Value);
				case 15: return System.Convert.ToDecimal(paramSQLpoprofil[15].Value);
				case 16: return System.Convert.ToDecimal(paramSQLpoprofil[16].Value);
				case 17: return System.Convert.ToDecimal(paramSQLpoprofil[17].Value);
				case 18: return System.Convert.ToDateTime(paramSQLpoprofil[18].Value);
				case 19: return paramSQLpoprofil[19].Value.ToString().TrimEnd();
				default: return string.Empty;
				}
                
            }
            // Only slots 12 and 18 pass through Convert.ToDateTime and the 1753 floor, so a value
            // that cannot be converted to a date throws there; other slots keep the object as
            // given, so a string put in slot 8 stays a string until QUANTITY or this[8] converts
            // it.
            set
            {
			int x = index;
			switch (x)
			{
				case 0: paramSQLpoprofil[0].Value = value; break;
				case 1: paramSQLpoprofil[1].Value = value; break;
				case 2: paramSQLpoprofil[2].Value = value; break;
				case 3: paramSQLpoprofil[3].Value = value; break;
				case 4: paramSQLpoprofil[4].Value = value; break;
				case 5: paramSQLpoprofil[5].Value = value; break;
				case 6: paramSQLpoprofil[6].Value = value; break;
				case 7: paramSQLpoprofil[7].Value = value; break;
				case 8: paramSQLpoprofil[8].Value = value; break;
				case 9: paramSQLpoprofil[9].Value = value; break;
				case 10: paramSQLpoprofil[10].Value = value; break;
				case 11: paramSQLpoprofil[11].Value = value; break;
				case 12: paramSQLpoprofil[12].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
				case 13: paramSQLpoprofil[13].Value = value; break;
				case 14: paramSQLpoprofil[14].Value = value; break;
				case 15: paramSQLpoprofil[15].Value = value; break;
				case 16: paramSQLpoprofil[16].Value = value; break;
				case 17: paramSQLpoprofil[17].Value = value; break;
				case 18: paramSQLpoprofil[18].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
				case 19: paramSQLpoprofil[19].Value = value; break;
				// Indexes outside 0 to 19 are ignored without error.
				default: break;
				}
                
            }
        }
		#endregion
	}
}
