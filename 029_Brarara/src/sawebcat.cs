/*
 * Keeps the current row of one SQL table in six SqlParameter objects, and hands that same array to
 * SqlInterface to find, save, reread and delete rows and to truncate the table. The typed
 * properties and the index accessor read and write the parameter values directly, so they show
 * whatever the last Find, Reread or Clear left there. Open must run first, because it gets the
 * table number that every SqlInterface call passes; until then that number is the default 0. The
 * flags _found, _status and _openStatus record the outcome of the latest call, and FileStat
 * reports them. Column metadata and DataTable helpers go to Utilities with the same parameter
 * array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
	public class Sawebcat : AbstractTable			
	{
		/// <summary>
		/// Set from the reference handed to the constructor; every data call and the field-name
		/// lookups in Contains and Ordinal go through it.
		/// </summary>
		internal SqlInterface    SqlInterface = null;
		internal bool            _fileIsOpen = false;
		internal bool            _found = false;
		/// <summary>
		/// True only after a Find, Save or Reread that succeeded; Reread queries the database only
		/// while this is true.
		/// </summary>
		internal bool            _status = false;
		internal int             _tableNumber;
		internal int             _fileMode = 0;
		/// <summary>
		/// 0 at construction and after Close, 1 after Open or ZeroFile, and 3 after a Find that
		/// succeeds.
		/// </summary>
		internal int             _openStatus = 0;
		internal Utilities       Utilities = new Utilities();
		/// <summary>
		/// The slot order 0 to 5 is the column order the properties and the index accessor use, and
		/// the array length counts toward the field total that Contains and Ordinal pass on.
		/// </summary>
		internal SqlParameter[]  paramSQLsawebcat = new System.Data.SqlClient.SqlParameter[6];
		internal DateTime        _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		internal DateTime        _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "sawebcat";

                            //ensure the length of this array is equal to the number of overlap fields
		internal int[] overlapFieldNumbers =
            new int[] {};

		/// <summary>
		/// Builds each parameter with its SQL type and size, then clears it so no Value is null;
		/// otherwise the string getters would throw when they call ToString.
		/// </summary>
		public Sawebcat(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;

			paramSQLsawebcat[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLsawebcat[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 20);
			paramSQLsawebcat[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
			paramSQLsawebcat[3] = new SqlParameter("@PARENT", SqlDbType.VarChar, 20);
			paramSQLsawebcat[4] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLsawebcat[5] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 27);
			
			Clear();
		} 

		/// <summary>
		/// Resets only the in-memory buffer, to 0 or an empty string; the database is not touched.
		/// </summary>
		public override void Clear()
		{
			paramSQLsawebcat[0].Value = 0;
			paramSQLsawebcat[1].Value = string.Empty;
			paramSQLsawebcat[2].Value = string.Empty;
			paramSQLsawebcat[3].Value = string.Empty;
			paramSQLsawebcat[4].Value = 0;
			paramSQLsawebcat[5].Value = string.Empty;

			_status = false;
			_found = false;
		}
		/// <summary>
		/// Resets flags only; _tableNumber stays as Open set it.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		/// <summary>
		/// Sends the whole buffer to SqlDeleteRecord and then clears both flags whatever happens,
		/// but leaves the buffer values as they were.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLsawebcat, _tableNumber);
			_status = false;
			_found = false;
		}
	
		/// <summary>
		/// Each shorter overload fills its missing out-values with locals and forwards to the
		/// seven-argument version, so the caller gets back only the values it asked for.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
            int Flags = 0;
			int FileVersion = 0;
			int RowLength = 0;
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			string CompressionTable = string.Empty;
			FileDef(
				ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
            int Flags = 0;
			int FileVersion = 0;
			int RowLength = 0;
			int NumberOfColumns = 0;
			string CompressionTable = string.Empty;
			FileDef(
				ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
            int Flags = 0;
			int FileVersion = 0;
			int RowLength = 0;
			string CompressionTable = string.Empty;
			FileDef(
				ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
            int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(
				ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
            int FileVersion = 0;
			string CompressionTable = string.Empty;
			FileDef(
				ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
            string CompressionTable = string.Empty;
			FileDef(
				ref CurrentNumberOfRows,
				ref MaximumNumberOfRows,
				ref NumberOfColumns,
				ref RowLength,
				ref Flags,
				ref FileVersion,
				ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed here (0, 1 and empty); only the row
		/// and column figures come from the database.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, 
                         ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
		}
		/// <summary>
		/// Gets the file mode through the full overload and then drops it.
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
		/// relativeOperator and index pass through unchanged. The result sets _found, _status and
		/// FOUND alike, and _openStatus goes to 3 only on success, so a miss right after Open
		/// leaves it at 1.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index) 
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLsawebcat, _tableNumber, relativeOperator,index);

			_status = _found;
			
			if (_found)
			{
				_openStatus = 3;
			}

			FOUND = _found;
		}
		/// <summary>
		/// Looks the table up by name and keeps the returned number for all later calls; _found is
		/// left as it was.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("sawebcat");

			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}
		public override void Relate()
		{
			;//do nothing, implemented for compatability
		}
		/// <summary>
		/// With _status false no query runs and _status just copies _found. For example, after
		/// Delete both are false, so both stay false.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLsawebcat, _tableNumber);
			}
			_status = _found;
		}
		/// <summary>
		/// SqlPutRecord's result sets both flags, so a Reread after a Save that failed does
		/// nothing.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLsawebcat, _tableNumber);
			_status = _found;
		}
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		/// <summary>
		/// Clears every row, then resets the flags, puts _openStatus back to 1 and empties the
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
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsawebcat);
        }
		/// <summary>
		/// The field count given is 6 parameters plus 0 overlap entries, which is 6.
		/// </summary>
		public bool Contains(string ColumnName)
		{
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsawebcat.Length + overlapFieldNumbers.Length));
		}
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsawebcat);
        }
		public bool Found()
		{
			return _found;
		}
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsawebcat);
        }
        /// <summary>
        /// Takes the same field count as Contains, 6 here.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsawebcat.Length + overlapFieldNumbers.Length));
        }
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLsawebcat);
		}
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLsawebcat);
		}
		public int TableNumber()
		{
			return _tableNumber;
		}   




		/// <summary>
		/// Convert.ToInt32 turns the boxed value back into an int, and the value set by Clear reads
		/// as 0.
		/// </summary>
		public int RECNUM
		{
			get
			{
			return Convert.ToInt32(paramSQLsawebcat[0].Value);
			}
			set
			{
			paramSQLsawebcat[0].Value = value;
			}
		}
		/// <summary>
		/// Getters trim trailing spaces, so a stored "AB   " reads as "AB"; setters store the value
		/// unchanged, with no trim or length check.
		/// </summary>
		public string CODE
		{
			get
			{
			return paramSQLsawebcat[1].Value.ToString().TrimEnd();
			}
			set
			{
			paramSQLsawebcat[1].Value = value;
			}
		}
		public string DESCRIPTION
		{
			get
			{
			return paramSQLsawebcat[2].Value.ToString().TrimEnd();
			}
			set
			{
			paramSQLsawebcat[2].Value = value;
			}
		}
		public string PARENT
		{
			get
			{
			return paramSQLsawebcat[3].Value.ToString().TrimEnd();
			}
			set
			{
			paramSQLsawebcat[3].Value = value;
			}
		}
		/// <summary>
		/// Read through Convert.ToDecimal, so a value stored as int 0 by Clear comes back as 0m.
		/// </summary>
		public decimal EDIT_STATUS
		{
			get
			{
			return Convert.ToDecimal(paramSQLsawebcat[4].Value);
			}
			set
			{
			paramSQLsawebcat[4].Value = value;
			}
		}
		public string SPARE_STR
		{
			get
			{
			return paramSQLsawebcat[5].Value.ToString().TrimEnd();
			}
			set
			{
			paramSQLsawebcat[5].Value = value;
			}
		}
	
        /// <summary>
        /// Indexes 0 to 5 match the parameter slots and convert the same way as the named
        /// properties, so index 4 returns a boxed decimal. Reading any other index returns an empty
        /// string, and writing to one does nothing.
        /// </summary>
        public object this[int index]
        {
            get
            {
                object value;
                switch (index)
                {
                    case 0:
                        value = Convert.ToInt32(paramSQLsawebcat[0].Value);
                        break;
                    case 1:
                        value = paramSQLsawebcat[1].Value.ToString().TrimEnd();
                        break;
                    case 2:
                        value = paramSQLsawebcat[2].Value.ToString().TrimEnd();
                        break;
                    case 3:
                        value = paramSQLsawebcat[3].Value.ToString().TrimEnd();
                        break;
                    case 4:
                        value = Convert.ToDecimal(paramSQLsawebcat[4].Value);
                        break;
                    case 5:
                        value = paramSQLsawebcat[5].Value.ToString().TrimEnd();
                        break;
                    default:
                        value = string.Empty;
                        break;
                }
                return value;
            }
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsawebcat[0].Value = value;
                        break;
                    case 1:
                        paramSQLsawebcat[1].Value = value;
                        break;
                    case 2:
                        paramSQLsawebcat[2].Value = value;
                        break;
                    case 3:
                        paramSQLsawebcat[3].Value = value;
                        break;
                    case 4:
                        paramSQLsawebcat[4].Value = value;
                        break;
                    case 5:
                        paramSQLsawebcat[5].Value = value;
                        break;
                }
            }
        }
	}
}
