/*
 * Holds one row of the sarebate table in memory as an array of twelve SqlParameter objects and
 * hands that array, with the table number that Open stores, to SqlInterface for every find, save,
 * reread, delete and truncate. Typed properties and an integer indexer read and write the
 * parameter values directly, trimming trailing spaces from strings and raising the date column to
 * at least _sqlMinDate. The flags _found and _status record whether the last SqlInterface call
 * succeeded, and Reread only goes to the database while _status is set. _tableNumber stays 0 until
 * Open assigns it, and every SqlInterface call passes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for one table; the parameter array itself is the
    /// record buffer, so there is no separate row object to keep in step with it.
    /// </summary>
    public class Sarebate : AbstractTable
    {


        /// <summary>
        /// Gateway passed in by the constructor; every read, write and metadata call goes through
        /// it, and Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Record buffer with one parameter per column at fixed positions 0 to 11, which the
        /// constructor, Clear, the properties and the indexer all rely on; it is passed by ref to
        /// SqlInterface and Utilities, so reordering entries changes the meaning of every position.
        /// </summary>
        internal SqlParameter[] paramSQLsarebate = new SqlParameter[12];
        /// <summary>
        /// Value Clear writes into the date column; it is later than _sqlMinDate, so the setters
        /// would keep it unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for the date column: both setters replace anything not later than this with
        /// this value, which keeps dates inside the range of SQL Server's datetime type.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and passed to Utilities.CreateDataTable; Open uses the same text as
        /// a literal rather than this field.
        /// </summary>
        internal string _fileName = "sarebate";
        internal Utilities Utilities = new Utilities();
        internal bool _fileIsOpen;
        /// <summary>
        /// Find, Save and Reread set _found and _status to the same result; Found() returns _found
        /// while Reread tests _status.
        /// </summary>
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        /// <summary>
        /// Nothing in this class assigns _fileMode, so FileStat reports its default 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; a failed Find leaves
        /// it as it was.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Empty, so the column count passed to Contains and Ordinal is 12 + 0 = 12.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Builds the parameters in column order with their SQL types and VarChar sizes, then Clear
        /// gives every one a value so the getters have something to convert before any record is
        /// read.
        /// </summary>
        public Sarebate (ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsarebate[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsarebate[1] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsarebate[2] = new SqlParameter("@BASIS", SqlDbType.VarChar, 1);
            paramSQLsarebate[3] = new SqlParameter("@LIST_PRICE", SqlDbType.Decimal);
            paramSQLsarebate[4] = new SqlParameter("@PERCENT", SqlDbType.Decimal);
            paramSQLsarebate[5] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            paramSQLsarebate[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsarebate[7] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsarebate[8] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsarebate[9] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsarebate[10] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsarebate[11] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }
        /// <summary>
        /// Resets the buffer to neutral values: 0 for RECNUM and the decimals, empty strings,
        /// _baseDate for the date. Dropping both flags means a following Reread will not go to the
        /// database.
        /// </summary>
        public override void Clear()
        {
            paramSQLsarebate[0].Value = 0;
            paramSQLsarebate[1].Value = string.Empty;
            paramSQLsarebate[2].Value = string.Empty;
            paramSQLsarebate[3].Value = 0;
            paramSQLsarebate[4].Value = 0;
            paramSQLsarebate[5].Value = 0;
            paramSQLsarebate[6].Value = 0;
            paramSQLsarebate[7].Value = 0;
            paramSQLsarebate[8].Value = 0;
            paramSQLsarebate[9].Value = 0;
            paramSQLsarebate[10].Value = _baseDate;
            paramSQLsarebate[11].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Resets flags and open status only; the buffer keeps its last values and _tableNumber is
        /// left as is until the next Open replaces it.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
             _fileIsOpen=false;
            _openStatus = 0;
        }
        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord; afterwards no record counts as current,
        /// though the column values stay in the buffer until Clear or the next Find.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsarebate, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the outputs the caller did not ask for with locals
        /// and delegates to the seven-argument version.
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
        /// Flags, FileVersion and CompressionTable are set to 0, 1 and empty whatever the caller
        /// passed; only the four counts come from SqlGetTableStats for this table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Supplies a throwaway FileMode local so callers that only want the name and open status
        /// can use the three-argument version.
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
        /// relativeOperator and index go unchanged to SqlGetRecord along with the buffer; its
        /// boolean result becomes both flags and the FOUND output.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsarebate, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        /// <summary>
        /// Opens by name and keeps the returned table number for all later calls. Clearing _status
        /// means Reread does nothing until a Find or Save succeeds.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sarebate");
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
        /// Refreshes the buffer through SqlReread only when the last operation left _status true;
        /// otherwise no call is made and _status takes the current value of _found.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsarebate, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Sends the buffer to SqlPutRecord; success sets both flags, so a following Reread goes to
        /// the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsarebate, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// SqlUnlock is called without a table number, so nothing in its arguments ties it to this
        /// table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Truncates through SqlTruncateTable, then leaves the object as Open would: both flags
        /// false, open status 1 and the buffer cleared.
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
        /// Hands dt and the current buffer to Utilities.AddCurrentRowToTable; dt is passed by ref.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsarebate);
        }
        /// <summary>
        /// Contains and Ordinal search SqlInterface.NexusFieldNames for this table number with a
        /// count of 12, so they depend on Open having set _tableNumber; MaxLength, Precision and
        /// Scale read the parameter array instead.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsarebate.Length + overlapFieldNumbers.Length);
        }
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName,ref paramSQLsarebate);
        }
        public bool Found()
        {
            return _found;
        }
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsarebate);
        }
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsarebate.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsarebate);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsarebate);
        }
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Convert.ToInt32 accepts any convertible stored object, so a long or a numeric string
        /// placed through the indexer still reads back as an int.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsarebate[0].Value);
            }
            set
            {
                paramSQLsarebate[0].Value = value;
            }
        }
        /// <summary>
        /// String getters apply TrimEnd, so a stored "AB   " reads back as "AB"; setters store the
        /// value as given, and the VarChar size 25 is carried by the parameter rather than checked
        /// here.
        /// </summary>
        public string STOCK_CODE
        {
            get
            {
                return paramSQLsarebate[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebate[1].Value = value;
            }
        }
        public string BASIS
        {
            get
            {
                return paramSQLsarebate[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebate[2].Value = value;
            }
        }
        /// <summary>
        /// Decimal getters convert the stored object, so the int 0 that Clear writes reads back as
        /// 0m.
        /// </summary>
        public decimal LIST_PRICE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[3].Value);
            }
            set
            {
                paramSQLsarebate[3].Value = value;
            }
        }
        public decimal PERCENT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[4].Value);
            }
            set
            {
                paramSQLsarebate[4].Value = value;
            }
        }
        public decimal AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[5].Value);
            }
            set
            {
                paramSQLsarebate[5].Value = value;
            }
        }
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[6].Value);
            }
            set
            {
                paramSQLsarebate[6].Value = value;
            }
        }
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[7].Value);
            }
            set
            {
                paramSQLsarebate[7].Value = value;
            }
        }
        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[8].Value);
            }
            set
            {
                paramSQLsarebate[8].Value = value;
            }
        }
        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebate[9].Value);
            }
            set
            {
                paramSQLsarebate[9].Value = value;
            }
        }
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsarebate[10].Value);
            }
            set
            {
                // A value not later than _sqlMinDate is replaced by it; for example
                // default(DateTime) is stored as _sqlMinDate.
                paramSQLsarebate[10].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }
        public string SPARE_STR
        {
            get
            {
                return paramSQLsarebate[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebate[11].Value = value;
            }
        }
        /// <summary>
        /// Position-based access in the same order as paramSQLsarebate; the getter returns the same
        /// types as the named properties, boxed, and any index outside 0 to 11 returns an empty
        /// string rather than throwing.
        /// </summary>
        public object this[int index]
        {
            get
            {
                int argpos = index;
                switch(argpos)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsarebate[0].Value);
                    case 1:
                        return paramSQLsarebate[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsarebate[2].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToDecimal(paramSQLsarebate[3].Value);
                    case 4:
                        return Convert.ToDecimal(paramSQLsarebate[4].Value);
                    case 5:
                        return Convert.ToDecimal(paramSQLsarebate[5].Value);
                    case 6:
                        return Convert.ToDecimal(paramSQLsarebate[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsarebate[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsarebate[8].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsarebate[9].Value);
                    case 10:
                        return Convert.ToDateTime(paramSQLsarebate[10].Value);
                    case 11:
                        return paramSQLsarebate[11].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            // Stores the object without converting it, except at position 10; an index outside 0
            // to 11 matches no case and the value is dropped.
            set
            {
                int argpos = index;
                switch(argpos)
                {
                    case 0:
                        paramSQLsarebate[0].Value = value;
                        break;
                    case 1:
                        paramSQLsarebate[1].Value = value;
                        break;
                    case 2:
                        paramSQLsarebate[2].Value = value;
                        break;
                    case 3:
                        paramSQLsarebate[3].Value = value;
                        break;
                    case 4:
                        paramSQLsarebate[4].Value = value;
                        break;
                    case 5:
                        paramSQLsarebate[5].Value = value;
                        break;
                    case 6:
                        paramSQLsarebate[6].Value = value;
                        break;
                    case 7:
                        paramSQLsarebate[7].Value = value;
                        break;
                    case 8:
                        paramSQLsarebate[8].Value = value;
                        break;
                    case 9:
                        paramSQLsarebate[9].Value = value;
                        break;
                    case 10:
                        // Convert.ToDateTime(null) gives DateTime.MinValue, so a null becomes
                        // _sqlMinDate; a value that passes is stored as the original object, so a
                        // date string stays a string.
                        paramSQLsarebate[10].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 11:
                        paramSQLsarebate[11].Value = value;
                        break;
                }
            }
        }
    }
}
