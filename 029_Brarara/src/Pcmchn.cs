/*
 * Holds one row of the "pcmchn" table as an array of 19 SqlParameter objects. The array is both
 * the in-memory record buffer and the parameter list passed to SqlInterface. Typed properties and
 * an integer indexer read and write the parameter values. On read, strings have trailing spaces
 * trimmed; on write, dates not later than 1753-01-01 are raised to that date. Open must run first
 * to get the table number; Find, Reread, Save, Delete and ZeroFile then pass the buffer and that
 * number to SqlInterface and record the outcome in _found and _status. Metadata helpers delegate
 * to Utilities over the same buffer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
	public class Pcmchn : AbstractTable
	{

/// <summary>
/// Shared database interface received by ref in the constructor; every record operation in this
/// class goes through it.
/// </summary>
internal SqlInterface SqlInterface;

		/// <summary>
		/// Set true by Open and false by Close.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Outcome of the last Find, Reread or Save, returned by Found(); Clear, Close, Delete and
		/// ZeroFile reset it to false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Follows _found after Find, Reread and Save; Reread only queries the database while this
		/// is true.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Handle returned by SqlInterface.SqlOpenTable in Open; it keeps the int default of 0
		/// until Open runs.
		/// </summary>
		internal int _tableNumber;
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Positions are fixed: 0 is RECNUM through 18 is SPARE_STR, in constructor order. The
        /// properties, the indexer and Clear all address columns by these same positions, so
        /// reordering one place breaks the others. The array is passed by ref so SqlInterface can
        /// read and fill the values in place.
        /// </summary>
        internal SqlParameter[] paramSQLpcmchn = new SqlParameter[19];

        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; reported by
        /// FileStat.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Value Clear writes into every date column; it is stored directly, not through the
        /// clamping setters.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Earliest value the SQL Server datetime type accepts; date setters store this in place of
        /// any value not later than it.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and used as the table name by CreateDataTable; Open passes its own
        /// "pcmchn" literal instead.
        /// </summary>
        internal string _fileName ="pcmchn";

        /// <summary>
        /// Empty, so Contains and Ordinal search 19 + 0 = 19 columns.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]{};

		/// <summary>
		/// Converted with Convert.ToInt32 on each read; Clear leaves it at 0.
		/// </summary>
		public int RECNUM {
			get { 
            return Convert.ToInt32(paramSQLpcmchn[0].Value);
			}
			set { 
                paramSQLpcmchn[0].Value= value;

			}
		}
		/// <summary>
		/// String getters call ToString on Value before TrimEnd, so a null stored through the
		/// setter makes the getter throw; Clear stores empty strings instead. The parameter is
		/// declared VarChar(10) in the constructor.
		/// </summary>
		public string MACHINE {
			get { 
            return paramSQLpcmchn[1].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[1].Value= value;

			}
		}
		public string DESCRIPTION {
			get { 
            return paramSQLpcmchn[2].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[2].Value= value;

			}
		}
		public string TYPE {
			get { 
            return paramSQLpcmchn[3].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[3].Value= value;

			}
		}
		public string ASSET {
			get { 
            return paramSQLpcmchn[4].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[4].Value= value;

			}
		}
		public string PURCH_FROM {
			get { 
            return paramSQLpcmchn[5].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[5].Value= value;

			}
		}
		/// <summary>
		/// Example: setting DateTime.MinValue, or exactly 1753-01-01, stores _sqlMinDate; setting
		/// 1990-05-01 stores it unchanged.
		/// </summary>
		public DateTime PURCH_DATE {
			get { 
            return Convert.ToDateTime(paramSQLpcmchn[6].Value);
			}
			set { 
                paramSQLpcmchn[6].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);

			}
		}
		/// <summary>
		/// The Decimal parameter is created without precision or scale, so those come only from
		/// what SqlInterface or Utilities do with it.
		/// </summary>
		public decimal PURCH_PRICE {
			get { 
            return Convert.ToDecimal(paramSQLpcmchn[7].Value);
			}
			set { 
                paramSQLpcmchn[7].Value= value;

			}
		}
		public string INSURER {
			get { 
            return paramSQLpcmchn[8].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[8].Value= value;

			}
		}
		public string POLICY {
			get { 
            return paramSQLpcmchn[9].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[9].Value= value;

			}
		}
		public DateTime POLICY_EXP {
			get { 
            return Convert.ToDateTime(paramSQLpcmchn[10].Value);
			}
			set { 
                paramSQLpcmchn[10].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);

			}
		}
		public DateTime WARRANTY_EXP {
			get { 
            return Convert.ToDateTime(paramSQLpcmchn[11].Value);
			}
			set { 
                paramSQLpcmchn[11].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);

			}
		}
		public DateTime LAST_MAINT {
			get { 
            return Convert.ToDateTime(paramSQLpcmchn[12].Value);
			}
			set { 
                paramSQLpcmchn[12].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);

			}
		}
		public string MAINT_INT {
			get { 
            return paramSQLpcmchn[13].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[13].Value= value;

			}
		}
		/// <summary>
		/// Read back through Convert.ToDecimal; Clear sets it to 0.
		/// </summary>
		public decimal EDIT_STATUS {
			get { 
            return Convert.ToDecimal(paramSQLpcmchn[14].Value);
			}
			set { 
                paramSQLpcmchn[14].Value= value;

			}
		}
		public decimal SPARE_NUM_1 {
			get { 
            return Convert.ToDecimal(paramSQLpcmchn[15].Value);
			}
			set { 
                paramSQLpcmchn[15].Value= value;

			}
		}
		public decimal SPARE_NUM_2 {
			get { 
            return Convert.ToDecimal(paramSQLpcmchn[16].Value);
			}
			set { 
                paramSQLpcmchn[16].Value= value;

			}
		}
		public DateTime SPARE_DATE {
			get { 
            return Convert.ToDateTime(paramSQLpcmchn[17].Value);
			}
			set { 
                paramSQLpcmchn[17].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);

			}
		}
		public string SPARE_STR {
			get { 
            return paramSQLpcmchn[18].Value.ToString().TrimEnd();
			}
			set { 
                paramSQLpcmchn[18].Value= value;

			}
		}

        /// <summary>
        /// Gives positional access matching paramSQLpcmchn. The getter applies the same conversion
        /// as the named property at that position. Any index outside 0 to 18 returns string.Empty
        /// instead of throwing.
        /// </summary>
        public Object this[int index]
        {
            get
            {
                switch (index)
                {
                    	case 0:
                		    return Convert.ToInt32(paramSQLpcmchn[0].Value);
                    	case 1:
                		    return paramSQLpcmchn[1].Value.ToString().TrimEnd();
                    	case 2:
                		    return paramSQLpcmchn[2].Value.ToString().TrimEnd();
                    	case 3:
                		    return paramSQLpcmchn[3].Value.ToString().TrimEnd();
                    	case 4:
                		    return paramSQLpcmchn[4].Value.ToString().TrimEnd();
                    	case 5:
                		    return paramSQLpcmchn[5].Value.ToString().TrimEnd();
                    	case 6:
                		    return Convert.ToDateTime(paramSQLpcmchn[6].Value);
                    	case 7:
                		    return Convert.ToDecimal(paramSQLpcmchn[7].Value);
                    	case 8:
                		    return paramSQLpcmchn[8].Value.ToString().TrimEnd();
                    	case 9:
                		    return paramSQLpcmchn[9].Value.ToString().TrimEnd();
                    	case 10:
                		    return Convert.ToDateTime(paramSQLpcmchn[10].Value);
                    	case 11:
                		    return Convert.ToDateTime(paramSQLpcmchn[11].Value);
                    	case 12:
                		    return Convert.ToDateTime(paramSQLpcmchn[12].Value);
                    	case 13:
                		    return paramSQLpcmchn[13].Value.ToString().TrimEnd();
                    	case 14:
                		    return Convert.ToDecimal(paramSQLpcmchn[14].Value);
                    	case 15:
                		    return Convert.ToDecimal(paramSQLpcmchn[15].Value);
                    	case 16:
                		    return Convert.ToDecimal(paramSQLpcmchn[16].Value);
                    	case 17:
                		    return Convert.ToDateTime(paramSQLpcmchn[17].Value);
                    	case 18:
                		    return paramSQLpcmchn[18].Value.ToString().TrimEnd();
                		default:
                    	    return string.Empty;
                }
            }
            // Values are stored as given, with no type conversion except for the date positions.
            // For example, this[0] = "5" stores the string, and a later RECNUM read converts it to
            // 5. Out-of-range indexes are ignored.
            set
            {
                switch (index)
                {
                    	case 0:
                		   paramSQLpcmchn[0].Value = value;
                            break;
                    	case 1:
                		   paramSQLpcmchn[1].Value = value;
                            break;
                    	case 2:
                		   paramSQLpcmchn[2].Value = value;
                            break;
                    	case 3:
                		   paramSQLpcmchn[3].Value = value;
                            break;
                    	case 4:
                		   paramSQLpcmchn[4].Value = value;
                            break;
                    	case 5:
                		   paramSQLpcmchn[5].Value = value;
                            break;
                    	case 6:
                		   // Convert.ToDateTime(null) yields DateTime.MinValue, so a null here
                		   // stores _sqlMinDate. A value that cannot convert throws before
                		   // anything is stored.
                		   paramSQLpcmchn[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                    	case 7:
                		   paramSQLpcmchn[7].Value = value;
                            break;
                    	case 8:
                		   paramSQLpcmchn[8].Value = value;
                            break;
                    	case 9:
                		   paramSQLpcmchn[9].Value = value;
                            break;
                    	case 10:
                		   paramSQLpcmchn[10].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                    	case 11:
                		   paramSQLpcmchn[11].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                    	case 12:
                		   paramSQLpcmchn[12].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                    	case 13:
                		   paramSQLpcmchn[13].Value = value;
                            break;
                    	case 14:
                		   paramSQLpcmchn[14].Value = value;
                            break;
                    	case 15:
                		   paramSQLpcmchn[15].Value = value;
                            break;
                    	case 16:
                		   paramSQLpcmchn[16].Value = value;
                            break;
                    	case 17:
                		   paramSQLpcmchn[17].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                    	case 18:
                		   paramSQLpcmchn[18].Value = value;
                            break;
		default:
            		return;
                }
            }

        }        


		/// <summary>
		/// Builds each parameter with the column's name, SQL type and, for VarChar columns, its
		/// size. It then calls Clear so every Value is non-null before any getter runs. It does not
		/// open the table; Open must still be called.
		/// </summary>
		public Pcmchn(ref SqlInterface SQLInt)
		{
		    this.SqlInterface = SQLInt;
    paramSQLpcmchn[0] = new SqlParameter("@RECNUM",SqlDbType.Int);
    paramSQLpcmchn[1] = new SqlParameter("@MACHINE",SqlDbType.VarChar,10);
    paramSQLpcmchn[2] = new SqlParameter("@DESCRIPTION",SqlDbType.VarChar,30);
    paramSQLpcmchn[3] = new SqlParameter("@TYPE",SqlDbType.VarChar,1);
    paramSQLpcmchn[4] = new SqlParameter("@ASSET",SqlDbType.VarChar,10);
    paramSQLpcmchn[5] = new SqlParameter("@PURCH_FROM",SqlDbType.VarChar,35);
    paramSQLpcmchn[6] = new SqlParameter("@PURCH_DATE",SqlDbType.DateTime);
    paramSQLpcmchn[7] = new SqlParameter("@PURCH_PRICE",SqlDbType.Decimal);
    paramSQLpcmchn[8] = new SqlParameter("@INSURER",SqlDbType.VarChar,10);
    paramSQLpcmchn[9] = new SqlParameter("@POLICY",SqlDbType.VarChar,20);
    paramSQLpcmchn[10] = new SqlParameter("@POLICY_EXP",SqlDbType.DateTime);
    paramSQLpcmchn[11] = new SqlParameter("@WARRANTY_EXP",SqlDbType.DateTime);
    paramSQLpcmchn[12] = new SqlParameter("@LAST_MAINT",SqlDbType.DateTime);
    paramSQLpcmchn[13] = new SqlParameter("@MAINT_INT",SqlDbType.VarChar,10);
    paramSQLpcmchn[14] = new SqlParameter("@EDIT_STATUS",SqlDbType.Decimal);
    paramSQLpcmchn[15] = new SqlParameter("@SPARE_NUM_1",SqlDbType.Decimal);
    paramSQLpcmchn[16] = new SqlParameter("@SPARE_NUM_2",SqlDbType.Decimal);
    paramSQLpcmchn[17] = new SqlParameter("@SPARE_DATE",SqlDbType.DateTime);
    paramSQLpcmchn[18] = new SqlParameter("@SPARE_STR",SqlDbType.VarChar,88);
            Clear();
		}
        /// <summary>
        /// Resets the buffer to defaults: 0, empty string, or 1900-01-01. Afterwards, PURCH_DATE
        /// and the other date columns read back 1900-01-01 rather than the 1753 floor. Only _status
        /// and _found are reset; _openStatus and _tableNumber are kept.
        /// </summary>
        public override void Clear()
        {
	paramSQLpcmchn[0].Value=0;
	paramSQLpcmchn[1].Value=string.Empty;
	paramSQLpcmchn[2].Value=string.Empty;
	paramSQLpcmchn[3].Value=string.Empty;
	paramSQLpcmchn[4].Value=string.Empty;
	paramSQLpcmchn[5].Value=string.Empty;
	paramSQLpcmchn[6].Value=_baseDate;
	paramSQLpcmchn[7].Value=0;
	paramSQLpcmchn[8].Value=string.Empty;
	paramSQLpcmchn[9].Value=string.Empty;
	paramSQLpcmchn[10].Value=_baseDate;
	paramSQLpcmchn[11].Value=_baseDate;
	paramSQLpcmchn[12].Value=_baseDate;
	paramSQLpcmchn[13].Value=string.Empty;
	paramSQLpcmchn[14].Value=0;
	paramSQLpcmchn[15].Value=0;
	paramSQLpcmchn[16].Value=0;
	paramSQLpcmchn[17].Value=_baseDate;
	paramSQLpcmchn[18].Value=string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets flags; it makes no SqlInterface call, and the buffer keeps its last values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// SqlDeleteRecord receives the whole buffer. The flags are cleared after the call, but the
        /// buffer itself is left intact.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLpcmchn, _tableNumber);
            _status = false;
            _found = false;
        }

 	/// <summary>
 	/// Each shorter overload supplies throwaway locals for the trailing outputs and forwards to the
 	/// seven-argument version.
 	/// </summary>
 	public override void FileDef(ref int CurrentNumberOfRows)
	{
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable=string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

 	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
	{
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable=string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

 	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
	{
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable=string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

 	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
	{
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable=string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

 	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
	{
		int FileVersion = 0;
		string CompressionTable=string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

 	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
	{
		string CompressionTable=string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}



        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. The row and column
        /// figures come from SqlGetTableStats for _tableNumber, so Open must have run first.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
				Flags = 0;
				FileVersion = 1;
				CompressionTable = string.Empty;
				SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

 	/// <summary>
 	/// Forwards to the three-argument overload and discards the file mode.
 	/// </summary>
 	public override void FileStat(ref string Filename, ref int OpenStatus)
	{
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go straight to SqlGetRecord, which fills the buffer by ref.
        /// On failure, _openStatus keeps its previous value; only success moves it to 3.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLpcmchn, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Resets _status so that Reread makes no database call until a Find or Save succeeds. The
        /// buffer is not cleared.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("pcmchn");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate()
        {
        }

	/// <summary>
	/// When _status is false, no database call is made, and _status takes the current _found value.
	/// </summary>
	public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLpcmchn, _tableNumber);
            _status = _found;
        }



        /// <summary>
        /// The SqlPutRecord result becomes both _found and _status, so a failed save also stops
        /// Reread from querying.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLpcmchn, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Passes no table number, so the call acts on the shared SqlInterface rather than on this
        /// table's handle.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then clears the flags and the buffer. _openStatus returns to 1, the
        /// same as right after Open.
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
	/// Appends the buffer's current values to dt as a row. dt is expected to have the column layout
	/// that CreateDataTable builds from the same parameter array.
	/// </summary>
	public void AddCurrentRowToTable(ref DataTable dt)
	{
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpcmchn);
	}

	/// <summary>
	/// Looks ColumnName up in SqlInterface.NexusFieldNames for this table's number, across 19
	/// columns; Open must set _tableNumber first.
	/// </summary>
	public bool Contains(string ColumnName)
	{
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcmchn.Length + overlapFieldNumbers.Length);
	} 

	/// <summary>
	/// Table name comes from _fileName; columns come from the parameter definitions.
	/// </summary>
	public DataTable CreateDataTable()
	{
		return Utilities.CreateDataTable(_fileName, ref paramSQLpcmchn);
	}

	/// <summary>
	/// Reports the outcome of the last Find, Reread or Save, or false after Clear, Close, Delete or
	/// ZeroFile.
	/// </summary>
	public bool Found()
	{
		return _found;
	}

	/// <summary>
	/// Read from the parameter definitions. The constructor sets a size only on the VarChar
	/// parameters.
	/// </summary>
	public int MaxLength(string ColumnName)
	{
		return Utilities.MaxLength(ColumnName, ref paramSQLpcmchn);
	} 

	/// <summary>
	/// Resolved the same way as Contains, through NexusFieldNames and _tableNumber.
	/// </summary>
	public int Ordinal(string ColumnName)
	{
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcmchn.Length + overlapFieldNumbers.Length);
	} 

	public int Precision(string ColumnName)
	{
		return Utilities.Precision(ColumnName, ref paramSQLpcmchn);
	} 
 
	public int Scale(string ColumnName)
	{
		return Utilities.Scale(ColumnName, ref paramSQLpcmchn);
	} 

	/// <summary>
	/// 0 until Open has run.
	/// </summary>
	public int TableNumber()
	{
		return _tableNumber;
	}
	}

}
