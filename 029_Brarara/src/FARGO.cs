/*
 * Two record buffers, one for the jccoment table and one for prbnkdet. Each holds the current row
 * in a fixed array of SqlParameter slots. Typed properties and an int indexer read and write those
 * slots. Open, Find, Save, Delete, Reread, ZeroFile and FileDef hand the same array, plus the
 * table number from Open, to a shared SqlInterface. Each class tracks the outcome in its _found
 * and _status flags and its _openStatus code. A caller constructs the buffer with the interface
 * and calls Open before any table operation, because _tableNumber stays 0 until Open sets it.
 */
using System;

namespace Brarara
{
	/// <summary>
	/// Every member works on the single paramSQLjccoment array, so values set through the
	/// properties or the indexer are exactly what Save, Delete and Find hand to SqlInterface.
	/// </summary>
	public class Jccoment : AbstractTable
	{
		/// <summary>
		/// The interface passed to the constructor; every database operation in this class goes
		/// through it, with _tableNumber telling it which table is meant.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Set to true by Open and to false by Close.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Holds the result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile
		/// reset it, and Found() returns it.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Follows _found after Find, Save and Reread, but Open resets only this flag; Reread calls
		/// the database only while it is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlOpenTable; it is 0 until Open runs, and FileDef, Find, Save,
		/// Delete, ZeroFile, Contains and Ordinal all pass it on.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Takes the values 0 before Open or after Close, 1 after Open or ZeroFile, and 3 after a
		/// Find that succeeds; FileStat reports it.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// One slot per column, in the same order as the indexer and the column maps below: 0 is
		/// RECNUM through 9 for SPARE_STR.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLjccoment = new System.Data.SqlClient.SqlParameter[10];
    /// <summary>
    /// The empty value that Clear writes into the DATE slot.
    /// </summary>
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lower bound applied by the DATE setter and the indexer, because SqlDbType.DateTime cannot
    /// hold earlier values.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    /// <summary>
    /// Table name passed to SqlOpenTable and CreateDataTable and reported by FileStat.
    /// </summary>
    internal string _fileName = "jccoment";
		/// <summary>
		/// Empty, so Contains and Ordinal pass a column count of 10 + 0 = 10.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0]; 
		
		/// <summary>
		/// The constructor must end with Clear: a new SqlParameter has a null Value, and the string
		/// getters call ToString on it, which would throw before any row had been read.
		/// </summary>
		public Jccoment(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			
			paramSQLjccoment[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			paramSQLjccoment[1] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
			paramSQLjccoment[2] = new System.Data.SqlClient.SqlParameter("@JOB_NO", System.Data.SqlDbType.VarChar, 10);
			paramSQLjccoment[3] = new System.Data.SqlClient.SqlParameter("@JOB_COST_HEAD", System.Data.SqlDbType.VarChar, 5);
			paramSQLjccoment[4] = new System.Data.SqlClient.SqlParameter("@JOB_LINE", System.Data.SqlDbType.Decimal);
			paramSQLjccoment[5] = new System.Data.SqlClient.SqlParameter("@DATE", System.Data.SqlDbType.DateTime);
			paramSQLjccoment[6] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
			paramSQLjccoment[7] = new System.Data.SqlClient.SqlParameter("@COMMENT", System.Data.SqlDbType.VarChar, 65);
			paramSQLjccoment[8] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
			paramSQLjccoment[9] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

			Clear();
		}

		/// <summary>
		/// Every slot gets a non-null empty value: 0 for numbers, an empty string for text and
		/// _baseDate for the date. Clearing both flags makes Found() false and stops Reread from
		/// calling the database.
		/// </summary>
		public override void Clear()
		{
			paramSQLjccoment[0].Value = 0;
			paramSQLjccoment[1].Value = string.Empty;
			paramSQLjccoment[2].Value = string.Empty;
			paramSQLjccoment[3].Value = string.Empty;
			paramSQLjccoment[4].Value = 0;
			// This writes the slot directly and skips the DATE setter's clamp; _baseDate is later
			// than _sqlMinDate, so the clamp would not change it.
			paramSQLjccoment[5].Value = _baseDate;
			paramSQLjccoment[6].Value = 0;
			paramSQLjccoment[7].Value = string.Empty;
			paramSQLjccoment[8].Value = 0;
			paramSQLjccoment[9].Value = string.Empty;	
			
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only the flags and _openStatus are reset; _tableNumber and the slot values are left as
		/// they are, and SqlInterface is not called.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false; 
			_openStatus = 0;
		}

		/// <summary>
		/// The current slot values and the table number go to SqlDeleteRecord and nothing from the
		/// call is kept; the cleared flags then keep Reread from running on the deleted row.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLjccoment, _tableNumber);

			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload declares locals for the outputs it does not expose and
		/// forwards to the seven-argument version. For example, FileDef(ref rows) gets only the row
		/// count, and the maximum rows, columns and row length land in discarded locals.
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

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty for this table. The
		/// four size figures come from SqlGetTableStats for _tableNumber, so Open must have run
		/// first.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
		
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Forwards with a local FileMode whose returned value is dropped.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;

			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Reports the stored fields only; no database call is made.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index pass unchanged to SqlGetRecord, and its bool result becomes
		/// _found, _status and FOUND. Only a success moves _openStatus to 3; a failed find keeps
		/// the earlier value, such as 1 after Open.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLjccoment, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found == true)
                _openStatus = 3;
			
			FOUND = _found;
		}

		/// <summary>
		/// This must come before any call that uses _tableNumber. It resets _status but not _found,
		/// so Reread stays idle until a Find or Save succeeds.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable(_fileName);
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		/// <summary>
		/// Performs no action for this table.
		/// </summary>
		public override void Relate()
		{
		}

		/// <summary>
		/// A trace: after Clear, _status is false, so no call is made and both flags stay false.
		/// After a successful Find, SqlReread runs, and a false result clears both flags.
		/// </summary>
		public override void Reread()
		{
			if (_status == true) _found = SqlInterface.SqlReread(ref paramSQLjccoment, _tableNumber);

			_status = _found;
		}

		/// <summary>
		/// The SqlPutRecord result sets both flags, so a successful save lets a following Reread
		/// query the row again.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLjccoment, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// No table number is passed, so this acts on the interface as a whole rather than on this
		/// table's handle.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// After SqlTruncateTable, both flags end false and _openStatus returns to 1, as after
		/// Open. Clear then empties the slots so no row from before the truncation stays in the
		/// buffer.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);

			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

		/// <summary>
		/// dt is passed by ref, so Utilities may assign a different DataTable to the caller's
		/// variable.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjccoment);
		}

		/// <summary>
		/// The lookup goes by _tableNumber against SqlInterface.NexusFieldNames with a column count
		/// of 10, so the answer depends on Open having set the table number.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjccoment.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Only the table name and the slot array are passed, not SqlInterface or _tableNumber.
		/// </summary>
		public System.Data.DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLjccoment);
		}

		/// <summary>
		/// Returns the last recorded result without querying the database.
		/// </summary>
		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// MaxLength, Precision and Scale read from the slot array, while Ordinal and Contains go
		/// through NexusFieldNames by table number.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLjccoment);
		}

		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjccoment.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLjccoment);
		}

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLjccoment);
		}

		/// <summary>
		/// Returns 0 until Open has assigned a handle.
		/// </summary>
		public int TableNumber()
		{
			return _tableNumber;
		}


		//parameter directed to column map
		//*[0]................RECNUM................get/set
		//itemOffset..........numeric(6,0) 
		//dataType............Int32
		//sqlType.............Int
		//deciPlac............0
		//maxByte.............8
		//maxLength...........8
		public Int32 RECNUM
		{
			// Convert.ToInt32 accepts whatever numeric object the indexer stored; a decimal 4.5m
			// gives 4 and 5.5m gives 6, since it rounds halves to even.
			get
			{
				return Convert.ToInt32(paramSQLjccoment[0].Value);
			}
			set
			{
				paramSQLjccoment[0].Value = value;
			}
		}


		//parameter directed to column map
		//*[1]................TYPE..................get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............1
		//maxLength...........1
		public string TYPE
		{
			get
			{
				// TrimEnd drops trailing spaces only, so a stored "A " reads back as "A".
				return paramSQLjccoment[1].Value.ToString().TrimEnd();
			}
			set
			{
				// The value is stored unchanged; only the getter trims.
				paramSQLjccoment[1].Value = value;
			}
		}


		//parameter directed to column map
		//*[2]................JOB_NO................get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............10
		//maxLength...........10
		public string JOB_NO
		{
			get
			{
				// A stored "J100   " comes back as "J100"; leading spaces are kept.
				return paramSQLjccoment[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjccoment[2].Value = value;
			}
		}


		//parameter directed to column map
		//*[3]................JOB_COST_HEAD.........get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............5
		//maxLength...........5
		public string JOB_COST_HEAD
		{
			get
			{
				return paramSQLjccoment[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjccoment[3].Value = value;
			}
		}


		//parameter directed to column map
		//*[4]................JOB_LINE..............get/set
		//itemOffset..........numeric(11,2) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............2
		//maxByte.............11
		//maxLength...........11
		public Decimal JOB_LINE
		{
			get
			{
				// After Clear the slot holds the int 0, which converts to 0m here.
				return Convert.ToDecimal(paramSQLjccoment[4].Value);
			}
			set
			{
				paramSQLjccoment[4].Value = value;
			}
		}


		//parameter directed to column map
		//*[5]................DATE..................get/set
		//itemOffset..........date 
		//dataType............DateTime
		//sqlType.............DateTime
		//deciPlac............0
		//maxByte.............8
		//maxLength...........8
		public DateTime DATE
		{
			get
			{
				return Convert.ToDateTime(paramSQLjccoment[5].Value);
			}
			set
			{
				// A value not later than _sqlMinDate is replaced by _sqlMinDate. DateTime.MinValue
				// therefore stores _sqlMinDate, while _baseDate is later and is stored unchanged.
				paramSQLjccoment[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}


		//parameter directed to column map
		//*[6]................LINE_NO...............get/set
		//itemOffset..........numeric(7,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............7
		//maxLength...........7
		public Decimal LINE_NO
		{
			get
			{
				// Converts the stored object on each read, whether it was set as a decimal or as
				// another numeric type through the indexer.
				return Convert.ToDecimal(paramSQLjccoment[6].Value);
			}
			set
			{
				paramSQLjccoment[6].Value = value;
			}
		}


		//parameter directed to column map
		//*[7]................COMMENT...............get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............65
		//maxLength...........65
		public string COMMENT
		{
			get
			{
				// Trailing spaces are removed on read; the stored value keeps them.
				return paramSQLjccoment[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjccoment[7].Value = value;
			}
		}


		//parameter directed to column map
		//*[8]................EDIT_STATUS...........get/set
		//itemOffset..........numeric(7,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............7
		//maxLength...........7
		public Decimal EDIT_STATUS
		{
			get
			{
				// After Clear this reads 0m, because Clear stores the int 0.
				return Convert.ToDecimal(paramSQLjccoment[8].Value);
			}
			set
			{
				paramSQLjccoment[8].Value = value;
			}
		}


		//parameter directed to column map
		//*[9]................SPARE_STR.............get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............100
		//maxLength...........100
		public string SPARE_STR
		{
			get
			{
				// The same trimming as the other text columns applies.
				return paramSQLjccoment[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLjccoment[9].Value = value;
			}
		}

		/// <summary>
		/// Positions 0 to 9 match the slot numbers, and each case returns the same converted value
		/// as the matching property, boxed as object.
		/// </summary>
		public object this[int index]
		{
			
			get 
			{
				int I = index;
				
				switch (I)
				{
					case 0: // RECNUM
						return Convert.ToInt32(paramSQLjccoment[0].Value);
					case 1: // TYPE
						return paramSQLjccoment[1].Value.ToString().TrimEnd();
					case 2: // JOB_NO
						return paramSQLjccoment[2].Value.ToString().TrimEnd();
					case 3: // JOB_COST_HEAD
						return paramSQLjccoment[3].Value.ToString().TrimEnd();
					case 4: // JOB_LINE
						return Convert.ToDecimal(paramSQLjccoment[4].Value);
					case 5: // DATE
						return Convert.ToDateTime(paramSQLjccoment[5].Value);
					case 6: // LINE_NO
						return Convert.ToDecimal(paramSQLjccoment[6].Value);
					case 7: // COMMENT
						return paramSQLjccoment[7].Value.ToString().TrimEnd();
					case 8: // EDIT_STATUS
						return Convert.ToDecimal(paramSQLjccoment[8].Value);
					case 9: // SPARE_STR
						return paramSQLjccoment[9].Value.ToString().TrimEnd();
					// Any index outside 0 to 9, negatives included, returns an empty string
					// instead of throwing.
					default:
						return string.Empty;
				}
			}
			// Indexes outside 0 to 9 match no case and leave the slots unchanged.
			set 
			{
				int I = index;
				switch (I)
				{
					case 0: // RECNUM
						paramSQLjccoment[0].Value = value;
						break;
					case 1: // TYPE
						paramSQLjccoment[1].Value = value;
						break;
					case 2: // JOB_NO
						paramSQLjccoment[2].Value = value;
						break;
					case 3: // JOB_COST_HEAD
						paramSQLjccoment[3].Value = value;
						break;
					case 4: // JOB_LINE
						paramSQLjccoment[4].Value = value;
						break;
					case 5: // DATE
						// The value is converted only for the comparison; if it is later, the
						// original object, such as a date string, is stored as it is.
						// Convert.ToDateTime(null) gives DateTime.MinValue, so null stores
						// _sqlMinDate.
						paramSQLjccoment[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 6: // LINE_NO
						paramSQLjccoment[6].Value = value;
						break;
					case 7: // COMMENT
						paramSQLjccoment[7].Value = value;
						break;
					case 8: // EDIT_STATUS
						paramSQLjccoment[8].Value = value;
						break;
					case 9: // SPARE_STR
						paramSQLjccoment[9].Value = value;
						break;
				}
			}
		}
	}

	
	/// <summary>
	/// It follows the same buffer pattern as Jccoment, with eighteen slots in paramSQLprbnkdet
	/// shared by all members.
	/// </summary>
	public class Prbnkdet : AbstractTable
	{
		/// <summary>
		/// The shared interface every database call goes through; _tableNumber identifies this
		/// table to it.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal bool _fileIsOpen;
		internal bool _found;
		internal bool _status;
		/// <summary>
		/// It stays 0 until Open assigns the handle from SqlOpenTable.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Set to 0 by Close, 1 by Open or ZeroFile and 3 by a successful Find.
		/// </summary>
		internal int _openStatus;
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Slot 0 is RECNUM through 17 for SPARE_STR, with date columns at slots 5 and 16.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLprbnkdet = new System.Data.SqlClient.SqlParameter[18];
    internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Both date setters and the indexer raise earlier dates to this bound.
    /// </summary>
    internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    internal string _fileName = "prbnkdet";
		/// <summary>
		/// Empty, so Contains and Ordinal use a column count of 18 + 0 = 18.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0]; 
		
		/// <summary>
		/// Clear at the end replaces each null Value, which the text getters' ToString calls could
		/// not handle.
		/// </summary>
		public Prbnkdet(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			
			paramSQLprbnkdet[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			paramSQLprbnkdet[1] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
			paramSQLprbnkdet[2] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE_CODE", System.Data.SqlDbType.VarChar, 10);
			paramSQLprbnkdet[3] = new System.Data.SqlClient.SqlParameter("@PAY_YEAR", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[4] = new System.Data.SqlClient.SqlParameter("@PAY_PERIOD", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[5] = new System.Data.SqlClient.SqlParameter("@PAY_FROM", System.Data.SqlDbType.DateTime);
			paramSQLprbnkdet[6] = new System.Data.SqlClient.SqlParameter("@PAY_SEQ", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[7] = new System.Data.SqlClient.SqlParameter("@BSB", System.Data.SqlDbType.VarChar, 15);
			paramSQLprbnkdet[8] = new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 15);
			paramSQLprbnkdet[9] = new System.Data.SqlClient.SqlParameter("@ACCOUNT", System.Data.SqlDbType.VarChar, 20);
			paramSQLprbnkdet[10] = new System.Data.SqlClient.SqlParameter("@THIS_PAY", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[11] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[12] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[13] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[14] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[15] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
			paramSQLprbnkdet[16] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
			paramSQLprbnkdet[17] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

			Clear();
		}

		/// <summary>
		/// Both date slots, 5 and 16, get _baseDate directly, without the setters' clamp. Both
		/// flags are cleared so that Found() is false and Reread stays idle.
		/// </summary>
		public override void Clear()
		{
			paramSQLprbnkdet[0].Value = 0;
			paramSQLprbnkdet[1].Value = string.Empty;
			paramSQLprbnkdet[2].Value = string.Empty;
			paramSQLprbnkdet[3].Value = 0;
			paramSQLprbnkdet[4].Value = 0;
			paramSQLprbnkdet[5].Value = _baseDate;
			paramSQLprbnkdet[6].Value = 0;
			paramSQLprbnkdet[7].Value = string.Empty;
			paramSQLprbnkdet[8].Value = string.Empty;
			paramSQLprbnkdet[9].Value = string.Empty;
			paramSQLprbnkdet[10].Value = 0;
			paramSQLprbnkdet[11].Value = 0;
			paramSQLprbnkdet[12].Value = 0;
			paramSQLprbnkdet[13].Value = 0;
			paramSQLprbnkdet[14].Value = 0;
			paramSQLprbnkdet[15].Value = 0;
			paramSQLprbnkdet[16].Value = _baseDate;
			paramSQLprbnkdet[17].Value = string.Empty;	
			
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only the flags and _openStatus reset; the slots and _tableNumber are left as they are.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false; 
			_openStatus = 0;
		}

		/// <summary>
		/// Nothing from SqlDeleteRecord is kept; the flags are cleared afterwards so Reread will
		/// not run.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLprbnkdet, _tableNumber);

			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter overload fills its unused outputs into locals and forwards to the full
		/// version, so FileDef(ref rows, ref max) returns only those two figures.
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

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags 0, FileVersion 1 and an empty CompressionTable are fixed here; the size figures
		/// come from SqlGetTableStats using the handle from Open.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
		
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Forwards with a local FileMode that the caller never sees.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;

			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Reads the stored fields only.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// A false result from SqlGetRecord leaves _openStatus at its earlier value; only a true
		/// result sets it to 3.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLprbnkdet, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found == true)
                _openStatus = 3;
			
			FOUND = _found;
		}

		/// <summary>
		/// Resets _status, but not _found, so Reread does nothing until a Find or Save succeeds.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable(_fileName);
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		/// <summary>
		/// Performs no action for this table.
		/// </summary>
		public override void Relate()
		{
		}

		/// <summary>
		/// The database is queried only while _status is true; otherwise _status is simply set to
		/// the current _found.
		/// </summary>
		public override void Reread()
		{
			if (_status == true) _found = SqlInterface.SqlReread(ref paramSQLprbnkdet, _tableNumber);

			_status = _found;
		}

		/// <summary>
		/// A successful put sets both flags, which lets a later Reread run.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLprbnkdet, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Called without this table's handle.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Flags end false and _openStatus returns to 1, and Clear empties every slot after the
		/// truncation.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);

			_status = false;
			_found = false;
			_openStatus = 1;
			Clear();
		}

		/// <summary>
		/// Because dt is passed by ref, Utilities may replace the caller's DataTable reference.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprbnkdet);
		}

		/// <summary>
		/// Passes 18 as the column count and depends on _tableNumber from Open.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprbnkdet.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Receives only the table name and the slot array.
		/// </summary>
		public System.Data.DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLprbnkdet);
		}

		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// MaxLength, Precision and Scale work from the slot array, while Ordinal uses
		/// NexusFieldNames by table number.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLprbnkdet);
		}

		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprbnkdet.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLprbnkdet);
		}

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLprbnkdet);
		}

		public int TableNumber()
		{
			return _tableNumber;
		}


		//parameter directed to column map
		//*[0]................RECNUM................get/set
		//itemOffset..........numeric(6,0) 
		//dataType............Int32
		//sqlType.............Int
		//deciPlac............0
		//maxByte.............8
		//maxLength...........8
		public Int32 RECNUM
		{
			get
			{
				// Convert.ToInt32 rounds half to even when the slot holds a decimal, so 2.5m gives
				// 2.
				return Convert.ToInt32(paramSQLprbnkdet[0].Value);
			}
			set
			{
				paramSQLprbnkdet[0].Value = value;
			}
		}


		//parameter directed to column map
		//*[1]................BRANCH................get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............5
		//maxLength...........5
		public string BRANCH
		{
			get
			{
				return paramSQLprbnkdet[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprbnkdet[1].Value = value;
			}
		}


		//parameter directed to column map
		//*[2]................EMPLOYEE_CODE.........get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............10
		//maxLength...........10
		public string EMPLOYEE_CODE
		{
			get
			{
				return paramSQLprbnkdet[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprbnkdet[2].Value = value;
			}
		}


		//parameter directed to column map
		//*[3]................PAY_YEAR..............get/set
		//itemOffset..........numeric(3,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............3
		//maxLength...........3
		public Decimal PAY_YEAR
		{
			get
			{
				// After Clear the slot holds the int 0, which converts to 0m.
				return Convert.ToDecimal(paramSQLprbnkdet[3].Value);
			}
			set
			{
				paramSQLprbnkdet[3].Value = value;
			}
		}


		//parameter directed to column map
		//*[4]................PAY_PERIOD............get/set
		//itemOffset..........numeric(3,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............3
		//maxLength...........3
		public Decimal PAY_PERIOD
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[4].Value);
			}
			set
			{
				paramSQLprbnkdet[4].Value = value;
			}
		}


		//parameter directed to column map
		//*[5]................PAY_FROM..............get/set
		//itemOffset..........date 
		//dataType............DateTime
		//sqlType.............DateTime
		//deciPlac............0
		//maxByte.............8
		//maxLength...........8
		public DateTime PAY_FROM
		{
			get
			{
				return Convert.ToDateTime(paramSQLprbnkdet[5].Value);
			}
			set
			{
				// Dates not later than _sqlMinDate are stored as _sqlMinDate; later dates are
				// stored unchanged.
				paramSQLprbnkdet[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}


		//parameter directed to column map
		//*[6]................PAY_SEQ...............get/set
		//itemOffset..........numeric(5,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............5
		//maxLength...........5
		public Decimal PAY_SEQ
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[6].Value);
			}
			set
			{
				paramSQLprbnkdet[6].Value = value;
			}
		}


		//parameter directed to column map
		//*[7]................BSB...................get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............15
		//maxLength...........15
		public string BSB
		{
			get
			{
				// TrimEnd removes trailing spaces only.
				return paramSQLprbnkdet[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprbnkdet[7].Value = value;
			}
		}


		//parameter directed to column map
		//*[8]................BANK..................get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............15
		//maxLength...........15
		public string BANK
		{
			get
			{
				return paramSQLprbnkdet[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprbnkdet[8].Value = value;
			}
		}


		//parameter directed to column map
		//*[9]................ACCOUNT...............get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............20
		//maxLength...........20
		public string ACCOUNT
		{
			get
			{
				return paramSQLprbnkdet[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprbnkdet[9].Value = value;
			}
		}


		//parameter directed to column map
		//*[10]...............THIS_PAY..............get/set
		//itemOffset..........numeric(11,2) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............2
		//maxByte.............11
		//maxLength...........11
		public Decimal THIS_PAY
		{
			get
			{
				// No rounding happens in this class: 12.345m set here reads back as 12.345m.
				return Convert.ToDecimal(paramSQLprbnkdet[10].Value);
			}
			set
			{
				paramSQLprbnkdet[10].Value = value;
			}
		}


		//parameter directed to column map
		//*[11]...............LINE_NO...............get/set
		//itemOffset..........numeric(5,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............5
		//maxLength...........5
		public Decimal LINE_NO
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[11].Value);
			}
			set
			{
				paramSQLprbnkdet[11].Value = value;
			}
		}


		//parameter directed to column map
		//*[12]...............EDIT_STATUS...........get/set
		//itemOffset..........numeric(7,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............7
		//maxLength...........7
		public Decimal EDIT_STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[12].Value);
			}
			set
			{
				paramSQLprbnkdet[12].Value = value;
			}
		}


		//parameter directed to column map
		//*[13]...............SPARE_NUM_1...........get/set
		//itemOffset..........numeric(5,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............5
		//maxLength...........5
		public Decimal SPARE_NUM_1
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[13].Value);
			}
			set
			{
				paramSQLprbnkdet[13].Value = value;
			}
		}


		//parameter directed to column map
		//*[14]...............SPARE_NUM_2...........get/set
		//itemOffset..........numeric(5,0) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............0
		//maxByte.............5
		//maxLength...........5
		public Decimal SPARE_NUM_2
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[14].Value);
			}
			set
			{
				paramSQLprbnkdet[14].Value = value;
			}
		}


		//parameter directed to column map
		//*[15]...............SPARE_NUM_3...........get/set
		//itemOffset..........numeric(7,2) 
		//dataType............Decimal
		//sqlType.............Decimal
		//deciPlac............2
		//maxByte.............7
		//maxLength...........7
		public Decimal SPARE_NUM_3
		{
			get
			{
				return Convert.ToDecimal(paramSQLprbnkdet[15].Value);
			}
			set
			{
				paramSQLprbnkdet[15].Value = value;
			}
		}


		//parameter directed to column map
		//*[16]...............SPARE_DATE............get/set
		//itemOffset..........date 
		//dataType............DateTime
		//sqlType.............DateTime
		//deciPlac............0
		//maxByte.............8
		//maxLength...........8
		public DateTime SPARE_DATE
		{
			get
			{
				return Convert.ToDateTime(paramSQLprbnkdet[16].Value);
			}
			set
			{
				// The same clamp as PAY_FROM: DateTime.MinValue stores _sqlMinDate.
				paramSQLprbnkdet[16].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
			}
		}


		//parameter directed to column map
		//*[17]...............SPARE_STR.............get/set
		//itemOffset..........string 
		//dataType............string
		//sqlType.............VarChar
		//deciPlac............0
		//maxByte.............100
		//maxLength...........100
		public string SPARE_STR
		{
			get
			{
				// Reads trimmed text; the slot keeps any trailing spaces.
				return paramSQLprbnkdet[17].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLprbnkdet[17].Value = value;
			}
		}

		/// <summary>
		/// Positions 0 to 17 match the slot numbers and the property conversions.
		/// </summary>
		public object this[int index]
		{
			
			get 
			{
				int I = index;
				
				switch (I)
				{
					case 0: // RECNUM
						return Convert.ToInt32(paramSQLprbnkdet[0].Value);
					case 1: // BRANCH
						return paramSQLprbnkdet[1].Value.ToString().TrimEnd();
					case 2: // EMPLOYEE_CODE
						return paramSQLprbnkdet[2].Value.ToString().TrimEnd();
					case 3: // PAY_YEAR
						return Convert.ToDecimal(paramSQLprbnkdet[3].Value);
					case 4: // PAY_PERIOD
						return Convert.ToDecimal(paramSQLprbnkdet[4].Value);
					case 5: // PAY_FROM
						return Convert.ToDateTime(paramSQLprbnkdet[5].Value);
					case 6: // PAY_SEQ
						return Convert.ToDecimal(paramSQLprbnkdet[6].Value);
					case 7: // BSB
						return paramSQLprbnkdet[7].Value.ToString().TrimEnd();
					case 8: // BANK
						return paramSQLprbnkdet[8].Value.ToString().TrimEnd();
					case 9: // ACCOUNT
						return paramSQLprbnkdet[9].Value.ToString().TrimEnd();
					case 10: // THIS_PAY
						return Convert.ToDecimal(paramSQLprbnkdet[10].Value);
					case 11: // LINE_NO
						return Convert.ToDecimal(paramSQLprbnkdet[11].Value);
					case 12: // EDIT_STATUS
						return Convert.ToDecimal(paramSQLprbnkdet[12].Value);
					case 13: // SPARE_NUM_1
						return Convert.ToDecimal(paramSQLprbnkdet[13].Value);
					case 14: // SPARE_NUM_2
						return Convert.ToDecimal(paramSQLprbnkdet[14].Value);
					case 15: // SPARE_NUM_3
						return Convert.ToDecimal(paramSQLprbnkdet[15].Value);
					case 16: // SPARE_DATE
						return Convert.ToDateTime(paramSQLprbnkdet[16].Value);
					case 17: // SPARE_STR
						return paramSQLprbnkdet[17].Value.ToString().TrimEnd();
					// Indexes outside 0 to 17 return an empty string rather than throwing.
					default:
						return string.Empty;
				}
			}
			// Indexes outside 0 to 17 have no effect.
			set 
			{
				int I = index;
				switch (I)
				{
					case 0: // RECNUM
						paramSQLprbnkdet[0].Value = value;
						break;
					case 1: // BRANCH
						paramSQLprbnkdet[1].Value = value;
						break;
					case 2: // EMPLOYEE_CODE
						paramSQLprbnkdet[2].Value = value;
						break;
					case 3: // PAY_YEAR
						paramSQLprbnkdet[3].Value = value;
						break;
					case 4: // PAY_PERIOD
						paramSQLprbnkdet[4].Value = value;
						break;
					case 5: // PAY_FROM
						// Only the comparison converts the value; a later value is stored as the
						// original object, and null stores _sqlMinDate.
						paramSQLprbnkdet[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 6: // PAY_SEQ
						paramSQLprbnkdet[6].Value = value;
						break;
					case 7: // BSB
						paramSQLprbnkdet[7].Value = value;
						break;
					case 8: // BANK
						paramSQLprbnkdet[8].Value = value;
						break;
					case 9: // ACCOUNT
						paramSQLprbnkdet[9].Value = value;
						break;
					case 10: // THIS_PAY
						paramSQLprbnkdet[10].Value = value;
						break;
					case 11: // LINE_NO
						paramSQLprbnkdet[11].Value = value;
						break;
					case 12: // EDIT_STATUS
						paramSQLprbnkdet[12].Value = value;
						break;
					case 13: // SPARE_NUM_1
						paramSQLprbnkdet[13].Value = value;
						break;
					case 14: // SPARE_NUM_2
						paramSQLprbnkdet[14].Value = value;
						break;
					case 15: // SPARE_NUM_3
						paramSQLprbnkdet[15].Value = value;
						break;
					case 16: // SPARE_DATE
						// The same clamp applies to slot 16, so an early date such as
						// DateTime.MinValue becomes _sqlMinDate.
						paramSQLprbnkdet[16].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
						break;
					case 17: // SPARE_STR
						paramSQLprbnkdet[17].Value = value;
						break;
				}
			}
		}
	}

}
