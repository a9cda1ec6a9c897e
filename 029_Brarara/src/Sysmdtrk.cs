/*
 * Buffers one row of the sysmdtrk table in an array of eighteen SqlParameter objects and exchanges
 * it with the database through a shared SqlInterface. The constructor defines the parameters and
 * calls Clear so that every slot holds a usable empty value. Open then fetches the table number
 * that Find, Save, Reread, Delete, ZeroFile, FileDef and the column lookups pass on. The named
 * properties and the integer indexer are two views over the same slots. The _found and _status
 * flags record the outcome of the last lookup or write and gate Reread.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class Sysmdtrk : AbstractTable
    {
        #region Globals

        /// <summary>
        /// Set by the constructor to the caller's object; Contains and Ordinal read its
        /// NexusFieldNames, so they see that object's current contents.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;                   // true if open
        internal bool _found;                        // true on GET if record is found
        /// <summary>
        /// Mirrors _found after Find, Save and Reread and is the only gate on Reread; Open, Clear,
        /// Close, Delete and ZeroFile set it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Holds zero until Open, so every SqlInterface call made earlier passes table number zero.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;                      // open mode
        /// <summary>
        /// FileStat reports this value: 0 after Close, 1 after Open or ZeroFile, and 3 after a Find
        /// that hits.
        /// </summary>
        internal int _openStatus;                    // after an OPEN statement
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Column buffer in constructor order, where index i is also index i of the indexer; the
        /// eighteen slots must stay aligned across the constructor, Clear, the properties and the
        /// indexer.
        /// </summary>
        internal SqlParameter[] paramSQLsysmdtrk = new SqlParameter[18];
        /// <summary>
        /// Clear writes this to SPARE_DATE as its empty value, assigned directly so the floor check
        /// is skipped.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound enforced on SPARE_DATE writes; it equals the smallest SQL Server datetime,
        /// so default(DateTime) is replaced by it rather than sent.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysmdtrk";
        /// <summary>
        /// Has no overlap fields, so Contains and Ordinal are given a column count of 18 + 0 = 18.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] {};

        #endregion Globals

        #region Constructor

        /// <summary>
        /// SQLInt is passed by ref, yet it is only read once into the field.
        /// </summary>
        public Sysmdtrk(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // initialize parameters
            paramSQLsysmdtrk[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysmdtrk[1] = new SqlParameter("@MODULE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsysmdtrk[2] = new SqlParameter("@FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsysmdtrk[3] = new SqlParameter("@FIN_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsysmdtrk[4] = new SqlParameter("@USER", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysmdtrk[5] = new SqlParameter("@PROGRAM", System.Data.SqlDbType.VarChar, 50);
            paramSQLsysmdtrk[6] = new SqlParameter("@INSTANCE", System.Data.SqlDbType.Decimal);
            // DATE_TIME is declared VarChar of length 25, not a date type, so it is read and
            // written as text and the date floor does not apply; the same holds for
            // LAST_CLOCKED_IN.
            paramSQLsysmdtrk[7] = new SqlParameter("@DATE_TIME", System.Data.SqlDbType.VarChar, 25);
            paramSQLsysmdtrk[8] = new SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsysmdtrk[9] = new SqlParameter("@MAIN_PROG", System.Data.SqlDbType.VarChar, 50);
            paramSQLsysmdtrk[10] = new SqlParameter("@LAST_CLOCKED_IN", System.Data.SqlDbType.VarChar, 25);
            paramSQLsysmdtrk[11] = new SqlParameter("@SMBKG_UPD_FLG", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysmdtrk[12] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsysmdtrk[13] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsysmdtrk[14] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsysmdtrk[15] = new SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsysmdtrk[16] = new SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysmdtrk[17] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // A fresh SqlParameter has a null Value, so without this call reading MODULE or any
            // other string property would call ToString on null.
            Clear();  // this will initialize all the parameter values
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Sets each slot to the empty value for its type (zero, an empty string, or the base date)
        /// and clears both flags; it makes no database call.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysmdtrk[0].Value = 0;
            paramSQLsysmdtrk[1].Value = string.Empty;
            paramSQLsysmdtrk[2].Value = 0;
            paramSQLsysmdtrk[3].Value = 0;
            paramSQLsysmdtrk[4].Value = string.Empty;
            paramSQLsysmdtrk[5].Value = string.Empty;
            paramSQLsysmdtrk[6].Value = 0;
            paramSQLsysmdtrk[7].Value = string.Empty;
            paramSQLsysmdtrk[8].Value = string.Empty;
            paramSQLsysmdtrk[9].Value = string.Empty;
            paramSQLsysmdtrk[10].Value = string.Empty;
            paramSQLsysmdtrk[11].Value = string.Empty;
            paramSQLsysmdtrk[12].Value = 0;
            paramSQLsysmdtrk[13].Value = 0;
            paramSQLsysmdtrk[14].Value = 0;
            paramSQLsysmdtrk[15].Value = 0;
            paramSQLsysmdtrk[16].Value = _baseDate;
            paramSQLsysmdtrk[17].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only flags and _openStatus change, to false and 0; _tableNumber and the buffer keep
        /// their values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Both flags are cleared after SqlDeleteRecord whatever its outcome, leaving Found false
        /// and Reread inactive.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysmdtrk, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Supplies placeholders for the six missing arguments and defers to the full overload; the
        /// other short overloads do the same with fewer placeholders.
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
        /// Only the counts come from SqlGetTableStats; Flags 0, FileVersion 1 and an empty
        /// CompressionTable are fixed and overwrite any caller value.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Behaves like the three-argument form but discards the file mode.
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
        /// Copies the result of SqlGetRecord for this relative operator and index to _found,
        /// _status and FOUND. On a miss _openStatus keeps its earlier value, so a miss right after
        /// Open still reports 1.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysmdtrk, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Passes the literal table name, which matches _fileName; _status is reset so that a
        /// result from before reopening cannot trigger Reread.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysmdtrk");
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
        /// Contacts the database only when _status is true; otherwise _found is left alone and
        /// copied into _status. For example, after a Find hits, both flags are true and SqlReread
        /// is called; if it returns false, both become false and a second Reread makes no call.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysmdtrk, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// The result of SqlPutRecord sets both flags, so after a successful write Found returns
        /// true and Reread is enabled.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysmdtrk, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Not scoped to _tableNumber, because SqlUnlock takes no arguments here.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Found reads false afterwards whatever SqlTruncateTable returned, because both flags are
        /// reset after the call; _openStatus becomes 1, and Clear blanks the buffer.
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
        /// Passes the caller's DataTable and this buffer, both by reference, to Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysmdtrk);
        }

        public bool Contains(string ColumnName)
        {
            // Passes NexusFieldNames, _tableNumber and a count of 18 instead of the parameter
            // array, so the result depends on _tableNumber being set by Open; Ordinal below uses
            // the same inputs.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmdtrk.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysmdtrk);
        }

        /// <summary>
        /// Returns the result of the latest Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale pass the parameter array rather than NexusFieldNames and
        /// the table number.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysmdtrk);
        }

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmdtrk.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysmdtrk);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysmdtrk);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion Utility

        #endregion Methods

        #region Fields

        /// <summary>
        /// Convert.ToInt32 accepts any convertible stored value, so a boxed decimal 7 written
        /// through the indexer reads back as 7.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsysmdtrk[0].Value); }
            set { paramSQLsysmdtrk[0].Value = value; }
        }

        public string MODULE
        {
            // Trailing blanks are cut when read; a stored "AB   " reads as "AB".
            get { return paramSQLsysmdtrk[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[1].Value = value; }
        }

        /// <summary>
        /// FIN_YEAR and FIN_PERIOD are decimals; a string stored through the indexer is parsed by
        /// Convert.ToDecimal only when read.
        /// </summary>
        public decimal FIN_YEAR
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[2].Value); }
            set { paramSQLsysmdtrk[2].Value = value; }
        }

        public decimal FIN_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[3].Value); }
            set { paramSQLsysmdtrk[3].Value = value; }
        }

        /// <summary>
        /// The string setters store the value untouched, including trailing spaces, which the
        /// getters then drop.
        /// </summary>
        public string USER
        {
            get { return paramSQLsysmdtrk[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[4].Value = value; }
        }

        public string PROGRAM
        {
            get { return paramSQLsysmdtrk[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[5].Value = value; }
        }

        public decimal INSTANCE
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[6].Value); }
            set { paramSQLsysmdtrk[6].Value = value; }
        }

        public string DATE_TIME
        {
            get { return paramSQLsysmdtrk[7].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[7].Value = value; }
        }

        public string TYPE
        {
            get { return paramSQLsysmdtrk[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[8].Value = value; }
        }

        public string MAIN_PROG
        {
            get { return paramSQLsysmdtrk[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[9].Value = value; }
        }

        public string LAST_CLOCKED_IN
        {
            get { return paramSQLsysmdtrk[10].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[10].Value = value; }
        }

        public string SMBKG_UPD_FLG
        {
            get { return paramSQLsysmdtrk[11].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[11].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[12].Value); }
            set { paramSQLsysmdtrk[12].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[13].Value); }
            set { paramSQLsysmdtrk[13].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[14].Value); }
            set { paramSQLsysmdtrk[14].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsysmdtrk[15].Value); }
            set { paramSQLsysmdtrk[15].Value = value; }
        }

        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsysmdtrk[16].Value); }
            // default(DateTime), or any value not later than _sqlMinDate, is stored as
            // _sqlMinDate; later values pass through unchanged.
            set { paramSQLsysmdtrk[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string SPARE_STR
        {
            get { return paramSQLsysmdtrk[17].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdtrk[17].Value = value; }
        }

        /// <summary>
        /// Indexes 0 to 17 give the same conversions as the properties; other indexes read as an
        /// empty string, and writes to them are dropped.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsysmdtrk[0].Value);
                    case 1: return paramSQLsysmdtrk[1].Value.ToString().TrimEnd();
                    case 2: return Convert.ToDecimal(paramSQLsysmdtrk[2].Value);
                    case 3: return Convert.ToDecimal(paramSQLsysmdtrk[3].Value);
                    case 4: return paramSQLsysmdtrk[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLsysmdtrk[5].Value.ToString().TrimEnd();
                    case 6: return Convert.ToDecimal(paramSQLsysmdtrk[6].Value);
                    case 7: return paramSQLsysmdtrk[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLsysmdtrk[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLsysmdtrk[9].Value.ToString().TrimEnd();
                    case 10: return paramSQLsysmdtrk[10].Value.ToString().TrimEnd();
                    case 11: return paramSQLsysmdtrk[11].Value.ToString().TrimEnd();
                    case 12: return Convert.ToDecimal(paramSQLsysmdtrk[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLsysmdtrk[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLsysmdtrk[14].Value);
                    case 15: return Convert.ToDecimal(paramSQLsysmdtrk[15].Value);
                    case 16: return Convert.ToDateTime(paramSQLsysmdtrk[16].Value);
                    case 17: return paramSQLsysmdtrk[17].Value.ToString().TrimEnd();
                }
                // Reached only for an index outside 0 to 17, so a caller cannot tell this result
                // from an empty string column.
                return String.Empty;
            }
            set
            {
                // Only case 16 converts or checks anything; every other slot takes the object as
                // supplied, so a wrong type surfaces only when a getter converts it.
                switch (index)
                {
                    case 0:
                        paramSQLsysmdtrk[0].Value = value;
                        break;
                    case 1:
                        paramSQLsysmdtrk[1].Value = value;
                        break;
                    case 2:
                        paramSQLsysmdtrk[2].Value = value;
                        break;
                    case 3:
                        paramSQLsysmdtrk[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysmdtrk[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysmdtrk[5].Value = value;
                        break;
                    case 6:
                        paramSQLsysmdtrk[6].Value = value;
                        break;
                    case 7:
                        paramSQLsysmdtrk[7].Value = value;
                        break;
                    case 8:
                        paramSQLsysmdtrk[8].Value = value;
                        break;
                    case 9:
                        paramSQLsysmdtrk[9].Value = value;
                        break;
                    case 10:
                        paramSQLsysmdtrk[10].Value = value;
                        break;
                    case 11:
                        paramSQLsysmdtrk[11].Value = value;
                        break;
                    case 12:
                        paramSQLsysmdtrk[12].Value = value;
                        break;
                    case 13:
                        paramSQLsysmdtrk[13].Value = value;
                        break;
                    case 14:
                        paramSQLsysmdtrk[14].Value = value;
                        break;
                    case 15:
                        paramSQLsysmdtrk[15].Value = value;
                        break;
                    case 16:
                        // Convert.ToDateTime turns a null into DateTime.MinValue, so the floor is
                        // stored. A parsable string is compared as a date but stored as the
                        // original string, and a value that cannot convert throws before anything
                        // is stored.
                        paramSQLsysmdtrk[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 17:
                        paramSQLsysmdtrk[17].Value = value;
                        break;
                }
            }
        }

        #endregion Fields
    }
}
