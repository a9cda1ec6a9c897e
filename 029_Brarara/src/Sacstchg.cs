/*
 * Holds one row of the sacstchg table in a fixed array of 30 SqlParameters. That array is both the
 * record buffer that the typed properties and the indexer read and write, and the argument passed
 * by reference to every SqlInterface record call. Open gets a table number from SqlInterface, and
 * Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass that number back,
 * so they depend on Open having run first. Find, Save and Reread take their success from the
 * interface's boolean result into _found and _status, while Clear, Delete, Close and ZeroFile
 * reset those flags. The indexer exposes 31 positions because position 3 is a composite of
 * warehouse and stock code, so every position above 3 maps to the array slot one lower.
 */
using System;

namespace Brarara
{
    /// <summary>
    /// Table wrapper built on AbstractTable whose record lives entirely in paramSQLsacstchg; the
    /// private flags track open state and whether the last find, save or reread succeeded.
    /// </summary>
    public class Sacstchg : AbstractTable
    {
        // reference to utilities SQL interface
        internal SqlInterface SqlInterface;

        // local flag to indicate table open
        internal bool _fileIsOpen;

        // local flag to save the found state
        internal bool _found;

        // local flag to save the status of the last transaction
        internal bool _status;

        // local number of table instance
        internal int _tableNumber;

        // local variable storing the auto increment file mode
        internal int _fileMode;

        // local variable storing the open mode of the file
        internal int _openStatus;

        // local variable storing the file name for the table
        internal string _fileName = "sacstchg";

        // local variable storing the base date (date given to dates that have no assigned value)
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");

        // local variable storing the minimum date
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

        // local utilities class
        internal Utilities Utilities = new Utilities();

        // setup a sql parameter storage array for the table
        internal System.Data.SqlClient.SqlParameter[] paramSQLsacstchg = new System.Data.SqlClient.SqlParameter[30];

        // field numbers on calling dll's field name array
        internal int[] overlapFieldNumbers = {3};

        /// <summary>
        /// Keeps the shared SqlInterface reference and builds the parameters in column order; the
        /// array position given here is the slot every property reads and the indexer reaches one
        /// position higher for slots 3 and up, so reordering these lines breaks both. Clear is then
        /// called so every Value is non-null before any getter runs.
        /// </summary>
        public Sacstchg(ref SqlInterface SQLInt)
        {
            // save a reference to the utilities SQL interface
            SqlInterface = SQLInt;

            // create the parameters for the table insert/update
            paramSQLsacstchg[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // Width 5 here is the same width WH_AND_CODE pads and cuts the warehouse part to.
            paramSQLsacstchg[1] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            // Width 25 here is the same width WH_AND_CODE pads and cuts the stock code part to.
            paramSQLsacstchg[2] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            // The only date column; Clear sets it to _baseDate and the DATE setter and indexer
            // position 4 raise anything not after _sqlMinDate to that minimum.
            paramSQLsacstchg[3] = new System.Data.SqlClient.SqlParameter("@DATE", System.Data.SqlDbType.DateTime);
            // Decimal parameters here and below are created without explicit precision or scale,
            // which is what Precision and Scale later read from this array.
            paramSQLsacstchg[4] = new System.Data.SqlClient.SqlParameter("@HOUR", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[5] = new System.Data.SqlClient.SqlParameter("@MIN", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[6] = new System.Data.SqlClient.SqlParameter("@SEC", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[7] = new System.Data.SqlClient.SqlParameter("@PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[8] = new System.Data.SqlClient.SqlParameter("@YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[9] = new System.Data.SqlClient.SqlParameter("@OPERATOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLsacstchg[10] = new System.Data.SqlClient.SqlParameter("@AVG_OLD", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[11] = new System.Data.SqlClient.SqlParameter("@AVG_NEW", System.Data.SqlDbType.Decimal);
            // The single-character VarChar columns hold flag values as strings, and their setters
            // do not enforce the one-character size.
            paramSQLsacstchg[12] = new System.Data.SqlClient.SqlParameter("@AVG_CHANGED", System.Data.SqlDbType.VarChar, 1);
            paramSQLsacstchg[13] = new System.Data.SqlClient.SqlParameter("@LST_OLD", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[14] = new System.Data.SqlClient.SqlParameter("@LST_NEW", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[15] = new System.Data.SqlClient.SqlParameter("@LST_CHANGED", System.Data.SqlDbType.VarChar, 1);
            paramSQLsacstchg[16] = new System.Data.SqlClient.SqlParameter("@TRAN_TYPE", System.Data.SqlDbType.VarChar, 2);
            paramSQLsacstchg[17] = new System.Data.SqlClient.SqlParameter("@TRAN_REV", System.Data.SqlDbType.VarChar, 1);
            paramSQLsacstchg[18] = new System.Data.SqlClient.SqlParameter("@CHG_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsacstchg[19] = new System.Data.SqlClient.SqlParameter("@TRAN_NO", System.Data.SqlDbType.VarChar, 25);
            paramSQLsacstchg[20] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[21] = new System.Data.SqlClient.SqlParameter("@ON_HAND", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[22] = new System.Data.SqlClient.SqlParameter("@QUANTITY", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[23] = new System.Data.SqlClient.SqlParameter("@COST", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[24] = new System.Data.SqlClient.SqlParameter("@RECEIPT_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLsacstchg[25] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[26] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[27] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[28] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsacstchg[29] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // clear the record buffer
            Clear();
        }

        /// <summary>
        /// Resets the buffer to typed empty values, with 0 for numeric slots, string.Empty for
        /// VarChar slots and _baseDate for the date. This keeps the string getters, which call
        /// Value.ToString(), from meeting a null. The table number, _fileIsOpen and _openStatus are
        /// left alone, so a cleared buffer is still tied to the open table.
        /// </summary>
        public override void Clear()
        {
            // blank the contents of the param array
            paramSQLsacstchg[0].Value = 0;
            paramSQLsacstchg[1].Value = string.Empty;
            paramSQLsacstchg[2].Value = string.Empty;
            // 1900-01-01 is later than _sqlMinDate, so this blank date survives the DATE setter's
            // clamp unchanged if written back through it.
            paramSQLsacstchg[3].Value = _baseDate;
            paramSQLsacstchg[4].Value = 0;
            paramSQLsacstchg[5].Value = 0;
            paramSQLsacstchg[6].Value = 0;
            paramSQLsacstchg[7].Value = 0;
            paramSQLsacstchg[8].Value = 0;
            paramSQLsacstchg[9].Value = string.Empty;
            paramSQLsacstchg[10].Value = 0;
            paramSQLsacstchg[11].Value = 0;
            paramSQLsacstchg[12].Value = string.Empty;
            paramSQLsacstchg[13].Value = 0;
            paramSQLsacstchg[14].Value = 0;
            paramSQLsacstchg[15].Value = string.Empty;
            paramSQLsacstchg[16].Value = string.Empty;
            paramSQLsacstchg[17].Value = string.Empty;
            paramSQLsacstchg[18].Value = string.Empty;
            paramSQLsacstchg[19].Value = string.Empty;
            paramSQLsacstchg[20].Value = 0;
            paramSQLsacstchg[21].Value = 0;
            paramSQLsacstchg[22].Value = 0;
            paramSQLsacstchg[23].Value = 0;
            paramSQLsacstchg[24].Value = string.Empty;
            paramSQLsacstchg[25].Value = 0;
            paramSQLsacstchg[26].Value = 0;
            paramSQLsacstchg[27].Value = 0;
            paramSQLsacstchg[28].Value = 0;
            paramSQLsacstchg[29].Value = string.Empty;

            // set local flags
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only local state is reset; no SqlInterface call is made and _tableNumber and the buffer
        /// keep their values, so FileStat afterwards reports open status 0 but TableNumber still
        /// returns the old number.
        /// </summary>
        public override void Close()
        {
            // set local flags
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The whole buffer goes to the interface together with the table number, so the buffer
        /// must still hold the row to remove.
        /// </summary>
        public override void Delete()
        {
            // call sql interface delete function
            SqlInterface.SqlDeleteRecord(ref paramSQLsacstchg, _tableNumber);

            // set local flags
            _status = false;
            _found = false;
        }

        /// <summary>
        /// This and the following shorter FileDef overloads supply throwaway locals for the values
        /// the caller did not ask for and forward to the seven-parameter version, so only the
        /// caller's own ref arguments receive results.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // local variables for unused parameters
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            // call full version of fileDef sub
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards with local placeholders for columns, row length, flags, version and compression
        /// table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // local variables for unused parameters
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            // call full version of fileDef sub
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards with local placeholders for row length, flags, version and compression table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // local variables for unused parameters
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            // call full version of fileDef sub
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards with local placeholders for flags, version and compression table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // local variables for unused parameters
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            // call full version of fileDef sub
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards with local placeholders for version and compression table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // local variables for unused parameters
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            // call full version of fileDef sub
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards with a local placeholder for the compression table only.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // local variables for unused parameters
            string CompressionTable = string.Empty;

            // call full version of fileDef sub
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed values set here whatever the caller
        /// passed in. Only the row count, maximum rows, column count and row length come from
        /// SqlGetTableStats for the current table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;          // file flags
            FileVersion = 1;    // file version
            CompressionTable = string.Empty;

            // make long winded call to the sql interface function
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Shorter form that discards the file mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // local unused parameters
            int FileMode = 0;

            // call verbose overload function
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// _openStatus reads 0 initially or after Close, 1 after Open or ZeroFile, and 3 after a
        /// successful Find; _fileMode is not assigned anywhere in this class, so it reads as 0
        /// unless set from outside.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // return the file name, the open status and the file mode
            Filename = _fileName;
			// Returns the open status as last set by Open, Find, ZeroFile or Close.
			OpenStatus = _openStatus;
			FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go straight to SqlGetRecord along with the buffer by
        /// reference; this method does not interpret them.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // use sql interface function to find the correct record
            _found = SqlInterface.SqlGetRecord(ref paramSQLsacstchg, _tableNumber, relativeOperator, index);

            // set open status to 3 if record found
            if (_found) _openStatus = 3;

            // set local flags
            _status = _found;

            // return found status
            FOUND = _found;
        }

        /// <summary>
        /// The table name is the same literal as _fileName; the returned number is stored for every
        /// later call. The buffer is not cleared and _found is not reset here.
        /// </summary>
        public override void Open()
        {
            // call the sql interface function to open the table
            _tableNumber = SqlInterface.SqlOpenTable("sacstchg");

            // set local flags
            _fileIsOpen = true;
            _status = false;
            // An open status of 1 marks the table as open but not yet positioned by a find.
            _openStatus = 1;
        }

        /// <summary>
        /// Kept only to satisfy the abstract member; calling it has no effect.
        /// </summary>
        public override void Relate()
        {
            //! legacy function - leave blank
        }

        /// <summary>
        /// When _status is false the interface is not called and _status simply takes the existing
        /// _found. For example, a successful Find followed by Open leaves _status false and _found
        /// true, so Reread skips the call and then sets _status back to true.
        /// </summary>
        public override void Reread()
        {
            // reread the current record only if the last transaction was successful
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsacstchg, _tableNumber);

            // set local flags
            _status = _found;
        }

        /// <summary>
        /// The put result becomes both _found and _status, so after a successful save Found()
        /// returns true and Reread is enabled for the row just written.
        /// </summary>
        public override void Save()
        {
            // call the sql interface putrecord function
            _found = SqlInterface.SqlPutRecord(ref paramSQLsacstchg, _tableNumber);

            // set local flags
            _status = _found;
        }

        /// <summary>
        /// No table number is passed, so this unlock is not tied to this table instance.
        /// </summary>
        public override void Unlock()
        {
            // call the sql interface unlock function
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// The truncate result is not passed on to the caller; the flags and buffer are reset
        /// afterwards in every case, leaving the same state as straight after Open.
        /// </summary>
        public override void ZeroFile()
        {
            // call the sql interace truncate function
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            // set local flags
            _status = false;
            _found = false;
            _openStatus = 1;

            // clear the record buffer
            Clear();
        }

        /// <summary>
        /// Appends the current buffer as a row via Utilities; the same parameter array drives
        /// CreateDataTable, so columns line up when both are used on this instance.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // call the utilities add record to data table function
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsacstchg);
        }

        /// <summary>
        /// The count passed is 30 parameters plus 1 overlap field, giving 31, which matches indexer
        /// positions 0 to 30 including the WH_AND_CODE composite at 3.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            // return the utilities contains function
            // note paramSQL.length will not include the mixed date time
            // fields, therefore the mixed date time override fields are added on at the end
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsacstchg.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Builds the table shape from _fileName and the parameter array, so it covers the 30
        /// stored columns and not the composite position.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            // return the utilities create data table function
            return Utilities.CreateDataTable(_fileName, ref paramSQLsacstchg);
        }

        /// <summary>
        /// Reports the outcome of the last Find, Save or Reread, or false after Clear, Delete,
        /// Close or ZeroFile.
        /// </summary>
        public bool Found()
        {
            // return the Found local flag
            return _found;
        }

        /// <summary>
        /// Looks up the column in the parameter array alone, so the composite field is not among
        /// the names it can match.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            // return the utilities max length function
            return Utilities.MaxLength(ColumnName, ref paramSQLsacstchg);
        }

        /// <summary>
        /// Uses the same 31-position count as Contains, so the ordinal it returns is in the
        /// indexer's numbering rather than the array's.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            // return the utilities ordinal function
            // note paramSQL.length will not include the mixed date time
            // fields, therefore the mixed date time override fields are added on at the end
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsacstchg.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Read from the parameter array's metadata for the named column.
        /// </summary>
        public int Precision(string ColumnName)
        {
            // return the utilities precision function
            return Utilities.Precision(ColumnName, ref paramSQLsacstchg);
        }

        /// <summary>
        /// Read from the parameter array's metadata for the named column.
        /// </summary>
        public int Scale(string ColumnName)
        {
            // return the utilities scale function
            return Utilities.Scale(ColumnName, ref paramSQLsacstchg);
        }

        /// <summary>
        /// Returns 0 until Open has stored the number the interface handed back.
        /// </summary>
        public int TableNumber()
        {
            // return the local table number
            return _tableNumber;
        }

        public int RECNUM
        {
            // Convert.ToInt32 turns the 0 set by Clear, or any stored numeric, into an int.
            get { return System.Convert.ToInt32(paramSQLsacstchg[0].Value); }
            set { paramSQLsacstchg[0].Value = value; }
        }

        public string WAREHOUSE
        {
            // String getters trim trailing white space, because TrimEnd(null) trims white-space
            // characters; a null Value would throw here because ToString is called on it.
            get { return paramSQLsacstchg[1].Value.ToString().TrimEnd(null); }
            // Stored as given with no check against the five-character parameter size.
            set { paramSQLsacstchg[1].Value = value; }
        }

        public string STOCK_CODE
        {
            get { return paramSQLsacstchg[2].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[2].Value = value; }
        }

        /// <summary>
        /// Combined key of a fixed five-character warehouse followed by the stock code. For
        /// example, with WAREHOUSE "AB" and STOCK_CODE "X1" the getter returns "AB   X1", and with
        /// an empty warehouse the result starts with five spaces.
        /// </summary>
        public string WH_AND_CODE
        {
            get
            {
                // return the combined padded string for warehouse and stock code
                // note that the substring commands should in fact not be needed but
                // are included to safeguard against failing due to unforseen issues
                // with overly long strings being passed into the fields
                return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(null);
            }
            // The incoming value is padded to 30 characters and split into characters 0 to 4 for
            // WAREHOUSE and 5 to 29 for STOCK_CODE. Both old values are discarded, because Remove
            // drops all of the padded old text. Anything past character 30 is lost, and a null
            // value throws on ToString.
            set
            {
                // write the value to the two fields
                // note that the substring and setting in this way
                // will effectively do this job
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Setting "AB   X1" stores "AB   " and "X1" padded to 25 characters, which the
                // getters then trim back to "AB" and "X1".
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        public DateTime DATE
        {
            get { return System.Convert.ToDateTime(paramSQLsacstchg[3].Value); }
            // The comparison is strict, so any date up to and including 1753-01-01 00:00, such as
            // DateTime.MinValue, is stored as _sqlMinDate.
            set { paramSQLsacstchg[3].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        /// <summary>
        /// Numeric setters store the value as given with no range or scale check; getters convert
        /// back with Convert.ToDecimal, so a value stored through the indexer as another numeric
        /// type still reads as decimal.
        /// </summary>
        public decimal HOUR
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[4].Value); }
            set { paramSQLsacstchg[4].Value = value; }
        }

        public decimal MIN
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[5].Value); }
            set { paramSQLsacstchg[5].Value = value; }
        }

        public decimal SEC
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[6].Value); }
            set { paramSQLsacstchg[6].Value = value; }
        }

        public decimal PERIOD
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[7].Value); }
            set { paramSQLsacstchg[7].Value = value; }
        }

        public decimal YEAR
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[8].Value); }
            set { paramSQLsacstchg[8].Value = value; }
        }

        public string OPERATOR
        {
            // Trailing spaces are trimmed on read, so a value padded to the column width reads
            // back shorter than it was stored.
            get { return paramSQLsacstchg[9].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[9].Value = value; }
        }

        public decimal AVG_OLD
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[10].Value); }
            set { paramSQLsacstchg[10].Value = value; }
        }

        public decimal AVG_NEW
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[11].Value); }
            set { paramSQLsacstchg[11].Value = value; }
        }

        public string AVG_CHANGED
        {
            // An empty string from Clear reads back as empty, so this flag has no default
            // character.
            get { return paramSQLsacstchg[12].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[12].Value = value; }
        }

        public decimal LST_OLD
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[13].Value); }
            set { paramSQLsacstchg[13].Value = value; }
        }

        public decimal LST_NEW
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[14].Value); }
            set { paramSQLsacstchg[14].Value = value; }
        }

        public string LST_CHANGED
        {
            get { return paramSQLsacstchg[15].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[15].Value = value; }
        }

        public string TRAN_TYPE
        {
            get { return paramSQLsacstchg[16].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[16].Value = value; }
        }

        public string TRAN_REV
        {
            get { return paramSQLsacstchg[17].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[17].Value = value; }
        }

        public string CHG_TYPE
        {
            get { return paramSQLsacstchg[18].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[18].Value = value; }
        }

        public string TRAN_NO
        {
            // Stored as given; the 25-character size is not enforced by this setter.
            get { return paramSQLsacstchg[19].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[19].Value = value; }
        }

        public decimal LINE_NO
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[20].Value); }
            set { paramSQLsacstchg[20].Value = value; }
        }

        public decimal ON_HAND
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[21].Value); }
            set { paramSQLsacstchg[21].Value = value; }
        }

        public decimal QUANTITY
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[22].Value); }
            set { paramSQLsacstchg[22].Value = value; }
        }

        public decimal COST
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[23].Value); }
            set { paramSQLsacstchg[23].Value = value; }
        }

        public string RECEIPT_NO
        {
            get { return paramSQLsacstchg[24].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[24].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[25].Value); }
            set { paramSQLsacstchg[25].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[26].Value); }
            set { paramSQLsacstchg[26].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[27].Value); }
            set { paramSQLsacstchg[27].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return System.Convert.ToDecimal(paramSQLsacstchg[28].Value); }
            set { paramSQLsacstchg[28].Value = value; }
        }

        public string SPARE_STR
        {
            // Last stored column; the setter does not cut the string to the 100-character size.
            get { return paramSQLsacstchg[29].Value.ToString().TrimEnd(null); }
            set { paramSQLsacstchg[29].Value = value; }
        }

        /// <summary>
        /// Positional access in the numbering used by Contains and Ordinal. Positions 0 to 2 map to
        /// slots 0 to 2, position 3 is the warehouse and stock code composite, and positions 4 to
        /// 30 map to slot index minus one; for example, position 10 reads slot 9, OPERATOR.
        /// </summary>
        public object this[int index]
        {
            // Each case applies the same conversion and trimming as the matching typed property.
            get
            {
                // return a specific field
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(paramSQLsacstchg[0].Value);

                    case 1:
                        return paramSQLsacstchg[1].Value.ToString().TrimEnd(null);

                    case 2:
                        return paramSQLsacstchg[2].Value.ToString().TrimEnd(null);

                    case 3:
                        // Same expression as the WH_AND_CODE getter; both need changing together
                        // if the widths change.
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(null);

                    case 4:
                        // Position 4 is the date column held in slot 3, the first shifted
                        // position.
                        return System.Convert.ToDateTime(paramSQLsacstchg[3].Value);

                    case 5:
                        return System.Convert.ToDecimal(paramSQLsacstchg[4].Value);

                    case 6:
                        return System.Convert.ToDecimal(paramSQLsacstchg[5].Value);

                    case 7:
                        return System.Convert.ToDecimal(paramSQLsacstchg[6].Value);

                    case 8:
                        return System.Convert.ToDecimal(paramSQLsacstchg[7].Value);

                    case 9:
                        return System.Convert.ToDecimal(paramSQLsacstchg[8].Value);

                    case 10:
                        return paramSQLsacstchg[9].Value.ToString().TrimEnd(null);

                    case 11:
                        return System.Convert.ToDecimal(paramSQLsacstchg[10].Value);

                    case 12:
                        return System.Convert.ToDecimal(paramSQLsacstchg[11].Value);

                    case 13:
                        return paramSQLsacstchg[12].Value.ToString().TrimEnd(null);

                    case 14:
                        return System.Convert.ToDecimal(paramSQLsacstchg[13].Value);

                    case 15:
                        return System.Convert.ToDecimal(paramSQLsacstchg[14].Value);

                    case 16:
                        return paramSQLsacstchg[15].Value.ToString().TrimEnd(null);

                    case 17:
                        return paramSQLsacstchg[16].Value.ToString().TrimEnd(null);

                    case 18:
                        return paramSQLsacstchg[17].Value.ToString().TrimEnd(null);

                    case 19:
                        return paramSQLsacstchg[18].Value.ToString().TrimEnd(null);

                    case 20:
                        return paramSQLsacstchg[19].Value.ToString().TrimEnd(null);

                    case 21:
                        return System.Convert.ToDecimal(paramSQLsacstchg[20].Value);

                    case 22:
                        return System.Convert.ToDecimal(paramSQLsacstchg[21].Value);

                    case 23:
                        return System.Convert.ToDecimal(paramSQLsacstchg[22].Value);

                    case 24:
                        return System.Convert.ToDecimal(paramSQLsacstchg[23].Value);

                    case 25:
                        return paramSQLsacstchg[24].Value.ToString().TrimEnd(null);

                    case 26:
                        return System.Convert.ToDecimal(paramSQLsacstchg[25].Value);

                    case 27:
                        return System.Convert.ToDecimal(paramSQLsacstchg[26].Value);

                    case 28:
                        return System.Convert.ToDecimal(paramSQLsacstchg[27].Value);

                    case 29:
                        return System.Convert.ToDecimal(paramSQLsacstchg[28].Value);

                    case 30:
                        return paramSQLsacstchg[29].Value.ToString().TrimEnd(null);
                }
                // Any position outside 0 to 30, such as -1 or 31, returns an empty string instead
                // of throwing.
                return string.Empty;
            }
            // Values are stored as the object given, without the typed conversion the properties
            // apply, so an incompatible value only fails later when a getter's Convert call reads
            // it.
            set
            {
                // write a specific field
                switch (index)
                {
                    case 0:
                        // No conversion to int is done here; the getter's Convert.ToInt32 handles
                        // whatever was stored.
                        paramSQLsacstchg[0].Value = value;
                        break;

                    case 1:
                        paramSQLsacstchg[1].Value = value;
                        break;

                    case 2:
                        paramSQLsacstchg[2].Value = value;
                        break;

                    case 3:
                        // note that the substring and setting in this way
                        // will effectively do this job
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;

                    case 4:
                        // The object is converted only for the comparison, so a date string later
                        // than the minimum is stored as that string and converted again on each
                        // read.
                        paramSQLsacstchg[3].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;

                    case 5:
                        // From here on, each position writes the slot one lower than its number.
                        paramSQLsacstchg[4].Value = value;
                        break;

                    case 6:
                        paramSQLsacstchg[5].Value = value;
                        break;

                    case 7:
                        paramSQLsacstchg[6].Value = value;
                        break;

                    case 8:
                        paramSQLsacstchg[7].Value = value;
                        break;

                    case 9:
                        paramSQLsacstchg[8].Value = value;
                        break;

                    case 10:
                        paramSQLsacstchg[9].Value = value;
                        break;

                    case 11:
                        paramSQLsacstchg[10].Value = value;
                        break;

                    case 12:
                        paramSQLsacstchg[11].Value = value;
                        break;

                    case 13:
                        paramSQLsacstchg[12].Value = value;
                        break;

                    case 14:
                        paramSQLsacstchg[13].Value = value;
                        break;

                    case 15:
                        paramSQLsacstchg[14].Value = value;
                        break;

                    case 16:
                        paramSQLsacstchg[15].Value = value;
                        break;

                    case 17:
                        paramSQLsacstchg[16].Value = value;
                        break;

                    case 18:
                        paramSQLsacstchg[17].Value = value;
                        break;

                    case 19:
                        paramSQLsacstchg[18].Value = value;
                        break;

                    case 20:
                        paramSQLsacstchg[19].Value = value;
                        break;

                    case 21:
                        paramSQLsacstchg[20].Value = value;
                        break;

                    case 22:
                        paramSQLsacstchg[21].Value = value;
                        break;

                    case 23:
                        paramSQLsacstchg[22].Value = value;
                        break;

                    case 24:
                        paramSQLsacstchg[23].Value = value;
                        break;

                    case 25:
                        paramSQLsacstchg[24].Value = value;
                        break;

                    case 26:
                        paramSQLsacstchg[25].Value = value;
                        break;

                    case 27:
                        paramSQLsacstchg[26].Value = value;
                        break;

                    case 28:
                        paramSQLsacstchg[27].Value = value;
                        break;

                    case 29:
                        paramSQLsacstchg[28].Value = value;
                        break;

                    case 30:
                        // Position 30 is the last one and writes slot 29, SPARE_STR; higher
                        // positions fall through the switch and change nothing.
                        paramSQLsacstchg[29].Value = value;
                        break;
                }
            }
        }
    }
}
