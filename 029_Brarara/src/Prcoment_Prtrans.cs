/*
 * Each class keeps one current record of a SQL table as an array of SqlParameter objects, one per
 * column, and passes that array by reference to SqlInterface to find, save, reread and delete
 * rows. Open gets a table number from SqlInterface, and every later table call passes it back, so
 * Open must come first. The typed properties and the integer indexer read and write the parameter
 * values directly, trimming trailing spaces from text and raising early dates to a lower bound.
 * The _found and _status flags record whether the last find, save or reread succeeded, and Reread
 * only goes to the database while _status is true.
 */
using System;

namespace Brarara
{
    //         FIELD      NAME         TYPE   SIZE
    //          1            RECNUM        S     4
    //          2            EMPLOYEE      C    10
    //          3            DATE          D     8
    //          4            LINE_NO       +     8
    //          5            COMMENT       C    65
    //          6            EDIT_STATUS   N     2
    //          7            SPARE_STR     C   100

    public class Prcoment : AbstractTable
    {
        #region Variables
        /// <summary>
        /// Shared database interface passed in by the constructor; record reads and writes, table
        /// stats, unlocking and the column-name lookups all go through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        // bool Variables
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it, and Clear, Close, Delete
        /// and ZeroFile set it back to false.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Gate for Reread: true only after a successful Find, Save or Reread, and set false by
        /// Clear, Close, Delete, Open and ZeroFile.
        /// </summary>
        internal bool _status = false;
        // int Variables
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat as the file mode; nothing in this class assigns it, so it keeps the
        /// int default of 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Open state reported by FileStat: 0 at start and after Close, 1 after Open or ZeroFile, 3
        /// after a Find that succeeds.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Helper that builds DataTables and looks up column metadata from this record's parameter
        /// array.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        // Parameter Array
        internal System.Data.SqlClient.SqlParameter[] paramSQLprcoment = new System.Data.SqlClient.SqlParameter[7];

        // DateTime Variables
        internal System.DateTime _baseDate = Convert.ToDateTime(@"1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for stored dates: the DATE setter and indexer slot 2 replace any date not
        /// later than this with this value, because SQL Server datetime cannot hold dates before
        /// 1753.
        /// </summary>
        internal System.DateTime _sqlMinDate = Convert.ToDateTime(@"1753-01-01 00:00:00");

        // String Table File Name Variables
        internal string _fileName = @"prcoment";

        // Overlap Index Array
        internal int[] overlapFieldNumbers = new int[0];
        #endregion

        /// <summary>
        /// The parameters are built in the order of the field table above, so an array position is
        /// also the indexer index (RECNUM 0 to SPARE_STR 6). Clear runs last so every Value is
        /// non-null before a getter calls ToString on it.
        /// </summary>
        public Prcoment(ref SqlInterface SQLInt)
        {
            // Stores the caller's interface; every table call made by this object goes through it.
            SqlInterface = SQLInt;
            this.paramSQLprcoment[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            this.paramSQLprcoment[1] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLprcoment[2] = new System.Data.SqlClient.SqlParameter("@DATE", System.Data.SqlDbType.DateTime);
            // LINE_NO and EDIT_STATUS are Decimal parameters created without precision or scale
            // here.
            this.paramSQLprcoment[3] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            this.paramSQLprcoment[4] = new System.Data.SqlClient.SqlParameter("@COMMENT", System.Data.SqlDbType.VarChar, 65);
            this.paramSQLprcoment[5] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            this.paramSQLprcoment[6] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Without this call the Values are still null, and the text getters would throw when
            // they call ToString.
            Clear();
        }

        #region Exposed Abstract Methods
        /// <summary>
        /// Resets the buffer to empty values (numbers 0, text empty, date _baseDate) and clears
        /// both flags, so a Reread right after Clear does nothing until the next successful Find or
        /// Save.
        /// </summary>
        public override void Clear()
        {
            this.paramSQLprcoment[0].Value = 0;
            this.paramSQLprcoment[1].Value = string.Empty;
            // _baseDate is stored directly rather than through the DATE setter; it falls after
            // _sqlMinDate, so it would not have been raised in any case.
            this.paramSQLprcoment[2].Value = _baseDate;
            this.paramSQLprcoment[3].Value = 0;
            this.paramSQLprcoment[4].Value = string.Empty;
            this.paramSQLprcoment[5].Value = 0;
            this.paramSQLprcoment[6].Value = string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state: the table number and the buffer contents are kept, and
        /// SqlInterface is not called.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole current buffer to SqlDeleteRecord for this table, then clears both
        /// flags whatever the delete did, so Reread stays idle until the next Find or Save.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref this.paramSQLprcoment, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// This overload and the five after it fill the arguments they lack with throwaway locals
        /// and forward to the seven-argument form, so callers get back only the values they pass by
        /// reference.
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

        /// <summary>
        /// Same forwarding as above, with the maximum row count also returned to the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards as above and also returns the column count.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards as above and also returns the row length.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards as above; Flags comes back as 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards as above; FileVersion comes back as 1.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed values whatever is passed in. The four
        /// counts come from SqlGetTableStats for _tableNumber, which is 0 until Open has run.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a throwaway FileMode, so only the name and open state reach the caller.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies the table name, the open state (0, 1 or 3) and the file mode to the caller's
        /// variables.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go unchanged to SqlGetRecord, which receives the parameter
        /// buffer by reference. A successful find fills the buffer and sets both flags, while a
        /// failed one clears both flags and leaves _openStatus as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref this.paramSQLprcoment, _tableNumber, relativeOperator, index);
            _status = _found;

            // Only success moves the open state to 3; it stays 3 until Open, Close or ZeroFile
            // sets it again.
            if (_found)
                _openStatus = 3;

            // The caller's flag gets the same value that Found() returns afterwards.
            FOUND = _found;
        }

        public override void Open()
        {
            // The table number returned here is kept for every later call, so calling Open again
            // replaces it with a new one.
            _tableNumber = SqlInterface.SqlOpenTable(@"prcoment");
            _fileIsOpen = true;
            // _found is not reset here. If a Find succeeded before this Open, a later Reread skips
            // the database and sets _status back to true.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty: calling Relate changes nothing and makes no database call.
        /// </summary>
        public override void Relate()
        {

        }

        /// <summary>
        /// While _status is true, SqlReread refreshes the buffer and decides both flags. Otherwise
        /// the buffer is left alone and _status takes the current _found: after Clear both stay
        /// false, and after Find true followed by Open, _status goes from false to true.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref this.paramSQLprcoment, _tableNumber);
            }

            _status = _found;
        }

        /// <summary>
        /// The put result decides both flags, so a successful Save allows a following Reread and
        /// makes Found() return true.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref this.paramSQLprcoment, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// No table number is passed, so any unlocking is done across the whole interface.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates this table, then returns the object to the state right after Open with an
        /// empty buffer.
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is stored only for the moment; _found is set to false straight
            // after, so Found() reads false whatever SqlTruncateTable returned.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;
            _found = false;
            _openStatus = 1;

            Clear();
        }
        #endregion

        #region Utility specific Methods
        #region DataTable ADO.NET Methods
        /// <summary>
        /// Adds the current record as a new row to a DataTable created by CreateDataTable()
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Values come straight from the parameter buffer, so whatever Find, Reread or the
            // setters last put there is what gets added.
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLprcoment);
        }

        /// <summary>
        /// Returns a boolean indicating if a column exists in this table - only in a case-insensitive kind of way
        /// </summary>
        public bool Contains(string ColumnName)
        {
            // The column count is the parameter count plus the overlap count, here 7 + 0 = 7.
            // Names come from SqlInterface.NexusFieldNames for _tableNumber, not from the
            // parameter names.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (this.paramSQLprcoment.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Returns a DataTable initialised to have exactly the same column names and CLR types as the SPlus table
        /// This method is used in conjunction with AddCurrentRowToTable()
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            // Table name and column list come from _fileName and the parameter array, which has
            // the same order as the indexer.
            return Utilities.CreateDataTable(_fileName, ref this.paramSQLprcoment);
        }

        /// <summary>
        /// Just an added "Get" for the _found value
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Returns an int representing the Maximum length (in chars or bytes) of a Table column
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            // Looks the column up in the parameter array, not in SqlInterface.NexusFieldNames as
            // Contains and Ordinal do.
            return Utilities.MaxLength(ColumnName, ref this.paramSQLprcoment);
        }

        /// <summary>
        /// Returns the ordinal number of the column name - only in a case-insensitive kind of way
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            // Uses the same name list and column count (7) as Contains, so the two agree on which
            // names exist.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (this.paramSQLprcoment.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Returns an int representing the decimal point precision of a decimal Table column
        /// </summary>
        public int Precision(string ColumnName)
        {
            // Looked up from the parameter array, like MaxLength.
            return Utilities.Precision(ColumnName, ref this.paramSQLprcoment);
        }

        /// <summary>
        /// Returns an int representing the number of decimals of a decimal Table column
        /// </summary>
        public int Scale(string ColumnName)
        {
            // Looked up from the parameter array, like MaxLength.
            return Utilities.Scale(ColumnName, ref this.paramSQLprcoment);
        }

        /// <summary>
        /// Returns an int representing the table number/index - useful for making direct SqlInterface calls to work with the table
        /// </summary>
        public int TableNumber()
        {
            // Returns 0 before Open, and after Open the value SqlOpenTable gave back.
            return _tableNumber;
        }
        #endregion
        #endregion

        //
        // FILE PROPERTIES
        //
        #region Properties
        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 accepts whatever the indexer stored, so a string "5" set through
                // this[0] reads back as 5.
                return Convert.ToInt32(this.paramSQLprcoment[0].Value);
            }
            set
            {
                // Stored unchanged; no range or sign check is made.
                this.paramSQLprcoment[0].Value = value;
            }
        }

        public string EMPLOYEE
        {
            get
            {
                // Trailing padding is removed on read, so a stored "AB   " reads as "AB". Leading
                // spaces are kept, and a null Value would throw here.
                return this.paramSQLprcoment[1].Value.ToString().TrimEnd();
            }
            set
            {
                // Stored as given: this setter does not cut it to the parameter size of 10, and a
                // null would make the getter throw.
                this.paramSQLprcoment[1].Value = value;
            }
        }

        public System.DateTime DATE
        {
            get
            {
                // Reads back the stored value, which may already have been raised to _sqlMinDate
                // by the setter.
                return Convert.ToDateTime(this.paramSQLprcoment[2].Value);
            }
            set
            {
                // Only dates strictly after _sqlMinDate are kept: setting 1700-05-01,
                // DateTime.MinValue or exactly 1753-01-01 stores 1753-01-01 instead.
                this.paramSQLprcoment[2].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }

        public decimal LINE_NO
        {
            get
            {
                // Converted on read, so a number stored through the indexer as int or string comes
                // back as decimal.
                return Convert.ToDecimal(this.paramSQLprcoment[3].Value);
            }
            set
            {
                this.paramSQLprcoment[3].Value = value;
            }
        }

        public string COMMENT
        {
            get
            {
                // Only trailing spaces are trimmed; the 65-character size belongs to the parameter
                // and is not enforced by this setter.
                return this.paramSQLprcoment[4].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprcoment[4].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                // Read as decimal, like LINE_NO; Clear sets it to 0.
                return Convert.ToDecimal(this.paramSQLprcoment[5].Value);
            }
            set
            {
                this.paramSQLprcoment[5].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                // Trailing spaces are trimmed on read, like the other text columns.
                return this.paramSQLprcoment[6].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprcoment[6].Value = value;
            }
        }
        #endregion

        // Indexer Method for reading and writing data at any index

        #region Indexer Method for Rows
        public object this[int index]
        {
            // Uses the same conversions as the named properties but returns them boxed as object;
            // indexes 0 to 6 follow the array order set up in the constructor.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(this.paramSQLprcoment[0].Value);
                    case 1:
                        return this.paramSQLprcoment[1].Value.ToString().TrimEnd();
                    case 2:
                        return Convert.ToDateTime(this.paramSQLprcoment[2].Value);
                    case 3:
                        return Convert.ToDecimal(this.paramSQLprcoment[3].Value);
                    case 4:
                        return this.paramSQLprcoment[4].Value.ToString().TrimEnd();
                    case 5:
                        return Convert.ToDecimal(this.paramSQLprcoment[5].Value);
                    case 6:
                        return this.paramSQLprcoment[6].Value.ToString().TrimEnd();
                    default:
                        // An index outside 0 to 6 returns an empty string rather than throwing.
                        return string.Empty;
                }
            }
            // Values are stored without conversion, apart from the date clamp, so their type is
            // only fixed when a getter converts them. An index outside 0 to 6 is ignored and
            // nothing changes.
            set
            {
                switch (index)
                {
                    case 0:
                        this.paramSQLprcoment[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLprcoment[1].Value = value;
                        break;
                    case 2:
                        // The comparison converts value, but the stored object is the original
                        // value, so a date given as text stays text unless it is raised to
                        // _sqlMinDate.
                        this.paramSQLprcoment[2].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 3:
                        this.paramSQLprcoment[3].Value = value;
                        break;
                    case 4:
                        this.paramSQLprcoment[4].Value = value;
                        break;
                    case 5:
                        this.paramSQLprcoment[5].Value = value;
                        break;
                    case 6:
                        this.paramSQLprcoment[6].Value = value;
                        break;
                }
            }
        }
        #endregion
    }

    //         FIELD      NAME         TYPE   SIZE
    //          1            RECNUM        S     4
    //          2            EMPLOYEE_CODE C    10
    //          3            LINE_NO       +     8
    //          4            BRANCH        C     5
    //          5            TRAN_CODE     C     5
    //          6            DESCRIPTION   C    60
    //          7            HRS_AMOUNT    +     8
    //          8            EDITED_FLAG   C     1
    //          9            DUMMY_LINE_NO C     1
    //         10            TRAN_DATE     D     8
    //         11            JOB_COST      C     1
    //         12            PERIOD_OFF    C     1
    //         13            EDIT_STATUS   N     2
    //         14            SPARE_STR     C   100

    public class Prtrans : AbstractTable
    {
        #region Variables
        /// <summary>
        /// Same role as in Prcoment: the interface through which this table is opened, read,
        /// written and measured.
        /// </summary>
        internal SqlInterface SqlInterface;
        // bool Variables
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Last outcome of Find, Save or Reread, returned by Found().
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Enables Reread; same set and clear rules as in Prcoment.
        /// </summary>
        internal bool _status = false;
        // int Variables
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 before Open and after Close, 1 after Open or ZeroFile, 3 after a Find that succeeds.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        // Parameter Array
        internal System.Data.SqlClient.SqlParameter[] paramSQLprtrans = new System.Data.SqlClient.SqlParameter[14];

        // DateTime Variables
        internal System.DateTime _baseDate = Convert.ToDateTime(@"1900-01-01 00:00:00");
        /// <summary>
        /// Dates at or before this value are replaced with it by the TRAN_DATE setter and indexer
        /// slot 9.
        /// </summary>
        internal System.DateTime _sqlMinDate = Convert.ToDateTime(@"1753-01-01 00:00:00");

        // String Table File Name Variables
        internal string _fileName = @"prtrans";

        // Overlap Index Array
        internal int[] overlapFieldNumbers = new int[0];
        #endregion

        /// <summary>
        /// Fourteen parameters, one per column in the field table above; the array position is the
        /// indexer index, with TRAN_DATE at 9. Clear then fills every Value so the getters never
        /// see null.
        /// </summary>
        public Prtrans(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            this.paramSQLprtrans[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            this.paramSQLprtrans[1] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE_CODE", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLprtrans[2] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            this.paramSQLprtrans[3] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLprtrans[4] = new System.Data.SqlClient.SqlParameter("@TRAN_CODE", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLprtrans[5] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 60);
            this.paramSQLprtrans[6] = new System.Data.SqlClient.SqlParameter("@HRS_AMOUNT", System.Data.SqlDbType.Decimal);
            this.paramSQLprtrans[7] = new System.Data.SqlClient.SqlParameter("@EDITED_FLAG", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLprtrans[8] = new System.Data.SqlClient.SqlParameter("@DUMMY_LINE_NO", System.Data.SqlDbType.VarChar, 1);
            // The only date column in this record; its index 9 is the one the indexer setter
            // clamps.
            this.paramSQLprtrans[9] = new System.Data.SqlClient.SqlParameter("@TRAN_DATE", System.Data.SqlDbType.DateTime);
            this.paramSQLprtrans[10] = new System.Data.SqlClient.SqlParameter("@JOB_COST", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLprtrans[11] = new System.Data.SqlClient.SqlParameter("@PERIOD_OFF", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLprtrans[12] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            this.paramSQLprtrans[13] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Required before any text getter runs, because those call ToString on Value.
            Clear();
        }

        #region Exposed Abstract Methods
        /// <summary>
        /// Text columns are set to empty, numeric columns to 0 and TRAN_DATE to _baseDate; both
        /// flags are cleared too, so Reread does nothing until the next successful Find or Save.
        /// </summary>
        public override void Clear()
        {
            this.paramSQLprtrans[0].Value = 0;
            this.paramSQLprtrans[1].Value = string.Empty;
            this.paramSQLprtrans[2].Value = 0;
            this.paramSQLprtrans[3].Value = string.Empty;
            this.paramSQLprtrans[4].Value = string.Empty;
            this.paramSQLprtrans[5].Value = string.Empty;
            this.paramSQLprtrans[6].Value = 0;
            this.paramSQLprtrans[7].Value = string.Empty;
            this.paramSQLprtrans[8].Value = string.Empty;
            this.paramSQLprtrans[9].Value = _baseDate;
            this.paramSQLprtrans[10].Value = string.Empty;
            this.paramSQLprtrans[11].Value = string.Empty;
            this.paramSQLprtrans[12].Value = 0;
            this.paramSQLprtrans[13].Value = string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets the flags and open state only; the buffer and table number stay.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The flags are cleared after the delete whatever its outcome.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref this.paramSQLprtrans, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Like the Prcoment overloads, each shorter FileDef fills the missing outputs with locals
        /// and forwards to the seven-argument form.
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
        /// Fixed Flags 0, FileVersion 1 and an empty CompressionTable; the counts come from
        /// SqlGetTableStats for the table number set by Open.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// The file mode is discarded; only the name "prtrans" and the open state are returned.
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
        /// Fills the buffer from SqlGetRecord using the caller's relativeOperator and index; the
        /// result sets both flags and the FOUND output, and success also sets the open state to 3.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref this.paramSQLprtrans, _tableNumber, relativeOperator, index);
            _status = _found;

            if (_found)
                _openStatus = 3;

            FOUND = _found;
        }

        /// <summary>
        /// Stores the table number for "prtrans"; _found keeps its previous value.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable(@"prtrans");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty, as in Prcoment.
        /// </summary>
        public override void Relate()
        {

        }

        /// <summary>
        /// Goes to the database only while _status is true; otherwise _status simply takes the
        /// current _found.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref this.paramSQLprtrans, _tableNumber);
            }

            _status = _found;
        }

        /// <summary>
        /// The put result decides both flags, so a failed Save also blocks Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref this.paramSQLprtrans, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Found() reads false after this call whatever the truncate returned, and the buffer is
        /// reset by Clear.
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

        #region Utility specific Methods
        #region DataTable ADO.NET Methods
        /// <summary>
        /// Adds the current record as a new row to a DataTable created by CreateDataTable()
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Takes the values currently in the buffer, in the order of the indexer.
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLprtrans);
        }

        /// <summary>
        /// Returns a DataTable initialised to have exactly the same column names and CLR types as the SPlus table
        /// This method is used in conjunction with AddCurrentRowToTable()
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref this.paramSQLprtrans);
        }

        /// <summary>
        /// Returns a boolean indicating if a column exists in this table - only in a case-insensitive kind of way
        /// </summary>
        public bool Contains(string ColumnName)
        {
            // Counts 14 + 0 = 14 columns and checks the name against SqlInterface.NexusFieldNames
            // for this table number.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (this.paramSQLprtrans.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Just an added "Get" for the _found value
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Returns an int representing the Maximum length (in chars or bytes) of a Table column
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            // Read from the parameter array; compare the sizes given in the constructor, such as
            // 60 for DESCRIPTION.
            return Utilities.MaxLength(ColumnName, ref this.paramSQLprtrans);
        }

        /// <summary>
        /// Returns the ordinal number of the column name - only in a case-insensitive kind of way
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            // Same name source and column count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (this.paramSQLprtrans.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Returns an int representing the decimal point precision of a decimal Table column
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLprtrans);
        }

        /// <summary>
        /// Returns an int representing the number of decimals of a decimal Table column
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref this.paramSQLprtrans);
        }

        /// <summary>
        /// Returns an int representing the table number/index - useful for making direct SqlInterface calls to work with the table
        /// </summary>
        public int TableNumber()
        {
            // 0 until Open has stored the number returned by SqlOpenTable.
            return _tableNumber;
        }
        #endregion
        #endregion

        //
        // FILE PROPERTIES
        //
        #region Properties
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(this.paramSQLprtrans[0].Value);
            }
            set
            {
                this.paramSQLprtrans[0].Value = value;
            }
        }

        public string EMPLOYEE_CODE
        {
            get
            {
                // Trailing spaces are removed, so "E1" padded to 10 characters reads back as "E1".
                return this.paramSQLprtrans[1].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[1].Value = value;
            }
        }

        public decimal LINE_NO
        {
            get
            {
                // A value stored through this[2] in any type Convert.ToDecimal accepts reads back
                // as decimal.
                return Convert.ToDecimal(this.paramSQLprtrans[2].Value);
            }
            set
            {
                this.paramSQLprtrans[2].Value = value;
            }
        }

        public string BRANCH
        {
            get
            {
                return this.paramSQLprtrans[3].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[3].Value = value;
            }
        }

        public string TRAN_CODE
        {
            get
            {
                return this.paramSQLprtrans[4].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[4].Value = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {
                return this.paramSQLprtrans[5].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[5].Value = value;
            }
        }

        public decimal HRS_AMOUNT
        {
            get
            {
                // Read as decimal; Clear leaves it at 0.
                return Convert.ToDecimal(this.paramSQLprtrans[6].Value);
            }
            set
            {
                this.paramSQLprtrans[6].Value = value;
            }
        }

        public string EDITED_FLAG
        {
            get
            {
                // Single-character flag column; an empty value from Clear reads back as an empty
                // string.
                return this.paramSQLprtrans[7].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[7].Value = value;
            }
        }

        public string DUMMY_LINE_NO
        {
            get
            {
                // Despite its name this column is text of size 1, not a number, and it is read
                // back trimmed.
                return this.paramSQLprtrans[8].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[8].Value = value;
            }
        }

        public System.DateTime TRAN_DATE
        {
            get
            {
                // Returns the stored date, possibly raised to _sqlMinDate by the setter.
                return Convert.ToDateTime(this.paramSQLprtrans[9].Value);
            }
            set
            {
                // Dates not strictly after 1753-01-01 are stored as 1753-01-01; for example,
                // setting 0001-01-01 stores 1753-01-01.
                this.paramSQLprtrans[9].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }

        public string JOB_COST
        {
            get
            {
                return this.paramSQLprtrans[10].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[10].Value = value;
            }
        }

        public string PERIOD_OFF
        {
            get
            {
                return this.paramSQLprtrans[11].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[11].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                // Same decimal handling as HRS_AMOUNT.
                return Convert.ToDecimal(this.paramSQLprtrans[12].Value);
            }
            set
            {
                this.paramSQLprtrans[12].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return this.paramSQLprtrans[13].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLprtrans[13].Value = value;
            }
        }
        #endregion

        // Indexer Method for reading and writing data at any index
        #region Indexer Method for Rows
        public object this[int index]
        {
            // Slot order: 0 RECNUM, 2 LINE_NO, 6 HRS_AMOUNT and 12 EDIT_STATUS are numeric, 9
            // TRAN_DATE is a date, and the rest are trimmed text. Any other index returns an empty
            // string.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(this.paramSQLprtrans[0].Value);
                    case 1:
                        return this.paramSQLprtrans[1].Value.ToString().TrimEnd();
                    case 2:
                        return Convert.ToDecimal(this.paramSQLprtrans[2].Value);
                    case 3:
                        return this.paramSQLprtrans[3].Value.ToString().TrimEnd();
                    case 4:
                        return this.paramSQLprtrans[4].Value.ToString().TrimEnd();
                    case 5:
                        return this.paramSQLprtrans[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(this.paramSQLprtrans[6].Value);
                    case 7:
                        return this.paramSQLprtrans[7].Value.ToString().TrimEnd();
                    case 8:
                        return this.paramSQLprtrans[8].Value.ToString().TrimEnd();
                    case 9:
                        return Convert.ToDateTime(this.paramSQLprtrans[9].Value);
                    case 10:
                        return this.paramSQLprtrans[10].Value.ToString().TrimEnd();
                    case 11:
                        return this.paramSQLprtrans[11].Value.ToString().TrimEnd();
                    case 12:
                        return Convert.ToDecimal(this.paramSQLprtrans[12].Value);
                    case 13:
                        return this.paramSQLprtrans[13].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Stores the object unconverted; an index outside 0 to 13 changes nothing.
                switch (index)
                {
                    case 0:
                        this.paramSQLprtrans[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLprtrans[1].Value = value;
                        break;
                    case 2:
                        this.paramSQLprtrans[2].Value = value;
                        break;
                    case 3:
                        this.paramSQLprtrans[3].Value = value;
                        break;
                    case 4:
                        this.paramSQLprtrans[4].Value = value;
                        break;
                    case 5:
                        this.paramSQLprtrans[5].Value = value;
                        break;
                    case 6:
                        this.paramSQLprtrans[6].Value = value;
                        break;
                    case 7:
                        this.paramSQLprtrans[7].Value = value;
                        break;
                    case 8:
                        this.paramSQLprtrans[8].Value = value;
                        break;
                    case 9:
                        // Clamped like the TRAN_DATE property, but the original object is stored
                        // when it is later than the bound.
                        this.paramSQLprtrans[9].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 10:
                        this.paramSQLprtrans[10].Value = value;
                        break;
                    case 11:
                        this.paramSQLprtrans[11].Value = value;
                        break;
                    case 12:
                        this.paramSQLprtrans[12].Value = value;
                        break;
                    case 13:
                        this.paramSQLprtrans[13].Value = value;
                        break;
                }
            }
        }
        #endregion
    }
}
