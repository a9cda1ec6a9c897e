/*
 * Maps one row of the sadelhdr table onto twelve typed SqlParameter slots and routes open, find,
 * save, delete, reread and truncate requests through the SqlInterface given to the constructor.
 * Open must run first, because it obtains the table number that every later table-specific call
 * passes on. The parameter array is the current record: the typed properties and the integer
 * indexer read and write its Value fields, and the same array is passed by ref into each record
 * call. _found, _status and _openStatus record the outcome of the last operation, and Clear resets
 * the buffer to blank defaults.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Every field is per instance, so two instances over the same table keep separate current
    /// records and separate flags.
    /// </summary>
    public class Sadelhdr : AbstractTable
    {
        internal SqlInterface SqlInterface = null;
        internal bool _fileIsOpen = false;
        /// <summary>
        /// True only after a Find, Save or Reread whose SqlInterface call returned true; Found()
        /// reports it to callers.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Takes the same value as _found after Find, Save and Reread and decides whether Reread
        /// calls SqlInterface; Open, Clear, Delete, Close and ZeroFile set it false.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Set by Open from SqlOpenTable and passed to every later table-specific call; it stays 0
        /// until Open runs.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 at construction and after Close, 1 after Open or ZeroFile, 3 after a Find that hits;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus = 0;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Slot n here is position n in the indexer, so reordering or adding a column means
        /// changing the constructor, Clear, the properties and both indexer switches together.
        /// </summary>
        internal SqlParameter[] paramSQLsadelhdr = new SqlParameter[12] { null, null, null, null, null, null, null, null, null, null, null, null }; 
        /// <summary>
        /// Blank date that Clear writes into both date slots; it is later than _sqlMinDate, so it
        /// never triggers the clamp.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters, matching the earliest value SQL Server's datetime type
        /// accepts.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sadelhdr";
        /// <summary>
        /// Empty, so the column count that Contains and Ordinal pass is 12 + 0 = 12.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0] { };

        /// <summary>
        /// Stores the SqlInterface reference, builds each parameter with its SQL type and VarChar
        /// size, then calls Clear so that no Value is null before the first getter reads it.
        /// </summary>
        public Sadelhdr(ref SqlInterface SQLInt)
        {   
            SqlInterface = SQLInt;
        
            paramSQLsadelhdr[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsadelhdr[1] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
            paramSQLsadelhdr[2] = new SqlParameter("@DELIVERY_RUN", SqlDbType.VarChar, 5);
            paramSQLsadelhdr[3] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
            paramSQLsadelhdr[4] = new SqlParameter("@STATUS", SqlDbType.VarChar, 15);
            paramSQLsadelhdr[5] = new SqlParameter("@REMARK", SqlDbType.VarChar, 100);
            paramSQLsadelhdr[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsadelhdr[7] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsadelhdr[8] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsadelhdr[9] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsadelhdr[10] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsadelhdr[11] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        /// <summary>
        /// Blanks the buffer with zero for the int and decimal slots, _baseDate for the two dates
        /// and empty strings for text; empty strings rather than null let the string getters call
        /// ToString. _openStatus and _tableNumber are left as they are.
        /// </summary>
        public override void Clear()
        {
            paramSQLsadelhdr[0].Value = 0;
            paramSQLsadelhdr[1].Value = _baseDate;
            paramSQLsadelhdr[2].Value = string.Empty;
            paramSQLsadelhdr[3].Value = string.Empty;
            paramSQLsadelhdr[4].Value = string.Empty;
            paramSQLsadelhdr[5].Value = string.Empty;
            paramSQLsadelhdr[6].Value = 0;
            paramSQLsadelhdr[7].Value = 0;
            paramSQLsadelhdr[8].Value = 0;
            paramSQLsadelhdr[9].Value = 0;
            paramSQLsadelhdr[10].Value = _baseDate;
            paramSQLsadelhdr[11].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the in-memory flags and sets _openStatus to 0; no SqlInterface call is made,
        /// and _tableNumber and the buffer values stay as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Hands the current buffer and table number to SqlDeleteRecord, then marks the record not
        /// found; the buffer still holds the deleted row's values until Clear or another Find.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsadelhdr, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter overload declares locals for the arguments it lacks and forwards to the
        /// seven-argument version, so whatever is written into those locals is discarded.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            Int32 MaximumNumberOfRows = default;
            Int32 NumberOfColumns = default;
            Int32 RowLength = default;
            Int32 Flags = default;
            Int32 FileVersion = default;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
        {
            Int32 NumberOfColumns = default;
            Int32 RowLength = default;
            Int32 Flags = default;
            Int32 FileVersion = default;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
        {
            Int32 RowLength = default;
            Int32 Flags = default;
            Int32 FileVersion = default;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
        {
            Int32 Flags = default;
            Int32 FileVersion = default;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)
        {
            Int32 FileVersion = default;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the row,
        /// column and row-length figures come from SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Supplies a throwaway FileMode so the two-argument form reports just the name and open
        /// status.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus)
        {
            Int32 FileMode = default;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the fixed name "sadelhdr", the current _openStatus (0, 1 or 3) and _fileMode,
        /// which this class reads but does not assign.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go unchanged to SqlGetRecord with the buffer; the returned
        /// bool becomes _found, _status and FOUND. Only a hit moves _openStatus to 3, and a miss
        /// leaves it at its earlier value.
        /// </summary>
        public override void Find(ref bool FOUND, Int32 relativeOperator, Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsadelhdr, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must precede any record call, since it sets the table number they all use; it sets
        /// _openStatus to 1 and clears _status but leaves the buffer and _found untouched.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sadelhdr");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// SqlReread runs only while _status shows a current record; otherwise _found is kept and
        /// _status is set equal to it. Example: after Clear both are false, so no call is made and
        /// both stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsadelhdr, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// The SqlPutRecord result sets both flags, so a save that returns false makes Found()
        /// return false.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsadelhdr, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Passes neither the buffer nor _tableNumber to SqlUnlock.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Whatever SqlTruncateTable returns, both flags end false, _openStatus drops back to 1 as
        /// after Open, and Clear blanks the buffer.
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
        /// Passes the current buffer so that Utilities can add its values to dt.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsadelhdr);
        }

        /// <summary>
        /// The lookup uses SqlInterface.NexusFieldNames together with _tableNumber and the count
        /// 12, so it depends on Open having set the table number.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadelhdr.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// The table is built from _fileName and the parameter definitions, not from stored rows.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsadelhdr);
        }

        /// <summary>
        /// Outcome of the last Find, Save or Reread; false after Clear, Delete, Close or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Works from the parameter objects, whose VarChar sizes set in the constructor are 5, 20,
        /// 15, 100 and 100.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsadelhdr);
        }

        /// <summary>
        /// Takes the same inputs as Contains, so it also needs Open to have run.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadelhdr.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsadelhdr);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsadelhdr);
        }

        /// <summary>
        /// 0 until Open has stored the value from SqlOpenTable.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsadelhdr[0].Value); }
            set { paramSQLsadelhdr[0].Value = value; }
        }

        /// <summary>
        /// The setter clamps, so any value not later than 1753-01-01 is stored as 1753-01-01; for
        /// example, DateTime.MinValue (0001-01-01) becomes 1753-01-01.
        /// </summary>
        public System.DateTime DELIVERY_DATE
        {
            get { return Convert.ToDateTime(paramSQLsadelhdr[1].Value); }
            set { paramSQLsadelhdr[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        /// <summary>
        /// The getter trims trailing spaces, so a stored "A1   " reads back as "A1"; the setter
        /// stores the value as given.
        /// </summary>
        public string DELIVERY_RUN
        {
            get { return paramSQLsadelhdr[2].Value.ToString().TrimEnd(); }
            set { paramSQLsadelhdr[2].Value = value; }
        }

        public string TRAN_NO
        {
            get { return paramSQLsadelhdr[3].Value.ToString().TrimEnd(); }
            set { paramSQLsadelhdr[3].Value = value; }
        }

        public string STATUS
        {
            get { return paramSQLsadelhdr[4].Value.ToString().TrimEnd(); }
            set { paramSQLsadelhdr[4].Value = value; }
        }

        public string REMARK
        {
            get { return paramSQLsadelhdr[5].Value.ToString().TrimEnd(); }
            set { paramSQLsadelhdr[5].Value = value; }
        }

        /// <summary>
        /// Convert.ToDecimal turns the int 0 that Clear writes into 0m when read.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsadelhdr[6].Value); }
            set { paramSQLsadelhdr[6].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsadelhdr[7].Value); }
            set { paramSQLsadelhdr[7].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsadelhdr[8].Value); }
            set { paramSQLsadelhdr[8].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsadelhdr[9].Value); }
            set { paramSQLsadelhdr[9].Value = value; }
        }

        public System.DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsadelhdr[10].Value); }
            // Same clamp as DELIVERY_DATE: values up to 1753-01-01 are stored as _sqlMinDate.
            set { paramSQLsadelhdr[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string SPARE_STR
        {
            get { return paramSQLsadelhdr[11].Value.ToString().TrimEnd(); }
            set { paramSQLsadelhdr[11].Value = value; }
        }

        /// <summary>
        /// Positions follow the parameter array; the getter returns the same converted values as
        /// the typed properties and string.Empty for any index outside 0 to 11.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsadelhdr[0].Value);
                    case 1:
                        return Convert.ToDateTime(paramSQLsadelhdr[1].Value);
                    case 2:
                        return paramSQLsadelhdr[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsadelhdr[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsadelhdr[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsadelhdr[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLsadelhdr[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsadelhdr[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsadelhdr[8].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsadelhdr[9].Value);
                    case 10:
                        return Convert.ToDateTime(paramSQLsadelhdr[10].Value);
                    case 11:
                        return paramSQLsadelhdr[11].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            // Indexes outside 0 to 11 are ignored, and every slot stores the object as passed
            // without type conversion, except that slots 1 and 10 are clamped.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsadelhdr[0].Value = value;
                        break;
                    case 1:
                        // Convert.ToDateTime is used only for the comparison, and a value that
                        // passes is stored as the original object; null converts to
                        // DateTime.MinValue, so null is stored as 1753-01-01.
                        paramSQLsadelhdr[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 2:
                        paramSQLsadelhdr[2].Value = value;
                        break;
                    case 3:
                        paramSQLsadelhdr[3].Value = value;
                        break;
                    case 4:
                        paramSQLsadelhdr[4].Value = value;
                        break;
                    case 5:
                        paramSQLsadelhdr[5].Value = value;
                        break;
                    case 6:
                        paramSQLsadelhdr[6].Value = value;
                        break;
                    case 7:
                        paramSQLsadelhdr[7].Value = value;
                        break;
                    case 8:
                        paramSQLsadelhdr[8].Value = value;
                        break;
                    case 9:
                        paramSQLsadelhdr[9].Value = value;
                        break;
                    case 10:
                        // Same clamp as slot 1, applied to SPARE_DATE.
                        paramSQLsadelhdr[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 11:
                        paramSQLsadelhdr[11].Value = value;
                        break;
                }
            }
        }
    }
}
