/*
 * Maps one row of the sadelrun table onto twelve typed SqlParameter slots, with RUN_CLOSED as an
 * integer at position 3, and forwards record and table requests to the SqlInterface passed to the
 * constructor. Open has to be called before any record operation, because it stores the table
 * number those calls use. The parameter array acts as the current record: the named properties and
 * the integer indexer read and write its values, and the same array is handed by ref to
 * SqlInterface for find, save, delete and reread. The flags _found, _status and _openStatus
 * reflect the last operation, and Clear restores blank defaults.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace Brarara

{
    /// <summary>
    /// Each instance keeps its own buffer and flags, so separate instances over the table hold
    /// independent current records.
    /// </summary>
    public class Sadelrun :  AbstractTable
    {
        internal SqlInterface SqlInterface = null;
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Set true only by a Find, Save or Reread whose SqlInterface call returned true; Found()
        /// exposes it.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Copied from _found after Find, Save and Reread and checked by Reread; Open, Clear,
        /// Delete, Close and ZeroFile set it false.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Holds the value SqlOpenTable returned in Open; it is 0 before that and is passed to
        /// every later table-specific call.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Moves through 0 (new or closed), 1 (opened or zeroed) and 3 (after a successful Find),
        /// and FileStat reports it.
        /// </summary>
        internal int _openStatus = 0;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Slot positions are shared by the constructor, Clear, the properties and the indexer, so
        /// changing a column's position means editing all of them.
        /// </summary>
        internal SqlParameter[] paramSQLsadelrun = new SqlParameter[12] { null, null, null, null, null, null, null, null, null, null, null, null}; 
        /// <summary>
        /// Written by Clear into both date slots as the empty date; being after _sqlMinDate, it is
        /// never clamped.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound applied by the date setters, equal to the earliest date SQL Server's
        /// datetime type stores.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sadelrun";
        /// <summary>
        /// Has no entries, so Contains and Ordinal pass a column count of 12 + 0 = 12.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0] { };

        /// <summary>
        /// Keeps the SqlInterface reference, creates the twelve parameters with their types and
        /// sizes, and calls Clear so that every Value is set before any getter runs.
        /// </summary>
        public Sadelrun(ref SqlInterface SQLInt)
        {   
            SqlInterface = SQLInt;
        
            paramSQLsadelrun[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsadelrun[1] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
            paramSQLsadelrun[2] = new SqlParameter("@DELIVERY_RUN", SqlDbType.VarChar, 5);
            paramSQLsadelrun[3] = new SqlParameter("@RUN_CLOSED", SqlDbType.Int);
            paramSQLsadelrun[4] = new SqlParameter("@STATUS", SqlDbType.VarChar, 15);
            paramSQLsadelrun[5] = new SqlParameter("@REMARK", SqlDbType.VarChar, 100);
            paramSQLsadelrun[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsadelrun[7] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsadelrun[8] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsadelrun[9] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsadelrun[10] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsadelrun[11] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        /// <summary>
        /// Puts zero into the integer slots 0 and 3 and the decimal slots, _baseDate into the dates
        /// and empty strings into the text slots, then clears both flags; _openStatus and
        /// _tableNumber stay unchanged.
        /// </summary>
        public override void Clear()
        {
            paramSQLsadelrun[0].Value = 0;
            paramSQLsadelrun[1].Value = _baseDate;
            paramSQLsadelrun[2].Value = string.Empty;
            paramSQLsadelrun[3].Value = 0;
            paramSQLsadelrun[4].Value = string.Empty;
            paramSQLsadelrun[5].Value = string.Empty;
            paramSQLsadelrun[6].Value = 0;
            paramSQLsadelrun[7].Value = 0;
            paramSQLsadelrun[8].Value = 0;
            paramSQLsadelrun[9].Value = 0;
            paramSQLsadelrun[10].Value = _baseDate;
            paramSQLsadelrun[11].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Makes no SqlInterface call: it resets the flags and sets _openStatus to 0, while
        /// _tableNumber and the buffer are kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Gives the buffer and table number to SqlDeleteRecord and then clears both flags without
        /// blanking the buffer, which still holds the deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsadelrun, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The shorter FileDef overloads fill the arguments they lack with locals and call the
        /// seven-argument form, so the values placed in those locals are dropped.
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
        /// Flags is always 0, FileVersion 1 and CompressionTable empty; the row count, maximum,
        /// column count and row length come from SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Uses a local FileMode that the caller never sees.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus)
        {
            Int32 FileMode = default;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Returns "sadelrun", the current _openStatus and _fileMode, which this class does not
        /// assign.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator, index and the buffer to SqlGetRecord; its bool becomes _found,
        /// _status and FOUND, and _openStatus becomes 3 only on a hit, keeping its old value on a
        /// miss.
        /// </summary>
        public override void Find(ref bool FOUND, Int32 relativeOperator, Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsadelrun, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Sets the table number the other calls rely on, sets _openStatus to 1 and _status to
        /// false, and leaves the buffer and _found as they were.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sadelrun");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// SqlReread is called only when _status is true; otherwise _status just takes _found's
        /// value. Example: straight after Delete both flags are false, so nothing is reread and
        /// both stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsadelrun, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Both flags follow the SqlPutRecord result, so a save that returns false makes Found()
        /// return false.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsadelrun, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// SqlUnlock receives neither the buffer nor _tableNumber.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After SqlTruncateTable both flags are forced to false, _openStatus returns to 1 and
        /// Clear blanks the buffer.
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
        /// Hands the current buffer to Utilities to add to dt.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsadelrun);
        }

        /// <summary>
        /// Relies on _tableNumber from Open plus SqlInterface.NexusFieldNames and the count 12.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadelrun.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Defines the table from _fileName and the parameter objects.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsadelrun);
        }

        /// <summary>
        /// Reflects the last Find, Save or Reread, and reads false after Clear, Delete, Close or
        /// ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Reads from the parameter objects; the VarChar sizes given in the constructor are 5, 15,
        /// 100 and 100.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsadelrun);
        }

        /// <summary>
        /// Uses the same inputs as Contains, so Open must have run first.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsadelrun.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsadelrun);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsadelrun);
        }

        /// <summary>
        /// Remains 0 until Open runs.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsadelrun[0].Value); }
            set { paramSQLsadelrun[0].Value = value; }
        }

        /// <summary>
        /// Dates not later than 1753-01-01 are stored as 1753-01-01, so DateTime.MinValue becomes
        /// 1753-01-01.
        /// </summary>
        public System.DateTime DELIVERY_DATE
        {
            get { return Convert.ToDateTime(paramSQLsadelrun[1].Value); }
            set { paramSQLsadelrun[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        /// <summary>
        /// Trailing spaces are trimmed on read, so "R1   " comes back as "R1"; writes store the
        /// value unchanged.
        /// </summary>
        public string DELIVERY_RUN
        {
            get { return paramSQLsadelrun[2].Value.ToString().TrimEnd(); }
            set { paramSQLsadelrun[2].Value = value; }
        }

        /// <summary>
        /// Integer slot that Clear sets to 0 and that is read back through Convert.ToInt32.
        /// </summary>
        public int RUN_CLOSED
        {
            get { return Convert.ToInt32(paramSQLsadelrun[3].Value); }
            set { paramSQLsadelrun[3].Value = value; }
        }

        public string STATUS
        {
            get { return paramSQLsadelrun[4].Value.ToString().TrimEnd(); }
            set { paramSQLsadelrun[4].Value = value; }
        }

        public string REMARK
        {
            get { return paramSQLsadelrun[5].Value.ToString().TrimEnd(); }
            set { paramSQLsadelrun[5].Value = value; }
        }

        /// <summary>
        /// Convert.ToDecimal turns the int 0 written by Clear into 0m when read.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsadelrun[6].Value); }
            set { paramSQLsadelrun[6].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsadelrun[7].Value); }
            set { paramSQLsadelrun[7].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsadelrun[8].Value); }
            set { paramSQLsadelrun[8].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsadelrun[9].Value); }
            set { paramSQLsadelrun[9].Value = value; }
        }

        public System.DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsadelrun[10].Value); }
            // Applies the same floor as DELIVERY_DATE.
            set { paramSQLsadelrun[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string SPARE_STR
        {
            get { return paramSQLsadelrun[11].Value.ToString().TrimEnd(); }
            set { paramSQLsadelrun[11].Value = value; }
        }

        /// <summary>
        /// Index n reads or writes parameter slot n; the getter converts just as the named
        /// properties do and returns string.Empty for indexes outside 0 to 11.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsadelrun[0].Value);
                    case 1:
                        return Convert.ToDateTime(paramSQLsadelrun[1].Value);
                    case 2:
                        return paramSQLsadelrun[2].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToInt32(paramSQLsadelrun[3].Value);
                    case 4:
                        return paramSQLsadelrun[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsadelrun[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLsadelrun[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsadelrun[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsadelrun[8].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsadelrun[9].Value);
                    case 10:
                        return Convert.ToDateTime(paramSQLsadelrun[10].Value);
                    case 11:
                        return paramSQLsadelrun[11].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            // Writes to unknown indexes are ignored, and values are stored uncoverted except that
            // slots 1 and 10 are clamped.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsadelrun[0].Value = value;
                        break;
                    case 1:
                        // The converted date is used only in the comparison, and a value that
                        // passes is stored as the object given; a null value converts to
                        // DateTime.MinValue and is stored as 1753-01-01.
                        paramSQLsadelrun[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 2:
                        paramSQLsadelrun[2].Value = value;
                        break;
                    case 3:
                        paramSQLsadelrun[3].Value = value;
                        break;
                    case 4:
                        paramSQLsadelrun[4].Value = value;
                        break;
                    case 5:
                        paramSQLsadelrun[5].Value = value;
                        break;
                    case 6:
                        paramSQLsadelrun[6].Value = value;
                        break;
                    case 7:
                        paramSQLsadelrun[7].Value = value;
                        break;
                    case 8:
                        paramSQLsadelrun[8].Value = value;
                        break;
                    case 9:
                        paramSQLsadelrun[9].Value = value;
                        break;
                    case 10:
                        // SPARE_DATE gets the same clamp as slot 1.
                        paramSQLsadelrun[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 11:
                        paramSQLsadelrun[11].Value = value;
                        break;
                }
            }
        }
    }
}
