/*
 * Wraps one SQL table, opened by name through the shared SqlInterface, as a single-record buffer.
 * Six SqlParameter objects hold the current row, and the typed properties and the integer indexer
 * read and write them. Find, Save, Delete and Reread pass that same array to SqlInterface, which
 * fills it from the table or writes it back. Open must run first, because it obtains the table
 * number that every later SqlInterface call uses. The flags _found, _status and _openStatus record
 * the outcome of the last operation and are reported through Found and FileStat. Schema questions
 * such as Contains, Ordinal, MaxLength and CreateDataTable are handed to Utilities along with the
 * parameter array or a field count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Sysdellg : AbstractTable
    {
        /// <summary>
        /// Shared data layer set by the constructor. Every database operation goes through it, and
        /// its NexusFieldNames list backs Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread, and what Found() returns. Clear, Delete, Close
        /// and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gates Reread, which only goes to the database while this is true. Find and Save set it
        /// together with _found.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Assigned by Open from SqlOpenTable and 0 until then. Every SqlInterface call in this
        /// class except Unlock passes it to pick the table.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat. Nothing in this class assigns it, so it stays 0 unless other code
        /// sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find. FileStat hands
        /// it back to callers.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per column, in column order. The array is both the record buffer and what
        /// SqlInterface binds, so its positions must match the indexer cases and the Clear
        /// assignments.
        /// </summary>
        internal SqlParameter[] paramSQLsysdellg = new SqlParameter[6];
        /// <summary>
        /// Value that Clear puts in the date column, so a cleared record holds this date rather
        /// than null.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor applied when the date column is written, because a SQL Server datetime cannot hold
        /// an earlier value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysdellg";
        /// <summary>
        /// Empty, so Contains and Ordinal are told the table has 6 fields: 6 parameters plus 0
        /// overlap entries.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Builds each parameter with its SQL type and length, then calls Clear so every Value is
        /// set before any getter runs. Without that call, the string getters would call ToString on
        /// a null Value.
        /// </summary>
        public Sysdellg(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysdellg[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysdellg[1] = new SqlParameter("@TABLE", SqlDbType.VarChar, 32);
            paramSQLsysdellg[2] = new SqlParameter("@RECORD_NUMBER", SqlDbType.Decimal);
            paramSQLsysdellg[3] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysdellg[4] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsysdellg[5] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 25);
            Clear();
        }

        /// <summary>
        /// Resets the buffer to zeros, empty strings and _baseDate and clears both flags. It leaves
        /// _openStatus and _tableNumber alone, so the table stays open.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysdellg[0].Value = 0;
            paramSQLsysdellg[1].Value = string.Empty;
            paramSQLsysdellg[2].Value = 0;
            paramSQLsysdellg[3].Value = 0;
            paramSQLsysdellg[4].Value = _baseDate;
            paramSQLsysdellg[5].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state and sets _openStatus to 0. It makes no SqlInterface call, and
        /// _tableNumber keeps its value.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the current parameter values, then clears both flags whatever the call
        /// did, so Reread makes no database call until a later Find or Save succeeds.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysdellg, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The overloads with fewer arguments fill the missing values with throwaway locals and
        /// forward to the seven-argument version. All of them compute the same stats, and the
        /// caller just receives fewer of them.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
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
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the row,
        /// column and length figures come from SqlGetTableStats for _tableNumber, so Open must have
        /// run first.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the fixed name and the current _openStatus and _fileMode without touching the
        /// database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go unchanged to SqlGetRecord, which fills paramSQLsysdellg on
        /// a match. The returned flag sets _found, _status and FOUND. Only a hit moves _openStatus
        /// to 3; a miss leaves its earlier value.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysdellg, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }

        public override void Open()
        {
            // Reopening replaces the table number with whatever SqlOpenTable returns now.
            _tableNumber = SqlInterface.SqlOpenTable("sysdellg");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Goes to the database only while _status is true, which it is after a successful Find,
        /// Save or Reread. Otherwise it makes no call and just copies _found into _status.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysdellg, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            // Writes the whole buffer. The returned flag becomes both _found and _status, so a
            // successful Save lets a following Reread go to the database.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysdellg, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Unlike the other calls, passes no table number.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then puts this object back in its just-opened state: flags false,
        /// _openStatus 1 and an empty buffer.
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
        /// RECNUM
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 accepts whatever the indexer stored. For example, "42" set through
            // this[0] reads back as 42.
            get { return Convert.ToInt32(paramSQLsysdellg[0].Value); }
            set { paramSQLsysdellg[0].Value = value; }
        }

        /// <summary>
        /// TABLE
        /// </summary>
        public string TABLE
        {
            // TrimEnd drops trailing whitespace, so a stored "ABC   " reads back as "ABC".
            get { return paramSQLsysdellg[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysdellg[1].Value = value; }
        }

        /// <summary>
        /// RECORD_NUMBER
        /// </summary>
        public decimal RECORD_NUMBER
        {
            get { return Convert.ToDecimal(paramSQLsysdellg[2].Value); }
            set { paramSQLsysdellg[2].Value = value; }
        }

        /// <summary>
        /// SPARE_NUM_1
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysdellg[3].Value); }
            set { paramSQLsysdellg[3].Value = value; }
        }

        /// <summary>
        /// SPARE_DATE
        /// </summary>
        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsysdellg[4].Value); }
            // Values at or before _sqlMinDate are replaced by it. For example, DateTime.MinValue
            // is stored as _sqlMinDate.
            set { paramSQLsysdellg[4].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

        /// <summary>
        /// SPARE_STR
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLsysdellg[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysdellg[5].Value = value; }
        }

        /// <summary>
        /// Positional access in parameter order. The getter converts each slot like the named
        /// properties do and returns an empty string for any index outside 0 to 5; the setter
        /// ignores such indexes.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsysdellg[0].Value);
                    case 1: return paramSQLsysdellg[1].Value.ToString().TrimEnd();
                    case 2: return Convert.ToDecimal(paramSQLsysdellg[2].Value);
                    case 3: return Convert.ToDecimal(paramSQLsysdellg[3].Value);
                    case 4: return Convert.ToDateTime(paramSQLsysdellg[4].Value);
                    case 5: return paramSQLsysdellg[5].Value.ToString().TrimEnd();
                    default: return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    // Stored as given with no conversion; the conversion happens only when the
                    // value is read.
                    case 0: paramSQLsysdellg[0].Value = value; break;
                    case 1: paramSQLsysdellg[1].Value = value; break;
                    case 2: paramSQLsysdellg[2].Value = value; break;
                    case 3: paramSQLsysdellg[3].Value = value; break;
                    // Same floor as SPARE_DATE, but the caller's own object is stored once it
                    // passes the check, so a date given as a string stays a string. A string
                    // Convert.ToDateTime cannot parse throws, and null converts to
                    // DateTime.MinValue and so stores _sqlMinDate.
                    case 4: paramSQLsysdellg[4].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 5: paramSQLsysdellg[5].Value = value; break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Appends to DataTable
        /// </summary>
        /// <param name="dt"></param>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysdellg);
        }

        /// <summary>
        /// Returns true false if field name exists
        /// </summary>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns></returns>
        public bool Contains(string ColumnName)
        {
            // Looks the name up in the shared NexusFieldNames under _tableNumber, which only Open
            // sets, and passes 6 as the field count.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdellg.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Creates a DataTable for current file
        /// </summary>
        /// <returns></returns>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysdellg);
        }

        /// <summary>
        /// Returns whether a Find was successful or not
        /// </summary>
        /// <returns></returns>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Returns maximum length of the schema value
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale take their answer from the parameter array, not from
            // NexusFieldNames.
            return Utilities.MaxLength(ColumnName, ref paramSQLsysdellg);
        }

        /// <summary>
        /// Returns the Ordinal column number
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int Ordinal(string ColumnName)
        {
            // Resolved the same way as Contains, from NexusFieldNames under _tableNumber with a
            // field count of 6.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdellg.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Returns the precision of the schema value
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysdellg);
        }

        /// <summary>
        /// Returns the scale of the schema value
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysdellg);
        }

        /// <summary>
        /// Returns the table number
        /// </summary>
        /// <returns></returns>
        public int TableNumber()
        {
            return _tableNumber;
        }
    }
}
