/*
 * Represents one SQL table, opened under the name "etaxb", as a single in-memory row held in an
 * array of nineteen SqlParameter objects whose values are the current record's fields. Named
 * properties and an int indexer read and write those values, converting on read. Open obtains the
 * table number from SqlInterface. Find, Reread, Save, Delete, FileDef and ZeroFile then pass that
 * number, and for record calls the whole parameter array by reference, back to SqlInterface, so
 * Open must come first. The _found and _status flags record whether the buffer matches a stored
 * row, and Clear resets values and flags before a new row is built.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;

namespace Brarara
{
	public class Etaxb : AbstractTable
	{
		/// <summary>
		/// Shared SQL access object received in the constructor; every database operation here goes
		/// through it.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal bool _fileIsOpen = false;
		/// <summary>
		/// Result of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
		/// ZeroFile set it to false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only while the buffer is confirmed against a stored record; Reread calls the
		/// database only when it is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable in Open; it is 0 until Open runs, and Close does not
		/// reset it.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Not set anywhere in this class; FileStat reports whatever it holds.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Open-state code returned by FileStat: 0 after Close, 1 after Open or ZeroFile, 3 after a
		/// successful Find.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Row buffer of nineteen parameters in fixed column order; the indexer and the Fields
		/// properties use the same indexes, and the objects are reused for every operation.
		/// </summary>
		internal SqlParameter[] paramSQLetaxb = new SqlParameter[19];
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "etaxb";
		/// <summary>
		/// Empty, so the field count given to Contains and Ordinal is 19 + 0 = 19.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		
		/// <summary>
		/// Creates each parameter once with its SQL type and, for strings, its maximum length; for
		/// example TAXID and STATE allow 5 characters, and AMOUNT_OVERRIDE and QTY_OVERRIDE_F allow
		/// 1. Clear then replaces the null initial values, which the string getters could not call
		/// ToString on.
		/// </summary>
		public Etaxb (ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLetaxb[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLetaxb[1] = new SqlParameter("@DOCNUMBER", SqlDbType.VarChar, 10);
			paramSQLetaxb[2] = new SqlParameter("@LINENUMBER", SqlDbType.Decimal);
			paramSQLetaxb[3] = new SqlParameter("@TAXID", SqlDbType.VarChar, 5);
			paramSQLetaxb[4] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 2);
			paramSQLetaxb[5] = new SqlParameter("@CODE", SqlDbType.VarChar, 20);
			paramSQLetaxb[6] = new SqlParameter("@LINE", SqlDbType.Decimal);
			paramSQLetaxb[7] = new SqlParameter("@TAX_INDEX_NO", SqlDbType.Decimal);
			paramSQLetaxb[8] = new SqlParameter("@STATE", SqlDbType.VarChar, 5);
			paramSQLetaxb[9] = new SqlParameter("@SUFFIX", SqlDbType.VarChar, 2);
			paramSQLetaxb[10] = new SqlParameter("@TAX_CODE", SqlDbType.Decimal);
			paramSQLetaxb[11] = new SqlParameter("@RATE_VAL", SqlDbType.Decimal);
			paramSQLetaxb[12] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
			paramSQLetaxb[13] = new SqlParameter("@PRICE", SqlDbType.Decimal);
			paramSQLetaxb[14] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
			paramSQLetaxb[15] = new SqlParameter("@NR_AMOUNT", SqlDbType.Decimal);
			paramSQLetaxb[16] = new SqlParameter("@AMOUNT_OVERRIDE", SqlDbType.VarChar, 1);
			paramSQLetaxb[17] = new SqlParameter("@QTY_OVERRIDE_F", SqlDbType.VarChar, 1);
			paramSQLetaxb[18] = new SqlParameter("@QTY_OVERRIDE", SqlDbType.Decimal);
			Clear();
		}
		//Clear a data row for next write
		public override void Clear()
		{
			paramSQLetaxb[0].Value = 0;
			paramSQLetaxb[1].Value = "";
			paramSQLetaxb[2].Value = 0;
			paramSQLetaxb[3].Value = "";
			paramSQLetaxb[4].Value = "";
			paramSQLetaxb[5].Value = "";
			paramSQLetaxb[6].Value = 0;
			paramSQLetaxb[7].Value = 0;
			paramSQLetaxb[8].Value = "";
			paramSQLetaxb[9].Value = "";
			paramSQLetaxb[10].Value = 0;
			paramSQLetaxb[11].Value = 0;
			paramSQLetaxb[12].Value = 0;
			paramSQLetaxb[13].Value = 0;
			paramSQLetaxb[14].Value = 0;
			paramSQLetaxb[15].Value = 0;
			paramSQLetaxb[16].Value = "";
			paramSQLetaxb[17].Value = "";
			paramSQLetaxb[18].Value = 0;
			// Clearing the flags detaches the buffer from any stored record, so Reread will not
			// fetch again until a Find or Save succeeds.
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Resets local flags and the open state only; no SqlInterface call is made.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		
		/// <summary>
		/// Sends the whole buffer to SqlDeleteRecord; the values remain in the buffer afterwards,
		/// but both flags become false.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLetaxb, _tableNumber);
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Each shorter FileDef overload supplies throwaway locals for the arguments it lacks and
		/// forwards to the seven-argument version; the caller sees only its own ref arguments
		/// updated.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = "";
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = "";
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = "";
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = "";
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = "";
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = "";
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		
		/// <summary>
		/// Flags, FileVersion and CompressionTable always come back as 0, 1 and an empty string.
		/// The row count, maximum rows, column count and row length are filled by SqlGetTableStats
		/// for this table number.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = "";
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		
		/// <summary>
		/// Forwards with a local FileMode that is dropped after the call.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// Filename is always "etaxb" from _fileName, never a path.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// Forwards relativeOperator and index unchanged to SqlGetRecord with the buffer by
		/// reference. On a hit, _openStatus becomes 3. On a miss, _openStatus is left alone while
		/// _found and _status both become false, and FOUND receives the same result.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLetaxb, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}
		//Opens the table through the SQL interface
		public override void Open()
		{
			// Saves the returned number for all later table calls; the buffer's values are kept.
			_tableNumber = SqlInterface.SqlOpenTable("etaxb");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		/// <summary>
		/// Empty body: no related records are loaded for this table.
		/// </summary>
		public override void Relate()
		{
			
		}
		/// <summary>
		/// Fetches through SqlReread only if _status is true. When it is false, _status is just set
		/// to _found, so after Clear, Delete or a failed Find the call does nothing.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLetaxb, _tableNumber);
			}
			_status = _found;
		}
		//Saves the current data row to the data file at the current record position
		public override void Save()
		{
			// The SqlPutRecord result sets both _found and _status, so a successful save lets a
			// following Reread refresh the row.
			_found = SqlInterface.SqlPutRecord(ref paramSQLetaxb, _tableNumber);
			_status = _found;
		}
		
		public override void Unlock()
		{
			// Calls SqlUnlock without passing this table's number.
			SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// Empties the table through SqlTruncateTable, then forces _found and _status to false
		/// whatever the call returned, sets _openStatus back to 1 and clears the buffer.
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
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Uses the same parameter array as CreateDataTable, so values and columns line up in
			// the same order.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLetaxb);
		}
		//Indicates if the specified field exists in this table
		public bool Contains(string ColumnName)
		{
			// Searches the shared SqlInterface.NexusFieldNames under _tableNumber, so the answer
			// depends on Open having run; 19 fields are counted for this table.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetaxb.Length+overlapFieldNumbers.Length);
		}
		//creates a DataTable with the columns of this table
		public DataTable CreateDataTable()
		{
			// Builds the DataTable from the parameter array and names it after _fileName.
			return Utilities.CreateDataTable(_fileName, ref paramSQLetaxb);
		}
		//Indicates the result of the last Find in this table
		public bool Found()
		{
			return _found;
		}
		//Returns the length of the specified field
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLetaxb);
		}
		//Returns the relative position of the field in the row
		public int Ordinal(string ColumnName)
		{
			// Uses the same shared name list, table number and field count of 19 as Contains.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetaxb.Length+overlapFieldNumbers.Length);
		}
		//Returns the total number of digits in the numeric field
		public int Precision(string ColumnName)
		{
			// Reads the numeric properties from the parameter object itself rather than from the
			// database.
			return Utilities.Precision(ColumnName, ref paramSQLetaxb);
		}
		//Returns the number of decimal places in the numeric field
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLetaxb);
		}
		//internal table number used by the SQLInterface to identify what table "owns" what field
		public int TableNumber()
		{
			return _tableNumber;
		}
#endregion
#region Fields
		/// <summary>
		/// Each property reads or writes one fixed buffer slot. Numeric getters use Convert.ToInt32
		/// or Convert.ToDecimal, so a value stored as another numeric type still returns as
		/// declared. String getters TrimEnd trailing spaces, e.g. "NY   " becomes "NY". Setters
		/// store the value as given, without length checks.
		/// </summary>
		public int RECNUM
		{
			get {return Convert.ToInt32(paramSQLetaxb[0].Value);}
			set {paramSQLetaxb[0].Value = value;}
		}
		public string DOCNUMBER
		{
			get {return paramSQLetaxb[1].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[1].Value = value;}
		}
		public decimal LINENUMBER
		{
			get {return Convert.ToDecimal(paramSQLetaxb[2].Value);}
			set {paramSQLetaxb[2].Value = value;}
		}
		public string TAXID
		{
			get {return paramSQLetaxb[3].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[3].Value = value;}
		}
		public string TRAN_TYPE
		{
			get {return paramSQLetaxb[4].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[4].Value = value;}
		}
		public string CODE
		{
			get {return paramSQLetaxb[5].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[5].Value = value;}
		}
		public decimal LINE
		{
			get {return Convert.ToDecimal(paramSQLetaxb[6].Value);}
			set {paramSQLetaxb[6].Value = value;}
		}
		public decimal TAX_INDEX_NO
		{
			get {return Convert.ToDecimal(paramSQLetaxb[7].Value);}
			set {paramSQLetaxb[7].Value = value;}
		}
		public string STATE
		{
			get {return paramSQLetaxb[8].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[8].Value = value;}
		}
		public string SUFFIX
		{
			get {return paramSQLetaxb[9].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[9].Value = value;}
		}
		public decimal TAX_CODE
		{
			get {return Convert.ToDecimal(paramSQLetaxb[10].Value);}
			set {paramSQLetaxb[10].Value = value;}
		}
		public decimal RATE_VAL
		{
			get {return Convert.ToDecimal(paramSQLetaxb[11].Value);}
			set {paramSQLetaxb[11].Value = value;}
		}
		public decimal PRICE_CODE
		{
			get {return Convert.ToDecimal(paramSQLetaxb[12].Value);}
			set {paramSQLetaxb[12].Value = value;}
		}
		public decimal PRICE
		{
			get {return Convert.ToDecimal(paramSQLetaxb[13].Value);}
			set {paramSQLetaxb[13].Value = value;}
		}
		public decimal AMOUNT
		{
			get {return Convert.ToDecimal(paramSQLetaxb[14].Value);}
			set {paramSQLetaxb[14].Value = value;}
		}
		public decimal NR_AMOUNT
		{
			get {return Convert.ToDecimal(paramSQLetaxb[15].Value);}
			set {paramSQLetaxb[15].Value = value;}
		}
		public string AMOUNT_OVERRIDE
		{
			get {return paramSQLetaxb[16].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[16].Value = value;}
		}
		public string QTY_OVERRIDE_F
		{
			get {return paramSQLetaxb[17].Value.ToString().TrimEnd();}
			set {paramSQLetaxb[17].Value = value;}
		}
		public decimal QTY_OVERRIDE
		{
			get {return Convert.ToDecimal(paramSQLetaxb[18].Value);}
			set {paramSQLetaxb[18].Value = value;}
		}
		/// <summary>
		/// Positions follow the constructor, from 0 for RECNUM to 18 for QTY_OVERRIDE. Each case
		/// returns the same conversion as the matching property, and any other index yields an
		/// empty string rather than an exception.
		/// </summary>
		public Object this[ int index ]
		{
			get
			{
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLetaxb[0].Value);
					case 1:
						return paramSQLetaxb[1].Value.ToString().TrimEnd();
					case 2:
						return Convert.ToDecimal(paramSQLetaxb[2].Value);
					case 3:
						return paramSQLetaxb[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLetaxb[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLetaxb[5].Value.ToString().TrimEnd();
					case 6:
						return Convert.ToDecimal(paramSQLetaxb[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLetaxb[7].Value);
					case 8:
						return paramSQLetaxb[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLetaxb[9].Value.ToString().TrimEnd();
					case 10:
						return Convert.ToDecimal(paramSQLetaxb[10].Value);
					case 11:
						return Convert.ToDecimal(paramSQLetaxb[11].Value);
					case 12:
						return Convert.ToDecimal(paramSQLetaxb[12].Value);
					case 13:
						return Convert.ToDecimal(paramSQLetaxb[13].Value);
					case 14:
						return Convert.ToDecimal(paramSQLetaxb[14].Value);
					case 15:
						return Convert.ToDecimal(paramSQLetaxb[15].Value);
					case 16:
						return paramSQLetaxb[16].Value.ToString().TrimEnd();
					case 17:
						return paramSQLetaxb[17].Value.ToString().TrimEnd();
					case 18:
						return Convert.ToDecimal(paramSQLetaxb[18].Value);
					default:
						return "";
				}
			}
			// Stores the value unconverted into the matching slot, so the caller's runtime type is
			// what SqlInterface receives. Indexes outside 0 to 18 fall through every case and
			// leave the buffer unchanged.
			set
			{
				switch(index)
				{
					case 0:
						paramSQLetaxb[0].Value = value;
						break;
					case 1:
						paramSQLetaxb[1].Value = value;
						break;
					case 2:
						paramSQLetaxb[2].Value = value;
						break;
					case 3:
						paramSQLetaxb[3].Value = value;
						break;
					case 4:
						paramSQLetaxb[4].Value = value;
						break;
					case 5:
						paramSQLetaxb[5].Value = value;
						break;
					case 6:
						paramSQLetaxb[6].Value = value;
						break;
					case 7:
						paramSQLetaxb[7].Value = value;
						break;
					case 8:
						paramSQLetaxb[8].Value = value;
						break;
					case 9:
						paramSQLetaxb[9].Value = value;
						break;
					case 10:
						paramSQLetaxb[10].Value = value;
						break;
					case 11:
						paramSQLetaxb[11].Value = value;
						break;
					case 12:
						paramSQLetaxb[12].Value = value;
						break;
					case 13:
						paramSQLetaxb[13].Value = value;
						break;
					case 14:
						paramSQLetaxb[14].Value = value;
						break;
					case 15:
						paramSQLetaxb[15].Value = value;
						break;
					case 16:
						paramSQLetaxb[16].Value = value;
						break;
					case 17:
						paramSQLetaxb[17].Value = value;
						break;
					// The last case, 18, covers the final parameter, so the switch stays in step
					// with the nineteen-element array.
					case 18:
						paramSQLetaxb[18].Value = value;
						break;
				}
			}
		}
#endregion
	}
}
