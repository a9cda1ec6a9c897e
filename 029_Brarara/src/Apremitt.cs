////////////////////////////////////////////////////////////////////////////////////////////////////
// file:	sqlexport\Apremitt.cs
//
// summary:	Apremitt class
// <summary> Table class for table Apremitt, defines fields, methods and in memory data.
// </summary>
////////////////////////////////////////////////////////////////////////////////////////////////////

using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// A table apremitt.
    /// </summary>
    public class Apremitt : AbstractTable
    {
        /// <summary>
        /// The SQL interface
        /// </summary>
        internal SqlInterface SqlInterface;

        #region Table internal fields
        // table internal fields
        /// <summary>
        /// The file is open
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// The found
        /// </summary>
        internal bool _found;
        /// <summary>
        /// The status
        /// </summary>
        internal bool _status;
        /// <summary>
        /// The table number
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// The file mode
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// The open status
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// The utilities
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// The parameter<see cref="T:System.Data.SqlClient.SqlParameter[]" />
        /// </summary>
        internal SqlParameter[] paramSQLapremitt = new SqlParameter[37];

        /// <summary>
        /// The base date
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// The SQL minimum date
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Filename of the file
        /// The filename
        /// </summary>
        internal string _fileName = "apremitt";

        /// <summary>
        /// The overlap field numbers
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[0];
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the Apremitt class
        /// </summary>
        /// <param name="SQLInt">                      t sqlinterface sqlint</param>
        public Apremitt(ref SqlInterface SQLInt)
        {
            // constructor for the table interface class

            this.SqlInterface = SQLInt; 

            // create the parameter objects
            paramSQLapremitt[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The array index is the column position. Clear, the typed properties, the indexer,
            // and the count passed to Contains and Ordinal all rely on this order, so adding or
            // moving a column means renumbering every one of them.
            paramSQLapremitt[1] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
            paramSQLapremitt[2] = new SqlParameter("@TRANS_CREDITOR", SqlDbType.VarChar, 10);
            paramSQLapremitt[3] = new SqlParameter("@DATE", SqlDbType.DateTime);
            // No precision or scale is set on the decimal parameters here, so those values are
            // left to the parameter defaults.
            paramSQLapremitt[4] = new SqlParameter("@AMOUNT_PAID", SqlDbType.Decimal);
            paramSQLapremitt[5] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
            paramSQLapremitt[6] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 1);
            paramSQLapremitt[7] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLapremitt[8] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);
            paramSQLapremitt[9] = new SqlParameter("@TOTAL_DUE", SqlDbType.Decimal);
            paramSQLapremitt[10] = new SqlParameter("@SETTLEMENT", SqlDbType.Decimal);
            paramSQLapremitt[11] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            paramSQLapremitt[12] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 20);
            paramSQLapremitt[13] = new SqlParameter("@PAYEE", SqlDbType.VarChar, 35);
            paramSQLapremitt[14] = new SqlParameter("@CHEQUE_NO", SqlDbType.VarChar, 20);
            paramSQLapremitt[15] = new SqlParameter("@ORIG_CHEQUE_NO", SqlDbType.VarChar, 20);
            paramSQLapremitt[16] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
            paramSQLapremitt[17] = new SqlParameter("@OS_AMOUNT_PAID", SqlDbType.Decimal);
            paramSQLapremitt[18] = new SqlParameter("@OS_TOTAL_DUE", SqlDbType.Decimal);
            paramSQLapremitt[19] = new SqlParameter("@OS_SETTLEMENT", SqlDbType.Decimal);
            paramSQLapremitt[20] = new SqlParameter("@WHT_TAX", SqlDbType.Decimal);
            paramSQLapremitt[21] = new SqlParameter("@PAYMENT_RATE", SqlDbType.Decimal);
            paramSQLapremitt[22] = new SqlParameter("@PREV_PAY", SqlDbType.Decimal);
            paramSQLapremitt[23] = new SqlParameter("@OS_PREV_PAY", SqlDbType.Decimal);
            paramSQLapremitt[24] = new SqlParameter("@FUTURE_FLAG", SqlDbType.VarChar, 1);
            paramSQLapremitt[25] = new SqlParameter("@ATO_EFT_CODE", SqlDbType.VarChar, 18);
            paramSQLapremitt[26] = new SqlParameter("@OVERRIDE_NAME", SqlDbType.VarChar, 1);
            paramSQLapremitt[27] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLapremitt[28] = new SqlParameter("@PAYMENT_NO", SqlDbType.VarChar, 20);
            paramSQLapremitt[29] = new SqlParameter("@EFT_PAYMENT", SqlDbType.VarChar, 1);
            paramSQLapremitt[30] = new SqlParameter("@PAID_TA_TYPE", SqlDbType.VarChar, 2);
            paramSQLapremitt[31] = new SqlParameter("@PAYING_TA_TYPE", SqlDbType.VarChar, 2);
            paramSQLapremitt[32] = new SqlParameter("@REMIT_DATE", SqlDbType.DateTime);
            paramSQLapremitt[33] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLapremitt[34] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLapremitt[35] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            // Clear() runs last so every parameter has a non-null Value before any getter is used.
            // Without it, the string getters would throw on ToString() and the typed getters would
            // return defaults.
            paramSQLapremitt[36] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100); Clear();
        }
        #endregion

        #region Internal and Abstract Methods
        /// <summary>
        /// Clear this Apremitt instance
        /// </summary>
        public override void Clear()
        {
            // Every slot gets a typed empty value: 0 for numbers, an empty string for text,
            // 1900-01-01 for dates. The getters therefore never see null after Clear.
            paramSQLapremitt[0].Value = 0;
            paramSQLapremitt[1].Value = string.Empty;
            paramSQLapremitt[2].Value = string.Empty;
            // Clear writes 1900-01-01 straight into the parameter and bypasses the 1753 floor in
            // the setter. A cleared record reads back DATE as 1900-01-01, not 1753-01-01, so code
            // that tests for an empty date must compare with _baseDate.
            paramSQLapremitt[3].Value = _baseDate;
            paramSQLapremitt[4].Value = 0;
            paramSQLapremitt[5].Value = string.Empty;
            paramSQLapremitt[6].Value = string.Empty;
            paramSQLapremitt[7].Value = 0;
            paramSQLapremitt[8].Value = string.Empty;
            paramSQLapremitt[9].Value = 0;
            paramSQLapremitt[10].Value = 0;
            paramSQLapremitt[11].Value = string.Empty;
            paramSQLapremitt[12].Value = string.Empty;
            paramSQLapremitt[13].Value = string.Empty;
            paramSQLapremitt[14].Value = string.Empty;
            paramSQLapremitt[15].Value = string.Empty;
            paramSQLapremitt[16].Value = string.Empty;
            paramSQLapremitt[17].Value = 0;
            paramSQLapremitt[18].Value = 0;
            paramSQLapremitt[19].Value = 0;
            paramSQLapremitt[20].Value = 0;
            paramSQLapremitt[21].Value = 0;
            paramSQLapremitt[22].Value = 0;
            paramSQLapremitt[23].Value = 0;
            paramSQLapremitt[24].Value = string.Empty;
            paramSQLapremitt[25].Value = string.Empty;
            paramSQLapremitt[26].Value = string.Empty;
            paramSQLapremitt[27].Value = string.Empty;
            paramSQLapremitt[28].Value = string.Empty;
            paramSQLapremitt[29].Value = string.Empty;
            paramSQLapremitt[30].Value = string.Empty;
            paramSQLapremitt[31].Value = string.Empty;
            // REMIT_DATE is reset to 1900-01-01 in the same way as DATE. The two dates share one
            // empty value.
            paramSQLapremitt[32].Value = _baseDate;
            paramSQLapremitt[33].Value = 0;
            paramSQLapremitt[34].Value = 0;
            paramSQLapremitt[35].Value = 0;
            paramSQLapremitt[36].Value = string.Empty;
            // Clearing the buffer also drops the found state, so Reread will not act on a cleared
            // record.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Close this Apremitt instance
        /// </summary>
        public override void Close()
        { 
            // Close only resets flags. Field values and _tableNumber are kept, so properties still
            // return the last record after Close.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            // 0 marks closed. Open sets 1, and a successful Find sets 3.
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes Sql current record. usage: removes the current record from the database.
        /// </summary>
        public override void Delete()
        { 
            // The parameter array holds the current record's values, including RECNUM, and is
            // passed as is.
            SqlInterface.SqlDeleteRecord(ref paramSQLapremitt, _tableNumber);
            // Both flags are cleared whatever the delete returns, so Found() is false afterward
            // and a following Reread does nothing.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// File definition.
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // The statistics not asked for are gathered into locals and discarded. Each shorter
            // overload forwards to the seven-argument version.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// File definition.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: current number of rows
        /// case 2: maximum number of rows
        /// case 3: number of columns
        /// case 4: rows length
        /// case 5: flags
        /// case 6: file version
        /// case 7: compression table
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        /// <param name="MaximumNumberOfRows">    t int maximum number of rows</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // Same forwarding as the shorter overloads. Only current and maximum row counts reach
            // the caller.
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// File definition.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: current number of rows
        /// case 2: maximum number of rows
        /// case 3: number of columns
        /// case 4: rows length
        /// case 5: flags
        /// case 6: file version
        /// case 7: compression table
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        /// <param name="MaximumNumberOfRows">    t int maximum number of rows</param>
        /// <param name="NumberOfColumns">        t int number of columns</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // Same forwarding; row length, flags, version and compression table are discarded.
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// File definition.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: current number of rows
        /// case 2: maximum number of rows
        /// case 3: number of columns
        /// case 4: rows length
        /// case 5: flags
        /// case 6: file version
        /// case 7: compression table
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        /// <param name="MaximumNumberOfRows">    t int maximum number of rows</param>
        /// <param name="NumberOfColumns">        t int number of columns</param>
        /// <param name="RowLength">              t int row length</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // Same forwarding; flags, version and compression table are discarded.
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// File definition.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: current number of rows
        /// case 2: maximum number of rows
        /// case 3: number of columns
        /// case 4: rows length
        /// case 5: flags
        /// case 6: file version
        /// case 7: compression table
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        /// <param name="MaximumNumberOfRows">    t int maximum number of rows</param>
        /// <param name="NumberOfColumns">        t int number of columns</param>
        /// <param name="RowLength">              t int row length</param>
        /// <param name="Flags">                  t int flags</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Same forwarding; version and compression table are discarded.
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// File definition.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: current number of rows
        /// case 2: maximum number of rows
        /// case 3: number of columns
        /// case 4: rows length
        /// case 5: flags
        /// case 6: file version
        /// case 7: compression table
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        /// <param name="MaximumNumberOfRows">    t int maximum number of rows</param>
        /// <param name="NumberOfColumns">        t int number of columns</param>
        /// <param name="RowLength">              t int row length</param>
        /// <param name="Flags">                  t int flags</param>
        /// <param name="FileVersion">            t int file version</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Same forwarding; only the compression table is discarded.
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// File definition.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: current number of rows
        /// case 2: maximum number of rows
        /// case 3: number of columns
        /// case 4: rows length
        /// case 5: flags
        /// case 6: file version
        /// case 7: compression table
        /// </summary>
        /// <param name="CurrentNumberOfRows">    t int current number of rows</param>
        /// <param name="MaximumNumberOfRows">    t int maximum number of rows</param>
        /// <param name="NumberOfColumns">        t int number of columns</param>
        /// <param name="RowLength">              t int row length</param>
        /// <param name="Flags">                  t int flags</param>
        /// <param name="FileVersion">            t int file version</param>
        /// <param name="CompressionTable">       t string compression table</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {          
            // Flags, file version and compression table are fixed values for this table: 0, 1 and
            // empty. Only the four row and column statistics come from the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;          
            // Statistics are looked up by _tableNumber, so this needs Open to have run first.
            this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows,
                ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// File status.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: file name.
        /// case 2: open status.
        /// </summary>
        /// <param name="Filename"> t string file name</param>
        /// <param name="OpenStatus">   t int open status</param>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // The file mode is read and discarded. Only the name and open status reach the caller.
            int e = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref e);
        }

        /// <summary>
        /// File status.
        ///
        /// parameters: repeats till the first void parameter.
        /// case 1: file name.
        /// case 2: open status.
        /// </summary>
        /// <param name="Filename">   t string file name</param>
        /// <param name="OpenStatus"> t int open status</param>
        /// <param name="FileMode">   t int file mode</param>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        { 
            // The name is the fixed table name, not a path.
            Filename = _fileName;
            OpenStatus = _openStatus;
            // _fileMode is never set in this class, so it reads as 0 unless other code assigns it.
            FileMode = _fileMode;
        }

        /// <summary>
        /// Finds.
        ///
        /// parameters:
        /// case 1: status.
        /// case 2: relative operator.
        /// case 3:index.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The record is read into the shared parameter array, so the typed properties reflect
            // the row that was found.
            _found = SqlInterface.SqlGetRecord(ref paramSQLapremitt, _tableNumber, relativeOperator, index);
            // _status mirrors the find result. Reread and other status checks rely on it.
            _status = _found;

            // check for a return value of true, indicating successful find of data
            if (_found)
            {
                // 3 marks that a record has been found since Open. A failed find leaves the
                // earlier open status as it was rather than going back to 1.
                _openStatus = 3;
            }
            // The result is returned through the ref argument as well as kept for Found().
            FOUND = _found;
        }

        /// <summary>
        /// Opens this Apremitt instance
        /// </summary>
        public override void Open()
        {   
            // The table number returned here identifies this table in every later call to
            // SqlInterface. Until Open runs it is 0.
            _tableNumber = SqlInterface.SqlOpenTable("apremitt");
            _fileIsOpen = true;
            // Opening does not load a record. _status starts false, but _found keeps any earlier
            // value.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Relates this Apremitt instance
        /// </summary>
        public override void Relate()
        {            
        }

        /// <summary>
        /// Rereads this Apremitt instance
        /// </summary>
        public override void Reread()
        {
            // A reread is attempted only while the current record is marked valid by a successful
            // Find, Save or earlier Reread.
            if (_status)
            {
                // On a successful reread, the record buffer is refreshed in place through the
                // shared parameter array.
                _found = SqlInterface.SqlReread(ref paramSQLapremitt, _tableNumber);
            }
            // If _status was false, no database read happens, and _status takes whatever _found
            // already held. After Open, which clears _status but not _found, a Reread can leave
            // _status true without touching the database.
            _status = _found;
        }

        /// <summary>
        /// Save.
        /// </summary>
        public override void Save()
        {
            // _found holds the save result, so after Save, Found() reports whether the write
            // succeeded rather than whether a record was located.
            _found = SqlInterface.SqlPutRecord(ref paramSQLapremitt, _tableNumber);
            // A failed save also clears _status, so a later Reread will not read from the
            // database.
            _status = _found;          
        }

        /// <summary>
        /// Unlocks this Apremitt instance
        /// </summary>
        public override void Unlock()
        {
            // Only delegates to SqlInterface. No flag or field value changes here.
            SqlInterface.SqlUnlock();
        }


        /// <summary>
        /// Zero file.
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is assigned here but overwritten two lines below. After
            // ZeroFile, Found() is always false.
            _found = SqlInterface.SqlTruncateTable(this._tableNumber);
            _status = false;
            _found = false;
            // Open status goes back to 1, the opened-with-no-current-record state, because no row
            // can be current in an empty table.
            _openStatus = 1;
            // Clear resets the in-memory record so stale values from before the truncate are not
            // saved again.
            Clear();
        }        
        #endregion

        #region Methods
        /// <summary>
        /// Adds a current row to table to 'dt'
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {     
            // Copies the current parameter values, so the row reflects the in-memory record,
            // including unsaved edits.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLapremitt);
        }

        /// <summary>
        /// Determine whether the specified columnName contains.
        /// </summary>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns>
        /// true if specified columnName contains, false if not.
        /// </returns>
        public bool Contains(string ColumnName)
        {            
            // The field count is 37 parameters plus 0 overlap fields, so 37 names are searched for
            // this table number.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                (paramSQLapremitt.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Creates a data table.
        /// </summary>
        /// <returns>
        /// The new data table.
        /// </returns>
        public System.Data.DataTable CreateDataTable()
        {
            // Columns are built from the parameter array, so the DataTable columns follow the same
            // order and types as the fields.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLapremitt);
        }

        /// <summary>
        /// Found this Apremitt instance
        /// </summary>
        /// <returns>
        /// true if it succeeds, false if it fails
        /// </returns>
        public bool Found()
        {
            // This returns the last result from Find, Save or Reread. It is false after Clear,
            // Close, Delete and ZeroFile.
            return _found;
        }

        /// <summary>
        /// Max length.
        /// </summary>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns>
        /// An int.
        /// </returns>
        public int MaxLength(string ColumnName)
        {          
            // Lengths come from the parameter sizes declared in the constructor. For example,
            // CREDITOR gives 10 and SPARE_STR gives 100.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLapremitt);
        }

        /// <summary>
        /// Ordinals the given columnName
        /// </summary>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns>
        /// An int.
        /// </returns>
        public int Ordinal(string ColumnName)
        {            
            // Uses the same 37-field count as Contains. The ordinal is looked up by table number,
            // so it depends on Open having set _tableNumber.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                (paramSQLapremitt.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Precisions the given columnName
        /// </summary>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns>
        /// An int.
        /// </returns>
        public int Precision(string ColumnName)
        {            
            // Precision is read from the parameter definitions, not from the database.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLapremitt);
        }
            /// <summary>
        /// Scales the given columnName
        /// </summary>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns>
        /// An int.
        /// </returns>
        public int Scale(string ColumnName)
        {           
            // Scale is read from the parameter definitions, not from the database.
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLapremitt);
        }

        /// <summary>
        /// Table number
        /// </summary>
        /// <returns>
        /// An int.
        /// </returns>
        public int TableNumber()
        {
            return _tableNumber;
        }      
      
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the int recnum value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: int
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The recnum.
        /// </value>
        public int RECNUM
        {
            // Convert.ToInt32 returns 0 when Value is null, so a record with no number reads as 0.
            get { return System.Convert.ToInt32(paramSQLapremitt[0].Value); }
            set { paramSQLapremitt[0].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string creditor value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The creditor.
        /// </value>
        public string CREDITOR
        {
            // Trailing blanks are removed on read, so "ABC   " comes back as "ABC". Setting null
            // stores null, and this getter then throws on ToString().
            get { return paramSQLapremitt[1].Value.ToString().TrimEnd(); }
            // The value is stored as given, with no trimming or length check against the
            // 10-character size.
            set { paramSQLapremitt[1].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string trans creditor value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The trans creditor.
        /// </value>
        public string TRANS_CREDITOR
        {
            get { return paramSQLapremitt[2].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[2].Value = value; }
        }

        /// <summary>
        /// Gets or sets the DateTime date value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: DateTime
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime DATE
        {
            // Convert.ToDateTime returns DateTime.MinValue for a null Value. A cleared record
            // reads 1900-01-01.
            get { return System.Convert.ToDateTime(paramSQLapremitt[3].Value); }
            // Any date at or before 1753-01-01 is stored as 1753-01-01, the lowest value a SQL
            // Server datetime column accepts. For example, DateTime.MinValue (0001-01-01) is saved
            // as 1753-01-01 00:00, and an unset date does not make the save fail.
            set { paramSQLapremitt[3].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); }
        }

        /// <summary>
        /// Gets or sets the decimal amount paid value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The amount paid.
        /// </value>
        public decimal AMOUNT_PAID
        {
            // Convert.ToDecimal returns 0 for a null Value. A string Value is parsed with the
            // current culture.
            get { return System.Convert.ToDecimal(paramSQLapremitt[4].Value); }
            // The decimal is stored unchanged. Any rounding depends on the column definition.
            set { paramSQLapremitt[4].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string tran no value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The tran no.
        /// </value>
        public string TRAN_NO
        {
            get { return paramSQLapremitt[5].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[5].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string tran type value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The type of the tran.
        /// </value>
        public string TRAN_TYPE
        {
            get { return paramSQLapremitt[6].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[6].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal status value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public decimal STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[7].Value); }
            set { paramSQLapremitt[7].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string bank account value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The bank account.
        /// </value>
        public string BANK_ACCOUNT
        {
            get { return paramSQLapremitt[8].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[8].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal total due value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The total due.
        /// </value>
        public decimal TOTAL_DUE
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[9].Value); }
            set { paramSQLapremitt[9].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal settlement value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The settlement.
        /// </value>
        public decimal SETTLEMENT
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[10].Value); }
            set { paramSQLapremitt[10].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string description value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string DESCRIPTION
        {
            get { return paramSQLapremitt[11].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[11].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string reference value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public string REFERENCE
        {
            get { return paramSQLapremitt[12].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[12].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string payee value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The payee.
        /// </value>
        public string PAYEE
        {
            get { return paramSQLapremitt[13].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[13].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string cheque no value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The cheque no.
        /// </value>
        public string CHEQUE_NO
        {
            get { return paramSQLapremitt[14].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[14].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string orig cheque no value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The orig cheque no.
        /// </value>
        public string ORIG_CHEQUE_NO
        {
            get { return paramSQLapremitt[15].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[15].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string exchange code value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The exchange code.
        /// </value>
        public string EXCHANGE_CODE
        {
            get { return paramSQLapremitt[16].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[16].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal o s amount paid value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The o s amount paid.
        /// </value>
        public decimal OS_AMOUNT_PAID
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[17].Value); }
            set { paramSQLapremitt[17].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal o s total due value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The total due.
        /// </value>
        public decimal OS_TOTAL_DUE
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[18].Value); }
            set { paramSQLapremitt[18].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal o s settlement value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The settlement.
        /// </value>
        public decimal OS_SETTLEMENT
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[19].Value); }
            set { paramSQLapremitt[19].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal wht tax value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The wht tax.
        /// </value>
        public decimal WHT_TAX
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[20].Value); }
            set { paramSQLapremitt[20].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal payment rate value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The payment rate.
        /// </value>
        public decimal PAYMENT_RATE
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[21].Value); }
            set { paramSQLapremitt[21].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal prev pay value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The prev pay.
        /// </value>
        public decimal PREV_PAY
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[22].Value); }
            set { paramSQLapremitt[22].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal o s prev pay value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The o s prev pay.
        /// </value>
        public decimal OS_PREV_PAY
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[23].Value); }
            set { paramSQLapremitt[23].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string future flag value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The future flag.
        /// </value>
        public string FUTURE_FLAG
        {
            get { return paramSQLapremitt[24].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[24].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string ato eft code value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The ato eft code.
        /// </value>
        public string ATO_EFT_CODE
        {
            get { return paramSQLapremitt[25].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[25].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string override name value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The override name.
        /// </value>
        public string OVERRIDE_NAME
        {
            get { return paramSQLapremitt[26].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[26].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string branch value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The branch.
        /// </value>
        public string BRANCH
        {
            get { return paramSQLapremitt[27].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[27].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string payment no value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The payment no.
        /// </value>
        public string PAYMENT_NO
        {
            get { return paramSQLapremitt[28].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[28].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string eft payment value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The eft payment.
        /// </value>
        public string EFT_PAYMENT
        {
            get { return paramSQLapremitt[29].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[29].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string paid ta type value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// Type of the paid ta.
        /// </value>
        public string PAID_TA_TYPE
        {
            get { return paramSQLapremitt[30].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[30].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string paying ta type value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// Type of the paying ta.
        /// </value>
        public string PAYING_TA_TYPE
        {
            get { return paramSQLapremitt[31].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[31].Value = value; }
        }

        /// <summary>
        /// Gets or sets the DateTime remit date value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: DateTime
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The remit date.
        /// </value>
        public DateTime REMIT_DATE
        {
            get { return System.Convert.ToDateTime(paramSQLapremitt[32].Value); }
            // The same floor applies as for DATE: values at or before 1753-01-01 become
            // 1753-01-01, so REMIT_DATE always stays inside the datetime column range.
            set { paramSQLapremitt[32].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); }
        }

        /// <summary>
        /// Gets or sets the decimal edit status value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The edit status.
        /// </value>
        public decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[33].Value); }
            set { paramSQLapremitt[33].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal spare num 1 value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The spare num 1.
        /// </value>
        public decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[34].Value); }
            set { paramSQLapremitt[34].Value = value; }
        }

        /// <summary>
        /// Gets or sets the decimal spare num 2 value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: decimal
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The spare num 2.
        /// </value>
        public decimal SPARE_NUM_2
        {
            get { return System.Convert.ToDecimal(paramSQLapremitt[35].Value); }
            set { paramSQLapremitt[35].Value = value; }
        }

        /// <summary>
        /// Gets or sets the string spare str value.
        ///
        /// Mapping Instructions
        ///
        /// Data Type: string
        /// Type: generic field
        /// </summary>
        /// <value>
        /// The spare str.
        /// </value>
        public string SPARE_STR
        {
            // Trailing blanks are removed on read, as for the other string fields. A null Value
            // makes this throw.
            get { return paramSQLapremitt[36].Value.ToString().TrimEnd(); }
            set { paramSQLapremitt[36].Value = value; }
        }

        /// <summary>
        /// Items the given index
        /// </summary>
        /// <param name="index">Zero-based index of the field.</param>
        /// <returns>
        /// The field value.
        /// </returns>
        public object this[int index]
        {
            get
            {
                // Each case returns the same type as the matching property. Strings are
                // right-trimmed, and numbers and dates are converted with Convert, so a stored
                // null reads as 0 or DateTime.MinValue, but a null in a string slot throws on
                // ToString().
                switch (index)
                {
                    case 0:
                        // Matches the RECNUM property: a null Value reads as 0.
                        return System.Convert.ToInt32(paramSQLapremitt[0].Value);
                    case 1:
                        return paramSQLapremitt[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLapremitt[2].Value.ToString().TrimEnd();
                    case 3:
                        // Matches the DATE property: no floor is applied on read.
                        return System.Convert.ToDateTime(paramSQLapremitt[3].Value);
                    case 4:
                        return System.Convert.ToDecimal(paramSQLapremitt[4].Value);
                    case 5:
                        return paramSQLapremitt[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLapremitt[6].Value.ToString().TrimEnd();
                    case 7:
                        return System.Convert.ToDecimal(paramSQLapremitt[7].Value);
                    case 8:
                        return paramSQLapremitt[8].Value.ToString().TrimEnd();
                    case 9:
                        return System.Convert.ToDecimal(paramSQLapremitt[9].Value);
                    case 10:
                        return System.Convert.ToDecimal(paramSQLapremitt[10].Value);
                    case 11:
                        return paramSQLapremitt[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLapremitt[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLapremitt[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLapremitt[14].Value.ToString().TrimEnd();
                    case 15:
                        return paramSQLapremitt[15].Value.ToString().TrimEnd();
                    case 16:
                        return paramSQLapremitt[16].Value.ToString().TrimEnd();
                    case 17:
                        return System.Convert.ToDecimal(paramSQLapremitt[17].Value);
                    case 18:
                        return System.Convert.ToDecimal(paramSQLapremitt[18].Value);
                    case 19:
                        return System.Convert.ToDecimal(paramSQLapremitt[19].Value);
                    case 20:
                        return System.Convert.ToDecimal(paramSQLapremitt[20].Value);
                    case 21:
                        return System.Convert.ToDecimal(paramSQLapremitt[21].Value);
                    case 22:
                        return System.Convert.ToDecimal(paramSQLapremitt[22].Value);
                    case 23:
                        return System.Convert.ToDecimal(paramSQLapremitt[23].Value);
                    case 24:
                        return paramSQLapremitt[24].Value.ToString().TrimEnd();
                    case 25:
                        return paramSQLapremitt[25].Value.ToString().TrimEnd();
                    case 26:
                        return paramSQLapremitt[26].Value.ToString().TrimEnd();
                    case 27:
                        return paramSQLapremitt[27].Value.ToString().TrimEnd();
                    case 28:
                        return paramSQLapremitt[28].Value.ToString().TrimEnd();
                    case 29:
                        return paramSQLapremitt[29].Value.ToString().TrimEnd();
                    case 30:
                        return paramSQLapremitt[30].Value.ToString().TrimEnd();
                    case 31:
                        return paramSQLapremitt[31].Value.ToString().TrimEnd();
                    case 32:
                        // Matches the REMIT_DATE property: no floor is applied on read.
                        return System.Convert.ToDateTime(paramSQLapremitt[32].Value);
                    case 33:
                        return System.Convert.ToDecimal(paramSQLapremitt[33].Value);
                    case 34:
                        return System.Convert.ToDecimal(paramSQLapremitt[34].Value);
                    case 35:
                        return System.Convert.ToDecimal(paramSQLapremitt[35].Value);
                    case 36:
                        return paramSQLapremitt[36].Value.ToString().TrimEnd();
                    // An index outside 0..36 returns an empty string rather than throwing. A
                    // caller that casts the result to int, decimal or DateTime will fail there
                    // instead of here.
                    default:
                        return string.Empty;
                }
            }
            // Index numbers match the positions in paramSQLapremitt. Only indexes 3 and 32 apply
            // the date floor; every other slot stores the object as given, with no type check. For
            // example, this[4] = "12.50" keeps a string until AMOUNT_PAID converts it on read.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLapremitt[0].Value = value;
                        break;
                    case 1:
                        paramSQLapremitt[1].Value = value;
                        break;
                    case 2:
                        paramSQLapremitt[2].Value = value;
                        break;
                    case 3:
                        // Convert.ToDateTime is used only for the comparison. A value that passes
                        // is stored as the original object, not the converted DateTime. A date
                        // string such as "2020-05-01" is therefore stored as a string, while null
                        // converts to DateTime.MinValue and becomes 1753-01-01.
                        paramSQLapremitt[3].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
                        break;
                    case 4:
                        paramSQLapremitt[4].Value = value;
                        break;
                    case 5:
                        paramSQLapremitt[5].Value = value;
                        break;
                    case 6:
                        paramSQLapremitt[6].Value = value;
                        break;
                    case 7:
                        paramSQLapremitt[7].Value = value;
                        break;
                    case 8:
                        paramSQLapremitt[8].Value = value;
                        break;
                    case 9:
                        paramSQLapremitt[9].Value = value;
                        break;
                    case 10:
                        paramSQLapremitt[10].Value = value;
                        break;
                    case 11:
                        paramSQLapremitt[11].Value = value;
                        break;
                    case 12:
                        paramSQLapremitt[12].Value = value;
                        break;
                    case 13:
                        paramSQLapremitt[13].Value = value;
                        break;
                    case 14:
                        paramSQLapremitt[14].Value = value;
                        break;
                    case 15:
                        paramSQLapremitt[15].Value = value;
                        break;
                    case 16:
                        paramSQLapremitt[16].Value = value;
                        break;
                    case 17:
                        paramSQLapremitt[17].Value = value;
                        break;
                    case 18:
                        paramSQLapremitt[18].Value = value;
                        break;
                    case 19:
                        paramSQLapremitt[19].Value = value;
                        break;
                    case 20:
                        paramSQLapremitt[20].Value = value;
                        break;
                    case 21:
                        paramSQLapremitt[21].Value = value;
                        break;
                    case 22:
                        paramSQLapremitt[22].Value = value;
                        break;
                    case 23:
                        paramSQLapremitt[23].Value = value;
                        break;
                    case 24:
                        paramSQLapremitt[24].Value = value;
                        break;
                    case 25:
                        paramSQLapremitt[25].Value = value;
                        break;
                    case 26:
                        paramSQLapremitt[26].Value = value;
                        break;
                    case 27:
                        paramSQLapremitt[27].Value = value;
                        break;
                    case 28:
                        paramSQLapremitt[28].Value = value;
                        break;
                    case 29:
                        paramSQLapremitt[29].Value = value;
                        break;
                    case 30:
                        paramSQLapremitt[30].Value = value;
                        break;
                    case 31:
                        paramSQLapremitt[31].Value = value;
                        break;
                    case 32:
                        // The same rule as index 3 applies. The floor is checked on the converted
                        // value, but the object as given is stored when it is later than
                        // 1753-01-01.
                        paramSQLapremitt[32].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);
                        break;
                    case 33:
                        paramSQLapremitt[33].Value = value;
                        break;
                    case 34:
                        paramSQLapremitt[34].Value = value;
                        break;
                    case 35:
                        paramSQLapremitt[35].Value = value;
                        break;
                    case 36:
                        paramSQLapremitt[36].Value = value;
                        break;
                    // Writes to an index outside 0..36 are ignored without any error.
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
