/*
 * Represents one SQL table, opened under the name "etaxa", as a single in-memory row held in an
 * array of eleven SqlParameter objects whose values serve as the current record's fields. Typed
 * properties and an int indexer read and write those values. Find, Reread, Save and Delete hand
 * the whole array by reference to SqlInterface, together with the table number that Open obtains.
 * Open must run before the record and statistics calls, because it sets _tableNumber, which those
 * calls pass on. The _found and _status flags track whether the buffer matches a fetched or saved
 * record, and Clear resets the buffer before a new row is built.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;

namespace Brarara
{
	public class Etaxa : AbstractTable
	{
		/// <summary>
		/// Shared SQL access object passed in by the constructor; every database operation in this
		/// class is delegated to it.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal bool _fileIsOpen = false;
		/// <summary>
		/// Result of the last Find, Save or Reread; Found() reports it, and Clear, Close, Delete
		/// and ZeroFile reset it to false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only while the buffer is confirmed against a stored record; when it is false,
		/// Reread skips the database call.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable in Open; it keeps its default of 0 until Open runs.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Not set anywhere in this class; FileStat passes it through as FileMode.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Open-state code reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3
		/// once a Find succeeds.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Row buffer with one parameter per column, in the same index order as the indexer and the
		/// Fields properties; the same objects are reused for every read and write.
		/// </summary>
		internal SqlParameter[] paramSQLetaxa = new SqlParameter[11];
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "etaxa";
		/// <summary>
		/// Empty, so Contains and Ordinal count only the parameters as this table's fields: 11 + 0
		/// = 11.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		
		/// <summary>
		/// Builds the eleven typed parameters once, giving string columns their maximum lengths,
		/// then calls Clear. A new SqlParameter has a null Value, and the string getters call
		/// ToString on it, so without the Clear call those getters would throw.
		/// </summary>
		public Etaxa (ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLetaxa[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLetaxa[1] = new SqlParameter("@DOCNUMBER", SqlDbType.VarChar, 10);
			paramSQLetaxa[2] = new SqlParameter("@LINENUMBER", SqlDbType.Decimal);
			paramSQLetaxa[3] = new SqlParameter("@CUSTCODE", SqlDbType.VarChar, 10);
			paramSQLetaxa[4] = new SqlParameter("@STOCKCODE", SqlDbType.VarChar, 25);
			paramSQLetaxa[5] = new SqlParameter("@QTY", SqlDbType.Decimal);
			paramSQLetaxa[6] = new SqlParameter("@UNITPRICE", SqlDbType.Decimal);
			paramSQLetaxa[7] = new SqlParameter("@DISCPCNT", SqlDbType.Decimal);
			paramSQLetaxa[8] = new SqlParameter("@LINETAXTOTAL", SqlDbType.Decimal);
			paramSQLetaxa[9] = new SqlParameter("@STATUS", SqlDbType.VarChar, 1);
			paramSQLetaxa[10] = new SqlParameter("@ERRORDESC", SqlDbType.VarChar, 100);
			Clear();
		}
		//Clear a data row for next write
		public override void Clear()
		{
			paramSQLetaxa[0].Value = 0;
			paramSQLetaxa[1].Value = "";
			paramSQLetaxa[2].Value = 0;
			paramSQLetaxa[3].Value = "";
			paramSQLetaxa[4].Value = "";
			paramSQLetaxa[5].Value = 0;
			paramSQLetaxa[6].Value = 0;
			paramSQLetaxa[7].Value = 0;
			paramSQLetaxa[8].Value = 0;
			paramSQLetaxa[9].Value = "";
			paramSQLetaxa[10].Value = "";
			// Resetting the flags marks the buffer as no longer tied to a stored record, so Reread
			// will not fetch again until a Find or Save succeeds.
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Only resets local state; no SqlInterface call is made, and _tableNumber keeps its last
		/// value.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		
		/// <summary>
		/// Hands the whole current buffer to SqlDeleteRecord; the field values stay in the buffer
		/// afterwards, but both flags are cleared.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLetaxa, _tableNumber);
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// The shorter FileDef overloads fill the arguments they don't take with throwaway locals
		/// and forward to the seven-argument version, so callers receive only the values they ask
		/// for.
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
		/// Flags, FileVersion and CompressionTable are always set to 0, 1 and an empty string. Only
		/// the row count, maximum rows, column count and row length come from SqlGetTableStats for
		/// this table number.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = "";
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		
		/// <summary>
		/// Forwards to the three-argument form with a local that receives the file mode and then
		/// discards it.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// Filename is the fixed _fileName value "etaxa", not a path.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// relativeOperator and index go unchanged to SqlGetRecord, which receives the buffer by
		/// reference. A hit sets _openStatus to 3. A miss leaves _openStatus as it was but clears
		/// _status, so a following Reread makes no call.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLetaxa, _tableNumber, relativeOperator, index);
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
			// Stores the returned table number for all later calls; the row buffer is not cleared
			// here.
			_tableNumber = SqlInterface.SqlOpenTable("etaxa");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		/// <summary>
		/// Empty body: nothing related is loaded for this table.
		/// </summary>
		public override void Relate()
		{
			
		}
		/// <summary>
		/// Refreshes the buffer through SqlReread only when _status is true. Otherwise _status
		/// simply takes the current _found value without touching the database.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLetaxa, _tableNumber);
			}
			_status = _found;
		}
		//Saves the current data row to the data file at the current record position
		public override void Save()
		{
			// The SqlPutRecord result becomes both _found and _status, so after a successful save
			// Reread can refresh the same row.
			_found = SqlInterface.SqlPutRecord(ref paramSQLetaxa, _tableNumber);
			_status = _found;
		}
		
		public override void Unlock()
		{
			// Calls SqlUnlock with no table number.
			SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// Truncates the table, then resets the flags and the buffer. _found always ends false,
		/// whatever SqlTruncateTable returned, and _openStatus returns to 1 as after Open.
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
			// Passes the same parameter array that CreateDataTable uses, so both work with the
			// columns in the same order.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLetaxa);
		}
		//Indicates if the specified field exists in this table
		public bool Contains(string ColumnName)
		{
			// Looks the name up in the shared SqlInterface.NexusFieldNames under this table's
			// number, so it depends on Open having set _tableNumber; the field count passed is 11.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetaxa.Length+overlapFieldNumbers.Length);
		}
		//creates a DataTable with the columns of this table
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLetaxa);
		}
		//Indicates the result of the last Find in this table
		public bool Found()
		{
			return _found;
		}
		//Returns the length of the specified field
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLetaxa);
		}
		//Returns the relative position of the field in the row
		public int Ordinal(string ColumnName)
		{
			// Uses the same shared name list, table number and count of 11 as Contains.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetaxa.Length+overlapFieldNumbers.Length);
		}
		//Returns the total number of digits in the numeric field
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLetaxa);
		}
		//Returns the number of decimal places in the numeric field
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLetaxa);
		}
		//internal table number used by the SQLInterface to identify what table "owns" what field
		public int TableNumber()
		{
			return _tableNumber;
		}
#endregion
#region Fields
		/// <summary>
		/// Each property maps to one buffer slot by fixed index. Getters convert with Convert, so a
		/// value stored as another numeric type still comes back as the declared type, and string
		/// getters TrimEnd trailing padding, e.g. "A12   " becomes "A12". Setters store the value
		/// as given, with no length check here.
		/// </summary>
		public int RECNUM
		{
			get {return Convert.ToInt32(paramSQLetaxa[0].Value);}
			set {paramSQLetaxa[0].Value = value;}
		}
		public string DOCNUMBER
		{
			get {return paramSQLetaxa[1].Value.ToString().TrimEnd();}
			set {paramSQLetaxa[1].Value = value;}
		}
		public decimal LINENUMBER
		{
			get {return Convert.ToDecimal(paramSQLetaxa[2].Value);}
			set {paramSQLetaxa[2].Value = value;}
		}
		public string CUSTCODE
		{
			get {return paramSQLetaxa[3].Value.ToString().TrimEnd();}
			set {paramSQLetaxa[3].Value = value;}
		}
		public string STOCKCODE
		{
			get {return paramSQLetaxa[4].Value.ToString().TrimEnd();}
			set {paramSQLetaxa[4].Value = value;}
		}
		public decimal QTY
		{
			get {return Convert.ToDecimal(paramSQLetaxa[5].Value);}
			set {paramSQLetaxa[5].Value = value;}
		}
		public decimal UNITPRICE
		{
			get {return Convert.ToDecimal(paramSQLetaxa[6].Value);}
			set {paramSQLetaxa[6].Value = value;}
		}
		public decimal DISCPCNT
		{
			get {return Convert.ToDecimal(paramSQLetaxa[7].Value);}
			set {paramSQLetaxa[7].Value = value;}
		}
		public decimal LINETAXTOTAL
		{
			get {return Convert.ToDecimal(paramSQLetaxa[8].Value);}
			set {paramSQLetaxa[8].Value = value;}
		}
		public string STATUS
		{
			get {return paramSQLetaxa[9].Value.ToString().TrimEnd();}
			set {paramSQLetaxa[9].Value = value;}
		}
		public string ERRORDESC
		{
			get {return paramSQLetaxa[10].Value.ToString().TrimEnd();}
			set {paramSQLetaxa[10].Value = value;}
		}
		/// <summary>
		/// Index order matches the constructor, from 0 for RECNUM to 10 for ERRORDESC. The getter
		/// applies the same conversions as the named properties and returns an empty string for any
		/// other index.
		/// </summary>
		public Object this[ int index ]
		{
			get
			{
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLetaxa[0].Value);
					case 1:
						return paramSQLetaxa[1].Value.ToString().TrimEnd();
					case 2:
						return Convert.ToDecimal(paramSQLetaxa[2].Value);
					case 3:
						return paramSQLetaxa[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLetaxa[4].Value.ToString().TrimEnd();
					case 5:
						return Convert.ToDecimal(paramSQLetaxa[5].Value);
					case 6:
						return Convert.ToDecimal(paramSQLetaxa[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLetaxa[7].Value);
					case 8:
						return Convert.ToDecimal(paramSQLetaxa[8].Value);
					case 9:
						return paramSQLetaxa[9].Value.ToString().TrimEnd();
					case 10:
						return paramSQLetaxa[10].Value.ToString().TrimEnd();
					default:
						return "";
				}
			}
			// Stores the value as given, without conversion; an index outside 0 to 10 matches no
			// case and changes nothing.
			set
			{
				switch(index)
				{
					case 0:
						paramSQLetaxa[0].Value = value;
						break;
					case 1:
						paramSQLetaxa[1].Value = value;
						break;
					case 2:
						paramSQLetaxa[2].Value = value;
						break;
					case 3:
						paramSQLetaxa[3].Value = value;
						break;
					case 4:
						paramSQLetaxa[4].Value = value;
						break;
					case 5:
						paramSQLetaxa[5].Value = value;
						break;
					case 6:
						paramSQLetaxa[6].Value = value;
						break;
					case 7:
						paramSQLetaxa[7].Value = value;
						break;
					case 8:
						paramSQLetaxa[8].Value = value;
						break;
					case 9:
						paramSQLetaxa[9].Value = value;
						break;
					case 10:
						paramSQLetaxa[10].Value = value;
						break;
				}
			}
		}
#endregion
	}
}
