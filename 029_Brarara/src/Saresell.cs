/*
 * Holds one row of the saresell table as twelve SqlParameter objects that act as both the record
 * buffer and the argument list for SqlInterface calls such as SqlGetRecord, SqlPutRecord,
 * SqlReread and SqlDeleteRecord. Open obtains the table number that every later call passes, and
 * Find, Save and Reread record success in _found and _status. Named properties and an integer
 * indexer map each column to a fixed array position, trimming strings on read and raising the date
 * column to at least _sqlMinDate on write. Clear resets the buffer to neutral values and runs from
 * the constructor, so the getters find a value from the start.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
    /// <summary>
    /// Same AbstractTable surface as the other table classes, with five string columns where the
    /// rebate table has one string and three decimals.
    /// </summary>
    public class Saresell : AbstractTable
    {


        /// <summary>
        /// Gateway given by the constructor; all database work and the NexusFieldNames lookups in
        /// Contains and Ordinal go through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Column order here is fixed: 0 RECNUM, 1 to 5 strings, 6 to 9 decimals, 10 the date, 11
        /// SPARE_STR; Clear, the properties and both indexer switches use these positions, and the
        /// array is passed by ref to SqlInterface and Utilities.
        /// </summary>
        internal SqlParameter[] paramSQLsaresell = new SqlParameter[12];
        /// <summary>
        /// Written into the date column by Clear; it is later than _sqlMinDate.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for SPARE_DATE_1 so stored dates stay inside SQL Server's datetime range; anything
        /// not later than it becomes it.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and given to Utilities.CreateDataTable; Open passes the same text
        /// as its own literal.
        /// </summary>
        internal string _fileName = "saresell";
        internal Utilities Utilities = new Utilities();
        internal bool _fileIsOpen;
        /// <summary>
        /// Set together with _status by Find, Save and Reread; Found() exposes this flag and Reread
        /// checks _status.
        /// </summary>
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        /// <summary>
        /// Never assigned in this class, so FileStat hands back 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Moves 0 to 1 on Open or ZeroFile, to 3 on a successful Find, and back to 0 on Close.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// With no entries, Contains and Ordinal receive a column count of 12 + 0 = 12.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Creates each parameter with its SQL type and, for VarChar columns, its size (10 for
        /// codes, 35 for names, 100 for SPARE_STR), then calls Clear so every Value is set before a
        /// property reads it.
        /// </summary>
        public Saresell (ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsaresell[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsaresell[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);
            paramSQLsaresell[2] = new SqlParameter("@DEBTOR_CODE", SqlDbType.VarChar, 10);
            paramSQLsaresell[3] = new SqlParameter("@DEBTOR_NAME", SqlDbType.VarChar, 35);
            paramSQLsaresell[4] = new SqlParameter("@SUPPLIER_CODE", SqlDbType.VarChar, 10);
            paramSQLsaresell[5] = new SqlParameter("@SUPPLIER_NAME", SqlDbType.VarChar, 35);
            paramSQLsaresell[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsaresell[7] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsaresell[8] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsaresell[9] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsaresell[10] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsaresell[11] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }
        /// <summary>
        /// Puts 0 in RECNUM and the four decimals, empty strings in the six text columns and
        /// _baseDate in the date; both flags drop so Reread will not fetch.
        /// </summary>
        public override void Clear()
        {
            paramSQLsaresell[0].Value = 0;
            paramSQLsaresell[1].Value = string.Empty;
            paramSQLsaresell[2].Value = string.Empty;
            paramSQLsaresell[3].Value = string.Empty;
            paramSQLsaresell[4].Value = string.Empty;
            paramSQLsaresell[5].Value = string.Empty;
            paramSQLsaresell[6].Value = 0;
            paramSQLsaresell[7].Value = 0;
            paramSQLsaresell[8].Value = 0;
            paramSQLsaresell[9].Value = 0;
            paramSQLsaresell[10].Value = _baseDate;
            paramSQLsaresell[11].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Clears flags and open status but leaves the buffer and _tableNumber untouched.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
             _fileIsOpen=false;
            _openStatus = 0;
        }
        /// <summary>
        /// Deletes by handing the full buffer to SqlDeleteRecord; the values remain in the buffer
        /// afterwards, but no record counts as current.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsaresell, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// The overloads with fewer outputs supply locals for the rest and forward to the
        /// seven-argument FileDef, so all of them reach SqlGetTableStats.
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
        /// The caller's Flags, FileVersion and CompressionTable are overwritten with 0, 1 and
        /// empty; the row and column figures come from SqlGetTableStats using _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Uses a local for FileMode and forwards, so this overload returns only the table name and
        /// open status.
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
        /// Passes the lookup mode and index straight to SqlGetRecord; a hit sets _openStatus to 3,
        /// and either outcome is copied to both flags and FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsaresell, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        /// <summary>
        /// Stores the number SqlOpenTable returns; until this runs _tableNumber is 0 and every
        /// SqlInterface call would receive 0.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("saresell");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Empty override; Relate has no effect for this table.
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// The SqlReread call happens only while _status is true, for example right after a
        /// successful Find or Save; after Clear, Delete or Open it is skipped.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsaresell, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// SqlPutRecord's result sets both flags, so a failed save also stops a following Reread
        /// from fetching.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsaresell, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Calls SqlUnlock with no arguments, so this table's number is not passed.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// After SqlTruncateTable the flags are forced false, open status returns to 1 and Clear
        /// empties the buffer.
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
        /// Passes dt by ref together with the current buffer to Utilities.AddCurrentRowToTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaresell);
        }
        /// <summary>
        /// The lookup uses _tableNumber and a count of 12, so results depend on Open having run
        /// first.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaresell.Length + overlapFieldNumbers.Length);
        }
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName,ref paramSQLsaresell);
        }
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale consult the parameter array rather than NexusFieldNames.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsaresell);
        }
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaresell.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsaresell);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsaresell);
        }
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Convert.ToInt32 converts whatever object the indexer stored, so a numeric string such as
        /// "42" still reads as 42.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsaresell[0].Value);
            }
            set
            {
                paramSQLsaresell[0].Value = value;
            }
        }
        /// <summary>
        /// Each string getter trims trailing spaces, so a CODE stored as "A1        " reads back as
        /// "A1"; the setter does not enforce the size of 10 held on the parameter.
        /// </summary>
        public string CODE
        {
            get
            {
                return paramSQLsaresell[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsaresell[1].Value = value;
            }
        }
        public string DEBTOR_CODE
        {
            get
            {
                return paramSQLsaresell[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsaresell[2].Value = value;
            }
        }
        public string DEBTOR_NAME
        {
            get
            {
                return paramSQLsaresell[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsaresell[3].Value = value;
            }
        }
        public string SUPPLIER_CODE
        {
            get
            {
                return paramSQLsaresell[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsaresell[4].Value = value;
            }
        }
        public string SUPPLIER_NAME
        {
            get
            {
                return paramSQLsaresell[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsaresell[5].Value = value;
            }
        }
        /// <summary>
        /// Decimal getters convert the stored object, so the int 0 written by Clear comes back as
        /// 0m.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaresell[6].Value);
            }
            set
            {
                paramSQLsaresell[6].Value = value;
            }
        }
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaresell[7].Value);
            }
            set
            {
                paramSQLsaresell[7].Value = value;
            }
        }
        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaresell[8].Value);
            }
            set
            {
                paramSQLsaresell[8].Value = value;
            }
        }
        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaresell[9].Value);
            }
            set
            {
                paramSQLsaresell[9].Value = value;
            }
        }
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsaresell[10].Value);
            }
            set
            {
                // Keeps value only when it is later than _sqlMinDate; default(DateTime) and
                // _sqlMinDate itself both end up stored as _sqlMinDate.
                paramSQLsaresell[10].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }
        public string SPARE_STR
        {
            get
            {
                return paramSQLsaresell[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsaresell[11].Value = value;
            }
        }
        /// <summary>
        /// Reads and writes by column position in the order of paramSQLsaresell; the getter returns
        /// boxed values of the property types and an empty string for an index outside 0 to 11.
        /// </summary>
        public object this[int index]
        {
            get
            {
                int argpos = index;
                switch(argpos)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsaresell[0].Value);
                    case 1:
                        return paramSQLsaresell[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsaresell[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsaresell[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsaresell[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsaresell[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLsaresell[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsaresell[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsaresell[8].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsaresell[9].Value);
                    case 10:
                        return Convert.ToDateTime(paramSQLsaresell[10].Value);
                    case 11:
                        return paramSQLsaresell[11].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            // Values go in as given except at position 10; an index outside 0 to 11 falls through
            // the switch and nothing is stored.
            set
            {
                int argpos = index;
                switch(argpos)
                {
                    case 0:
                        paramSQLsaresell[0].Value = value;
                        break;
                    case 1:
                        paramSQLsaresell[1].Value = value;
                        break;
                    case 2:
                        paramSQLsaresell[2].Value = value;
                        break;
                    case 3:
                        paramSQLsaresell[3].Value = value;
                        break;
                    case 4:
                        paramSQLsaresell[4].Value = value;
                        break;
                    case 5:
                        paramSQLsaresell[5].Value = value;
                        break;
                    case 6:
                        paramSQLsaresell[6].Value = value;
                        break;
                    case 7:
                        paramSQLsaresell[7].Value = value;
                        break;
                    case 8:
                        paramSQLsaresell[8].Value = value;
                        break;
                    case 9:
                        paramSQLsaresell[9].Value = value;
                        break;
                    case 10:
                        // A null converts to DateTime.MinValue and is replaced by _sqlMinDate; an
                        // accepted value is stored as the object passed in, not as the converted
                        // DateTime.
                        paramSQLsaresell[10].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 11:
                        paramSQLsaresell[11].Value = value;
                        break;
                }
            }
        }
    }
}
