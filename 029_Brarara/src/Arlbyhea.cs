/*
 * Keeps one row of a SQL table in memory as 57 SqlParameter objects and moves that row to and from
 * the database through a shared SqlInterface. Open must run first: it gets a table number from
 * SqlOpenTable, and Find, Save, Reread, Delete, FileDef and ZeroFile all pass that number to
 * SqlInterface, the record operations together with the whole parameter array. Typed properties
 * and an integer indexer read and write the same array slots, so a value set before Save is the
 * one handed over, and whatever the lookup calls leave in the array is what the getters return.
 * The _found and _status flags record whether the last lookup or write succeeded and decide
 * whether Reread queries at all, while Clear, Close, Delete and ZeroFile reset them. Column
 * metadata questions go to Utilities, with either the parameter array or
 * SqlInterface.NexusFieldNames.
 */
namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for a single table; each instance holds one current
    /// record and its flags, so callers sharing an instance share that record and its state.
    /// </summary>
    public class Arlbyhea : AbstractTable
    {
        /// <summary>
        /// Connection wrapper received by ref in the constructor; every database operation and the
        /// NexusFieldNames lookup in Contains and Ordinal go through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile force it to
        /// false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True while the buffer is known to match a table row: Find, Save and Reread copy _found
        /// into it, while Open and the resetting methods set it false. Reread queries the database
        /// only when it is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Zero until Open stores the number SqlOpenTable returns; passed to every table-specific
        /// SqlInterface call and to the Contains and Ordinal lookups, and not reset by Close.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// Reported by FileStat as the mode; no member of this class assigns it after
        /// initialisation.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Status code reported by FileStat: 0 at construction and after Close, 1 after Open or
        /// ZeroFile, and 3 after a Find that succeeds. A failed Find leaves the previous code in
        /// place.
        /// </summary>
        internal int _openStatus = 0;
        /// <summary>
        /// Helper that the DataTable and column-metadata methods delegate to; each instance creates
        /// its own.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer where slot i holds column i. The constructor, Clear, the named properties
        /// and both indexer switches all hard-code the same positions, so adding or moving a column
        /// means changing every one of them and the array size of 57 together.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarlbyhea = new System.Data.SqlClient.SqlParameter[57];
        /// <summary>
        /// Value Clear writes into the two date columns, slots 17 and 51; it is later than
        /// _sqlMinDate, so it passes the setters' clamp unchanged.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters, matching the earliest value the SQL Server datetime type
        /// accepts; any date not later than this one is stored as this value instead, so
        /// DateTime.MinValue never reaches the database.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name returned by FileStat and given to CreateDataTable; Open passes its own string
        /// literal rather than this field, so changing the field alone does not change which table
        /// is opened.
        /// </summary>
        internal string _fileName = "arlbyhea";
        /// <summary>
        /// Empty, yet its length is added to the parameter count in Contains and Ordinal, so those
        /// lookups are given 57 + 0 = 57 fields.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };


        /// <summary>
        /// Stores the shared SqlInterface, builds the 57 typed parameters and clears them; it does
        /// not open the table, so Open must still be called before any database operation.
        /// </summary>
        public Arlbyhea(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;


            // Each parameter name is the column name with an @ prefix; VarChar parameters carry
            // the column width as Size, while Decimal parameters get no precision or scale here
            // and Int and DateTime need no size.
            paramSQLarlbyhea[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLarlbyhea[1] = new System.Data.SqlClient.SqlParameter("@DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbyhea[2] = new System.Data.SqlClient.SqlParameter("@CENTRAL_DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbyhea[3] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarlbyhea[4] = new System.Data.SqlClient.SqlParameter("@CENTRAL_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarlbyhea[5] = new System.Data.SqlClient.SqlParameter("@LAY_BY_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbyhea[6] = new System.Data.SqlClient.SqlParameter("@LAY_BY_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbyhea[7] = new System.Data.SqlClient.SqlParameter("@DEL_NAME", System.Data.SqlDbType.VarChar, 35);
            paramSQLarlbyhea[8] = new System.Data.SqlClient.SqlParameter("@DEL_ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            paramSQLarlbyhea[9] = new System.Data.SqlClient.SqlParameter("@DEL_ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            paramSQLarlbyhea[10] = new System.Data.SqlClient.SqlParameter("@DEL_ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            paramSQLarlbyhea[11] = new System.Data.SqlClient.SqlParameter("@DEL_SUBURB", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[12] = new System.Data.SqlClient.SqlParameter("@DEL_POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbyhea[13] = new System.Data.SqlClient.SqlParameter("@DEL_COUNTRY", System.Data.SqlDbType.VarChar, 20);
            paramSQLarlbyhea[14] = new System.Data.SqlClient.SqlParameter("@PHONE_NUM", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[15] = new System.Data.SqlClient.SqlParameter("@DEL_INST1", System.Data.SqlDbType.VarChar, 25);
            paramSQLarlbyhea[16] = new System.Data.SqlClient.SqlParameter("@DEL_INST2", System.Data.SqlDbType.VarChar, 25);
            paramSQLarlbyhea[17] = new System.Data.SqlClient.SqlParameter("@DATE_RAISED", System.Data.SqlDbType.DateTime);
            paramSQLarlbyhea[18] = new System.Data.SqlClient.SqlParameter("@PERIOD_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[19] = new System.Data.SqlClient.SqlParameter("@YEAR_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[20] = new System.Data.SqlClient.SqlParameter("@OPERATOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbyhea[21] = new System.Data.SqlClient.SqlParameter("@SALESMAN", System.Data.SqlDbType.VarChar, 5);
            paramSQLarlbyhea[22] = new System.Data.SqlClient.SqlParameter("@COMMISSION", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[23] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLarlbyhea[24] = new System.Data.SqlClient.SqlParameter("@PRICE_CODE", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[25] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[26] = new System.Data.SqlClient.SqlParameter("@DETAIL_LINES", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[27] = new System.Data.SqlClient.SqlParameter("@WEIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[28] = new System.Data.SqlClient.SqlParameter("@VOLUME", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[29] = new System.Data.SqlClient.SqlParameter("@COST", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[30] = new System.Data.SqlClient.SqlParameter("@GROSS", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[31] = new System.Data.SqlClient.SqlParameter("@DISC_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[32] = new System.Data.SqlClient.SqlParameter("@DISCOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[33] = new System.Data.SqlClient.SqlParameter("@TRADE_DISC_RATE", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[34] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT1", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[35] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT2", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[36] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT3", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[37] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT4", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[38] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT5", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[39] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT6", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[40] = new System.Data.SqlClient.SqlParameter("@TAX", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[41] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION1", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[42] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION2", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[43] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION3", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[44] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION4", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[45] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION5", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[46] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION6", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbyhea[47] = new System.Data.SqlClient.SqlParameter("@FREIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[48] = new System.Data.SqlClient.SqlParameter("@FREIGHT_TAX", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[49] = new System.Data.SqlClient.SqlParameter("@NETT", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[50] = new System.Data.SqlClient.SqlParameter("@AMOUNT_PAID", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[51] = new System.Data.SqlClient.SqlParameter("@LAST_PAYMENT", System.Data.SqlDbType.DateTime);
            paramSQLarlbyhea[52] = new System.Data.SqlClient.SqlParameter("@ITEM_COUNT", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[53] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[54] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLarlbyhea[55] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            // Slot 56 is the last index the 57-element array allows; a further column would fail
            // with IndexOutOfRangeException unless the array size is raised first.
            paramSQLarlbyhea[56] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // SqlParameter.Value starts as null and the string getters call Value.ToString(),
            // which would throw NullReferenceException on null; this Clear gives every slot a
            // typed value before any property can be read.
            Clear();
        }

        /// <summary>
        /// Turns the buffer into a blank record: strings become empty, numeric columns 0, dates
        /// _baseDate, and both flags false. _tableNumber and _openStatus are left alone, so an open
        /// table stays usable without another Open.
        /// </summary>
        public override void Clear()
        {
            // RECNUM is an Int parameter, so the boxed int 0 already matches its type and
            // Convert.ToInt32 in the getter returns it directly.
            paramSQLarlbyhea[0].Value = 0;
            paramSQLarlbyhea[1].Value = string.Empty;
            paramSQLarlbyhea[2].Value = string.Empty;
            paramSQLarlbyhea[3].Value = string.Empty;
            paramSQLarlbyhea[4].Value = string.Empty;
            paramSQLarlbyhea[5].Value = string.Empty;
            paramSQLarlbyhea[6].Value = string.Empty;
            paramSQLarlbyhea[7].Value = string.Empty;
            paramSQLarlbyhea[8].Value = string.Empty;
            paramSQLarlbyhea[9].Value = string.Empty;
            paramSQLarlbyhea[10].Value = string.Empty;
            paramSQLarlbyhea[11].Value = string.Empty;
            paramSQLarlbyhea[12].Value = string.Empty;
            paramSQLarlbyhea[13].Value = string.Empty;
            paramSQLarlbyhea[14].Value = string.Empty;
            paramSQLarlbyhea[15].Value = string.Empty;
            paramSQLarlbyhea[16].Value = string.Empty;
            // Dates are written straight to the slot, bypassing the setter's clamp; _baseDate is
            // later than _sqlMinDate, so the clamp would not change it anyway.
            paramSQLarlbyhea[17].Value = _baseDate;
            // Numeric slots receive a boxed int 0 rather than a decimal; the decimal getters
            // convert through Convert.ToDecimal, so COST or NETT read back as 0m after Clear.
            paramSQLarlbyhea[18].Value = 0;
            paramSQLarlbyhea[19].Value = 0;
            paramSQLarlbyhea[20].Value = string.Empty;
            paramSQLarlbyhea[21].Value = string.Empty;
            paramSQLarlbyhea[22].Value = 0;
            paramSQLarlbyhea[23].Value = string.Empty;
            paramSQLarlbyhea[24].Value = 0;
            paramSQLarlbyhea[25].Value = 0;
            paramSQLarlbyhea[26].Value = 0;
            paramSQLarlbyhea[27].Value = 0;
            paramSQLarlbyhea[28].Value = 0;
            paramSQLarlbyhea[29].Value = 0;
            paramSQLarlbyhea[30].Value = 0;
            paramSQLarlbyhea[31].Value = 0;
            paramSQLarlbyhea[32].Value = 0;
            paramSQLarlbyhea[33].Value = 0;
            paramSQLarlbyhea[34].Value = 0;
            paramSQLarlbyhea[35].Value = 0;
            paramSQLarlbyhea[36].Value = 0;
            paramSQLarlbyhea[37].Value = 0;
            paramSQLarlbyhea[38].Value = 0;
            paramSQLarlbyhea[39].Value = 0;
            paramSQLarlbyhea[40].Value = 0;
            paramSQLarlbyhea[41].Value = string.Empty;
            paramSQLarlbyhea[42].Value = string.Empty;
            paramSQLarlbyhea[43].Value = string.Empty;
            paramSQLarlbyhea[44].Value = string.Empty;
            paramSQLarlbyhea[45].Value = string.Empty;
            paramSQLarlbyhea[46].Value = string.Empty;
            paramSQLarlbyhea[47].Value = 0;
            paramSQLarlbyhea[48].Value = 0;
            paramSQLarlbyhea[49].Value = 0;
            paramSQLarlbyhea[50].Value = 0;
            paramSQLarlbyhea[51].Value = _baseDate;
            paramSQLarlbyhea[52].Value = 0;
            paramSQLarlbyhea[53].Value = 0;
            paramSQLarlbyhea[54].Value = 0;
            paramSQLarlbyhea[55].Value = 0;
            paramSQLarlbyhea[56].Value = string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only the flags and status code held here; no SqlInterface call is made,
        /// _tableNumber keeps its value, and the column values in the buffer are not cleared.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Hands the whole current buffer and the table number to SqlDeleteRecord and does not read
        /// its return value. Afterwards both flags are false, but the column values stay in the
        /// buffer until Clear or a later Find replaces them.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarlbyhea, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The shorter FileDef overloads create throwaway locals for the values the caller did not
        /// ask for and forward to the seven-argument version; only the ref arguments the caller
        /// actually passed come back filled.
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
        /// Flags, FileVersion and CompressionTable get fixed answers (0, 1 and empty) whatever the
        /// table; only the current row count, maximum rows, column count and row length come from
        /// SqlGetTableStats. Called before Open, it queries with table number 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The four counts are passed by ref, so what SqlGetTableStats writes into them is
            // exactly what the caller of any FileDef overload receives.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Reports the stored name and open status without a database call, discarding the mode;
        /// the answers reflect only the state this class keeps.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // All three ref parameters are overwritten unconditionally, so values the caller
            // passed in are lost.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged; its boolean result becomes
        /// _found, _status and the FOUND out value. Only success moves _openStatus to 3, and this
        /// method never calls Clear, so a miss leaves the buffer holding its earlier values.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The parameter array is passed by ref together with the table number, and the
            // properties read that same array afterwards.
            _found = SqlInterface.SqlGetRecord(ref paramSQLarlbyhea, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Looks the table up by name and keeps the returned number for every later call. _status
        /// becomes false, so Reread will not query until a Find or Save succeeds; _found and the
        /// buffer values are left as they were.
        /// </summary>
        public override void Open()
        {
            // Each call asks SqlOpenTable again and replaces _tableNumber with the new result.
            _tableNumber = SqlInterface.SqlOpenTable("arlbyhea");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect for this table.
        /// </summary>
        public override void Relate() { }

        /// <summary>
        /// Refreshes the buffer only when _status says it holds a table row; the query result then
        /// becomes both _found and _status. When _status is false no query runs and _status simply
        /// takes the current value of _found.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                // The only branch that contacts the database; its result replaces _found, so a
                // failed reread also turns _status false on the next line.
                _found = SqlInterface.SqlReread(ref paramSQLarlbyhea, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Sends the whole buffer and table number to SqlPutRecord; its boolean result sets both
        /// _found and _status, so a successful Save lets a following Reread query the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarlbyhea, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// SqlUnlock takes no table number, so this call passes nothing that identifies this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then sets both flags false, puts _openStatus
        /// back to 1 and clears the buffer so it holds no values from rows that were removed.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            // Both flags end false whatever SqlTruncateTable returned.
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>
        /// Works from the in-memory buffer, not the database, so it reflects the last Find, Reread,
        /// Clear or property writes.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarlbyhea);
        }
        /// <summary>
        /// Contains and Ordinal search SqlInterface.NexusFieldNames with this table's number and a
        /// field count of 57 + overlapFieldNumbers.Length; before Open they search with table
        /// number 0.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarlbyhea.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Passes _fileName and the parameter array to Utilities; no database call is made here.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLarlbyhea);
        }
        /// <summary>
        /// Reports the result of the last Find, Save or Reread, or false after any of the resetting
        /// methods.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale hand Utilities only the parameter array, so their answers
        /// depend on the definitions built in the constructor, where Decimal parameters get no
        /// explicit precision or scale.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLarlbyhea);
        }
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarlbyhea.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLarlbyhea);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLarlbyhea);
        }
        /// <summary>
        /// Returns 0 before Open, and after Close it still returns the last opened number.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Slot 0; Convert.ToInt32 accepts the int Clear writes as well as any convertible object
        /// stored through the indexer.
        /// </summary>
        public int RECNUM
        {
            get { return System.Convert.ToInt32(paramSQLarlbyhea[0].Value); }
            set { paramSQLarlbyhea[0].Value = value; }
        }
        /// <summary>
        /// String getters trim trailing spaces only, so "AB  " reads as "AB" while leading spaces
        /// stay; setters store the value unchanged, with no trimming or length check against the
        /// VarChar size.
        /// </summary>
        public string DEBTOR
        {
            get { return paramSQLarlbyhea[1].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[1].Value = value; }
        }
        public string CENTRAL_DEBTOR
        {
            get { return paramSQLarlbyhea[2].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[2].Value = value; }
        }
        public string BRANCH
        {
            get { return paramSQLarlbyhea[3].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[3].Value = value; }
        }
        public string CENTRAL_BRANCH
        {
            get { return paramSQLarlbyhea[4].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[4].Value = value; }
        }
        public string LAY_BY_NO
        {
            get { return paramSQLarlbyhea[5].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[5].Value = value; }
        }
        public string LAY_BY_CODE
        {
            get { return paramSQLarlbyhea[6].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[6].Value = value; }
        }
        public string DEL_NAME
        {
            get { return paramSQLarlbyhea[7].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[7].Value = value; }
        }
        public string DEL_ADDRESS1
        {
            get { return paramSQLarlbyhea[8].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[8].Value = value; }
        }
        public string DEL_ADDRESS2
        {
            get { return paramSQLarlbyhea[9].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[9].Value = value; }
        }
        public string DEL_ADDRESS3
        {
            get { return paramSQLarlbyhea[10].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[10].Value = value; }
        }
        public string DEL_SUBURB
        {
            get { return paramSQLarlbyhea[11].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[11].Value = value; }
        }
        public string DEL_POST_CODE
        {
            get { return paramSQLarlbyhea[12].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[12].Value = value; }
        }
        public string DEL_COUNTRY
        {
            get { return paramSQLarlbyhea[13].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[13].Value = value; }
        }
        public string PHONE_NUM
        {
            get { return paramSQLarlbyhea[14].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[14].Value = value; }
        }
        public string DEL_INST1
        {
            get { return paramSQLarlbyhea[15].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[15].Value = value; }
        }
        public string DEL_INST2
        {
            get { return paramSQLarlbyhea[16].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[16].Value = value; }
        }
        /// <summary>
        /// The setter clamps: DateTime.MinValue is not later than _sqlMinDate, so _sqlMinDate is
        /// stored and later read back instead of the value set; any later date is stored as given.
        /// </summary>
        public System.DateTime DATE_RAISED
        {
            get { return System.Convert.ToDateTime(paramSQLarlbyhea[17].Value); }
            set { paramSQLarlbyhea[17].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        /// <summary>
        /// Decimal getters convert whatever the slot holds, whether the boxed int 0 from Clear or a
        /// decimal from a setter.
        /// </summary>
        public decimal PERIOD_RAISED
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[18].Value); }
            set { paramSQLarlbyhea[18].Value = value; }
        }
        public decimal YEAR_RAISED
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[19].Value); }
            set { paramSQLarlbyhea[19].Value = value; }
        }
        public string OPERATOR
        {
            get { return paramSQLarlbyhea[20].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[20].Value = value; }
        }
        public string SALESMAN
        {
            get { return paramSQLarlbyhea[21].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[21].Value = value; }
        }
        public decimal COMMISSION
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[22].Value); }
            set { paramSQLarlbyhea[22].Value = value; }
        }
        public string WAREHOUSE
        {
            get { return paramSQLarlbyhea[23].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[23].Value = value; }
        }
        public decimal PRICE_CODE
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[24].Value); }
            set { paramSQLarlbyhea[24].Value = value; }
        }
        public decimal STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[25].Value); }
            set { paramSQLarlbyhea[25].Value = value; }
        }
        public decimal DETAIL_LINES
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[26].Value); }
            set { paramSQLarlbyhea[26].Value = value; }
        }
        public decimal WEIGHT
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[27].Value); }
            set { paramSQLarlbyhea[27].Value = value; }
        }
        public decimal VOLUME
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[28].Value); }
            set { paramSQLarlbyhea[28].Value = value; }
        }
        public decimal COST
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[29].Value); }
            set { paramSQLarlbyhea[29].Value = value; }
        }
        public decimal GROSS
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[30].Value); }
            set { paramSQLarlbyhea[30].Value = value; }
        }
        public decimal DISC_PERCENT
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[31].Value); }
            set { paramSQLarlbyhea[31].Value = value; }
        }
        public decimal DISCOUNT
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[32].Value); }
            set { paramSQLarlbyhea[32].Value = value; }
        }
        public decimal TRADE_DISC_RATE
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[33].Value); }
            set { paramSQLarlbyhea[33].Value = value; }
        }
        /// <summary>
        /// TAX_AMOUNT1 to TAX_AMOUNT6 occupy slots 34 to 39, with TAX at 40; nothing here derives
        /// TAX from them, so each is stored and read independently.
        /// </summary>
        public decimal TAX_AMOUNT1
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[34].Value); }
            set { paramSQLarlbyhea[34].Value = value; }
        }
        public decimal TAX_AMOUNT2
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[35].Value); }
            set { paramSQLarlbyhea[35].Value = value; }
        }
        public decimal TAX_AMOUNT3
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[36].Value); }
            set { paramSQLarlbyhea[36].Value = value; }
        }
        public decimal TAX_AMOUNT4
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[37].Value); }
            set { paramSQLarlbyhea[37].Value = value; }
        }
        public decimal TAX_AMOUNT5
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[38].Value); }
            set { paramSQLarlbyhea[38].Value = value; }
        }
        public decimal TAX_AMOUNT6
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[39].Value); }
            set { paramSQLarlbyhea[39].Value = value; }
        }
        public decimal TAX
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[40].Value); }
            set { paramSQLarlbyhea[40].Value = value; }
        }
        /// <summary>
        /// TAX_EXEMPTION1 to TAX_EXEMPTION6 occupy slots 41 to 46, each sized VarChar 15.
        /// </summary>
        public string TAX_EXEMPTION1
        {
            get { return paramSQLarlbyhea[41].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[41].Value = value; }
        }
        public string TAX_EXEMPTION2
        {
            get { return paramSQLarlbyhea[42].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[42].Value = value; }
        }
        public string TAX_EXEMPTION3
        {
            get { return paramSQLarlbyhea[43].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[43].Value = value; }
        }
        public string TAX_EXEMPTION4
        {
            get { return paramSQLarlbyhea[44].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[44].Value = value; }
        }
        public string TAX_EXEMPTION5
        {
            get { return paramSQLarlbyhea[45].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[45].Value = value; }
        }
        public string TAX_EXEMPTION6
        {
            get { return paramSQLarlbyhea[46].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[46].Value = value; }
        }
        public decimal FREIGHT
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[47].Value); }
            set { paramSQLarlbyhea[47].Value = value; }
        }
        public decimal FREIGHT_TAX
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[48].Value); }
            set { paramSQLarlbyhea[48].Value = value; }
        }
        /// <summary>
        /// No totals are computed in this class: GROSS, DISCOUNT, TAX, FREIGHT and NETT are each
        /// stored and returned exactly as set.
        /// </summary>
        public decimal NETT
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[49].Value); }
            set { paramSQLarlbyhea[49].Value = value; }
        }
        public decimal AMOUNT_PAID
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[50].Value); }
            set { paramSQLarlbyhea[50].Value = value; }
        }
        /// <summary>
        /// Same clamp as DATE_RAISED; the _baseDate written by Clear is later than _sqlMinDate and
        /// reads back unchanged.
        /// </summary>
        public System.DateTime LAST_PAYMENT
        {
            get { return System.Convert.ToDateTime(paramSQLarlbyhea[51].Value); }
            set { paramSQLarlbyhea[51].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public decimal ITEM_COUNT
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[52].Value); }
            set { paramSQLarlbyhea[52].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[53].Value); }
            set { paramSQLarlbyhea[53].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[54].Value); }
            set { paramSQLarlbyhea[54].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return System.Convert.ToDecimal(paramSQLarlbyhea[55].Value); }
            set { paramSQLarlbyhea[55].Value = value; }
        }
        /// <summary>
        /// The widest string slot, sized VarChar 100, and like the others trimmed only on the right
        /// when read.
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLarlbyhea[56].Value.ToString().TrimEnd(); }
            set { paramSQLarlbyhea[56].Value = value; }
        }
        /// <summary>
        /// Positional access using the same slot numbers as the parameter array, so this[5] is
        /// LAY_BY_NO and this[49] is NETT; the getter returns boxed values of the same types the
        /// named properties return.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return System.Convert.ToInt32(paramSQLarlbyhea[0].Value);
                    // Slots 1 to 16, 20, 21, 23 and 41 to 46 are strings and are right-trimmed
                    // exactly as in the named getters.
                    case 1: return paramSQLarlbyhea[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLarlbyhea[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLarlbyhea[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLarlbyhea[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLarlbyhea[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLarlbyhea[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLarlbyhea[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLarlbyhea[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLarlbyhea[9].Value.ToString().TrimEnd();
                    case 10: return paramSQLarlbyhea[10].Value.ToString().TrimEnd();
                    case 11: return paramSQLarlbyhea[11].Value.ToString().TrimEnd();
                    case 12: return paramSQLarlbyhea[12].Value.ToString().TrimEnd();
                    case 13: return paramSQLarlbyhea[13].Value.ToString().TrimEnd();
                    case 14: return paramSQLarlbyhea[14].Value.ToString().TrimEnd();
                    case 15: return paramSQLarlbyhea[15].Value.ToString().TrimEnd();
                    case 16: return paramSQLarlbyhea[16].Value.ToString().TrimEnd();
                    // Slots 17 and 51 are the only DateTime cases; every other non-string slot
                    // except 0 returns a boxed decimal.
                    case 17: return System.Convert.ToDateTime(paramSQLarlbyhea[17].Value);
                    case 18: return System.Convert.ToDecimal(paramSQLarlbyhea[18].Value);
                    case 19: return System.Convert.ToDecimal(paramSQLarlbyhea[19].Value);
                    case 20: return paramSQLarlbyhea[20].Value.ToString().TrimEnd();
                    case 21: return paramSQLarlbyhea[21].Value.ToString().TrimEnd();
                    case 22: return System.Convert.ToDecimal(paramSQLarlbyhea[22].Value);
                    case 23: return paramSQLarlbyhea[23].Value.ToString().TrimEnd();
                    case 24: return System.Convert.ToDecimal(paramSQLarlbyhea[24].Value);
                    case 25: return System.Convert.ToDecimal(paramSQLarlbyhea[25].Value);
                    case 26: return System.Convert.ToDecimal(paramSQLarlbyhea[26].Value);
                    case 27: return System.Convert.ToDecimal(paramSQLarlbyhea[27].Value);
                    case 28: return System.Convert.ToDecimal(paramSQLarlbyhea[28].Value);
                    case 29: return System.Convert.ToDecimal(paramSQLarlbyhea[29].Value);
                    case 30: return System.Convert.ToDecimal(paramSQLarlbyhea[30].Value);
                    case 31: return System.Convert.ToDecimal(paramSQLarlbyhea[31].Value);
                    case 32: return System.Convert.ToDecimal(paramSQLarlbyhea[32].Value);
                    case 33: return System.Convert.ToDecimal(paramSQLarlbyhea[33].Value);
                    case 34: return System.Convert.ToDecimal(paramSQLarlbyhea[34].Value);
                    case 35: return System.Convert.ToDecimal(paramSQLarlbyhea[35].Value);
                    case 36: return System.Convert.ToDecimal(paramSQLarlbyhea[36].Value);
                    case 37: return System.Convert.ToDecimal(paramSQLarlbyhea[37].Value);
                    case 38: return System.Convert.ToDecimal(paramSQLarlbyhea[38].Value);
                    case 39: return System.Convert.ToDecimal(paramSQLarlbyhea[39].Value);
                    case 40: return System.Convert.ToDecimal(paramSQLarlbyhea[40].Value);
                    case 41: return paramSQLarlbyhea[41].Value.ToString().TrimEnd();
                    case 42: return paramSQLarlbyhea[42].Value.ToString().TrimEnd();
                    case 43: return paramSQLarlbyhea[43].Value.ToString().TrimEnd();
                    case 44: return paramSQLarlbyhea[44].Value.ToString().TrimEnd();
                    case 45: return paramSQLarlbyhea[45].Value.ToString().TrimEnd();
                    case 46: return paramSQLarlbyhea[46].Value.ToString().TrimEnd();
                    case 47: return System.Convert.ToDecimal(paramSQLarlbyhea[47].Value);
                    case 48: return System.Convert.ToDecimal(paramSQLarlbyhea[48].Value);
                    case 49: return System.Convert.ToDecimal(paramSQLarlbyhea[49].Value);
                    case 50: return System.Convert.ToDecimal(paramSQLarlbyhea[50].Value);
                    case 51: return System.Convert.ToDateTime(paramSQLarlbyhea[51].Value);
                    case 52: return System.Convert.ToDecimal(paramSQLarlbyhea[52].Value);
                    case 53: return System.Convert.ToDecimal(paramSQLarlbyhea[53].Value);
                    case 54: return System.Convert.ToDecimal(paramSQLarlbyhea[54].Value);
                    case 55: return System.Convert.ToDecimal(paramSQLarlbyhea[55].Value);
                    case 56: return paramSQLarlbyhea[56].Value.ToString().TrimEnd();

                    // An index outside 0 to 56 returns an empty string instead of throwing, so a
                    // caller cannot tell a bad index from an empty string column.
                    default: return string.Empty;
                }
            }
            // Stores the object as given with no conversion, so a type mismatch surfaces only
            // later when a getter converts it; an index outside 0 to 56 is ignored without error.
            set
            {
                switch (index)
                {
                    // Any object is accepted here; the getter later applies Convert.ToInt32, which
                    // rounds, so a decimal 3.6 stored at slot 0 reads back as 4.
                    case 0: paramSQLarlbyhea[0].Value = value; break;
                    case 1: paramSQLarlbyhea[1].Value = value; break;
                    case 2: paramSQLarlbyhea[2].Value = value; break;
                    case 3: paramSQLarlbyhea[3].Value = value; break;
                    case 4: paramSQLarlbyhea[4].Value = value; break;
                    case 5: paramSQLarlbyhea[5].Value = value; break;
                    case 6: paramSQLarlbyhea[6].Value = value; break;
                    case 7: paramSQLarlbyhea[7].Value = value; break;
                    case 8: paramSQLarlbyhea[8].Value = value; break;
                    case 9: paramSQLarlbyhea[9].Value = value; break;
                    case 10: paramSQLarlbyhea[10].Value = value; break;
                    case 11: paramSQLarlbyhea[11].Value = value; break;
                    case 12: paramSQLarlbyhea[12].Value = value; break;
                    case 13: paramSQLarlbyhea[13].Value = value; break;
                    case 14: paramSQLarlbyhea[14].Value = value; break;
                    case 15: paramSQLarlbyhea[15].Value = value; break;
                    case 16: paramSQLarlbyhea[16].Value = value; break;
                    // Only the two date slots are checked: Convert.ToDateTime runs on the incoming
                    // object, so a value that cannot convert throws here, and null converts to
                    // DateTime.MinValue and is stored as _sqlMinDate.
                    case 17: paramSQLarlbyhea[17].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                    case 18: paramSQLarlbyhea[18].Value = value; break;
                    case 19: paramSQLarlbyhea[19].Value = value; break;
                    case 20: paramSQLarlbyhea[20].Value = value; break;
                    case 21: paramSQLarlbyhea[21].Value = value; break;
                    case 22: paramSQLarlbyhea[22].Value = value; break;
                    case 23: paramSQLarlbyhea[23].Value = value; break;
                    case 24: paramSQLarlbyhea[24].Value = value; break;
                    case 25: paramSQLarlbyhea[25].Value = value; break;
                    case 26: paramSQLarlbyhea[26].Value = value; break;
                    case 27: paramSQLarlbyhea[27].Value = value; break;
                    case 28: paramSQLarlbyhea[28].Value = value; break;
                    case 29: paramSQLarlbyhea[29].Value = value; break;
                    case 30: paramSQLarlbyhea[30].Value = value; break;
                    case 31: paramSQLarlbyhea[31].Value = value; break;
                    case 32: paramSQLarlbyhea[32].Value = value; break;
                    case 33: paramSQLarlbyhea[33].Value = value; break;
                    case 34: paramSQLarlbyhea[34].Value = value; break;
                    case 35: paramSQLarlbyhea[35].Value = value; break;
                    case 36: paramSQLarlbyhea[36].Value = value; break;
                    case 37: paramSQLarlbyhea[37].Value = value; break;
                    case 38: paramSQLarlbyhea[38].Value = value; break;
                    case 39: paramSQLarlbyhea[39].Value = value; break;
                    case 40: paramSQLarlbyhea[40].Value = value; break;
                    case 41: paramSQLarlbyhea[41].Value = value; break;
                    case 42: paramSQLarlbyhea[42].Value = value; break;
                    case 43: paramSQLarlbyhea[43].Value = value; break;
                    case 44: paramSQLarlbyhea[44].Value = value; break;
                    case 45: paramSQLarlbyhea[45].Value = value; break;
                    case 46: paramSQLarlbyhea[46].Value = value; break;
                    case 47: paramSQLarlbyhea[47].Value = value; break;
                    case 48: paramSQLarlbyhea[48].Value = value; break;
                    case 49: paramSQLarlbyhea[49].Value = value; break;
                    case 50: paramSQLarlbyhea[50].Value = value; break;
                    // Same clamp as slot 17, applied to LAST_PAYMENT.
                    case 51: paramSQLarlbyhea[51].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                    case 52: paramSQLarlbyhea[52].Value = value; break;
                    case 53: paramSQLarlbyhea[53].Value = value; break;
                    case 54: paramSQLarlbyhea[54].Value = value; break;
                    case 55: paramSQLarlbyhea[55].Value = value; break;
                    case 56: paramSQLarlbyhea[56].Value = value; break;
                }
            }
        }
    }
}
