/*
 * Keeps one row of the systrate table in memory as an array of 32 SqlParameter objects. That array
 * is the record buffer: the typed properties and the integer indexer read and write its values.
 * Find, Save, Delete and Reread pass the whole array by reference to the shared SqlInterface,
 * together with the table number that Open obtains. The _found and _status flags record whether
 * the last database call succeeded, and Reread only goes to the database while _status is true.
 * _tableNumber is assigned only in Open, so any table call made before Open passes the int default
 * of 0.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Table wrapper for systrate that implements the AbstractTable operations by handing its
    /// parameter buffer to SqlInterface. It also exposes each column as a property and by position.
    /// </summary>
    public class Systrate : AbstractTable
    {
        
    #region Declarations

#pragma warning disable 414     // Necessary to suppress warning about statement inside pragmas

        /// <summary>
        /// Shared database gateway supplied to the constructor. Every table operation, and the
        /// field-name lookups in Contains and Ordinal, go through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set to true by Open and back to false by Close. No other method in this class reads it.
        /// </summary>
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Outcome of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile reset it to
        /// false, and Reread copies it into _status.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Reread only fetches from the database while this is true, so the methods that set it to
        /// false also block Reread.
        /// </summary>
        internal bool _status = false;						/* current operation succeeded? */
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later SqlInterface call for
        /// this table.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// No method of this class assigns it, so FileStat reports whatever value it holds.
        /// </summary>
        internal int _fileMode;				/* open mode */
        /// <summary>
        /// Takes 0 initially and after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// succeeds.
        /// </summary>
        internal int _openStatus = 0;			/* first open or EXT call */
        /// <summary>
        /// Helper that builds DataTables and resolves column metadata from the parameter array.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
           
        /// <summary>
        /// Record buffer. Slot order matches the property and indexer positions, from RECNUM at 0
        /// to SPARE_STR at 31, and its length of 32 is the column count used by Contains and
        /// Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsystrate = new SqlParameter[32];

        /// <summary>
        /// Table name passed to SqlOpenTable and CreateDataTable, and returned by FileStat.
        /// </summary>
        internal string _fileName = "systrate";
        /// <summary>
        /// Empty, so the column count handed to Utilities is 32 + 0 = 32.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };

#pragma warning restore 414     // Necessary to suppress warning about statement inside pragmas

    #endregion

        #region Definitions
        /// <summary>
        /// Creates each parameter with its SQL name and type, then calls Clear so that every slot
        /// holds a value before any property is read.
        /// </summary>
        public Systrate(ref SqlInterface SQLInt)
        {
            // Stored reference that all later operations use. The buffer itself is not sent
            // anywhere until Find, Save, Delete or Reread runs.
            SqlInterface = SQLInt;

            // Parameter names must match what SqlInterface expects for this table. The VarChar
            // sizes below are 5, 2, 1 and 100, and the Decimal parameters have no precision or
            // scale set here.
            paramSQLsystrate[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsystrate[1] = new SqlParameter("@INDEX_NO", SqlDbType.Decimal);
            paramSQLsystrate[2] = new SqlParameter("@STATE_ID", SqlDbType.VarChar, 5);
            paramSQLsystrate[3] = new SqlParameter("@SUFFIX", SqlDbType.VarChar, 2);
            paramSQLsystrate[4] = new SqlParameter("@DEF_TAX_CODE", SqlDbType.Decimal);
            paramSQLsystrate[5] = new SqlParameter("@RATE_VAL1", SqlDbType.Decimal);
            paramSQLsystrate[6] = new SqlParameter("@RATE_VAL2", SqlDbType.Decimal);
            paramSQLsystrate[7] = new SqlParameter("@RATE_VAL3", SqlDbType.Decimal);
            paramSQLsystrate[8] = new SqlParameter("@RATE_VAL4", SqlDbType.Decimal);
            paramSQLsystrate[9] = new SqlParameter("@RATE_VAL5", SqlDbType.Decimal);
            paramSQLsystrate[10] = new SqlParameter("@RATE_VAL6", SqlDbType.Decimal);
            paramSQLsystrate[11] = new SqlParameter("@RATE_VAL7", SqlDbType.Decimal);
            paramSQLsystrate[12] = new SqlParameter("@RATE_VAL8", SqlDbType.Decimal);
            paramSQLsystrate[13] = new SqlParameter("@RATE_VAL9", SqlDbType.Decimal);
            paramSQLsystrate[14] = new SqlParameter("@RATE_VAL10", SqlDbType.Decimal);
            paramSQLsystrate[15] = new SqlParameter("@PRICE_CODE1", SqlDbType.Decimal);
            paramSQLsystrate[16] = new SqlParameter("@PRICE_CODE2", SqlDbType.Decimal);
            paramSQLsystrate[17] = new SqlParameter("@PRICE_CODE3", SqlDbType.Decimal);
            paramSQLsystrate[18] = new SqlParameter("@PRICE_CODE4", SqlDbType.Decimal);
            paramSQLsystrate[19] = new SqlParameter("@PRICE_CODE5", SqlDbType.Decimal);
            paramSQLsystrate[20] = new SqlParameter("@PRICE_CODE6", SqlDbType.Decimal);
            paramSQLsystrate[21] = new SqlParameter("@PRICE_CODE7", SqlDbType.Decimal);
            paramSQLsystrate[22] = new SqlParameter("@PRICE_CODE8", SqlDbType.Decimal);
            paramSQLsystrate[23] = new SqlParameter("@PRICE_CODE9", SqlDbType.Decimal);
            paramSQLsystrate[24] = new SqlParameter("@PRICE_CODE10", SqlDbType.Decimal);
            paramSQLsystrate[25] = new SqlParameter("@DEF_RECOV_TYPE", SqlDbType.VarChar, 1);
            paramSQLsystrate[26] = new SqlParameter("@RECOV_VALUE", SqlDbType.Decimal);
            paramSQLsystrate[27] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsystrate[28] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsystrate[29] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsystrate[30] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsystrate[31] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);


            // A new SqlParameter has a null Value, and the string getters call ToString on that
            // value. Clearing first means STATE_ID, for example, returns "" instead of throwing.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to blank values: numeric slots get 0 and VarChar slots get an empty
        /// string. It also drops both flags, so a Reread right after Clear does not fetch.
        /// </summary>
        public override void Clear()
        {
            // The numeric slots hold a boxed int 0 even when the column is Decimal. The getters
            // still work because Convert.ToDecimal accepts the int.
            paramSQLsystrate[0].Value = 0;
            paramSQLsystrate[1].Value = 0;
            paramSQLsystrate[2].Value = string.Empty;
            paramSQLsystrate[3].Value = string.Empty;
            paramSQLsystrate[4].Value = 0;
            paramSQLsystrate[5].Value = 0;
            paramSQLsystrate[6].Value = 0;
            paramSQLsystrate[7].Value = 0;
            paramSQLsystrate[8].Value = 0;
            paramSQLsystrate[9].Value = 0;
            paramSQLsystrate[10].Value = 0;
            paramSQLsystrate[11].Value = 0;
            paramSQLsystrate[12].Value = 0;
            paramSQLsystrate[13].Value = 0;
            paramSQLsystrate[14].Value = 0;
            paramSQLsystrate[15].Value = 0;
            paramSQLsystrate[16].Value = 0;
            paramSQLsystrate[17].Value = 0;
            paramSQLsystrate[18].Value = 0;
            paramSQLsystrate[19].Value = 0;
            paramSQLsystrate[20].Value = 0;
            paramSQLsystrate[21].Value = 0;
            paramSQLsystrate[22].Value = 0;
            paramSQLsystrate[23].Value = 0;
            paramSQLsystrate[24].Value = 0;
            paramSQLsystrate[25].Value = string.Empty;
            paramSQLsystrate[26].Value = 0;
            paramSQLsystrate[27].Value = 0;
            paramSQLsystrate[28].Value = 0;
            paramSQLsystrate[29].Value = 0;
            paramSQLsystrate[30].Value = 0;
            paramSQLsystrate[31].Value = string.Empty;
        
            // Clearing the flags keeps Reread from fetching a row that no longer matches the
            // buffer.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only the in-memory state. It makes no SqlInterface call and leaves the buffer
        /// values in place.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;

            // After this, FileStat reports an open status of 0 again, as before the first Open.
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer, so the row affected is whatever SqlInterface derives from the
        /// current field values, usually after a Find. Afterwards both flags are false, so Reread
        /// will not fetch; the buffer keeps its values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsystrate, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it omits with throwaway locals and
        /// forwards to the seven-argument version. The caller gets back only the values it passed
        /// by ref.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows=0;
            int NumberOfColumns=0;
            int RowLength=0;
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;

            // The local defaults here are overwritten by the full overload, so their starting
            // values do not matter.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns=0;
            int RowLength=0;
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength=0;
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags=0;
            int FileVersion=0;
            string CompressionTable=string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion=0;
            string CompressionTable=string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
 
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable=string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty for this table. Only
        /// the row count, maximum rows, column count and row length come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;


            // Uses _tableNumber, so before Open this asks about table handle 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Same as the three-argument FileStat, with the file mode discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode=0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached state only, without querying the database: the fixed table name, the open
        /// status value and the file mode field.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are forwarded unchanged to SqlGetRecord. Because the buffer
        /// is passed by ref, SqlInterface can fill it with the matched row. The return value
        /// becomes both _found and _status, so a successful Find enables Reread.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsystrate, _tableNumber, relativeOperator, index);

            _status = _found;

            // Only success moves the open status to 3. A failed Find leaves it at 1 or 3,
            // whichever it was before.
            if (_found)
            {
                _openStatus = 3;
            }

            // The caller's FOUND mirrors _found after the call.
            FOUND = _found;
        }

        /// <summary>
        /// Obtains the table handle and marks the table open. It does not clear the buffer, so
        /// field values from before Open remain.
        /// </summary>
        public override void Open()
        {
            // Open the table for later use
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);

            // Stop the app writing over itself when the file is reopened
            _fileIsOpen = true;

            // Setting _status to false blocks Reread until a Find or Save succeeds. Setting
            // _openStatus to 1 marks that no record has been found since opening.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Intentionally empty, so calling it has no effect.
        /// </summary>
        public override void Relate()
        {
            // No relationship with parent file defined in Nexus
        }

        /// <summary>
        /// Refreshes the buffer for the current record only while _status is true. Otherwise _found
        /// is left untouched, and _status simply takes its value.
        /// </summary>
        public override void Reread()
        {
            // Example: after a successful Find, _status is true, so SqlReread runs and its result
            // becomes both flags. After Delete or Clear, both flags are false and stay false.
            // After a Find that succeeds followed by another Open, _found is still true while
            // _status is false, so Reread sets _status to true without reading.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsystrate, _tableNumber);
            }

            _status = _found;
        }

        /// <summary>
        /// Writes the buffer through SqlPutRecord. The result sets both flags, so Reread can follow
        /// a Save that succeeds.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsystrate, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {   // Don't do anything. The Sql phrase is just there for programmer awareness and tracking.

            // No table number is passed, so this call is not tied to systrate's handle.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then returns the object to its just-opened
        /// state: both flags are false, the open status is 1 and the buffer is blank.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;

            Clear();
        }
        #endregion

        #region DataTable methods

        /// <summary>
        /// Appends the buffer's current values as a new row of dt. dt is expected to have this
        /// table's columns, such as one built by CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsystrate);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, limited to 32
        /// columns (buffer length plus the zero overlap fields). Before Open, the table number used
        /// is 0.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystrate.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds an empty DataTable named after the table, with columns derived from the parameter
        /// definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsystrate);
        }

        /// <summary>
        /// Returns the result of the last Find, Save or Reread, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Resolved from the parameter definitions. For example, STATE_ID was declared with a size
        /// of 5 and SPARE_STR with a size of 100.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsystrate);
        }

        /// <summary>
        /// Uses the same NexusFieldNames lookup and 32-column limit as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsystrate.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Answered from the parameter definitions through Utilities. None of the Decimal
        /// parameters has precision or scale set in the constructor.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsystrate);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsystrate);
        }

        /// <summary>
        /// Returns the handle from Open, or 0 if Open has not been called.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Each field property reads or writes one fixed buffer slot. Getters convert the stored
        /// object to the property type, and setters store the value as given, so the next Save or
        /// Delete uses it.
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 accepts any convertible stored value, such as the int 0 that Clear
            // places here.
            get { return Convert.ToInt32(paramSQLsystrate[0].Value); }
            set { paramSQLsystrate[0].Value = value; }
        }
        public decimal INDEX_NO
        {
            get { return Convert.ToDecimal(paramSQLsystrate[1].Value); }
            set { paramSQLsystrate[1].Value = value; }
        }
        /// <summary>
        /// String getters trim trailing spaces; for example, a stored "TX   " reads back as "TX".
        /// Assigning null makes the getter throw, because it calls ToString on the stored value.
        /// </summary>
        public String STATE_ID
        {
            get { return paramSQLsystrate[2].Value.ToString().TrimEnd(); }
            set { paramSQLsystrate[2].Value = value; }
        }
        public String SUFFIX
        {
            get { return paramSQLsystrate[3].Value.ToString().TrimEnd(); }
            set { paramSQLsystrate[3].Value = value; }
        }
        /// <summary>
        /// Decimal getters use Convert.ToDecimal. A boxed int 0 from Clear reads as 0m, and a
        /// DBNull value would throw.
        /// </summary>
        public decimal DEF_TAX_CODE
        {
            get { return Convert.ToDecimal(paramSQLsystrate[4].Value); }
            set { paramSQLsystrate[4].Value = value; }
        }
        /// <summary>
        /// RATE_VAL1 to RATE_VAL10 occupy slots 5 to 14 in order, and PRICE_CODE1 to PRICE_CODE10
        /// occupy slots 15 to 24.
        /// </summary>
        public decimal RATE_VAL1
        {
            get { return Convert.ToDecimal(paramSQLsystrate[5].Value); }
            set { paramSQLsystrate[5].Value = value; }
        }
        public decimal RATE_VAL2
        {
            get { return Convert.ToDecimal(paramSQLsystrate[6].Value); }
            set { paramSQLsystrate[6].Value = value; }
        }
        public decimal RATE_VAL3
        {
            get { return Convert.ToDecimal(paramSQLsystrate[7].Value); }
            set { paramSQLsystrate[7].Value = value; }
        }
        public decimal RATE_VAL4
        {
            get { return Convert.ToDecimal(paramSQLsystrate[8].Value); }
            set { paramSQLsystrate[8].Value = value; }
        }
        public decimal RATE_VAL5
        {
            get { return Convert.ToDecimal(paramSQLsystrate[9].Value); }
            set { paramSQLsystrate[9].Value = value; }
        }
        public decimal RATE_VAL6
        {
            get { return Convert.ToDecimal(paramSQLsystrate[10].Value); }
            set { paramSQLsystrate[10].Value = value; }
        }
        public decimal RATE_VAL7
        {
            get { return Convert.ToDecimal(paramSQLsystrate[11].Value); }
            set { paramSQLsystrate[11].Value = value; }
        }
        public decimal RATE_VAL8
        {
            get { return Convert.ToDecimal(paramSQLsystrate[12].Value); }
            set { paramSQLsystrate[12].Value = value; }
        }
        public decimal RATE_VAL9
        {
            get { return Convert.ToDecimal(paramSQLsystrate[13].Value); }
            set { paramSQLsystrate[13].Value = value; }
        }
        public decimal RATE_VAL10
        {
            get { return Convert.ToDecimal(paramSQLsystrate[14].Value); }
            set { paramSQLsystrate[14].Value = value; }
        }
        public decimal PRICE_CODE1
        {
            get { return Convert.ToDecimal(paramSQLsystrate[15].Value); }
            set { paramSQLsystrate[15].Value = value; }
        }
        public decimal PRICE_CODE2
        {
            get { return Convert.ToDecimal(paramSQLsystrate[16].Value); }
            set { paramSQLsystrate[16].Value = value; }
        }
        public decimal PRICE_CODE3
        {
            get { return Convert.ToDecimal(paramSQLsystrate[17].Value); }
            set { paramSQLsystrate[17].Value = value; }
        }
        public decimal PRICE_CODE4
        {
            get { return Convert.ToDecimal(paramSQLsystrate[18].Value); }
            set { paramSQLsystrate[18].Value = value; }
        }
        public decimal PRICE_CODE5
        {
            get { return Convert.ToDecimal(paramSQLsystrate[19].Value); }
            set { paramSQLsystrate[19].Value = value; }
        }
        public decimal PRICE_CODE6
        {
            get { return Convert.ToDecimal(paramSQLsystrate[20].Value); }
            set { paramSQLsystrate[20].Value = value; }
        }
        public decimal PRICE_CODE7
        {
            get { return Convert.ToDecimal(paramSQLsystrate[21].Value); }
            set { paramSQLsystrate[21].Value = value; }
        }
        public decimal PRICE_CODE8
        {
            get { return Convert.ToDecimal(paramSQLsystrate[22].Value); }
            set { paramSQLsystrate[22].Value = value; }
        }
        public decimal PRICE_CODE9
        {
            get { return Convert.ToDecimal(paramSQLsystrate[23].Value); }
            set { paramSQLsystrate[23].Value = value; }
        }
        public decimal PRICE_CODE10
        {
            get { return Convert.ToDecimal(paramSQLsystrate[24].Value); }
            set { paramSQLsystrate[24].Value = value; }
        }
        /// <summary>
        /// The parameter for this slot was declared VarChar with size 1.
        /// </summary>
        public String DEF_RECOV_TYPE
        {
            get { return paramSQLsystrate[25].Value.ToString().TrimEnd(); }
            set { paramSQLsystrate[25].Value = value; }
        }
        public decimal RECOV_VALUE
        {
            get { return Convert.ToDecimal(paramSQLsystrate[26].Value); }
            set { paramSQLsystrate[26].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsystrate[27].Value); }
            set { paramSQLsystrate[27].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsystrate[28].Value); }
            set { paramSQLsystrate[28].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsystrate[29].Value); }
            set { paramSQLsystrate[29].Value = value; }
        }
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsystrate[30].Value); }
            set { paramSQLsystrate[30].Value = value; }
        }
        /// <summary>
        /// The last slot, 31. Its parameter was declared VarChar with size 100.
        /// </summary>
        public String SPARE_STR
        {
            get { return paramSQLsystrate[31].Value.ToString().TrimEnd(); }
            set { paramSQLsystrate[31].Value = value; }
        }

        /// <summary>
        /// Positional access to the same buffer slots as the properties. Index n maps to
        /// paramSQLsystrate[n], for n from 0 to 31.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case applies the same conversion as the matching property, so this[2]
                // equals STATE_ID and this[1] equals INDEX_NO.
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsystrate[0].Value);
                    case 1: return Convert.ToDecimal(paramSQLsystrate[1].Value);
                    case 2: return paramSQLsystrate[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsystrate[3].Value.ToString().TrimEnd();
                    case 4: return Convert.ToDecimal(paramSQLsystrate[4].Value);
                    case 5: return Convert.ToDecimal(paramSQLsystrate[5].Value);
                    case 6: return Convert.ToDecimal(paramSQLsystrate[6].Value);
                    case 7: return Convert.ToDecimal(paramSQLsystrate[7].Value);
                    case 8: return Convert.ToDecimal(paramSQLsystrate[8].Value);
                    case 9: return Convert.ToDecimal(paramSQLsystrate[9].Value);
                    case 10: return Convert.ToDecimal(paramSQLsystrate[10].Value);
                    case 11: return Convert.ToDecimal(paramSQLsystrate[11].Value);
                    case 12: return Convert.ToDecimal(paramSQLsystrate[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLsystrate[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLsystrate[14].Value);
                    case 15: return Convert.ToDecimal(paramSQLsystrate[15].Value);
                    case 16: return Convert.ToDecimal(paramSQLsystrate[16].Value);
                    case 17: return Convert.ToDecimal(paramSQLsystrate[17].Value);
                    case 18: return Convert.ToDecimal(paramSQLsystrate[18].Value);
                    case 19: return Convert.ToDecimal(paramSQLsystrate[19].Value);
                    case 20: return Convert.ToDecimal(paramSQLsystrate[20].Value);
                    case 21: return Convert.ToDecimal(paramSQLsystrate[21].Value);
                    case 22: return Convert.ToDecimal(paramSQLsystrate[22].Value);
                    case 23: return Convert.ToDecimal(paramSQLsystrate[23].Value);
                    case 24: return Convert.ToDecimal(paramSQLsystrate[24].Value);
                    case 25: return paramSQLsystrate[25].Value.ToString().TrimEnd();
                    case 26: return Convert.ToDecimal(paramSQLsystrate[26].Value);
                    case 27: return Convert.ToDecimal(paramSQLsystrate[27].Value);
                    case 28: return Convert.ToDecimal(paramSQLsystrate[28].Value);
                    case 29: return Convert.ToDecimal(paramSQLsystrate[29].Value);
                    case 30: return Convert.ToDecimal(paramSQLsystrate[30].Value);
                    case 31: return paramSQLsystrate[31].Value.ToString().TrimEnd();
                    // Indexes outside 0 to 31 return an empty string instead of throwing.
                    default: return string.Empty;
                }
            }
            set
            {
                // The setter stores the value without conversion. For example, this[1] = "5"
                // stores a string, and reading this[1] back converts it to 5m through
                // Convert.ToDecimal.
                switch (index)
                {
                    case 0: paramSQLsystrate[0].Value = value; break;
                    case 1: paramSQLsystrate[1].Value = value; break;
                    case 2: paramSQLsystrate[2].Value = value; break;
                    case 3: paramSQLsystrate[3].Value = value; break;
                    case 4: paramSQLsystrate[4].Value = value; break;
                    case 5: paramSQLsystrate[5].Value = value; break;
                    case 6: paramSQLsystrate[6].Value = value; break;
                    case 7: paramSQLsystrate[7].Value = value; break;
                    case 8: paramSQLsystrate[8].Value = value; break;
                    case 9: paramSQLsystrate[9].Value = value; break;
                    case 10: paramSQLsystrate[10].Value = value; break;
                    case 11: paramSQLsystrate[11].Value = value; break;
                    case 12: paramSQLsystrate[12].Value = value; break;
                    case 13: paramSQLsystrate[13].Value = value; break;
                    case 14: paramSQLsystrate[14].Value = value; break;
                    case 15: paramSQLsystrate[15].Value = value; break;
                    case 16: paramSQLsystrate[16].Value = value; break;
                    case 17: paramSQLsystrate[17].Value = value; break;
                    case 18: paramSQLsystrate[18].Value = value; break;
                    case 19: paramSQLsystrate[19].Value = value; break;
                    case 20: paramSQLsystrate[20].Value = value; break;
                    case 21: paramSQLsystrate[21].Value = value; break;
                    case 22: paramSQLsystrate[22].Value = value; break;
                    case 23: paramSQLsystrate[23].Value = value; break;
                    case 24: paramSQLsystrate[24].Value = value; break;
                    case 25: paramSQLsystrate[25].Value = value; break;
                    case 26: paramSQLsystrate[26].Value = value; break;
                    case 27: paramSQLsystrate[27].Value = value; break;
                    case 28: paramSQLsystrate[28].Value = value; break;
                    case 29: paramSQLsystrate[29].Value = value; break;
                    case 30: paramSQLsystrate[30].Value = value; break;
                    // Indexes outside 0 to 31 match no case, so the assignment is ignored without
                    // an error.
                    case 31: paramSQLsystrate[31].Value = value; break;
                }
            }
        }

        #endregion 

    }
}
