/*
 * Holds one row of the apcoment table as a fixed array of 19 SqlParameter objects and moves that
 * row to and from the database through a shared SqlInterface. The constructor builds the
 * parameters and clears them. Open then obtains the table number that every later table call
 * passes along. Find, Save, Reread, Delete and ZeroFile hand the whole parameter array by ref to
 * SqlInterface, and each boolean result sets the _found and _status flags that Found and Reread
 * rely on. Typed properties and an integer indexer read and write the parameter Values directly,
 * trimming strings on read and raising early dates to _sqlMinDate on write.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	/// <summary>
	/// One instance is one cursor over the table: the parameter array is both the current record
	/// buffer and the argument list for every SqlInterface call, so reads and writes through the
	/// properties take effect on the next Save, Find or Delete.
	/// </summary>
	public class Apcoment : AbstractTable
	{

		/// <summary>
		/// Supplied by the constructor and used by every table operation; Contains and Ordinal also
		/// read its NexusFieldNames.
		/// </summary>
		internal SqlInterface SqlInterface;

		/// <summary>
		/// Set by Open and cleared by Close; nothing in this class reads it before a table call.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Reread or Save; Delete, Clear, Close and ZeroFile reset it to
		/// false, and Found returns it.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Gate for Reread: only when true does Reread go back to the database, so it must reflect
		/// a successful Find or Save.
		/// </summary>
		internal bool _status;

		/// <summary>
		/// Zero until Open assigns it from SqlOpenTable, so Open must run before Find, Save,
		/// Delete, Reread, ZeroFile or FileDef.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Holds a DbOpenState value converted through Int16; FileStat reports it.
		/// </summary>
		internal int _openStatus;

		internal Utilities Utilities = new Utilities();

		/// <summary>
		/// The slot order here is a contract shared by the constructor, Clear, every property and
		/// both indexer branches; moving a slot means changing all of them together.
		/// </summary>
		internal SqlParameter[] paramSQLapcoment = new SqlParameter[19];

		/// <summary>
		/// Default value Clear puts into every DateTime slot.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Floor for every date setter; later than _baseDate? No, earlier, so a cleared date of
		/// _baseDate stays above the floor.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		internal string _fileName = "apcoment";
		/// <summary>
		/// Empty, so Contains and Ordinal pass a column count of 19 + 0 = 19.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0] ;
		
		/// <summary>
		/// Builds all 19 parameters with their SQL types and sizes, then calls Clear so no slot
		/// holds a null Value when a getter first calls ToString or Convert on it.
		/// </summary>
		public Apcoment(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			paramSQLapcoment[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLapcoment[1] = new SqlParameter("@REC_TYPE", SqlDbType.VarChar,1);
			paramSQLapcoment[2] = new SqlParameter("@CREDITOR", SqlDbType.VarChar,10);
			paramSQLapcoment[3] = new SqlParameter("@DATE", SqlDbType.DateTime);
			paramSQLapcoment[4] = new SqlParameter("@CREATED_BY", SqlDbType.VarChar,10);
			paramSQLapcoment[5] = new SqlParameter("@DATE_UPDATED", SqlDbType.DateTime);
			paramSQLapcoment[6] = new SqlParameter("@UPDATED_BY", SqlDbType.VarChar,10);
			paramSQLapcoment[7] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLapcoment[8] = new SqlParameter("@COMMENTTXT", SqlDbType.VarChar,80);
			paramSQLapcoment[9] = new SqlParameter("@COMMENT", SqlDbType.Text);
			paramSQLapcoment[10] = new SqlParameter("@FOLLOW_DATE", SqlDbType.DateTime);
			paramSQLapcoment[11] = new SqlParameter("@EXPIRATION_DATE", SqlDbType.DateTime);
			paramSQLapcoment[12] = new SqlParameter("@USAGE", SqlDbType.VarChar,10);
			paramSQLapcoment[13] = new SqlParameter("@SPARE_NUM", SqlDbType.Decimal);
			paramSQLapcoment[14] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
			paramSQLapcoment[15] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,76);
			paramSQLapcoment[16] = new SqlParameter("@INUSE", SqlDbType.VarChar,10);
			paramSQLapcoment[17] = new SqlParameter("@INUSEWS", SqlDbType.VarChar,30);
			paramSQLapcoment[18] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			Clear() ;
		}	
	
		/// <summary>
		/// Resets the buffer to neutral values: 0 for numbers, empty for strings, _baseDate for
		/// dates. Dates are assigned directly rather than through the property setters, so the
		/// _sqlMinDate floor is not applied here.
		/// </summary>
		public override void Clear()
		{
			paramSQLapcoment[0].Value = 0;
			paramSQLapcoment[1].Value = string.Empty;
			paramSQLapcoment[2].Value = string.Empty;
			paramSQLapcoment[3].Value = _baseDate;
			paramSQLapcoment[4].Value = string.Empty;
			paramSQLapcoment[5].Value = _baseDate;
			paramSQLapcoment[6].Value = string.Empty;
			paramSQLapcoment[7].Value = 0;
			paramSQLapcoment[8].Value = string.Empty;
			paramSQLapcoment[9].Value = string.Empty;
			paramSQLapcoment[10].Value = _baseDate;
			paramSQLapcoment[11].Value = _baseDate;
			paramSQLapcoment[12].Value = string.Empty;
			paramSQLapcoment[13].Value = 0;
			paramSQLapcoment[14].Value = _baseDate;
			paramSQLapcoment[15].Value = string.Empty;
			paramSQLapcoment[16].Value = string.Empty;
			paramSQLapcoment[17].Value = string.Empty;
			paramSQLapcoment[18].Value = 0;
			_status = false ;
			_found = false ;
		}

		/// <summary>
		/// Only resets local state; no SqlInterface call is made and the parameter values are kept.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;			
			_fileIsOpen = false;
			_openStatus = Convert.ToInt16(DbOpenState.DbOpenNothing);
		}

		/// <summary>
		/// Deletes using whatever values are in the buffer, which still hold the deleted record
		/// afterwards; only the flags are reset, so a later Reread does nothing.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLapcoment, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// This overload and the five below each fill local placeholders and forward to the
		/// seven-argument form, which overwrites Flags, FileVersion and CompressionTable anyway.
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
		/// Flags, FileVersion and CompressionTable get fixed values (0, 1, empty) whatever the
		/// caller passed in; only the four row and column figures come from SqlGetTableStats.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Discards the mode and reports the name and open state.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Filename is always "apcoment"; OpenStatus is whatever Open, Find, Close or ZeroFile last
		/// stored.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index are passed straight to SqlGetRecord with the buffer, so the
		/// lookup is driven by the key values already in the parameters.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLapcoment, _tableNumber, relativeOperator, index);
			// Keeping _status equal to _found lets a successful Find enable Reread.
			_status = _found;
			// On a miss the open state is left as it was, such as sequential after Open, rather
			// than being switched to relative.
			if (_found)
				_openStatus = Convert.ToInt16(DbOpenState.DbOpenRelative);
			FOUND = _found;
		}

		/// <summary>
		/// Resets _status but not _found or the buffer, so values set before Open survive.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable(_fileName);
			_fileIsOpen = true;
			_status = false ;
			_openStatus = Convert.ToInt16(DbOpenState.DbOpenSequential);
        }

		public override void Relate()
		{
		}

		/// <summary>
		/// When _status is false, for example after Delete or a failed Find, no database call is
		/// made and _status simply takes the current _found.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLapcoment, _tableNumber);
			}
			_status = _found;
		}

		/// <summary>
		/// The return value of SqlPutRecord becomes both flags, so a failed save also disables
		/// Reread.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLapcoment, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Delegates to SqlInterface with no table number, so the unlock is not tied to this table
		/// by any argument here.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the table, then clears flags and buffer so no leftover record is saved back; the
		/// open state returns to sequential.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = Convert.ToInt16(DbOpenState.DbOpenSequential);
			Clear();
		}


		//*******************C# complimentary functions**********************

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Appends the current buffer values as a row of the given table, whose columns are
			// expected to match the layout from CreateDataTable.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLapcoment);
		}

		public bool Contains(string ColumnName)
		{
			// Column lookup goes through SqlInterface field names for this table number, so it
			// depends on Open having set _tableNumber.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapcoment.Length + overlapFieldNumbers.Length);
		}

		public DataTable CreateDataTable()
		{
			// Builds column definitions from the parameter array under the name "apcoment".
			return Utilities.CreateDataTable(_fileName, ref paramSQLapcoment);
		}

		public bool Found()
		{
			return _found ;
		}

		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLapcoment);
		}

		public int Ordinal(string ColumnName)
		{
			// Uses the same name list and count of 19 as Contains.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapcoment.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLapcoment);
		}

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLapcoment);
		}

		public int TableNumber()
		{
			return _tableNumber;
		}

		//*************************************************************************
		//* Column : 0              RECNUM
		//*  U32                  
		//*************************************************************************
		public int RECNUM
		{
			// Convert.ToInt32 accepts whatever numeric object the database call left in the slot,
			// not only an int.
			get { return Convert.ToInt32(paramSQLapcoment[0].Value); }
			set { paramSQLapcoment[0].Value = value; }
		}

		//*************************************************************************
		//* Column : 4              REC_TYPE
		//*  U8Z                  
		//*************************************************************************
		public string REC_TYPE
		{
			// TrimEnd strips trailing blanks on every read, so a value set as "A " reads back as
			// "A"; the setter stores it untrimmed.
			get { return paramSQLapcoment[1].Value.ToString().TrimEnd();  }
			set { paramSQLapcoment[1].Value = value; }
		}

		//*************************************************************************
		//* Column : 5              CREDITOR
		//*  U8Z                  
		//*************************************************************************
		public string CREDITOR
		{
			get { return paramSQLapcoment[2].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[2].Value = value; }
		}

		//*************************************************************************
		//* Column : 15             DATE
		//*  DTE                  
		//*************************************************************************
		public DateTime DATE
		{
			get { return Convert.ToDateTime(paramSQLapcoment[3].Value); }
			// A date not later than _sqlMinDate is replaced by _sqlMinDate; DateTime.MinValue, for
			// instance, is stored as _sqlMinDate, while _baseDate passes through unchanged.
			set { paramSQLapcoment[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		//*************************************************************************
		//* Column : 19             CREATED_BY
		//*  U8Z                  
		//*************************************************************************
		public string CREATED_BY
		{
			get { return paramSQLapcoment[4].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[4].Value = value; }
		}

		//*************************************************************************
		//* Column : 29             DATE_UPDATED
		//*  DTE                  
		//*************************************************************************
		public DateTime DATE_UPDATED
		{
			get { return Convert.ToDateTime(paramSQLapcoment[5].Value); }
			set { paramSQLapcoment[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		//*************************************************************************
		//* Column : 33             UPDATED_BY
		//*  U8Z                  
		//*************************************************************************
		public string UPDATED_BY
		{
			get { return paramSQLapcoment[6].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[6].Value = value; }
		}

		//*************************************************************************
		//* Column : 43             LINE_NO
		//*  U16                  
		//*************************************************************************
		public decimal LINE_NO
		{
			// Stored as decimal although the header marks the source type as U16; no range check
			// is applied.
			get { return Convert.ToDecimal(paramSQLapcoment[7].Value); }
			set { paramSQLapcoment[7].Value = value; }
		}

		//*************************************************************************
		//* Column : 53             COMMENTTXT
		//*  U8Z                  
		//*************************************************************************
		public string COMMENTTXT
		{
			get { return paramSQLapcoment[8].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[8].Value = value; }
		}

		//*************************************************************************
		//* Column : 133            COMMENT
		//*  U32                  
		//*************************************************************************
		public string COMMENT
		{
			// Slot 9 is declared as Text, unlike COMMENTTXT which is VarChar of 80.
			get { return paramSQLapcoment[9].Value.ToString().TrimEnd(); }
			set { paramSQLapcoment[9].Value = value; }
		}

		//*************************************************************************
		//* Column : 137            FOLLOW_DATE
		//*  DTE                  
		//*************************************************************************
		public DateTime FOLLOW_DATE
		{
			get { return Convert.ToDateTime(paramSQLapcoment[10].Value); }
			set { paramSQLapcoment[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		//*************************************************************************
		//* Column : 141            EXPIRATION_DATE
		//*  DTE                  
		//*************************************************************************
		public DateTime EXPIRATION_DATE
		{
			get { return Convert.ToDateTime(paramSQLapcoment[11].Value); }
			set { paramSQLapcoment[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		//*************************************************************************
		//* Column : 145            USAGE
		//*  U8Z                  
		//*************************************************************************
		public string USAGE
		{
			get { return paramSQLapcoment[12].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[12].Value = value; }
		}

		//*************************************************************************
		//* Column : 155            SPARE_NUM
		//*  U16                  
		//*************************************************************************
		public decimal SPARE_NUM
		{
			get { return Convert.ToDecimal(paramSQLapcoment[13].Value); }
			set { paramSQLapcoment[13].Value = value; }
		}

		//*************************************************************************
		//* Column : 165            SPARE_DATE
		//*  DTE                  
		//*************************************************************************
		public DateTime SPARE_DATE
		{
			get { return Convert.ToDateTime(paramSQLapcoment[14].Value); }
			set { paramSQLapcoment[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		//*************************************************************************
		//* Column : 169            SPARE_STR
		//*  CSTR                 
		//*************************************************************************
		public string SPARE_STR
		{
			get { return paramSQLapcoment[15].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[15].Value = value; }
		}

		//*************************************************************************
		//* Column : 245            INUSE
		//*  CSTR                 
		//*************************************************************************
		public string INUSE
		{
			get { return paramSQLapcoment[16].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[16].Value = value; }
		}

		//*************************************************************************
		//* Column : 255            INUSEWS
		//*  CSTR                 
		//*************************************************************************
		public string INUSEWS
		{
			get { return paramSQLapcoment[17].Value.ToString().TrimEnd() ; }
			set { paramSQLapcoment[17].Value = value; }
		}

		//*************************************************************************
		//* Column : 275            EDIT_STATUS
		//*  SPARE                
		//*************************************************************************
		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLapcoment[18].Value); }
			set { paramSQLapcoment[18].Value = value; }
		}

		/// <summary>
		/// Index is the array slot, not the Column number in the property headers: REC_TYPE is
		/// index 1 here but Column 4 above.
		/// </summary>
		public object this[int index]
		{
			get
			{
				// Each case returns the same converted and trimmed value as the matching typed
				// property, boxed as object.
				switch (index)
				{
					case 0:
						return Convert.ToInt32(paramSQLapcoment[0].Value);
					
					case 1:
						return paramSQLapcoment[1].Value.ToString().TrimEnd() ;
					
					case 2:
						return paramSQLapcoment[2].Value.ToString().TrimEnd() ;
					
					case 3:
						return Convert.ToDateTime(paramSQLapcoment[3].Value);
					
					case 4:
						return paramSQLapcoment[4].Value.ToString().TrimEnd() ;
					
					case 5:
						return Convert.ToDateTime(paramSQLapcoment[5].Value);
					
					case 6:
						return paramSQLapcoment[6].Value.ToString().TrimEnd() ;
					
					case 7:
						return Convert.ToDecimal(paramSQLapcoment[7].Value);
					
					case 8:
						return paramSQLapcoment[8].Value.ToString().TrimEnd() ;
					
					case 9:
						return paramSQLapcoment[9].Value.ToString().TrimEnd() ;
					
					case 10:
						return Convert.ToDateTime(paramSQLapcoment[10].Value);
					
					case 11:
						return Convert.ToDateTime(paramSQLapcoment[11].Value);
					
					case 12:
						return paramSQLapcoment[12].Value.ToString().TrimEnd() ;
					
					case 13:
						return Convert.ToDecimal(paramSQLapcoment[13].Value);
					
					case 14:
						return Convert.ToDateTime(paramSQLapcoment[14].Value);
					
					case 15:
						return paramSQLapcoment[15].Value.ToString().TrimEnd() ;
					
					case 16:
						return paramSQLapcoment[16].Value.ToString().TrimEnd() ;
					
					case 17:
						return paramSQLapcoment[17].Value.ToString().TrimEnd() ;
					
					case 18:
						return Convert.ToDecimal(paramSQLapcoment[18].Value);
					
					// Any index outside 0 to 18 yields an empty string instead of throwing.
					default:
						return string.Empty;
				}
			}
			// The value is stored as the object given, without conversion to the column type; an
			// out-of-range index matches no case and is ignored.
			set
			{
				switch (index)
				{
					case 0:
						paramSQLapcoment[0].Value = value;
						break;
					
					case 1:
						paramSQLapcoment[1].Value = value;
						break;
					
					case 2:
						paramSQLapcoment[2].Value = value;
						break;
					
					case 3:
						// Convert.ToDateTime only picks the branch: the original object, such as a
						// string, is stored when later than _sqlMinDate, while a null object
						// converts to DateTime.MinValue and stores _sqlMinDate.
						paramSQLapcoment[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					
					case 4:
						paramSQLapcoment[4].Value = value;
						break;
					
					case 5:
						paramSQLapcoment[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					
					case 6:
						paramSQLapcoment[6].Value = value;
						break;
					
					case 7:
						paramSQLapcoment[7].Value = value;
						break;
					
					case 8:
						paramSQLapcoment[8].Value = value;
						break;
					
					case 9:
						paramSQLapcoment[9].Value = value;
						break;
					
					case 10:
						paramSQLapcoment[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					
					case 11:
						paramSQLapcoment[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					
					case 12:
						paramSQLapcoment[12].Value = value;
						break;
					
					case 13:
						paramSQLapcoment[13].Value = value;
						break;
					
					case 14:
						paramSQLapcoment[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
						break;
					
					case 15:
						paramSQLapcoment[15].Value = value;
						break;
					
					case 16:
						paramSQLapcoment[16].Value = value;
						break;
					
					case 17:
						paramSQLapcoment[17].Value = value;
						break;
					
					// EDIT_STATUS is stored without conversion, so a non-numeric object would
					// surface only when the getter calls Convert.ToDecimal.
					case 18:
						paramSQLapcoment[18].Value = value;
						break;
					
				}
			}
		}
	}
}
