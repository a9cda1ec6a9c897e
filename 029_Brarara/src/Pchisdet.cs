/*
 * Keeps one row of the pchisdet table in a fixed array of 42 SqlParameter objects. That array is
 * both the in-memory record buffer and the parameter list handed by ref to SqlInterface for every
 * read, write, delete and re-read. Typed properties and an integer indexer read and write the slot
 * values, trimming trailing spaces from strings and converting numbers with System.Convert. Open
 * must run first, because it fetches the table number that Find, Save, Delete, Reread, ZeroFile,
 * FileDef, Contains and Ordinal all pass on. The _found and _status flags record the outcome of
 * the last database call and gate Reread, while _openStatus is reported through FileStat.
 */
namespace Brarara
{
    /// <summary>
    /// Record class for one table: each column is one slot of paramSQLpchisdet, and the
    /// AbstractTable overrides map the generic file-style calls (Open, Find, Save, Delete, Close,
    /// ZeroFile) onto SqlInterface calls made with that slot array.
    /// </summary>
    public class Pchisdet : AbstractTable
    {
        /// <summary>
        /// Shared database helper handed in by the constructor; every database operation in this
        /// class goes through it, and it also supplies NexusFieldNames for Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile set it to
        /// false, Open leaves it alone, and Found() returns it.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Gate for Reread: SqlReread is only called while this is true. It becomes true after a
        /// successful Find or Save, and false after Open, Clear, Close, Delete, ZeroFile or any
        /// failed call.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Handle returned by SqlOpenTable; it stays 0 until Open runs, so any SqlInterface call
        /// made before Open receives 0 as its table number.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// Returned through FileStat's FileMode argument.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Takes the values 0 (initially and after Close), 1 (after Open or ZeroFile) and 3 (after
        /// a Find that found a row); a failed Find leaves it unchanged. FileStat reports it to
        /// callers.
        /// </summary>
        internal int _openStatus = 0;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer and SQL parameter list in one; the slot index is the column position used
        /// by the properties, the indexer, Clear and the helper methods, so the order set up in the
        /// constructor cannot change without changing all of them together.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLpchisdet = new System.Data.SqlClient.SqlParameter[42];
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and used as the DataTable name in CreateDataTable; Open passes its
        /// own "pchisdet" literal to SqlOpenTable rather than reading this field.
        /// </summary>
        internal string _fileName = "pchisdet";
        /// <summary>
        /// Empty here, so the column count given to Contains and Ordinal is 42 + 0 = 42.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// The ref parameter only lets the caller pass its variable; the class keeps its own copy
        /// of the reference, so assigning a new object to the caller's variable afterwards is not
        /// seen here.
        /// </summary>
        public Pchisdet(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Each slot gets its name and SQL type once and keeps it for the life of the object;
            // VarChar sizes are the declared maximum lengths, while the Decimal slots are declared
            // without precision or scale.
            paramSQLpchisdet[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLpchisdet[1] = new System.Data.SqlClient.SqlParameter("@FACTORY_NO", System.Data.SqlDbType.VarChar, 8);
            paramSQLpchisdet[2] = new System.Data.SqlClient.SqlParameter("@PICK_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[3] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[4] = new System.Data.SqlClient.SqlParameter("@BATCH_NO", System.Data.SqlDbType.VarChar, 8);
            paramSQLpchisdet[5] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLpchisdet[6] = new System.Data.SqlClient.SqlParameter("@ASSEMBLY_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLpchisdet[7] = new System.Data.SqlClient.SqlParameter("@PROCESS_LINE", System.Data.SqlDbType.VarChar, 1);
            paramSQLpchisdet[8] = new System.Data.SqlClient.SqlParameter("@COMPONENT_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLpchisdet[9] = new System.Data.SqlClient.SqlParameter("@MACHINE", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[10] = new System.Data.SqlClient.SqlParameter("@OCCURENCE", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[11] = new System.Data.SqlClient.SqlParameter("@PROD_GROUP", System.Data.SqlDbType.VarChar, 5);
            paramSQLpchisdet[12] = new System.Data.SqlClient.SqlParameter("@UNIT_QTY", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[13] = new System.Data.SqlClient.SqlParameter("@QTY_REQUIRED", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[14] = new System.Data.SqlClient.SqlParameter("@QTY_FINISHED", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[15] = new System.Data.SqlClient.SqlParameter("@COST_FIN", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[16] = new System.Data.SqlClient.SqlParameter("@COST_PR_FIN", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[17] = new System.Data.SqlClient.SqlParameter("@COST_TS_FIN", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[18] = new System.Data.SqlClient.SqlParameter("@S_COST_FIN", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[19] = new System.Data.SqlClient.SqlParameter("@S_COST_PR_FIN", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[20] = new System.Data.SqlClient.SqlParameter("@S_COST_TS_FIN", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[21] = new System.Data.SqlClient.SqlParameter("@FIXED_OH", System.Data.SqlDbType.VarChar, 1);
            paramSQLpchisdet[22] = new System.Data.SqlClient.SqlParameter("@PREREQ_PROCESS", System.Data.SqlDbType.VarChar, 25);
            paramSQLpchisdet[23] = new System.Data.SqlClient.SqlParameter("@INWARD_PROCESS", System.Data.SqlDbType.VarChar, 25);
            paramSQLpchisdet[24] = new System.Data.SqlClient.SqlParameter("@INWARD_QTY", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[25] = new System.Data.SqlClient.SqlParameter("@OUTWARD_QTY", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[26] = new System.Data.SqlClient.SqlParameter("@OUTWARD_PROP", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[27] = new System.Data.SqlClient.SqlParameter("@COMPLETED_QTY", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[28] = new System.Data.SqlClient.SqlParameter("@THRUPUT_CONV", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[29] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLpchisdet[30] = new System.Data.SqlClient.SqlParameter("@ST_PR_I_DISSN", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[31] = new System.Data.SqlClient.SqlParameter("@ST_PR_O_DISSN", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[32] = new System.Data.SqlClient.SqlParameter("@TS_I_DISSN", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[33] = new System.Data.SqlClient.SqlParameter("@TS_O_DISSN", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[34] = new System.Data.SqlClient.SqlParameter("@OPERATOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchisdet[35] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[36] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[37] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[38] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[39] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_4", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[40] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_5", System.Data.SqlDbType.Decimal);
            paramSQLpchisdet[41] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            // A new SqlParameter has a null Value, and the string getters call Value.ToString(),
            // so without this Clear reading any string property of a freshly built object would
            // throw NullReferenceException.
            Clear();
        }
        /// <summary>
        /// Resets every slot to a neutral value: string columns get string.Empty and numeric
        /// columns a boxed int 0, which the getters still read back as 0 or 0m through
        /// System.Convert. Names and SQL types set in the constructor are kept.
        /// </summary>
        public override void Clear()
        {
            paramSQLpchisdet [0].Value = 0;
            paramSQLpchisdet [1].Value = string.Empty;
            paramSQLpchisdet [2].Value = string.Empty;
            paramSQLpchisdet [3].Value = 0;
            paramSQLpchisdet [4].Value = string.Empty;
            paramSQLpchisdet [5].Value = string.Empty;
            paramSQLpchisdet [6].Value = string.Empty;
            paramSQLpchisdet [7].Value = string.Empty;
            paramSQLpchisdet [8].Value = string.Empty;
            paramSQLpchisdet [9].Value = string.Empty;
            paramSQLpchisdet [10].Value = 0;
            paramSQLpchisdet [11].Value = string.Empty;
            paramSQLpchisdet [12].Value = 0;
            paramSQLpchisdet [13].Value = 0;
            paramSQLpchisdet [14].Value = 0;
            paramSQLpchisdet [15].Value = 0;
            paramSQLpchisdet [16].Value = 0;
            paramSQLpchisdet [17].Value = 0;
            paramSQLpchisdet [18].Value = 0;
            paramSQLpchisdet [19].Value = 0;
            paramSQLpchisdet [20].Value = 0;
            paramSQLpchisdet [21].Value = string.Empty;
            paramSQLpchisdet [22].Value = string.Empty;
            paramSQLpchisdet [23].Value = string.Empty;
            paramSQLpchisdet [24].Value = 0;
            paramSQLpchisdet [25].Value = 0;
            paramSQLpchisdet [26].Value = 0;
            paramSQLpchisdet [27].Value = 0;
            paramSQLpchisdet [28].Value = 0;
            paramSQLpchisdet [29].Value = string.Empty;
            paramSQLpchisdet [30].Value = string.Empty;
            paramSQLpchisdet [31].Value = string.Empty;
            paramSQLpchisdet [32].Value = string.Empty;
            paramSQLpchisdet [33].Value = string.Empty;
            paramSQLpchisdet [34].Value = string.Empty;
            paramSQLpchisdet [35].Value = 0;
            paramSQLpchisdet [36].Value = 0;
            paramSQLpchisdet [37].Value = 0;
            paramSQLpchisdet [38].Value = 0;
            paramSQLpchisdet [39].Value = 0;
            paramSQLpchisdet [40].Value = 0;
            paramSQLpchisdet [41].Value = string.Empty;
            // Dropping both flags means a Reread straight after Clear does not call SqlReread.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets the flags and open status; it makes no SqlInterface call, and _tableNumber
        /// and the slot values are left as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        public override void Delete()
        {
            // The whole buffer, including RECNUM, is passed to SqlDeleteRecord, so the values
            // currently in the slots decide what that call acts on. The flags are cleared whatever
            // the call did, but the slot values themselves are not cleared.
            SqlInterface.SqlDeleteRecord(ref paramSQLpchisdet, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the arguments it does not take with throwaway locals
        /// and forwards to the seven-argument version, so the caller gets back values only for the
        /// ref arguments it actually passed.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int tempMaximumNumberOfRows = 0;
            int tempNumberOfColumns = 0;
            int tempRowLength = 0;
            int tempFlags = 0;
            int tempFileVersion = 0;
            string tempCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref tempMaximumNumberOfRows, ref tempNumberOfColumns, ref tempRowLength, ref tempFlags, ref tempFileVersion, ref tempCompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int tempNumberOfColumns = 0;
            int tempRowLength = 0;
            int tempFlags = 0;
            int tempFileVersion = 0;
            string tempCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref tempNumberOfColumns, ref tempRowLength, ref tempFlags, ref tempFileVersion, ref tempCompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int tempRowLength = 0;
            int tempFlags = 0;
            int tempFileVersion = 0;
            string tempCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref tempRowLength, ref tempFlags, ref tempFileVersion, ref tempCompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int tempFlags = 0;
            int tempFileVersion = 0;
            string tempCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref tempFlags, ref tempFileVersion, ref tempCompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int tempFileVersion = 0;
            string tempCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref tempFileVersion, ref tempCompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string tempCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref tempCompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are always 0, 1 and empty; only the four size
        /// values come from SqlGetTableStats, which uses _tableNumber and so depends on Open having
        /// run.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards with a local FileMode whose value is then discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports cached state only; nothing is read from the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index are passed unchanged to SqlGetRecord together with the
        /// buffer, so whatever key values the caller has put into the slots beforehand are what
        /// that call sees. The boolean result drives _found, _status and the FOUND argument
        /// together.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLpchisdet, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only success moves the open status to 3; for example, after Open (status 1) a failed
            // Find leaves it at 1.
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// Must precede every call that uses _tableNumber. It does not clear the buffer, and it
        /// resets _status but not _found.
        /// </summary>
        public override void Open()
        {
            // The handle returned here is stored and reused by every later SqlInterface call on
            // this object.
            _tableNumber = SqlInterface.SqlOpenTable("pchisdet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Has no body, so calling it changes no state.
        /// </summary>
        public override void Relate()
        {
        }
        public override void Reread()
        {
            // SqlReread is called only while _status is set. Either way _status then copies
            // _found. Example: Find succeeds (_found true), then Open runs again (_status false,
            // _found still true); Reread skips the database call yet sets _status back to true.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLpchisdet, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Writes whatever the slots hold through SqlPutRecord; a true result also sets _status,
        /// which allows a following Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLpchisdet, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// SqlUnlock receives neither the table number nor the buffer from this class.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        public override void ZeroFile()
        {
            // After the truncate call both flags are set to false whatever it returned, the open
            // status goes back to 1 as after Open, and Clear empties the buffer.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Hands the current slot values and the caller's DataTable, by ref, to the shared helper,
        /// so the slots must already hold the wanted row, from a Find or from setting properties.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpchisdet);
        }
        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for this table's number with a
        /// column count of 42, so it depends on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLpchisdet.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// The table is named from _fileName and built from the slot definitions, not from a
        /// database query.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLpchisdet);
        }
        /// <summary>
        /// Reports the flag left by the last Find, Reread or Save, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale are all read from the slot definitions built in the
        /// constructor rather than from the server schema.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLpchisdet);
        }
        /// <summary>
        /// Same lookup as Contains: SqlInterface.NexusFieldNames, this table's number and a count
        /// of 42.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLpchisdet.Length + overlapFieldNumbers.Length));
        }
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLpchisdet);
        }
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLpchisdet);
        }
        /// <summary>
        /// 0 until Open runs.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Slot 0. Clear stores a boxed int 0, which Convert.ToInt32 reads back directly; a DBNull
        /// in the slot would make the getter throw InvalidCastException.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return System.Convert.ToInt32(paramSQLpchisdet [0].Value);
            }
            set
            {
                paramSQLpchisdet [0].Value = value;
            }
        }
        /// <summary>
        /// String getters return the slot text with trailing spaces removed, so a value held as
        /// "F01     " reads back as "F01". Setters store the value as given, with no trimming and
        /// no check against the VarChar size of 8; setting null makes the getter throw
        /// NullReferenceException, while a DBNull value reads back as an empty string.
        /// </summary>
        public string FACTORY_NO
        {
            get
            {
                return paramSQLpchisdet [1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [1].Value = value;
            }
        }
        public string PICK_NO
        {
            get
            {
                return paramSQLpchisdet [2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [2].Value = value;
            }
        }
        /// <summary>
        /// Decimal getters go through Convert.ToDecimal, so the boxed int 0 from Clear reads as 0m;
        /// a DBNull value would throw InvalidCastException.
        /// </summary>
        public decimal LINE_NO
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [3].Value);
            }
            set
            {
                paramSQLpchisdet [3].Value = value;
            }
        }
        public string BATCH_NO
        {
            get
            {
                return paramSQLpchisdet [4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [4].Value = value;
            }
        }
        public string WAREHOUSE
        {
            get
            {
                return paramSQLpchisdet [5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [5].Value = value;
            }
        }
        public string ASSEMBLY_CODE
        {
            get
            {
                return paramSQLpchisdet [6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [6].Value = value;
            }
        }
        /// <summary>
        /// Declared as VarChar of length 1; the setter does not enforce that size, so a longer
        /// string stays in the slot as given.
        /// </summary>
        public string PROCESS_LINE
        {
            get
            {
                return paramSQLpchisdet [7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [7].Value = value;
            }
        }
        public string COMPONENT_CODE
        {
            get
            {
                return paramSQLpchisdet [8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [8].Value = value;
            }
        }
        public string MACHINE
        {
            get
            {
                return paramSQLpchisdet [9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [9].Value = value;
            }
        }
        public decimal OCCURENCE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [10].Value);
            }
            set
            {
                paramSQLpchisdet [10].Value = value;
            }
        }
        public string PROD_GROUP
        {
            get
            {
                return paramSQLpchisdet [11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [11].Value = value;
            }
        }
        public decimal UNIT_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [12].Value);
            }
            set
            {
                paramSQLpchisdet [12].Value = value;
            }
        }
        public decimal QTY_REQUIRED
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [13].Value);
            }
            set
            {
                paramSQLpchisdet [13].Value = value;
            }
        }
        public decimal QTY_FINISHED
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [14].Value);
            }
            set
            {
                paramSQLpchisdet [14].Value = value;
            }
        }
        public decimal COST_FIN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [15].Value);
            }
            set
            {
                paramSQLpchisdet [15].Value = value;
            }
        }
        public decimal COST_PR_FIN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [16].Value);
            }
            set
            {
                paramSQLpchisdet [16].Value = value;
            }
        }
        public decimal COST_TS_FIN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [17].Value);
            }
            set
            {
                paramSQLpchisdet [17].Value = value;
            }
        }
        public decimal S_COST_FIN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [18].Value);
            }
            set
            {
                paramSQLpchisdet [18].Value = value;
            }
        }
        public decimal S_COST_PR_FIN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [19].Value);
            }
            set
            {
                paramSQLpchisdet [19].Value = value;
            }
        }
        public decimal S_COST_TS_FIN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [20].Value);
            }
            set
            {
                paramSQLpchisdet [20].Value = value;
            }
        }
        /// <summary>
        /// Slot 21, the other one-character VarChar column besides PROCESS_LINE, with the same
        /// trimming on read.
        /// </summary>
        public string FIXED_OH
        {
            get
            {
                return paramSQLpchisdet [21].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [21].Value = value;
            }
        }
        public string PREREQ_PROCESS
        {
            get
            {
                return paramSQLpchisdet [22].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [22].Value = value;
            }
        }
        public string INWARD_PROCESS
        {
            get
            {
                return paramSQLpchisdet [23].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [23].Value = value;
            }
        }
        /// <summary>
        /// Slots 24 to 28 form a run of decimal columns between INWARD_PROCESS and BRANCH, each
        /// read through Convert.ToDecimal here and in the indexer.
        /// </summary>
        public decimal INWARD_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [24].Value);
            }
            set
            {
                paramSQLpchisdet [24].Value = value;
            }
        }
        public decimal OUTWARD_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [25].Value);
            }
            set
            {
                paramSQLpchisdet [25].Value = value;
            }
        }
        public decimal OUTWARD_PROP
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [26].Value);
            }
            set
            {
                paramSQLpchisdet [26].Value = value;
            }
        }
        public decimal COMPLETED_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [27].Value);
            }
            set
            {
                paramSQLpchisdet [27].Value = value;
            }
        }
        public decimal THRUPUT_CONV
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [28].Value);
            }
            set
            {
                paramSQLpchisdet [28].Value = value;
            }
        }
        public string BRANCH
        {
            get
            {
                return paramSQLpchisdet [29].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [29].Value = value;
            }
        }
        /// <summary>
        /// Slots 30 to 33 are each VarChar of 10 and follow the same trim-on-read, store-as-given
        /// rule as the other string properties.
        /// </summary>
        public string ST_PR_I_DISSN
        {
            get
            {
                return paramSQLpchisdet [30].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [30].Value = value;
            }
        }
        public string ST_PR_O_DISSN
        {
            get
            {
                return paramSQLpchisdet [31].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [31].Value = value;
            }
        }
        public string TS_I_DISSN
        {
            get
            {
                return paramSQLpchisdet [32].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [32].Value = value;
            }
        }
        public string TS_O_DISSN
        {
            get
            {
                return paramSQLpchisdet [33].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [33].Value = value;
            }
        }
        public string OPERATOR
        {
            get
            {
                return paramSQLpchisdet [34].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [34].Value = value;
            }
        }
        /// <summary>
        /// Exposed as decimal rather than an integer type; a value set as an int, through this
        /// setter's conversion or the indexer, still reads back through Convert.ToDecimal.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [35].Value);
            }
            set
            {
                paramSQLpchisdet [35].Value = value;
            }
        }
        /// <summary>
        /// Slots 36 to 40 are five decimal columns with identical handling; only their slot index
        /// differs.
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [36].Value);
            }
            set
            {
                paramSQLpchisdet [36].Value = value;
            }
        }
        public decimal SPARE_NUM_2
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [37].Value);
            }
            set
            {
                paramSQLpchisdet [37].Value = value;
            }
        }
        public decimal SPARE_NUM_3
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [38].Value);
            }
            set
            {
                paramSQLpchisdet [38].Value = value;
            }
        }
        public decimal SPARE_NUM_4
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [39].Value);
            }
            set
            {
                paramSQLpchisdet [39].Value = value;
            }
        }
        public decimal SPARE_NUM_5
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLpchisdet [40].Value);
            }
            set
            {
                paramSQLpchisdet [40].Value = value;
            }
        }
        /// <summary>
        /// Slot 41, the last slot and the widest string, declared as VarChar of 100.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLpchisdet [41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchisdet [41].Value = value;
            }
        }
        /// <summary>
        /// Positional access over the same slots: index n is the n-th parameter from the
        /// constructor, and the getter applies the same conversion as the matching property, so
        /// this[3] returns a boxed decimal, this[0] a boxed int and this[1] a trimmed string.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        // Each case repeats the matching property getter, so a change to one
                        // column's conversion has to be made in both places.
                        return System.Convert.ToInt32 (paramSQLpchisdet[0].Value);

                    case 1:
                        return paramSQLpchisdet[1].Value.ToString().TrimEnd();

                    case 2:
                        return paramSQLpchisdet[2].Value.ToString().TrimEnd();

                    case 3:
                        return System.Convert.ToDecimal (paramSQLpchisdet[3].Value);

                    case 4:
                        return paramSQLpchisdet[4].Value.ToString().TrimEnd();

                    case 5:
                        return paramSQLpchisdet[5].Value.ToString().TrimEnd();

                    case 6:
                        return paramSQLpchisdet[6].Value.ToString().TrimEnd();

                    case 7:
                        return paramSQLpchisdet[7].Value.ToString().TrimEnd();

                    case 8:
                        return paramSQLpchisdet[8].Value.ToString().TrimEnd();

                    case 9:
                        return paramSQLpchisdet[9].Value.ToString().TrimEnd();

                    case 10:
                        return System.Convert.ToDecimal (paramSQLpchisdet[10].Value);

                    case 11:
                        return paramSQLpchisdet[11].Value.ToString().TrimEnd();

                    case 12:
                        return System.Convert.ToDecimal (paramSQLpchisdet[12].Value);

                    case 13:
                        return System.Convert.ToDecimal (paramSQLpchisdet[13].Value);

                    case 14:
                        return System.Convert.ToDecimal (paramSQLpchisdet[14].Value);

                    case 15:
                        return System.Convert.ToDecimal (paramSQLpchisdet[15].Value);

                    case 16:
                        return System.Convert.ToDecimal (paramSQLpchisdet[16].Value);

                    case 17:
                        return System.Convert.ToDecimal (paramSQLpchisdet[17].Value);

                    case 18:
                        return System.Convert.ToDecimal (paramSQLpchisdet[18].Value);

                    case 19:
                        return System.Convert.ToDecimal (paramSQLpchisdet[19].Value);

                    case 20:
                        return System.Convert.ToDecimal (paramSQLpchisdet[20].Value);

                    case 21:
                        return paramSQLpchisdet[21].Value.ToString().TrimEnd();

                    case 22:
                        return paramSQLpchisdet[22].Value.ToString().TrimEnd();

                    case 23:
                        return paramSQLpchisdet[23].Value.ToString().TrimEnd();

                    case 24:
                        return System.Convert.ToDecimal (paramSQLpchisdet[24].Value);

                    case 25:
                        return System.Convert.ToDecimal (paramSQLpchisdet[25].Value);

                    case 26:
                        return System.Convert.ToDecimal (paramSQLpchisdet[26].Value);

                    case 27:
                        return System.Convert.ToDecimal (paramSQLpchisdet[27].Value);

                    case 28:
                        return System.Convert.ToDecimal (paramSQLpchisdet[28].Value);

                    case 29:
                        return paramSQLpchisdet[29].Value.ToString().TrimEnd();

                    case 30:
                        return paramSQLpchisdet[30].Value.ToString().TrimEnd();

                    case 31:
                        return paramSQLpchisdet[31].Value.ToString().TrimEnd();

                    case 32:
                        return paramSQLpchisdet[32].Value.ToString().TrimEnd();

                    case 33:
                        return paramSQLpchisdet[33].Value.ToString().TrimEnd();

                    case 34:
                        return paramSQLpchisdet[34].Value.ToString().TrimEnd();

                    case 35:
                        return System.Convert.ToDecimal (paramSQLpchisdet[35].Value);

                    case 36:
                        return System.Convert.ToDecimal (paramSQLpchisdet[36].Value);

                    case 37:
                        return System.Convert.ToDecimal (paramSQLpchisdet[37].Value);

                    case 38:
                        return System.Convert.ToDecimal (paramSQLpchisdet[38].Value);

                    case 39:
                        return System.Convert.ToDecimal (paramSQLpchisdet[39].Value);

                    case 40:
                        return System.Convert.ToDecimal (paramSQLpchisdet[40].Value);

                    case 41:
                        return paramSQLpchisdet[41].Value.ToString().TrimEnd();

                    // An index outside 0 to 41, for example 42 or -1, returns an empty string
                    // rather than throwing.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // The setter stores value unchanged, without converting it to the column type; for
                // example this[3] = "5" keeps a string in the LINE_NO slot, and the getter later
                // turns it into 5m with Convert.ToDecimal under the current culture.
                switch (index)
                {
                    case 0:
                        // Like the property setters, each case only stores into its slot; a
                        // mismatched type shows up only when the value is read back through a
                        // getter.
                        paramSQLpchisdet[0].Value = value;
                        break;

                    case 1:
                        paramSQLpchisdet[1].Value = value;
                        break;

                    case 2:
                        paramSQLpchisdet[2].Value = value;
                        break;

                    case 3:
                        paramSQLpchisdet[3].Value = value;
                        break;

                    case 4:
                        paramSQLpchisdet[4].Value = value;
                        break;

                    case 5:
                        paramSQLpchisdet[5].Value = value;
                        break;

                    case 6:
                        paramSQLpchisdet[6].Value = value;
                        break;

                    case 7:
                        paramSQLpchisdet[7].Value = value;
                        break;

                    case 8:
                        paramSQLpchisdet[8].Value = value;
                        break;

                    case 9:
                        paramSQLpchisdet[9].Value = value;
                        break;

                    case 10:
                        paramSQLpchisdet[10].Value = value;
                        break;

                    case 11:
                        paramSQLpchisdet[11].Value = value;
                        break;

                    case 12:
                        paramSQLpchisdet[12].Value = value;
                        break;

                    case 13:
                        paramSQLpchisdet[13].Value = value;
                        break;

                    case 14:
                        paramSQLpchisdet[14].Value = value;
                        break;

                    case 15:
                        paramSQLpchisdet[15].Value = value;
                        break;

                    case 16:
                        paramSQLpchisdet[16].Value = value;
                        break;

                    case 17:
                        paramSQLpchisdet[17].Value = value;
                        break;

                    case 18:
                        paramSQLpchisdet[18].Value = value;
                        break;

                    case 19:
                        paramSQLpchisdet[19].Value = value;
                        break;

                    case 20:
                        paramSQLpchisdet[20].Value = value;
                        break;

                    case 21:
                        paramSQLpchisdet[21].Value = value;
                        break;

                    case 22:
                        paramSQLpchisdet[22].Value = value;
                        break;

                    case 23:
                        paramSQLpchisdet[23].Value = value;
                        break;

                    case 24:
                        paramSQLpchisdet[24].Value = value;
                        break;

                    case 25:
                        paramSQLpchisdet[25].Value = value;
                        break;

                    case 26:
                        paramSQLpchisdet[26].Value = value;
                        break;

                    case 27:
                        paramSQLpchisdet[27].Value = value;
                        break;

                    case 28:
                        paramSQLpchisdet[28].Value = value;
                        break;

                    case 29:
                        paramSQLpchisdet[29].Value = value;
                        break;

                    case 30:
                        paramSQLpchisdet[30].Value = value;
                        break;

                    case 31:
                        paramSQLpchisdet[31].Value = value;
                        break;

                    case 32:
                        paramSQLpchisdet[32].Value = value;
                        break;

                    case 33:
                        paramSQLpchisdet[33].Value = value;
                        break;

                    case 34:
                        paramSQLpchisdet[34].Value = value;
                        break;

                    case 35:
                        paramSQLpchisdet[35].Value = value;
                        break;

                    case 36:
                        paramSQLpchisdet[36].Value = value;
                        break;

                    case 37:
                        paramSQLpchisdet[37].Value = value;
                        break;

                    case 38:
                        paramSQLpchisdet[38].Value = value;
                        break;

                    case 39:
                        paramSQLpchisdet[39].Value = value;
                        break;

                    case 40:
                        paramSQLpchisdet[40].Value = value;
                        break;

                    // There is no default case, so a set with an index outside 0 to 41 changes
                    // nothing and raises no error.
                    case 41:
                        paramSQLpchisdet[41].Value = value;
                        break;
                }
            }
        }
    }
}
