/*
 * Keeps one row of the saprcexc table in a fixed array of ten SqlParameter objects and moves it to
 * and from the database through a shared SqlInterface. The constructor builds the parameters, and
 * Clear fills them with empty values. Open obtains the table number that Find, Save, Reread,
 * Delete, ZeroFile and FileDef later pass along with the array. The typed properties and the
 * integer indexer read and write the same array slots, so a value set either way is what the next
 * Save sends. _found and _status record whether the last lookup or write succeeded, and Reread
 * goes to the database only while _status is true.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class Saprcexc : AbstractTable
    {
        #region Globals

        /// <summary>
        /// Set by the constructor to the caller's object, so every table built with that object
        /// shares its state, including the NexusFieldNames that Contains and Ordinal pass on.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;                   // true if open
        internal bool _found;                        // true on GET if record is found
        /// <summary>
        /// Copies the outcome of the last Find, Save or Reread; Reread checks it before going to
        /// the database, and Clear, Close, Delete, Open and ZeroFile reset it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays zero until Open stores the value returned by SqlOpenTable, so any call made before
        /// Open passes table number zero to SqlInterface.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;                      // open mode
        internal int _openStatus;                    // after an OPEN statement
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Holds one slot per column in constructor order, and a slot's index is also its indexer
        /// index; changing the order means changing the constructor, Clear, the properties and the
        /// indexer together.
        /// </summary>
        internal SqlParameter[] paramSQLsaprcexc = new SqlParameter[10];
        /// <summary>
        /// Clear writes this into the date slot as its empty value.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor applied by both SPARE_DATE setters; it equals the lowest value the SQL Server
        /// datetime type accepts, so an earlier date such as default(DateTime) is replaced by it
        /// rather than sent.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "saprcexc";
        /// <summary>
        /// Empty here, so Contains and Ordinal pass a column count of 10 + 0 = 10.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] {};

        #endregion Globals

        #region Constructor

        /// <summary>
        /// The parameter is passed by ref but only copied into the field; the caller's variable is
        /// never reassigned.
        /// </summary>
        public Saprcexc(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // initialize parameters
            paramSQLsaprcexc[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsaprcexc[1] = new SqlParameter("@LOGNAME", System.Data.SqlDbType.VarChar, 10);
            paramSQLsaprcexc[2] = new SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsaprcexc[3] = new SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLsaprcexc[4] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsaprcexc[5] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsaprcexc[6] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsaprcexc[7] = new SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsaprcexc[8] = new SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsaprcexc[9] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // A new SqlParameter starts with a null Value, and the string getters call ToString on
            // it, so without this call they would throw before the first Find.
            Clear();  // this will initialize all the parameter values
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Writes the empty value for each type: zero for the integer and decimals, empty strings,
        /// and the base date. The date is assigned directly, so the floor check is skipped. Both
        /// flags are also dropped, so a following Reread makes no database call.
        /// </summary>
        public override void Clear()
        {
            paramSQLsaprcexc[0].Value = 0;
            paramSQLsaprcexc[1].Value = string.Empty;
            paramSQLsaprcexc[2].Value = string.Empty;
            paramSQLsaprcexc[3].Value = string.Empty;
            paramSQLsaprcexc[4].Value = 0;
            paramSQLsaprcexc[5].Value = 0;
            paramSQLsaprcexc[6].Value = 0;
            paramSQLsaprcexc[7].Value = 0;
            paramSQLsaprcexc[8].Value = _baseDate;
            paramSQLsaprcexc[9].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only local flags and sets _openStatus to 0; it makes no SqlInterface call, and
        /// _tableNumber keeps its value, so a later Find still uses the old table number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the current buffer to SqlDeleteRecord and then clears both flags whatever the
        /// outcome; the buffer values stay as they were.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsaprcexc, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the arguments it lacks and
        /// forwards to the seven-argument version, so all of them report the same statistics.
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
        /// Flags, FileVersion and CompressionTable are overwritten with 0, 1 and an empty string
        /// whatever the caller passed; only the four row and column counts come from
        /// SqlGetTableStats for this table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Discards the file mode and returns only the name and the open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the fixed name, the current _openStatus and _fileMode. _openStatus is 0 after
        /// Close, 1 after Open or ZeroFile, and 3 after a Find that hits.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index unchanged to SqlGetRecord together with the buffer.
        /// Its boolean becomes _found, _status and FOUND. A miss leaves _openStatus as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsaprcexc, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any call that uses _tableNumber; it also resets _status so that a result
        /// from before reopening cannot trigger Reread.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("saprcexc");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Has no body for this table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// After a successful Find, _status is true, so SqlReread is called and its result sets
        /// both flags. After Clear or a failed Save, _status is false, no database call is made and
        /// both flags stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsaprcexc, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// A false result from SqlPutRecord clears _status, which also disables Reread until the
        /// next successful Find or Save.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsaprcexc, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// SqlUnlock receives no table number, so this call is not scoped to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Both flags end false whatever SqlTruncateTable returns, _openStatus becomes 1, and Clear
        /// then blanks the buffer so no old row values remain.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1; // opened for utility
            Clear();
        }

        #region Utility

        /// <summary>
        /// Hands the caller's DataTable and this parameter buffer, both by reference, to Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaprcexc);
        }

        public bool Contains(string ColumnName)
        {
            // Passes NexusFieldNames, _tableNumber and a count of ten rather than the parameter
            // array, so the answer depends on _tableNumber, which is zero before Open; Ordinal
            // uses the same inputs.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaprcexc.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsaprcexc);
        }

        /// <summary>
        /// Returns the result of the latest Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsaprcexc);
        }

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaprcexc.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsaprcexc);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsaprcexc);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion Utility

        #endregion Methods

        #region Fields

        /// <summary>
        /// Convert.ToInt32 accepts any convertible stored value, so a numeric string such as "42"
        /// put in through the indexer reads back as 42.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsaprcexc[0].Value); }
            set { paramSQLsaprcexc[0].Value = value; }
        }

        public string LOGNAME
        {
            // Trailing spaces are removed only on read: setting "A1  " stores the spaces, and the
            // getter returns "A1".
            get { return paramSQLsaprcexc[1].Value.ToString().TrimEnd(); }
            set { paramSQLsaprcexc[1].Value = value; }
        }

        public string WAREHOUSE
        {
            get { return paramSQLsaprcexc[2].Value.ToString().TrimEnd(); }
            set { paramSQLsaprcexc[2].Value = value; }
        }

        public string STOCK_CODE
        {
            get { return paramSQLsaprcexc[3].Value.ToString().TrimEnd(); }
            set { paramSQLsaprcexc[3].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsaprcexc[4].Value); }
            set { paramSQLsaprcexc[4].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsaprcexc[5].Value); }
            set { paramSQLsaprcexc[5].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsaprcexc[6].Value); }
            set { paramSQLsaprcexc[6].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsaprcexc[7].Value); }
            set { paramSQLsaprcexc[7].Value = value; }
        }

        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsaprcexc[8].Value); }
            // default(DateTime), or any value not later than _sqlMinDate, is stored as
            // _sqlMinDate; a later value is stored as given.
            set { paramSQLsaprcexc[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string SPARE_STR
        {
            get { return paramSQLsaprcexc[9].Value.ToString().TrimEnd(); }
            set { paramSQLsaprcexc[9].Value = value; }
        }

        /// <summary>
        /// Positions 0 to 9 follow the constructor order and return the same converted types as the
        /// properties; any other index reads as an empty string, and writes to it are ignored.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsaprcexc[0].Value);
                    case 1: return paramSQLsaprcexc[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLsaprcexc[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsaprcexc[3].Value.ToString().TrimEnd();
                    case 4: return Convert.ToDecimal(paramSQLsaprcexc[4].Value);
                    case 5: return Convert.ToDecimal(paramSQLsaprcexc[5].Value);
                    case 6: return Convert.ToDecimal(paramSQLsaprcexc[6].Value);
                    case 7: return Convert.ToDecimal(paramSQLsaprcexc[7].Value);
                    case 8: return Convert.ToDateTime(paramSQLsaprcexc[8].Value);
                    case 9: return paramSQLsaprcexc[9].Value.ToString().TrimEnd();
                }
                return String.Empty;
            }
            set
            {
                // Except for slot 8, values are stored as given with no conversion, so a wrong
                // type surfaces only when a getter converts it.
                switch (index)
                {
                    case 0:
                        paramSQLsaprcexc[0].Value = value;
                        break;
                    case 1:
                        paramSQLsaprcexc[1].Value = value;
                        break;
                    case 2:
                        paramSQLsaprcexc[2].Value = value;
                        break;
                    case 3:
                        paramSQLsaprcexc[3].Value = value;
                        break;
                    case 4:
                        paramSQLsaprcexc[4].Value = value;
                        break;
                    case 5:
                        paramSQLsaprcexc[5].Value = value;
                        break;
                    case 6:
                        paramSQLsaprcexc[6].Value = value;
                        break;
                    case 7:
                        paramSQLsaprcexc[7].Value = value;
                        break;
                    case 8:
                        // Convert.ToDateTime runs on the object, so a null becomes
                        // DateTime.MinValue and is replaced by the floor. A date string is
                        // compared after parsing but stored as the original string, and a value
                        // that cannot convert throws before anything is stored.
                        paramSQLsaprcexc[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 9:
                        paramSQLsaprcexc[9].Value = value;
                        break;
                }
            }
        }

        #endregion Fields
    }
}
