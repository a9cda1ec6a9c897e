using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
	public class Prsdet : AbstractTable
	{
		
/// <summary>
/// We have a base Date referece point for Pervasive SQL
/// </summary>
internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
internal string _fileName = "prsdet";
internal SqlInterface SqlInterface;
internal Utilities Utilities = new Utilities();
internal int[] overlapFieldNumbers = new int[0];
/// <summary>
/// Slot order is the column order: Clear, the typed properties, the indexer and the data-table
/// helpers all address columns by these positions, so inserting or reordering a slot shifts every
/// column after it.
/// </summary>
internal SqlParameter[] paramSQLprsdet = new SqlParameter[12];
internal bool _fileIsOpen;
internal bool _found;
internal bool _status;
internal int _tableNumber;
internal int _fileMode;
internal int _openStatus;
	
	
		/// <summary>
		/// The Prsdet constructor accepts a reference to the SQL Interface, 
		/// sets the field definitions amd the initial data values.
		/// </summary>
		public Prsdet(ref SqlInterface SQLInt)
		{
			// The interface is shared, not owned; every table call below goes through it using the
			// number that Open assigns.
			SqlInterface = SQLInt;
			paramSQLprsdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLprsdet[1] = new SqlParameter("@PRSCODE_CODE", SqlDbType.VarChar, 5);
			paramSQLprsdet[2] = new SqlParameter("@PRMASTER_CODE", SqlDbType.VarChar, 10);
			paramSQLprsdet[3] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
			paramSQLprsdet[4] = new SqlParameter("@EMPLOYEE_NUMBER", SqlDbType.VarChar, 20);
			paramSQLprsdet[5] = new SqlParameter("@SUPER_TOTAL", SqlDbType.Decimal);
			paramSQLprsdet[6] = new SqlParameter("@SUPER_YTD", SqlDbType.Decimal);
			paramSQLprsdet[7] = new SqlParameter("@SUPER_MTD", SqlDbType.Decimal);
			paramSQLprsdet[8] = new SqlParameter("@SUPER_LST", SqlDbType.Decimal);
			paramSQLprsdet[9] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLprsdet[10] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
			paramSQLprsdet[11] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
			// Clear must run here so that no slot Value is null. The string getters call ToString
			// on Value, and that would throw on a null.
			Clear();
		}
		
		/// <summary>
		/// The Clear method sets unused Status and Found flags, as well as the local data in this Clas to appropriate values.
		/// </summary>
		public override void Clear()
		{
			// Numeric columns reset to 0 and text columns to an empty string, so a cleared row
			// reads back as zeros and empty strings.
			paramSQLprsdet[0].Value = 0;
			paramSQLprsdet[1].Value = string.Empty;
			paramSQLprsdet[2].Value = string.Empty;
			paramSQLprsdet[3].Value = 0;
			paramSQLprsdet[4].Value = string.Empty;
			paramSQLprsdet[5].Value = 0;
			paramSQLprsdet[6].Value = 0;
			paramSQLprsdet[7].Value = 0;
			paramSQLprsdet[8].Value = 0;
			paramSQLprsdet[9].Value = 0;
			paramSQLprsdet[10].Value = string.Empty;
			paramSQLprsdet[11].Value = 0;
			// Both flags drop to false, so a later Reread on a cleared buffer does not touch the
			// table.
			_status = false;
			_found = false;
		}
		/// <summary>
		/// The Close routine closes the file.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			// An open status of 0 means closed. Open sets 1, and a successful Find sets 3.
			_openStatus = 0;
		}
		/// <summary>
		/// The Delete routine deletes the local record.
		/// </summary>
		public override void Delete()
		{
			// The key values already in the buffer go to the interface. The buffer itself is left
			// as it was; only the flags are reset.
			SqlInterface.SqlDeleteRecord(ref paramSQLprsdet, _tableNumber);
			_status = false;
			_found = false;
		}
		/// <summary>
		/// Exposes the size of the defined table.  
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			
			// Each shorter overload fills the values it does not return with throwaway locals and
			// forwards to the seven-argument form, so all of them report the same figures.
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Exposes the size of the defined table.  
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		/// <param name="MaximumNumberOfRows">The maximum number of rows which may be stored.</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Exposes the size of the defined table.  
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		/// <param name="MaximumNumberOfRows">The maximum number of rows which may be stored.</param>
		/// <param name="NumberOfColumns">The number of columns of data in each row.</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0, Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Exposes the size of the defined table.  
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		/// <param name="MaximumNumberOfRows">The maximum number of rows which may be stored.</param>
		/// <param name="NumberOfColumns">The number of columns of data in each row.</param>
		/// <param name="RowLength">The length of each row in bytes.</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0, FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Exposes the size of the defined table.  
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		/// <param name="MaximumNumberOfRows">The maximum number of rows which may be stored.</param>
		/// <param name="NumberOfColumns">The number of columns of data in each row.</param>
		/// <param name="RowLength">The length of each row in bytes.</param>
		/// <param name="Flags">ZERO if its FIXED length, ONE if it allows VARIABLE data.</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Exposes the size of the defined table.  
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		/// <param name="MaximumNumberOfRows">The maximum number of rows which may be stored.</param>
		/// <param name="NumberOfColumns">The number of columns of data in each row.</param>
		/// <param name="RowLength">The length of each row in bytes.</param>
		/// <param name="Flags">ZERO if its FIXED length, ONE if it allows VARIABLE data.</param>
		/// <param name="FileVersion">ZERO or ONE</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Exposes the size of the defined table.
		/// </summary>
		/// <param name="CurrentNumberOfRows">The number of actual rows which contain data.</param>
		/// <param name="MaximumNumberOfRows">The maximum number of rows which may be stored.</param>
		/// <param name="NumberOfColumns">The number of columns of data in each row.</param>
		/// <param name="RowLength">The length of each row in bytes.</param>
		/// <param name="Flags">ZERO if its FIXED length, ONE if it allows VARIABLE data.</param>
		/// <param name="FileVersion">ZERO or ONE</param>
		/// <param name="CompressionTable">The string that represents the file compression algorithm being used.</param>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			// Flags, FileVersion and CompressionTable are fixed here (0, 1 and empty). Only the
			// four size figures come from the table statistics.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

		}
		/// <summary>
		/// The FileStat subroutine exposes the table status.  
		/// </summary>
		/// <param name="Filename">The name of the, possibly expanded, Filename.  Not Path name</param>
		/// <param name="OpenStatus">The file is either open or it is not open.</param>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		/// <summary>
		/// The FileStat subroutine exposes the table status.  
		/// </summary>
		/// <param name="Filename">The name of the, possibly expanded, Filename.  Not Path name</param>
		/// <param name="OpenStatus">The file is either open or it is not open.</param>
		/// <param name="FileMode">Either CREATE(4) or REPLACE(5).</param>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// These are cached fields, not values queried from the table. OpenStatus reflects only
			// the last Open, Close, Find or ZeroFile call made through this object.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// Seeks the record that you requested through the parameter list.
		/// </summary>
		/// <param name="FOUND">Found equals True if the search was successful.</param>
		/// <param name="relativeOperator">Use as specified in the Pervasive.SqlClient documentation.</param>
		/// <param name="index"> source name=SqlIndexes,index=1,relationship=records,description=integer 1</param>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			int Index = index;
			// The interface reads and writes the shared parameter buffer by reference, so on
			// success the current row is replaced in place.
			_found = SqlInterface.SqlGetRecord(ref paramSQLprsdet, _tableNumber, relativeOperator, Index);
			// The status follows the found flag, which allows a later Reread to act on this row.
			_status = _found;
			if ( _found )
			{
				// Status 3 is set only on a hit. A miss leaves the previous open status unchanged.
				_openStatus = 3;
			}
			FOUND = _found;
		}
		/// <summary>
		/// Opens the Prsdet table
		/// </summary>
		public override void Open()
		{
			// Open must run before any other table call, because until then _tableNumber is still
			// 0.
			_tableNumber = SqlInterface.SqlOpenTable("prsdet");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		/// <summary>
		/// The Relate method does nothing for this table.
		/// </summary>
		public override void Relate()
		{
		}
		/// <summary>
		/// Re-reads the active record from the table.
		/// </summary>
		public override void Reread()
		{
            // The table is only reread when the last Find, Save or Reread succeeded. Otherwise the
            // status simply takes the current found flag and the buffer is left as it is.
            if ( _status)
            {
    			_found = SqlInterface.SqlReread(ref paramSQLprsdet, _tableNumber);
            }
			_status = _found;
		}
		/// <summary>
		/// The method saves the data in the Prsdet local variable to the table.
		/// </summary>
		public override void Save()
		{
			// The found flag records whether the put succeeded, so Found() after a Save reports
			// the write result, not a search result.
			_found = SqlInterface.SqlPutRecord(ref paramSQLprsdet, _tableNumber);
			_status = _found;
		}
		/// <summary>
		/// The Unlock routine drops any active record lock, but does not 'CLOSE' the file as in Clarion 
		/// where the CLOSE CLASS method unlocks the file.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// The ZeroFile method removes all of the rows in this table.
		/// </summary>
		public override void ZeroFile()
		{
            // After the truncate, both flags are forced to false and the buffer is cleared
            // whatever the truncate returned, so the object reads as open with no current row.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}
		
		/// <summary>
		/// The AddCurrentRowToTable adds the contents of the paramSQLprsdet 
		/// pointer, which
		/// represents the active row in the Prsdet file,
		/// to the provided DataTable.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
		// The values copied are those in the shared parameter buffer, so call this after a
		// successful Find or Reread.
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprsdet);
		}
		
		/// <summary>
		/// Contains(columnName) returns TRUE if 
		/// the named column exists in paramSQLprsdet 
		/// pointer, False otherwise.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			// The column count passed is the 12 buffer slots plus the overlap entries, which is 12
			// here because the overlap list is empty.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprsdet.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Creates a new DataTable and returns a reference to the new DataTable.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLprsdet);
		}
		/// <summary>
		/// Exposes a flag which indicates that a record was successfully found after a FIND method call.
		/// </summary>
		public bool Found()
		{
			return _found;
		}
		/// <summary>
		/// MaxLength(columnName) returns the length in bytes of the named column.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLprsdet);
		}
		/// <summary>
		/// Ordinal(columnName) returns the column number of the named column.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
			// This uses the same count as Contains, 12, so both search the same range of field
			// names for this table number.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprsdet.Length + overlapFieldNumbers.Length);
		}
		/// <summary>
		/// Required for implementation with System.Data, Precision(columnName) returns the Precision of the named column.
		/// </summary>
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLprsdet);
		}
		/// <summary>
		/// Required for implementation with System.Data, Scale(columnName) returns the Scale of the named column.
		/// </summary>
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLprsdet);
		}
		
		/// <summary>
		/// Returns the table number for this table.
		/// </summary>
		public int TableNumber()
		{
			return _tableNumber;
		}
		/// <summary>
		/// The RECNUM member exposes the value contained in the RECNUM column.
		/// </summary>
		public int RECNUM
		{
			get
			{
				// Convert.ToInt32 on a value stored raw through the indexer can throw if that
				// value is not numeric.
				return Convert.ToInt32(paramSQLprsdet[0].Value);
			}
			set
			{
				paramSQLprsdet[0].Value = value;
			}
		}
		/// <summary>
		/// The PRSCODE_CODE member exposes the value contained in the PRSCODE_CODE column.
		/// </summary>
		public string PRSCODE_CODE
		{
			get
			{
				// Trailing blanks are removed on read, so "AB   " comes back as "AB". Values are
				// stored exactly as assigned.
				return paramSQLprsdet[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprsdet[1].Value = value;
			}
		}
		/// <summary>
		/// The PRMASTER_CODE member exposes the value contained in the PRMASTER_CODE column.
		/// </summary>
		public string PRMASTER_CODE
		{
			get
			{
				return paramSQLprsdet[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprsdet[2].Value = value;
			}
		}
		/// <summary>
		/// The LINE_NO member exposes the value contained in the LINE_NO column.
		/// </summary>
		public decimal LINE_NO
		{
			get
			{
				// A value that does not convert to decimal throws here. For example, the string
				// "x" assigned through the indexer throws a FormatException.
				return Convert.ToDecimal(paramSQLprsdet[3].Value);
			}
			set
			{
				paramSQLprsdet[3].Value = value;
			}
		}
		/// <summary>
		/// The EMPLOYEE_NUMBER member exposes the value contained in the EMPLOYEE_NUMBER column.
		/// </summary>
		public string EMPLOYEE_NUMBER
		{
			get
			{
				return paramSQLprsdet[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprsdet[4].Value = value;
			}
		}
		/// <summary>
		/// The SUPER_TOTAL member exposes the value contained in the SUPER_TOTAL column.
		/// </summary>
		public decimal SUPER_TOTAL
		{
			get
			{
				return Convert.ToDecimal(paramSQLprsdet[5].Value);
			}
			set
			{
				paramSQLprsdet[5].Value = value;
			}
		}
		/// <summary>
		/// The SUPER_YTD member exposes the value contained in the SUPER_YTD column.
		/// </summary>
		public decimal SUPER_YTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLprsdet[6].Value);
			}
			set
			{
				paramSQLprsdet[6].Value = value;
			}
		}
		/// <summary>
		/// The SUPER_MTD member exposes the value contained in the SUPER_MTD column.
		/// </summary>
		public decimal SUPER_MTD
		{
			get
			{
				return Convert.ToDecimal(paramSQLprsdet[7].Value);
			}
			set
			{
				paramSQLprsdet[7].Value = value;
			}
		}
		/// <summary>
		/// The SUPER_LST member exposes the value contained in the SUPER_LST column.
		/// </summary>
		public decimal SUPER_LST
		{
			get
			{
				return Convert.ToDecimal(paramSQLprsdet[8].Value);
			}
			set
			{
				paramSQLprsdet[8].Value = value;
			}
		}
		/// <summary>
		/// The EDIT_STATUS member exposes the value contained in the EDIT_STATUS column.
		/// </summary>
		public decimal EDIT_STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLprsdet[9].Value);
			}
			set
			{
				paramSQLprsdet[9].Value = value;
			}
		}
		/// <summary>
		/// The TYPE member exposes the value contained in the TYPE column.
		/// </summary>
		public string TYPE
		{
			get
			{
				return paramSQLprsdet[10].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprsdet[10].Value = value;
			}
		}
		/// <summary>
		/// The AMOUNT member exposes the value contained in the AMOUNT column.
		/// </summary>
		public decimal AMOUNT
		{
			get
			{
				return Convert.ToDecimal(paramSQLprsdet[11].Value);
			}
			set
			{
				paramSQLprsdet[11].Value = value;
			}
		}
		/// <summary>
		/// Exposes the value of a column by its column number.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch ( index )
				{
					// Each case goes through the typed property, so a read returns converted and
					// trimmed values, not the raw parameter value.
					case 0:
						return RECNUM;
					case 1:
						return PRSCODE_CODE;
					case 2:
						return PRMASTER_CODE;
					case 3:
						return LINE_NO;
					case 4:
						return EMPLOYEE_NUMBER;
					case 5:
						return SUPER_TOTAL;
					case 6:
						return SUPER_YTD;
					case 7:
						return SUPER_MTD;
					case 8:
						return SUPER_LST;
					case 9:
						return EDIT_STATUS;
					case 10:
						return TYPE;
					case 11:
						return AMOUNT;
					default:
						// An index outside 0 to 11 returns an empty string instead of throwing.
						return string.Empty;
				}
			}
			set
			{
				// An out-of-range index is ignored without error. An in-range value is stored raw
				// with no type conversion, so any conversion failure surfaces only when the column
				// is next read.
				if ( index >= 0 && index < paramSQLprsdet.Length )
				{
					paramSQLprsdet[index].Value = value;
				}
			}
		}
	}
}
