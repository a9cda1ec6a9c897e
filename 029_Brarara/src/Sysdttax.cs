/*
 * Holds one row of the sysdttax table as an array of 38 SqlParameter objects, one per column,
 * which serve both as the current record buffer and as the parameters passed by ref to every
 * SqlInterface call that finds, saves, rereads or deletes a row. Typed properties and an int
 * indexer read and write those parameter Values: string getters trim trailing spaces, numeric and
 * date getters convert. The flags _found, _status and _openStatus record the outcome of the last
 * operation and steer Reread. Open must run before any database call, because each one passes the
 * table number that Open obtains. Utilities helpers build DataTables and column metadata from the
 * same parameter array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Each AbstractTable override maps a file-style operation onto one SqlInterface call plus
    /// updates to the three status flags; the public non-override methods expose column metadata
    /// and DataTable helpers.
    /// </summary>
    public class Sysdttax : AbstractTable
    {
        /// <summary>
        /// Shared connection object supplied by the constructor; all database work in this class
        /// goes through it, always together with _tableNumber.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal Boolean _fileIsOpen = false;
        /// <summary>
        /// Result of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
        /// ZeroFile reset it to false.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// True only while the buffer holds a row the last Find, Save or Reread reported success
        /// for; Reread queries the database only when this is true.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call; it keeps
        /// the int default 0 until Open runs.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat as the file mode; no method here assigns it, so it keeps its
        /// default of 0 unless set from outside the class.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat: 0 when constructed or after Close, 1 after Open or ZeroFile, 3
        /// after a successful Find.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per column; the array index is the column position used by Clear, the
        /// typed properties and the indexer cases 0 to 37.
        /// </summary>
        internal SqlParameter[] paramSQLsysdttax = new SqlParameter[38];
        /// <summary>
        /// Value Clear writes into DATE_RAISED as its empty date.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for DATE_RAISED: both setters replace any value not later than this with this
        /// value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and passed to CreateDataTable; Open passes its own literal table
        /// name rather than this field.
        /// </summary>
        internal string _fileName = "sysdttax";
        /// <summary>
        /// Its length is added to the parameter count in Contains and Ordinal; with no entries that
        /// count is 38 + 0 = 38.
        /// </summary>
        internal int[] overlapFieldNumbers = 
        {
        };

        /// <summary>
        /// Keeps the caller's SqlInterface, defines the 38 parameters with their SQL types and
        /// VarChar lengths, then clears them. The clear is needed because a new SqlParameter has a
        /// null Value, and the getters call Value.ToString() or Convert on it, so reading a
        /// property of an uncleared slot would throw a NullReferenceException.
        /// </summary>
        public Sysdttax(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            // Each parameter name is the column name prefixed with @; for VarChar parameters the
            // third argument is the column's maximum length, while Decimal parameters are created
            // with no precision or scale set here.
            paramSQLsysdttax[0] = new SqlParameter("@RECNUM", SqlDbType.Int);	// RECNUM
            paramSQLsysdttax[1] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 2);	// TRAN_TYPE
            paramSQLsysdttax[2] = new SqlParameter("@CODE", SqlDbType.VarChar, 30);	// CODE
            paramSQLsysdttax[3] = new SqlParameter("@LINE", SqlDbType.Decimal);	// LINE
            paramSQLsysdttax[4] = new SqlParameter("@TAX_INDEX_NO", SqlDbType.Decimal);	// TAX_INDEX_NO
            paramSQLsysdttax[5] = new SqlParameter("@STATE", SqlDbType.VarChar, 5);	// STATE
            paramSQLsysdttax[6] = new SqlParameter("@SUFFIX", SqlDbType.VarChar, 2);	// SUFFIX
            paramSQLsysdttax[7] = new SqlParameter("@TAX_CODE", SqlDbType.Decimal);	// TAX_CODE
            paramSQLsysdttax[8] = new SqlParameter("@TAX_TYPE", SqlDbType.VarChar, 1);	// TAX_TYPE
            paramSQLsysdttax[9] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);	// DATE_RAISED
            paramSQLsysdttax[10] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);	// PERIOD_RAISED
            paramSQLsysdttax[11] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);	// YEAR_RAISED
            paramSQLsysdttax[12] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);	// BRANCH
            paramSQLsysdttax[13] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);	// DISSECTION
            paramSQLsysdttax[14] = new SqlParameter("@CREDITOR_DEBTOR", SqlDbType.VarChar, 10);	// CREDITOR_DEBTOR
            paramSQLsysdttax[15] = new SqlParameter("@BAS_CODE", SqlDbType.VarChar, 3);	// BAS_CODE
            paramSQLsysdttax[16] = new SqlParameter("@BAS_BRANCH", SqlDbType.VarChar, 5);	// BAS_BRANCH
            paramSQLsysdttax[17] = new SqlParameter("@EXPORT_DEBTOR", SqlDbType.VarChar, 1);	// EXPORT_DEBTOR
            paramSQLsysdttax[18] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);	// EXCHANGE_CODE
            paramSQLsysdttax[19] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);	// EXCHANGE_RATE
            paramSQLsysdttax[20] = new SqlParameter("@IN_OUT", SqlDbType.VarChar, 1);	// IN_OUT
            paramSQLsysdttax[21] = new SqlParameter("@POS_NEG", SqlDbType.VarChar, 1);	// POS_NEG
            paramSQLsysdttax[22] = new SqlParameter("@REPORT_TYPE", SqlDbType.VarChar, 1);	// REPORT_TYPE
            paramSQLsysdttax[23] = new SqlParameter("@ADJ_NOTE", SqlDbType.VarChar, 1);	// ADJ_NOTE
            paramSQLsysdttax[24] = new SqlParameter("@RATE_VAL", SqlDbType.Decimal);	// RATE_VAL
            paramSQLsysdttax[25] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);	// PRICE_CODE
            paramSQLsysdttax[26] = new SqlParameter("@PRICE", SqlDbType.Decimal);	// PRICE
            paramSQLsysdttax[27] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);	// AMOUNT
            paramSQLsysdttax[28] = new SqlParameter("@NR_AMOUNT", SqlDbType.Decimal);	// NR_AMOUNT
            paramSQLsysdttax[29] = new SqlParameter("@EX_AMOUNT", SqlDbType.Decimal);	// EX_AMOUNT
            paramSQLsysdttax[30] = new SqlParameter("@RECOV_RATE_VAL", SqlDbType.Decimal);	// RECOV_RATE_VAL
            paramSQLsysdttax[31] = new SqlParameter("@AMOUNT_OVERRIDE", SqlDbType.VarChar, 1);	// AMOUNT_OVERRIDE
            paramSQLsysdttax[32] = new SqlParameter("@QTY_OVERRIDE_F", SqlDbType.VarChar, 1);	// QTY_OVERRIDE_F
            paramSQLsysdttax[33] = new SqlParameter("@QTY_OVERRIDE", SqlDbType.Decimal);	// QTY_OVERRIDE
            paramSQLsysdttax[34] = new SqlParameter("@PRIVATE_PERCENT", SqlDbType.Decimal);	// PRIVATE_PERCENT
            paramSQLsysdttax[35] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);	// EDIT_STATUS
            paramSQLsysdttax[36] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);	// SPARE_NUM_1
            paramSQLsysdttax[37] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);	// SPARE_STR
            // Must come after all 38 parameters exist, because Clear writes into every slot.
            this.Clear();
        }

        /// <summary>
        /// Resets the buffer to empty values (0 for numbers, an empty string for text, _baseDate
        /// for DATE_RAISED) and clears both row flags so Found() returns false; _tableNumber and
        /// _openStatus are left as they are.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysdttax[0].Value = 0;
            paramSQLsysdttax[1].Value = string.Empty;
            paramSQLsysdttax[2].Value = string.Empty;
            paramSQLsysdttax[3].Value = 0;
            paramSQLsysdttax[4].Value = 0;
            paramSQLsysdttax[5].Value = string.Empty;
            paramSQLsysdttax[6].Value = string.Empty;
            paramSQLsysdttax[7].Value = 0;
            paramSQLsysdttax[8].Value = string.Empty;
            // Written straight to the parameter, so the _sqlMinDate floor applied by the setters
            // does not come into play here.
            paramSQLsysdttax[9].Value = _baseDate;
            paramSQLsysdttax[10].Value = 0;
            paramSQLsysdttax[11].Value = 0;
            paramSQLsysdttax[12].Value = string.Empty;
            paramSQLsysdttax[13].Value = string.Empty;
            paramSQLsysdttax[14].Value = string.Empty;
            paramSQLsysdttax[15].Value = string.Empty;
            paramSQLsysdttax[16].Value = string.Empty;
            paramSQLsysdttax[17].Value = string.Empty;
            paramSQLsysdttax[18].Value = string.Empty;
            paramSQLsysdttax[19].Value = 0;
            paramSQLsysdttax[20].Value = string.Empty;
            paramSQLsysdttax[21].Value = string.Empty;
            paramSQLsysdttax[22].Value = string.Empty;
            paramSQLsysdttax[23].Value = string.Empty;
            paramSQLsysdttax[24].Value = 0;
            paramSQLsysdttax[25].Value = 0;
            paramSQLsysdttax[26].Value = 0;
            paramSQLsysdttax[27].Value = 0;
            paramSQLsysdttax[28].Value = 0;
            paramSQLsysdttax[29].Value = 0;
            paramSQLsysdttax[30].Value = 0;
            paramSQLsysdttax[31].Value = string.Empty;
            paramSQLsysdttax[32].Value = string.Empty;
            paramSQLsysdttax[33].Value = 0;
            paramSQLsysdttax[34].Value = 0;
            paramSQLsysdttax[35].Value = 0;
            paramSQLsysdttax[36].Value = 0;
            paramSQLsysdttax[37].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the flags and open status; it makes no SqlInterface call, and the buffer
        /// values and _tableNumber survive.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The whole buffer goes to SqlDeleteRecord, so which row is removed depends on the values
        /// currently loaded; both flags end false whatever happens, while the buffer itself keeps
        /// its values.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref paramSQLsysdttax, this._tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the arguments it lacks and
        /// calls the seven-argument overload directly, so the values written into those locals are
        /// dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
	        int bogus1 = 0; int bogus2 = 0; int bogus3 = 0; int bogus4 = 0; int bogus5 = 0; string bogus6 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref bogus1, ref bogus2, ref bogus3, ref bogus4, ref bogus5, ref bogus6);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
	        int bogus1 = 0; int bogus2 = 0; int bogus3 = 0; int bogus4 = 0; string bogus5 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref bogus1, ref bogus2, ref bogus3, ref bogus4, ref bogus5);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
	        int bogus1 = 0; int bogus2 = 0; int bogus3 = 0; string bogus4 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref bogus1, ref bogus2, ref bogus3, ref bogus4);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
	        int bogus1 = 0; int bogus2 = 0; string bogus3 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref bogus1, ref bogus2, ref bogus3);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
	        int bogus1 = 0; string bogus2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref bogus1, ref bogus2);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string bogus1 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref bogus1);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable get fixed values; only the four row and column
        /// figures come from SqlGetTableStats for the current table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// The file mode is read into a local and discarded, so callers of this overload receive
        /// only the name and open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
	        int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies the stored fields without touching the database, so the result reflects only the
        /// last Open, Find, Close or ZeroFile.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed unchanged to SqlGetRecord, and the buffer goes by
        /// ref, so its current values are what the lookup works from. The boolean result sets
        /// _found and _status, and is also copied to FOUND. _openStatus becomes 3 only on success;
        /// after a failed Find it keeps its earlier value, for example 1 after Open.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            this._found = this.SqlInterface.SqlGetRecord(ref this.paramSQLsysdttax, this._tableNumber, relativeOperator, index);
            this._status = this._found;
            if (this._found) { this._openStatus = 3; }
            FOUND = this._found;
        }

        /// <summary>
        /// Gets the table number used by every later database call, so it must precede Find, Save,
        /// Delete, Reread, FileDef, Contains and Ordinal. _status is set false so Reread will not
        /// query until a Find or Save succeeds; _found is not reset here.
        /// </summary>
        public override void Open()
        {
            this._tableNumber = this.SqlInterface.SqlOpenTable("sysdttax");
            this._fileIsOpen = true;
            this._status = false;
            this._openStatus = 1;
        }

        /// <summary>
        /// Empty override: calling it changes no state and makes no database call.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Queries SqlReread only while _status is true; otherwise _found is left alone and copied
        /// into _status. After Clear both are false and stay false. If _status is false while
        /// _found is still true, as after Open following a successful Find, no query runs and
        /// _status becomes true.
        /// </summary>
        public override void Reread()
        {
            if (this._status)
            {
                this._found = this.SqlInterface.SqlReread(ref this.paramSQLsysdttax, this._tableNumber);
            }
            this._status = this._found;
        }

        /// <summary>
        /// The result of SqlPutRecord drives both flags, so a failed save leaves _status false and
        /// a following Reread will not query the database.
        /// </summary>
        public override void Save()
        {
            this._found = this.SqlInterface.SqlPutRecord(ref this.paramSQLsysdttax, this._tableNumber);
            this._status = this._found;
        }

        /// <summary>
        /// No table number is passed, so the unlock applies to the SqlInterface as a whole rather
        /// than to this table alone.
        /// </summary>
        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Whatever SqlTruncateTable returns, both flags end false, _openStatus returns to 1 as
        /// after Open, and Clear empties the buffer.
        /// </summary>
        public override void ZeroFile()
        {
            this._found = this.SqlInterface.SqlTruncateTable(this._tableNumber);
            this._status = false;
            this._found = false;
            this._openStatus = 1;
            Clear();
        }

        /// <summary>
        /// Passes the buffer to Utilities, which adds the current values to dt; dt is passed by
        /// ref.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLsysdttax);
        }

        /// <summary>
        /// The name lookup goes through SqlInterface.NexusFieldNames for this table number and a
        /// column count of 38, so it depends on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysdttax.Length + this.overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds the table from _fileName and the parameter array, with no database call, so it
        /// can run before Open.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(this._fileName, ref this.paramSQLsysdttax);
        }

        /// <summary>
        /// Reports the outcome of the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return this._found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read from the parameter array alone, not from
        /// SqlInterface, so they work before Open.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref this.paramSQLsysdttax);
        }

        /// <summary>
        /// Uses the same lookup inputs as Contains: NexusFieldNames, the current table number and a
        /// column count of 38.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysdttax.Length + this.overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLsysdttax);
        }

        public int Scale(string ColumnName)
        {
             return Utilities.Scale(ColumnName, ref this.paramSQLsysdttax);
        }

        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return this._tableNumber;
        }
        /// <summary>
        /// The getter converts with Convert.ToInt32, so a value stored through the indexer that
        /// cannot convert, such as the string "abc", makes the read throw.
        /// </summary>
        public Int32 RECNUM
        {
              set { paramSQLsysdttax[0].Value = value; }
              get { return Convert.ToInt32(paramSQLsysdttax[0].Value); }
        }
        /// <summary>
        /// String getters trim trailing spaces, so a stored "AB   " reads back as "AB"; setters
        /// store the value unchanged, and a null stored this way makes the getter throw on
        /// Value.ToString().
        /// </summary>
        public String TRAN_TYPE
        {
              set { paramSQLsysdttax[1].Value = value; }
              get { return paramSQLsysdttax[1].Value.ToString().TrimEnd(); }
        }
        public String CODE
        {
              set { paramSQLsysdttax[2].Value = value; }
              get { return paramSQLsysdttax[2].Value.ToString().TrimEnd(); }
        }
        /// <summary>
        /// Decimal getters pass the stored object through Convert.ToDecimal, so an int 0 written by
        /// Clear reads back as 0m.
        /// </summary>
        public Decimal LINE
        {
              set { paramSQLsysdttax[3].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[3].Value); }
        }
        public Decimal TAX_INDEX_NO
        {
              set { paramSQLsysdttax[4].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[4].Value); }
        }
        public String STATE
        {
              set { paramSQLsysdttax[5].Value = value; }
              get { return paramSQLsysdttax[5].Value.ToString().TrimEnd(); }
        }
        public String SUFFIX
        {
              set { paramSQLsysdttax[6].Value = value; }
              get { return paramSQLsysdttax[6].Value.ToString().TrimEnd(); }
        }
        public Decimal TAX_CODE
        {
              set { paramSQLsysdttax[7].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[7].Value); }
        }
        public String TAX_TYPE
        {
              set { paramSQLsysdttax[8].Value = value; }
              get { return paramSQLsysdttax[8].Value.ToString().TrimEnd(); }
        }
        /// <summary>
        /// The setter enforces the _sqlMinDate floor: DateTime.MinValue, or any date up to and
        /// including _sqlMinDate, is stored as _sqlMinDate; only later dates are kept as given.
        /// </summary>
        public DateTime DATE_RAISED
        {
              set { paramSQLsysdttax[9].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
              get { return Convert.ToDateTime(paramSQLsysdttax[9].Value); }
        }
        public Decimal PERIOD_RAISED
        {
              set { paramSQLsysdttax[10].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[10].Value); }
        }
        public Decimal YEAR_RAISED
        {
              set { paramSQLsysdttax[11].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[11].Value); }
        }
        public String BRANCH
        {
              set { paramSQLsysdttax[12].Value = value; }
              get { return paramSQLsysdttax[12].Value.ToString().TrimEnd(); }
        }
        public String DISSECTION
        {
              set { paramSQLsysdttax[13].Value = value; }
              get { return paramSQLsysdttax[13].Value.ToString().TrimEnd(); }
        }
        public String CREDITOR_DEBTOR
        {
              set { paramSQLsysdttax[14].Value = value; }
              get { return paramSQLsysdttax[14].Value.ToString().TrimEnd(); }
        }
        public String BAS_CODE
        {
              set { paramSQLsysdttax[15].Value = value; }
              get { return paramSQLsysdttax[15].Value.ToString().TrimEnd(); }
        }
        public String BAS_BRANCH
        {
              set { paramSQLsysdttax[16].Value = value; }
              get { return paramSQLsysdttax[16].Value.ToString().TrimEnd(); }
        }
        public String EXPORT_DEBTOR
        {
              set { paramSQLsysdttax[17].Value = value; }
              get { return paramSQLsysdttax[17].Value.ToString().TrimEnd(); }
        }
        public String EXCHANGE_CODE
        {
              set { paramSQLsysdttax[18].Value = value; }
              get { return paramSQLsysdttax[18].Value.ToString().TrimEnd(); }
        }
        /// <summary>
        /// Like the other Decimal columns, this parameter has no precision or scale set in the
        /// constructor.
        /// </summary>
        public Decimal EXCHANGE_RATE
        {
              set { paramSQLsysdttax[19].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[19].Value); }
        }
        public String IN_OUT
        {
              set { paramSQLsysdttax[20].Value = value; }
              get { return paramSQLsysdttax[20].Value.ToString().TrimEnd(); }
        }
        public String POS_NEG
        {
              set { paramSQLsysdttax[21].Value = value; }
              get { return paramSQLsysdttax[21].Value.ToString().TrimEnd(); }
        }
        public String REPORT_TYPE
        {
              set { paramSQLsysdttax[22].Value = value; }
              get { return paramSQLsysdttax[22].Value.ToString().TrimEnd(); }
        }
        public String ADJ_NOTE
        {
              set { paramSQLsysdttax[23].Value = value; }
              get { return paramSQLsysdttax[23].Value.ToString().TrimEnd(); }
        }
        public Decimal RATE_VAL
        {
              set { paramSQLsysdttax[24].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[24].Value); }
        }
        public Decimal PRICE_CODE
        {
              set { paramSQLsysdttax[25].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[25].Value); }
        }
        public Decimal PRICE
        {
              set { paramSQLsysdttax[26].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[26].Value); }
        }
        public Decimal AMOUNT
        {
              set { paramSQLsysdttax[27].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[27].Value); }
        }
        public Decimal NR_AMOUNT
        {
              set { paramSQLsysdttax[28].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[28].Value); }
        }
        public Decimal EX_AMOUNT
        {
              set { paramSQLsysdttax[29].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[29].Value); }
        }
        public Decimal RECOV_RATE_VAL
        {
              set { paramSQLsysdttax[30].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[30].Value); }
        }
        public String AMOUNT_OVERRIDE
        {
              set { paramSQLsysdttax[31].Value = value; }
              get { return paramSQLsysdttax[31].Value.ToString().TrimEnd(); }
        }
        public String QTY_OVERRIDE_F
        {
              set { paramSQLsysdttax[32].Value = value; }
              get { return paramSQLsysdttax[32].Value.ToString().TrimEnd(); }
        }
        public Decimal QTY_OVERRIDE
        {
              set { paramSQLsysdttax[33].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[33].Value); }
        }
        public Decimal PRIVATE_PERCENT
        {
              set { paramSQLsysdttax[34].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[34].Value); }
        }
        public Decimal EDIT_STATUS
        {
              set { paramSQLsysdttax[35].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[35].Value); }
        }
        public Decimal SPARE_NUM_1
        {
              set { paramSQLsysdttax[36].Value = value; }
              get { return Convert.ToDecimal(paramSQLsysdttax[36].Value); }
        }
        /// <summary>
        /// Its parameter holds up to 100 characters, the longest VarChar column defined here.
        /// </summary>
        public String SPARE_STR
        {
              set { paramSQLsysdttax[37].Value = value; }
              get { return paramSQLsysdttax[37].Value.ToString().TrimEnd(); }
        }
        /// <summary>
        /// Positional access to the same 38 columns, with the same conversions and date floor as
        /// the typed properties, so index n and the property defined at parameter n read and write
        /// the same value.
        /// </summary>
        public object this[int index]
        {
              get
              {
                  switch (index)
                  {
                       // Each getter case converts like its matching property: Int32 for 0,
                       // DateTime for 9, Decimal for numeric columns and a trimmed string for text
                       // columns.
                       case 0 : return Convert.ToInt32(paramSQLsysdttax[0].Value); break;
                       case 1 : return paramSQLsysdttax[1].Value.ToString().TrimEnd(); break;
                       case 2 : return paramSQLsysdttax[2].Value.ToString().TrimEnd(); break;
                       case 3 : return Convert.ToDecimal(paramSQLsysdttax[3].Value); break;
                       case 4 : return Convert.ToDecimal(paramSQLsysdttax[4].Value); break;
                       case 5 : return paramSQLsysdttax[5].Value.ToString().TrimEnd(); break;
                       case 6 : return paramSQLsysdttax[6].Value.ToString().TrimEnd(); break;
                       case 7 : return Convert.ToDecimal(paramSQLsysdttax[7].Value); break;
                       case 8 : return paramSQLsysdttax[8].Value.ToString().TrimEnd(); break;
                       // Convert.ToDateTime turns a stored DateTime back into a value type; the
                       // setter's floor means it is never earlier than _sqlMinDate when written
                       // through the setters.
                       case 9 : return Convert.ToDateTime(paramSQLsysdttax[9].Value); break;
                       case 10 : return Convert.ToDecimal(paramSQLsysdttax[10].Value); break;
                       case 11 : return Convert.ToDecimal(paramSQLsysdttax[11].Value); break;
                       case 12 : return paramSQLsysdttax[12].Value.ToString().TrimEnd(); break;
                       case 13 : return paramSQLsysdttax[13].Value.ToString().TrimEnd(); break;
                       case 14 : return paramSQLsysdttax[14].Value.ToString().TrimEnd(); break;
                       case 15 : return paramSQLsysdttax[15].Value.ToString().TrimEnd(); break;
                       case 16 : return paramSQLsysdttax[16].Value.ToString().TrimEnd(); break;
                       case 17 : return paramSQLsysdttax[17].Value.ToString().TrimEnd(); break;
                       case 18 : return paramSQLsysdttax[18].Value.ToString().TrimEnd(); break;
                       case 19 : return Convert.ToDecimal(paramSQLsysdttax[19].Value); break;
                       case 20 : return paramSQLsysdttax[20].Value.ToString().TrimEnd(); break;
                       case 21 : return paramSQLsysdttax[21].Value.ToString().TrimEnd(); break;
                       case 22 : return paramSQLsysdttax[22].Value.ToString().TrimEnd(); break;
                       case 23 : return paramSQLsysdttax[23].Value.ToString().TrimEnd(); break;
                       case 24 : return Convert.ToDecimal(paramSQLsysdttax[24].Value); break;
                       case 25 : return Convert.ToDecimal(paramSQLsysdttax[25].Value); break;
                       case 26 : return Convert.ToDecimal(paramSQLsysdttax[26].Value); break;
                       case 27 : return Convert.ToDecimal(paramSQLsysdttax[27].Value); break;
                       case 28 : return Convert.ToDecimal(paramSQLsysdttax[28].Value); break;
                       case 29 : return Convert.ToDecimal(paramSQLsysdttax[29].Value); break;
                       case 30 : return Convert.ToDecimal(paramSQLsysdttax[30].Value); break;
                       case 31 : return paramSQLsysdttax[31].Value.ToString().TrimEnd(); break;
                       case 32 : return paramSQLsysdttax[32].Value.ToString().TrimEnd(); break;
                       case 33 : return Convert.ToDecimal(paramSQLsysdttax[33].Value); break;
                       case 34 : return Convert.ToDecimal(paramSQLsysdttax[34].Value); break;
                       case 35 : return Convert.ToDecimal(paramSQLsysdttax[35].Value); break;
                       case 36 : return Convert.ToDecimal(paramSQLsysdttax[36].Value); break;
                       case 37 : return paramSQLsysdttax[37].Value.ToString().TrimEnd(); break;
                       // Any index outside 0 to 37, such as -1 or 38, returns an empty string
                       // instead of throwing.
                       default: return string.Empty;
                  }
              }
              // The setter stores values without conversion, except for column 9, so a wrong type
              // is only noticed when it is read back or sent to the database; indexes outside 0 to
              // 37 are ignored.
              set
              {
                  switch (index)
                  {
                       case 0 : paramSQLsysdttax[0].Value = value; break;
                       case 1 : paramSQLsysdttax[1].Value = value; break;
                       case 2 : paramSQLsysdttax[2].Value = value; break;
                       case 3 : paramSQLsysdttax[3].Value = value; break;
                       case 4 : paramSQLsysdttax[4].Value = value; break;
                       case 5 : paramSQLsysdttax[5].Value = value; break;
                       case 6 : paramSQLsysdttax[6].Value = value; break;
                       case 7 : paramSQLsysdttax[7].Value = value; break;
                       case 8 : paramSQLsysdttax[8].Value = value; break;
                       // Convert.ToDateTime of null yields DateTime.MinValue, so setting index 9
                       // to null stores _sqlMinDate; a non-date string throws before anything is
                       // stored.
                       case 9 : paramSQLsysdttax[9].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                       case 10 : paramSQLsysdttax[10].Value = value; break;
                       case 11 : paramSQLsysdttax[11].Value = value; break;
                       case 12 : paramSQLsysdttax[12].Value = value; break;
                       case 13 : paramSQLsysdttax[13].Value = value; break;
                       case 14 : paramSQLsysdttax[14].Value = value; break;
                       case 15 : paramSQLsysdttax[15].Value = value; break;
                       case 16 : paramSQLsysdttax[16].Value = value; break;
                       case 17 : paramSQLsysdttax[17].Value = value; break;
                       case 18 : paramSQLsysdttax[18].Value = value; break;
                       case 19 : paramSQLsysdttax[19].Value = value; break;
                       case 20 : paramSQLsysdttax[20].Value = value; break;
                       case 21 : paramSQLsysdttax[21].Value = value; break;
                       case 22 : paramSQLsysdttax[22].Value = value; break;
                       case 23 : paramSQLsysdttax[23].Value = value; break;
                       case 24 : paramSQLsysdttax[24].Value = value; break;
                       case 25 : paramSQLsysdttax[25].Value = value; break;
                       case 26 : paramSQLsysdttax[26].Value = value; break;
                       case 27 : paramSQLsysdttax[27].Value = value; break;
                       case 28 : paramSQLsysdttax[28].Value = value; break;
                       case 29 : paramSQLsysdttax[29].Value = value; break;
                       case 30 : paramSQLsysdttax[30].Value = value; break;
                       case 31 : paramSQLsysdttax[31].Value = value; break;
                       case 32 : paramSQLsysdttax[32].Value = value; break;
                       case 33 : paramSQLsysdttax[33].Value = value; break;
                       case 34 : paramSQLsysdttax[34].Value = value; break;
                       case 35 : paramSQLsysdttax[35].Value = value; break;
                       case 36 : paramSQLsysdttax[36].Value = value; break;
                       // Last column; this case list must stay in step with the 38 entries of the
                       // parameter array.
                       case 37 : paramSQLsysdttax[37].Value = value; break;
                  }
              }
          }
    }
}
