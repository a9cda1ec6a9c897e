/*
 * Holds one row of the sawatdet SQL table as thirty SqlParameter objects and moves it to and from
 * the database through a shared SqlInterface. The constructor builds the parameters, and Clear
 * then gives each one a blank value. Typed properties and an integer indexer read and write those
 * values; they trim strings on read and raise early dates to the SQL Server minimum on write.
 * Find, Save, Delete, Reread, ZeroFile and FileDef all pass _tableNumber, which only Open sets
 * here, so Open has to run first. The _found, _status and _openStatus fields record the outcome of
 * the latest call, and Found and FileStat report them.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Table wrapper built on AbstractTable. Each field of the current record lives in one slot of
    /// paramSQLsawatdet, and the same array is handed by ref to every SqlInterface call. That array
    /// is both the record buffer and the parameter list.
    /// </summary>
    public class Sawatdet : AbstractTable
    {
        /// <summary>
        /// The interface arrives by ref, but only the reference is kept. Callers that share one
        /// SqlInterface therefore see the same connection state through every table object built
        /// from it.
        /// </summary>
        public Sawatdet(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;    // this line makes the Sql Interface pointer available to all methods in the table.  This only happens when
            // the object is created.  Where a table is used in multiple threads, each thread has its own instance of SqlInterface.
            // References between tables (relations) obtain access to SqlInterface thru this pointer.

            paramSQLsawatdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);	// field 1
            // Slot order matters: index i holds field i+1, and every property, Clear and the
            // indexer address fields by these fixed indexes. The VarChar sizes and SqlDbType
            // values here are also what MaxLength, Precision, Scale and CreateDataTable read back
            // from the array.
            paramSQLsawatdet[1] = new SqlParameter("@TRANSFER_NO", SqlDbType.VarChar, 10);	// field 2
            paramSQLsawatdet[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);	// field 3
            paramSQLsawatdet[3] = new SqlParameter("@FROM_WAREHOUSE", SqlDbType.VarChar, 5);	// field 4
            paramSQLsawatdet[4] = new SqlParameter("@FROM_BRANCH", SqlDbType.VarChar, 5);	// field 5
            paramSQLsawatdet[5] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);	// field 6
            paramSQLsawatdet[6] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);	// field 7
            paramSQLsawatdet[7] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);	// field 8
            paramSQLsawatdet[8] = new SqlParameter("@DATE_REQUIRED", SqlDbType.DateTime);	// field 9
            paramSQLsawatdet[9] = new SqlParameter("@QTY_REQUESTED", SqlDbType.Decimal);	// field 10
            paramSQLsawatdet[10] = new SqlParameter("@DATE_SENT", SqlDbType.DateTime);	// field 11
            paramSQLsawatdet[11] = new SqlParameter("@QTY_SENT", SqlDbType.Decimal);	// field 12
            paramSQLsawatdet[12] = new SqlParameter("@DATE_RECEIVED", SqlDbType.DateTime);	// field 13
            paramSQLsawatdet[13] = new SqlParameter("@QTY_RECEIVED", SqlDbType.Decimal);	// field 14
            paramSQLsawatdet[14] = new SqlParameter("@QTY_ALLOCATED", SqlDbType.Decimal);	// field 15
            paramSQLsawatdet[15] = new SqlParameter("@SEND_ALLOCATED", SqlDbType.VarChar, 1);	// field 16
            paramSQLsawatdet[16] = new SqlParameter("@COST", SqlDbType.Decimal);	// field 17
            paramSQLsawatdet[17] = new SqlParameter("@TRANSFER_VALUE", SqlDbType.Decimal);	// field 18
            paramSQLsawatdet[18] = new SqlParameter("@OVERHEAD", SqlDbType.Decimal);	// field 19
            paramSQLsawatdet[19] = new SqlParameter("@STATUS", SqlDbType.Decimal);	// field 20
            paramSQLsawatdet[20] = new SqlParameter("@AP_INVOICE", SqlDbType.VarChar, 20);	// field 21
            paramSQLsawatdet[21] = new SqlParameter("@AR_INVOICE", SqlDbType.VarChar, 20);	// field 22
            paramSQLsawatdet[22] = new SqlParameter("@EXPORT", SqlDbType.VarChar, 1);	// field 23
            paramSQLsawatdet[23] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);	// field 24
            paramSQLsawatdet[24] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);	// field 25
            paramSQLsawatdet[25] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);	// field 26
            paramSQLsawatdet[26] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);	// field 27
            paramSQLsawatdet[27] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);	// field 28
            paramSQLsawatdet[28] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);	// field 29
            paramSQLsawatdet[29] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);	// field 30

            // Clear has to run after the parameters exist. It gives every slot a non-null Value,
            // so the property getters can call ToString or Convert on a fresh object before any
            // record is read.
            Clear();
        }

        #region VARIABLE DEFINITIONS

        /// <summary>
        /// Set once in the constructor and used by every database call. Contains and Ordinal also
        /// read NexusFieldNames from it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();

        internal bool _fileIsOpen;
        /// <summary>
        /// _found holds the result of the last Find, Save or Reread. Found reports it, and Reread
        /// uses _status to decide whether to touch the database.
        /// </summary>
        internal bool _found;
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It stays 0 until Open runs, and every
        /// SqlInterface call identifies the table by this value.
        /// </summary>
        internal int _tableNumber;

        internal int _fileMode;
        /// <summary>
        /// Values set in this class: 0 after Close, 1 after Open or ZeroFile, 3 after a successful
        /// Find. FileStat passes the value out unchanged.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Length 30 is also the field count that Contains and Ordinal pass on, added to
        /// overlapFieldNumbers.Length.
        /// </summary>
        internal SqlParameter[] paramSQLsawatdet = new SqlParameter[30];  // will have 30 parameters.

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");    // used for clearing date fields
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");    // dates less than this value will fail in SQL server.
        internal string _fileName = "sawatdet";

        /// <summary>
        /// Empty, so it adds 0 to the field count used by Contains and Ordinal: 30 + 0 = 30.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        #endregion VARIABLE DEFINITIONS

        #region METHODS OF THE CLASS

        /// <summary>
        /// Resets the buffer rather than the database. Numeric slots get a boxed int 0, which the
        /// decimal getters turn into 0m through Convert.ToDecimal. Date slots get _baseDate, which
        /// is above _sqlMinDate, so a cleared record can be saved without the date clamp changing
        /// anything.
        /// </summary>
        public override void Clear()    // make all fields blank
        {
            paramSQLsawatdet[0].Value = 0;	// field RECNUM	(int)
            paramSQLsawatdet[1].Value = string.Empty;	// field TRANSFER_NO	(string)
            paramSQLsawatdet[2].Value = 0;	// field LINE_NO	(decimal)
            paramSQLsawatdet[3].Value = string.Empty;	// field FROM_WAREHOUSE	(string)
            paramSQLsawatdet[4].Value = string.Empty;	// field FROM_BRANCH	(string)
            paramSQLsawatdet[5].Value = string.Empty;	// field STOCK_CODE	(string)
            paramSQLsawatdet[6].Value = string.Empty;	// field DESCRIPTION	(string)
            paramSQLsawatdet[7].Value = 0;	// field DECIMAL_PLACES	(decimal)
            paramSQLsawatdet[8].Value = _baseDate;	// field DATE_REQUIRED	(datetime)
            paramSQLsawatdet[9].Value = 0;	// field QTY_REQUESTED	(decimal)
            paramSQLsawatdet[10].Value = _baseDate;	// field DATE_SENT	(datetime)
            paramSQLsawatdet[11].Value = 0;	// field QTY_SENT	(decimal)
            paramSQLsawatdet[12].Value = _baseDate;	// field DATE_RECEIVED	(datetime)
            paramSQLsawatdet[13].Value = 0;	// field QTY_RECEIVED	(decimal)
            paramSQLsawatdet[14].Value = 0;	// field QTY_ALLOCATED	(decimal)
            paramSQLsawatdet[15].Value = string.Empty;	// field SEND_ALLOCATED	(string)
            paramSQLsawatdet[16].Value = 0;	// field COST	(decimal)
            paramSQLsawatdet[17].Value = 0;	// field TRANSFER_VALUE	(decimal)
            paramSQLsawatdet[18].Value = 0;	// field OVERHEAD	(decimal)
            paramSQLsawatdet[19].Value = 0;	// field STATUS	(decimal)
            paramSQLsawatdet[20].Value = string.Empty;	// field AP_INVOICE	(string)
            paramSQLsawatdet[21].Value = string.Empty;	// field AR_INVOICE	(string)
            paramSQLsawatdet[22].Value = string.Empty;	// field EXPORT	(string)
            paramSQLsawatdet[23].Value = 0;	// field EDIT_STATUS	(decimal)
            paramSQLsawatdet[24].Value = 0;	// field SPARE_NUM_1	(decimal)
            paramSQLsawatdet[25].Value = 0;	// field SPARE_NUM_2	(decimal)
            paramSQLsawatdet[26].Value = 0;	// field SPARE_NUM_3	(decimal)
            paramSQLsawatdet[27].Value = 0;	// field SPARE_NUM_4	(decimal)
            paramSQLsawatdet[28].Value = _baseDate;	// field SPARE_DATE_1	(datetime)
            paramSQLsawatdet[29].Value = string.Empty;	// field SPARE_STR	(string)
            // Clearing the flags means a later Reread will not call the database until a Find or
            // Save succeeds again.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only local state changes here: the flags and _openStatus go back to closed. No
        /// SqlInterface call is made, and the field values stay in the buffer.
        /// </summary>
        public override void Close()	// close file, called to close all tables before exiting the program
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;	// file closed
        }

        public override void Delete()    // delete a record at TIME OF CALL
        {
            // The parameter array is passed as it stands, so whatever record the buffer holds at
            // the time of the call is what SqlDeleteRecord receives. Afterwards both flags are
            // false, but the field values are not cleared.
            SqlInterface.SqlDeleteRecord(ref paramSQLsawatdet, _tableNumber);
            _status = false;
            _found = false;
        }


        /// <summary>
        /// Every shorter FileDef overload works the same way. It makes throwaway locals for the
        /// trailing arguments and forwards to the seven-argument version, so the caller gets back
        /// only the values it passed by ref.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }


        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are fixed values. Only the four counts below come from the
            // database.
            Flags = 0;// Flags           Normally 0, except can be 8 if record has 1 or more deleted fields.
            FileVersion = 1;        // the following do not apply to this ODBC interface
            CompressionTable = string.Empty;

            // Fills the row count, maximum rows, column count and row length for the table opened
            // by Open. Before Open, _tableNumber is still 0.
            SqlInterface.SqlGetTableStats(_tableNumber,
                                            ref CurrentNumberOfRows,
                                            ref MaximumNumberOfRows,
                                            ref NumberOfColumns,
                                            ref RowLength);

        }

        /// <summary>
        /// Forwards with a local FileMode, so the caller gets only the name and open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports the stored table name and state without any database call. OpenStatus will
            // be 0, 1 or 3 as set by Close, Open, ZeroFile and Find.
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// SqlGetRecord fills paramSQLsawatdet with the matched row when it returns true. The index
        /// argument picks which table index to search, and the key values are whatever the buffer
        /// holds when Find is called.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator 0 = equal, 1 = greater than or equal
            _found = SqlInterface.SqlGetRecord(ref paramSQLsawatdet, _tableNumber, relativeOperator, index);
            // Found and status move together, so a failed Find also stops Reread from re-fetching.
            // _openStatus becomes 3 only on a hit, and a miss leaves its old value.
            _status = _found;
            if (_found) _openStatus = 3;	// file open normally
            FOUND = _found;
        }

        public override void Open()	// open file
        {
            // The returned table number is kept for every later call. Calling Open again replaces
            // it with whatever SqlOpenTable returns next.
            _tableNumber = SqlInterface.SqlOpenTable("sawatdet");
            // all SQL tables have indexes, so no need to open an index file.
            _fileIsOpen = true;
            // Opening loads no record, so status starts false until a Find or Save succeeds.
            _status = false;	// file open is blank
            _openStatus = 1;	// file open, allow access.
        }




        /// <summary>
        /// Empty because this table links to no other. Nothing here depends on when it is called.
        /// </summary>
        public override void Relate()	// called to set up any relations after opening all tables
        {
            // table has no relations

        }

        public override void Reread()	// refresh record in memory before deleting
        {
            // The database is read only when the last Find, Save or Reread succeeded. In the other
            // case no call is made, and _status simply takes the current _found value.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsawatdet, _tableNumber);
            _status = _found;
        }

        public override void Save()	// called to save a record to the file
        {
            // Writes the whole buffer. A true result marks the record as present, so a following
            // Reread will fetch it back.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsawatdet, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Takes no table number, so the unlock applies to the shared SqlInterface rather than
            // to this table alone.
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()	// delete everything
        {
            // After the truncate, both flags are forced false whatever SqlTruncateTable returned.
            // _openStatus goes back to 1, and Clear blanks the buffer so no stale row stays in
            // memory.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }


        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Appends the current buffer values as one row. The DataTable is expected to have
            // columns in the same order as the array, such as the one CreateDataTable returns.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsawatdet);
        }


        public bool Contains(String ColumnName)
        {
            // Field names are looked up in the interface's shared name table for this table
            // number. The search covers 30 fields plus any overlap fields, which is 30 here.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, 
                                                    this._tableNumber, this.paramSQLsawatdet.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // The column layout is taken from the parameter array, so it follows the constructor's
            // order and types, with _fileName as the table name.
            return Brarara.Utilities.CreateDataTable(this._fileName, ref paramSQLsawatdet);
        }

        public bool Found()
        {
            // True only if the last Find, Save or Reread succeeded and no Clear, Delete, Close or
            // ZeroFile has run since.
            return _found;
        }

        public int MaxLength(String ColumnName)
        {
            // Length comes from the parameter definitions, for example 25 for STOCK_CODE, not from
            // the database schema.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsawatdet);
        }

        public int Ordinal(String ColumnName)
        {
            // Same name table and field count as Contains, so for the same name the two agree on
            // whether a column exists.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, 
                                                    this._tableNumber, this.paramSQLsawatdet.Length + overlapFieldNumbers.Length);
        }


        public int Precision(String ColumnName)
        {
            // Precision and Scale read the decimal parameter settings, which the constructor
            // leaves at their defaults.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsawatdet);
        }

        public int Scale(String ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsawatdet);
        }


        public int TableNumber()
        {
            return this._tableNumber;
        }

        #endregion METHODS OF THE CLASS

        #region PROPERTIES

// property for RECNUM (index 0) int
        public int RECNUM
        {
            // Convert.ToInt32 accepts the boxed int set by Clear as well as any numeric type
            // written through the indexer.
            get { return Convert.ToInt32(paramSQLsawatdet[0].Value); }
            set { paramSQLsawatdet[0].Value = value; }
        }

// property for TRANSFER_NO (index 1) string
        public string TRANSFER_NO
        {
            // Trailing spaces are removed on read, so "AB   " comes back as "AB". The setter
            // stores the value untrimmed.
            get { return paramSQLsawatdet[1].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[1].Value = value; }
        }

// property for LINE_NO (index 2) decimal
        public decimal LINE_NO
        {
            // Convert.ToDecimal lets this read succeed whether the slot holds Clear's int 0 or a
            // decimal from the database.
            get { return Convert.ToDecimal(paramSQLsawatdet[2].Value); }
            set { paramSQLsawatdet[2].Value = value; }
        }

// property for FROM_WAREHOUSE (index 3) string
        public string FROM_WAREHOUSE
        {
            get { return paramSQLsawatdet[3].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[3].Value = value; }
        }

// property for FROM_BRANCH (index 4) string
        public string FROM_BRANCH
        {
            get { return paramSQLsawatdet[4].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[4].Value = value; }
        }

// property for STOCK_CODE (index 5) string
        public string STOCK_CODE
        {
            get { return paramSQLsawatdet[5].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[5].Value = value; }
        }

// property for DESCRIPTION (index 6) string
        public string DESCRIPTION
        {
            get { return paramSQLsawatdet[6].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[6].Value = value; }
        }

// property for DECIMAL_PLACES (index 7) decimal
        public decimal DECIMAL_PLACES
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[7].Value); }
            set { paramSQLsawatdet[7].Value = value; }
        }

// property for DATE_REQUIRED (index 8) DateTime
        public DateTime DATE_REQUIRED
        {
            get { return Convert.ToDateTime(paramSQLsawatdet[8].Value); }
            // Any date at or before 1753-01-01 is stored as 1753-01-01, the lowest value SQL
            // Server datetime accepts. A default DateTime in year 1 becomes that minimum, while
            // Clear's 1900-01-01 passes through unchanged.
            set { paramSQLsawatdet[8].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

// property for QTY_REQUESTED (index 9) decimal
        public decimal QTY_REQUESTED
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[9].Value); }
            set { paramSQLsawatdet[9].Value = value; }
        }

// property for DATE_SENT (index 10) DateTime
        public DateTime DATE_SENT
        {
            get { return Convert.ToDateTime(paramSQLsawatdet[10].Value); }
            // Same clamp as DATE_REQUIRED, applied to the sent date.
            set { paramSQLsawatdet[10].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

// property for QTY_SENT (index 11) decimal
        public decimal QTY_SENT
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[11].Value); }
            set { paramSQLsawatdet[11].Value = value; }
        }

// property for DATE_RECEIVED (index 12) DateTime
        public DateTime DATE_RECEIVED
        {
            get { return Convert.ToDateTime(paramSQLsawatdet[12].Value); }
            // Same clamp as DATE_REQUIRED, applied to the received date.
            set { paramSQLsawatdet[12].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

// property for QTY_RECEIVED (index 13) decimal
        public decimal QTY_RECEIVED
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[13].Value); }
            set { paramSQLsawatdet[13].Value = value; }
        }

// property for QTY_ALLOCATED (index 14) decimal
        public decimal QTY_ALLOCATED
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[14].Value); }
            set { paramSQLsawatdet[14].Value = value; }
        }

// property for SEND_ALLOCATED (index 15) string
        public string SEND_ALLOCATED
        {
            // One-character flag field. An empty value, as set by Clear, reads back as an empty
            // string.
            get { return paramSQLsawatdet[15].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[15].Value = value; }
        }

// property for COST (index 16) decimal
        public decimal COST
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[16].Value); }
            set { paramSQLsawatdet[16].Value = value; }
        }

// property for TRANSFER_VALUE (index 17) decimal
        public decimal TRANSFER_VALUE
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[17].Value); }
            set { paramSQLsawatdet[17].Value = value; }
        }

// property for OVERHEAD (index 18) decimal
        public decimal OVERHEAD
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[18].Value); }
            set { paramSQLsawatdet[18].Value = value; }
        }

// property for STATUS (index 19) decimal
        public decimal STATUS
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[19].Value); }
            set { paramSQLsawatdet[19].Value = value; }
        }

// property for AP_INVOICE (index 20) string
        public string AP_INVOICE
        {
            get { return paramSQLsawatdet[20].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[20].Value = value; }
        }

// property for AR_INVOICE (index 21) string
        public string AR_INVOICE
        {
            get { return paramSQLsawatdet[21].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[21].Value = value; }
        }

// property for EXPORT (index 22) string
        public string EXPORT
        {
            get { return paramSQLsawatdet[22].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[22].Value = value; }
        }

// property for EDIT_STATUS (index 23) decimal
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[23].Value); }
            set { paramSQLsawatdet[23].Value = value; }
        }

// property for SPARE_NUM_1 (index 24) decimal
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[24].Value); }
            set { paramSQLsawatdet[24].Value = value; }
        }

// property for SPARE_NUM_2 (index 25) decimal
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[25].Value); }
            set { paramSQLsawatdet[25].Value = value; }
        }

// property for SPARE_NUM_3 (index 26) decimal
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[26].Value); }
            set { paramSQLsawatdet[26].Value = value; }
        }

// property for SPARE_NUM_4 (index 27) decimal
        public decimal SPARE_NUM_4
        {
            get { return Convert.ToDecimal(paramSQLsawatdet[27].Value); }
            set { paramSQLsawatdet[27].Value = value; }
        }

// property for SPARE_DATE_1 (index 28) DateTime
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLsawatdet[28].Value); }
            // Same clamp as the other date setters, so a spare date can never fall below the SQL
            // Server minimum.
            set { paramSQLsawatdet[28].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

// property for SPARE_STR (index 29) string
        public string SPARE_STR
        {
            // Last slot of the array. Its index 29 is the highest the indexer accepts.
            get { return paramSQLsawatdet[29].Value.ToString().TrimEnd(); }
            set { paramSQLsawatdet[29].Value = value; }
        }


        /// <summary>
        /// Gives positional access to the same slots as the named properties, with the same
        /// conversions, so index n and the property for field n+1 always agree.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case returns the type its property returns, boxed as object, so a caller
                // must cast to int, decimal, DateTime or string according to the index.
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsawatdet[0].Value);
                    case 1: return paramSQLsawatdet[1].Value.ToString().TrimEnd();
                    case 2: return Convert.ToDecimal(paramSQLsawatdet[2].Value);
                    case 3: return paramSQLsawatdet[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLsawatdet[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLsawatdet[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLsawatdet[6].Value.ToString().TrimEnd();
                    case 7: return Convert.ToDecimal(paramSQLsawatdet[7].Value);
                    case 8: return Convert.ToDateTime(paramSQLsawatdet[8].Value);
                    case 9: return Convert.ToDecimal(paramSQLsawatdet[9].Value);
                    case 10: return Convert.ToDateTime(paramSQLsawatdet[10].Value);
                    case 11: return Convert.ToDecimal(paramSQLsawatdet[11].Value);
                    case 12: return Convert.ToDateTime(paramSQLsawatdet[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLsawatdet[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLsawatdet[14].Value);
                    case 15: return paramSQLsawatdet[15].Value.ToString().TrimEnd();
                    case 16: return Convert.ToDecimal(paramSQLsawatdet[16].Value);
                    case 17: return Convert.ToDecimal(paramSQLsawatdet[17].Value);
                    case 18: return Convert.ToDecimal(paramSQLsawatdet[18].Value);
                    case 19: return Convert.ToDecimal(paramSQLsawatdet[19].Value);
                    case 20: return paramSQLsawatdet[20].Value.ToString().TrimEnd();
                    case 21: return paramSQLsawatdet[21].Value.ToString().TrimEnd();
                    case 22: return paramSQLsawatdet[22].Value.ToString().TrimEnd();
                    case 23: return Convert.ToDecimal(paramSQLsawatdet[23].Value);
                    case 24: return Convert.ToDecimal(paramSQLsawatdet[24].Value);
                    case 25: return Convert.ToDecimal(paramSQLsawatdet[25].Value);
                    case 26: return Convert.ToDecimal(paramSQLsawatdet[26].Value);
                    case 27: return Convert.ToDecimal(paramSQLsawatdet[27].Value);
                    case 28: return Convert.ToDateTime(paramSQLsawatdet[28].Value);
                    case 29: return paramSQLsawatdet[29].Value.ToString().TrimEnd();
                    // An index outside 0 to 29 raises no error and returns an empty string, which
                    // callers cannot tell apart from an empty string field.
                    default: return string.Empty;
                }
            }
            set
            {
                // Non-date slots store the value as given, without conversion, so the getters
                // convert the type later when it is read.
                switch (index)
                {
                    case 0: paramSQLsawatdet[0].Value = value; break;
                    case 1: paramSQLsawatdet[1].Value = value; break;
                    case 2: paramSQLsawatdet[2].Value = value; break;
                    case 3: paramSQLsawatdet[3].Value = value; break;
                    case 4: paramSQLsawatdet[4].Value = value; break;
                    case 5: paramSQLsawatdet[5].Value = value; break;
                    case 6: paramSQLsawatdet[6].Value = value; break;
                    case 7: paramSQLsawatdet[7].Value = value; break;
                    // Convert.ToDateTime runs before the comparison, so the value must be
                    // convertible. A null value converts to DateTime.MinValue and is therefore
                    // stored as 1753-01-01.
                    case 8: paramSQLsawatdet[8].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 9: paramSQLsawatdet[9].Value = value; break;
                    case 10: paramSQLsawatdet[10].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 11: paramSQLsawatdet[11].Value = value; break;
                    case 12: paramSQLsawatdet[12].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 13: paramSQLsawatdet[13].Value = value; break;
                    case 14: paramSQLsawatdet[14].Value = value; break;
                    case 15: paramSQLsawatdet[15].Value = value; break;
                    case 16: paramSQLsawatdet[16].Value = value; break;
                    case 17: paramSQLsawatdet[17].Value = value; break;
                    case 18: paramSQLsawatdet[18].Value = value; break;
                    case 19: paramSQLsawatdet[19].Value = value; break;
                    case 20: paramSQLsawatdet[20].Value = value; break;
                    case 21: paramSQLsawatdet[21].Value = value; break;
                    case 22: paramSQLsawatdet[22].Value = value; break;
                    case 23: paramSQLsawatdet[23].Value = value; break;
                    case 24: paramSQLsawatdet[24].Value = value; break;
                    case 25: paramSQLsawatdet[25].Value = value; break;
                    case 26: paramSQLsawatdet[26].Value = value; break;
                    case 27: paramSQLsawatdet[27].Value = value; break;
                    case 28: paramSQLsawatdet[28].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 29: paramSQLsawatdet[29].Value = value; break;
                    // An index outside 0 to 29 is ignored, and the buffer is left unchanged.
                    default: break;
                }
            }
        }

        #endregion PROPERTIES

    }

}
