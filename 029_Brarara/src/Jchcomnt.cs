/*
 * Keeps one row of the jchcomnt table in ten SqlParameter objects. These serve as the record
 * buffer for SqlInterface and as the storage behind the typed properties and the indexer. Open
 * gets a table number, and Find, Save, Delete, Reread, FileDef and ZeroFile pass it with the
 * buffer, while _found and _status say whether the buffer holds a current record. _openStatus is
 * set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a successful Find. Dates written
 * through DATE or indexer position 5 are raised to a floor of 1753-01-01 before storage.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Jchcomnt : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Set from the boolean result of Find, Save and Reread, and returned by Found(). Delete,
        /// Clear and ZeroFile set it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Marks the buffer as holding a current record. Reread only goes to SqlInterface while it
        /// is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays 0 until Open assigns it from SqlOpenTable, and every SqlInterface call passes it
        /// to select the table.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;

        /// <summary>
        /// The buffer in column order: 0 RECNUM, 1 TYPE, 2 JOB_NO, 3 JOB_COST_HEAD, 4 JOB_LINE, 5
        /// DATE, 6 LINE_NO, 7 COMMENT, 8 EDIT_STATUS, 9 SPARE_STR. A reorder must be matched in the
        /// constructor, Clear, the named properties and both halves of the indexer.
        /// </summary>
        internal SqlParameter[] paramSQLjchcomnt = new SqlParameter[10];
        /// <summary>
        /// The blank value Clear writes into DATE.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "jchcomnt";
        /// <summary>
        /// There are no composite fields here, so Contains and Ordinal are given 10 + 0 = 10
        /// columns, matching indexer positions 0 to 9.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };
        /// <summary>
        /// Stores the shared SqlInterface and declares each column's SQL type. The text columns get
        /// VarChar sizes 1, 10, 5, 65 and 4, and MaxLength, Precision and Scale read these
        /// definitions through Utilities.
        /// </summary>
        public Jchcomnt(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLjchcomnt[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLjchcomnt[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLjchcomnt[2] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
            paramSQLjchcomnt[3] = new SqlParameter("@JOB_COST_HEAD", SqlDbType.VarChar, 5);
            paramSQLjchcomnt[4] = new SqlParameter("@JOB_LINE", SqlDbType.Decimal);
            paramSQLjchcomnt[5] = new SqlParameter("@DATE", SqlDbType.DateTime);
            paramSQLjchcomnt[6] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLjchcomnt[7] = new SqlParameter("@COMMENT", SqlDbType.VarChar, 65);
            paramSQLjchcomnt[8] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLjchcomnt[9] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 4);
            // A new SqlParameter has a null Value, so without Clear the string getters'
            // Value.ToString() would throw a NullReferenceException on first use.
            Clear();
        }
        /// <summary>
        /// Blanks the buffer, with empty strings for text, 0 for numbers and _baseDate for DATE. It
        /// also drops the current-record flags, so Reread fetches nothing until a Find or Save
        /// succeeds.
        /// </summary>
        public override void Clear()
        {
            paramSQLjchcomnt[0].Value = 0;
            paramSQLjchcomnt[1].Value = string.Empty;
            paramSQLjchcomnt[2].Value = string.Empty;
            paramSQLjchcomnt[3].Value = string.Empty;
            paramSQLjchcomnt[4].Value = 0;
            // Written straight into the parameter, so the setter's floor check does not run.
            // 1900-01-01 is above the floor in any case.
            paramSQLjchcomnt[5].Value = _baseDate;
            paramSQLjchcomnt[6].Value = 0;
            paramSQLjchcomnt[7].Value = string.Empty;
            paramSQLjchcomnt[8].Value = 0;
            paramSQLjchcomnt[9].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets the flags and _openStatus. Nothing is sent to SqlInterface, and the buffer
        /// and table number are kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Sends the buffer to SqlDeleteRecord and drops the current-record flags whatever the
        /// outcome, since no result is read back. This method does not blank the field values
        /// itself.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLjchcomnt, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Shorter FileDef overloads fill the missing arguments with locals and delegate to the
        /// seven-argument form. Every variant therefore gives the same row and column figures and
        /// discards the rest.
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
        /// Flags, FileVersion and CompressionTable are constants here (0, 1, empty). The row count,
        /// maximum rows, column count and row length come from SqlGetTableStats for _tableNumber.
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
        /// Answers from fields only, without touching the database. OpenStatus reads 1 after Open
        /// or ZeroFile, 3 after a successful Find, and 0 after Close.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index pass through unchanged to SqlGetRecord, whose result sets
        /// _found, _status and FOUND. _openStatus becomes 3 only on a hit, so a miss keeps the old
        /// status.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLjchcomnt, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        /// <summary>
        /// Call this first, since it supplies _tableNumber for all later calls. _status is cleared
        /// so old buffer contents are not treated as current, while _found is left as it was.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("jchcomnt");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate()
        {
        }
        /// <summary>
        /// Without a current record, no query is made and _status copies _found. With one, a failed
        /// SqlReread clears both flags.
        /// </summary>
        public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLjchcomnt, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// A successful SqlPutRecord makes the buffer the current record, so Reread can refresh it.
        /// A failed one leaves both flags false.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLjchcomnt, _tableNumber);
            _status = _found;
        }
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Both flags end false whatever SqlTruncateTable returns. _openStatus goes back to 1 and
        /// Clear blanks the buffer, as after a fresh Open.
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
        /// A per-object helper. The public methods below forward to it with paramSQLjchcomnt, or
        /// with SqlInterface.NexusFieldNames, _tableNumber and the column count of 10.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Adds the current row to a DataTable, overwriting a row if a row with 
        /// the same primary key is already in the table.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjchcomnt);
        }
        /// <summary>
        /// Indicates whether an array contains a value.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjchcomnt.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Returns a DataTable object with default properties.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLjchcomnt);
        }
        /// <summary>
        /// Returns a value of true if a record was found.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Returns the length of a column.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLjchcomnt);
        }
        /// <summary>
        /// Returns the position of a column by its name.
        /// </summary>;
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjchcomnt.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// If the Type of a table column is a decimal, the Precision property set the maximum number of
        /// digits, both left and right of the decimal.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLjchcomnt);
        }
        /// <summary>
        /// If the Type of a table column is a decimal, the Scale property set the maximum number of digits
        /// to the right of the decimal.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLjchcomnt);
        }
        /// <summary>
        /// Returns the internal table number.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLjchcomnt[0].Value);
            }
            set
            {
                paramSQLjchcomnt[0].Value = value;
            }
        }
        /// <summary>
        /// Each string getter trims trailing spaces, so a stored "AB  " reads "AB". The setter
        /// stores the string as given.
        /// </summary>
        public string TYPE
        {
            get
            {
                return paramSQLjchcomnt[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchcomnt[1].Value = value;
            }
        }
        public string JOB_NO
        {
            get
            {
                return paramSQLjchcomnt[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchcomnt[2].Value = value;
            }
        }
        public string JOB_COST_HEAD
        {
            get
            {
                return paramSQLjchcomnt[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchcomnt[3].Value = value;
            }
        }
        /// <summary>
        /// Decimal getters use Convert.ToDecimal, so an integer or numeric string stored through
        /// the indexer still reads back as a decimal.
        /// </summary>
        public decimal JOB_LINE
        {
            get
            {
                return Convert.ToDecimal(paramSQLjchcomnt[4].Value);
            }
            set
            {
                paramSQLjchcomnt[4].Value = value;
            }
        }
        /// <summary>
        /// Reads the stored value through Convert.ToDateTime, which also accepts a date string that
        /// was put in through the indexer.
        /// </summary>
        public DateTime DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLjchcomnt[5].Value);
            }
            set
            {
                // Dates strictly after 1753-01-01 00:00:00 are kept, while earlier ones and that
                // exact instant become _sqlMinDate. Assigning default(DateTime) therefore stores
                // 1753-01-01, and that is what the getter then returns.
                paramSQLjchcomnt[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal LINE_NO
        {
            get
            {
                return Convert.ToDecimal(paramSQLjchcomnt[6].Value);
            }
            set
            {
                paramSQLjchcomnt[6].Value = value;
            }
        }
        public string COMMENT
        {
            get
            {
                return paramSQLjchcomnt[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchcomnt[7].Value = value;
            }
        }
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLjchcomnt[8].Value);
            }
            set
            {
                paramSQLjchcomnt[8].Value = value;
            }
        }
        public string SPARE_STR
        {
            get
            {
                return paramSQLjchcomnt[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchcomnt[9].Value = value;
            }
        }
        /// <summary>
        /// Provides array style access to the fields of the record,
        /// with a base index 0.
        /// </summary>
        public object this[int index]
        {
            // Cases 0 to 9 repeat the conversions of the named properties: Convert.ToInt32 for
            // RECNUM, Convert.ToDecimal for the decimal columns, Convert.ToDateTime for DATE, and
            // trimmed strings for text.
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLjchcomnt[0].Value);
                    case 1: return paramSQLjchcomnt[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLjchcomnt[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLjchcomnt[3].Value.ToString().TrimEnd();
                    case 4: return Convert.ToDecimal(paramSQLjchcomnt[4].Value);
                    case 5: return Convert.ToDateTime(paramSQLjchcomnt[5].Value);
                    case 6: return Convert.ToDecimal(paramSQLjchcomnt[6].Value);
                    case 7: return paramSQLjchcomnt[7].Value.ToString().TrimEnd();
                    case 8: return Convert.ToDecimal(paramSQLjchcomnt[8].Value);
                    case 9: return paramSQLjchcomnt[9].Value.ToString().TrimEnd();
                }
                // An index outside 0 to 9 yields an empty string and no error.
                return string.Empty;
            }
            set
            {
                // Except at position 5, the object is stored as given with no conversion. Indexes
                // outside 0 to 9 are ignored.
                switch (index)
                {
                    case 0:
                        paramSQLjchcomnt[0].Value = value;
                        break;
                    case 1:
                        paramSQLjchcomnt[1].Value = value;
                        break;
                    case 2:
                        paramSQLjchcomnt[2].Value = value;
                        break;
                    case 3:
                        paramSQLjchcomnt[3].Value = value;
                        break;
                    case 4:
                        paramSQLjchcomnt[4].Value = value;
                        break;
                    case 5:
                        // Converts value only for the comparison and stores the original object
                        // when it passes, so a date given as a string is kept as that string.
                        // Convert.ToDateTime(null) gives DateTime.MinValue, so assigning null
                        // stores _sqlMinDate.
                        paramSQLjchcomnt[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 6:
                        paramSQLjchcomnt[6].Value = value;
                        break;
                    case 7:
                        paramSQLjchcomnt[7].Value = value;
                        break;
                    case 8:
                        paramSQLjchcomnt[8].Value = value;
                        break;
                    case 9:
                        paramSQLjchcomnt[9].Value = value;
                        break;
                }
            }
        }
    }
}
