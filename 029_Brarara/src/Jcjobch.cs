/*
 * Keeps one row of the "jcjobch" SQL table in memory as an array of 42 SqlParameter objects, and
 * every typed property, the indexer and the record operations read or write the Value of those
 * parameters directly. Open obtains a table number from SqlInterface; Find, Save, Delete, Reread,
 * FileDef and ZeroFile then pass that number and, where they need it, the whole parameter array by
 * ref to SqlInterface, so Open has to come first. The _found and _status flags record whether the
 * buffer holds a located or saved record, and Reread only queries when _status is set. Column
 * metadata and DataTable helpers hand the same array to Utilities. The indexer exposes 43
 * positions, one more than the array, because position 5 is a composite built from the branch and
 * code columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for one table; the parameter array is the record
    /// buffer, so a record is built by setting properties and written with Save, or loaded with
    /// Find and read back through the getters.
    /// </summary>
    public class Jcjobch : AbstractTable
    {
        #region Class Variables
        /// <summary>
        /// Shared connection helper handed in by the constructor; all database work goes through
        /// it, and Contains and Ordinal also read its NexusFieldNames list.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Value that Clear puts into every DateTime parameter; it is later than _sqlMinDate, so a
        /// cleared record still holds dates SQL Server accepts.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for every date setter: a date at or before it is stored as this value, since
        /// 1753-01-01 is the earliest date the SQL Server datetime type holds.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Name that FileStat reports and that CreateDataTable gives the DataTable it builds.
        /// </summary>
        internal string _fileName = "jcjobch";
        /// <summary>
        /// Result of the last Find, Save or Reread; Delete, Clear, Close and ZeroFile reset it to
        /// false, and Found returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True while the buffer holds a record that Find, Save or Reread reported as present;
        /// Reread only queries the database while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed with every table call; it stays 0
        /// until Open runs and Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat; nothing in this class assigns it, so it keeps its default of 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, 3 after a Find that located a record; a failed
        /// Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// One entry, 5, matching the indexer position of the BRANCH_AND_CODE composite; its length
        /// is added to the array length so Contains and Ordinal search 42 + 1 = 43 field names.
        /// </summary>
        internal int[] overlapFieldNumbers = { 5 };
        /// <summary>
        /// The record buffer; array index i is column i, and that order must stay in step with the
        /// constructor, Clear, the properties and the indexer, which all use fixed indexes.
        /// </summary>
        internal SqlParameter[] paramSQLjcjobch = new SqlParameter[42];
        #endregion Class Variables

        #region Constructors
        /// <summary>
        /// The reference is stored, so this object and the caller share the same SqlInterface; the
        /// parameters are built with their SQL types and VarChar widths, then Clear gives each a
        /// starting value.
        /// </summary>
        public Jcjobch(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            //Create sql parameters
            paramSQLjcjobch[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The VarChar width is the column width; BRANCH_AND_CODE relies on CUSTOMER_BRANCH
            // being 5 wide and DISSNS_CODE 10 wide.
            paramSQLjcjobch[1] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
            paramSQLjcjobch[2] = new SqlParameter("@CHCODE", SqlDbType.VarChar, 5);
            paramSQLjcjobch[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 40);
            paramSQLjcjobch[4] = new SqlParameter("@CUSTOMER_CODE", SqlDbType.VarChar, 10);
            paramSQLjcjobch[5] = new SqlParameter("@CUSTOMER_BRANCH", SqlDbType.VarChar, 5);
            paramSQLjcjobch[6] = new SqlParameter("@DISSNS_CODE", SqlDbType.VarChar, 10);
            paramSQLjcjobch[7] = new SqlParameter("@LCOST_CODE", SqlDbType.VarChar, 5);
            paramSQLjcjobch[8] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar, 5);
            // Decimal parameters are created without precision or scale; the numeric properties
            // convert their values with Convert.ToDecimal.
            paramSQLjcjobch[9] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLjcjobch[10] = new SqlParameter("@ALLOCATED_TO", SqlDbType.VarChar, 40);
            paramSQLjcjobch[11] = new SqlParameter("@CHEAD_LINES", SqlDbType.Decimal);
            paramSQLjcjobch[12] = new SqlParameter("@COMPLETED", SqlDbType.Decimal);
            paramSQLjcjobch[13] = new SqlParameter("@ON_ORDER", SqlDbType.Decimal);
            paramSQLjcjobch[14] = new SqlParameter("@SUSPENDED", SqlDbType.Decimal);
            paramSQLjcjobch[15] = new SqlParameter("@IN_PRODUCTION", SqlDbType.Decimal);
            // DateTime parameters; their setters clamp values to _sqlMinDate, while Clear writes
            // _baseDate directly.
            paramSQLjcjobch[16] = new SqlParameter("@EST_START", SqlDbType.DateTime);
            paramSQLjcjobch[17] = new SqlParameter("@EST_END", SqlDbType.DateTime);
            paramSQLjcjobch[18] = new SqlParameter("@EST_COST", SqlDbType.Decimal);
            paramSQLjcjobch[19] = new SqlParameter("@ACTUAL_START", SqlDbType.DateTime);
            paramSQLjcjobch[20] = new SqlParameter("@ACTUAL_END", SqlDbType.DateTime);
            paramSQLjcjobch[21] = new SqlParameter("@RETENTION_PCNT", SqlDbType.Decimal);
            paramSQLjcjobch[22] = new SqlParameter("@RETENTION_MONEY", SqlDbType.Decimal);
            paramSQLjcjobch[23] = new SqlParameter("@RETENTION_PRD", SqlDbType.Decimal);
            paramSQLjcjobch[24] = new SqlParameter("@MARK_UP_PCT", SqlDbType.Decimal);
            paramSQLjcjobch[25] = new SqlParameter("@PCNT_COMPLETE", SqlDbType.Decimal);
            paramSQLjcjobch[26] = new SqlParameter("@BILLING_DEBTOR", SqlDbType.VarChar, 10);
            paramSQLjcjobch[27] = new SqlParameter("@COST_TO_DATE", SqlDbType.Decimal);
            paramSQLjcjobch[28] = new SqlParameter("@BILLED_TO_DATE", SqlDbType.Decimal);
            paramSQLjcjobch[29] = new SqlParameter("@LAST_BILLED", SqlDbType.DateTime);
            paramSQLjcjobch[30] = new SqlParameter("@BILLED_TAX", SqlDbType.Decimal);
            paramSQLjcjobch[31] = new SqlParameter("@COSTS_TRANSFER", SqlDbType.Decimal);
            paramSQLjcjobch[32] = new SqlParameter("@QUOTATION", SqlDbType.Decimal);
            paramSQLjcjobch[33] = new SqlParameter("@VARIATIONS", SqlDbType.Decimal);
            paramSQLjcjobch[34] = new SqlParameter("@LAST_LINENO", SqlDbType.Decimal);
            paramSQLjcjobch[35] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLjcjobch[36] = new SqlParameter("@RETENTION_SO_FAR", SqlDbType.Decimal);
            paramSQLjcjobch[37] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLjcjobch[38] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLjcjobch[39] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLjcjobch[40] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLjcjobch[41] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Needed because a new SqlParameter has a null Value, and the string getters call
            // Value.ToString(), which would throw on null.
            Clear();
        }
        #endregion Constructors

        #region Class Procedures
        /// <summary>
        /// Resets the buffer to empty strings, zeros and _baseDate and clears _status and _found;
        /// _tableNumber and _openStatus are kept, so the table stays usable without another Open.
        /// </summary>
        public override void Clear()
        {
            // RECNUM 0 marks a buffer that holds no stored record.
            paramSQLjcjobch[0].Value = 0;
            paramSQLjcjobch[1].Value = string.Empty;
            paramSQLjcjobch[2].Value = string.Empty;
            paramSQLjcjobch[3].Value = string.Empty;
            paramSQLjcjobch[4].Value = string.Empty;
            paramSQLjcjobch[5].Value = string.Empty;
            paramSQLjcjobch[6].Value = string.Empty;
            paramSQLjcjobch[7].Value = string.Empty;
            paramSQLjcjobch[8].Value = string.Empty;
            paramSQLjcjobch[9].Value = 0;
            paramSQLjcjobch[10].Value = string.Empty;
            paramSQLjcjobch[11].Value = 0;
            paramSQLjcjobch[12].Value = 0;
            paramSQLjcjobch[13].Value = 0;
            paramSQLjcjobch[14].Value = 0;
            paramSQLjcjobch[15].Value = 0;
            // Assigned directly rather than through the date setters; _baseDate is later than
            // _sqlMinDate, so the clamp would not change it anyway.
            paramSQLjcjobch[16].Value = _baseDate;
            paramSQLjcjobch[17].Value = _baseDate;
            paramSQLjcjobch[18].Value = 0;
            paramSQLjcjobch[19].Value = _baseDate;
            paramSQLjcjobch[20].Value = _baseDate;
            paramSQLjcjobch[21].Value = 0;
            paramSQLjcjobch[22].Value = 0;
            paramSQLjcjobch[23].Value = 0;
            paramSQLjcjobch[24].Value = 0;
            paramSQLjcjobch[25].Value = 0;
            paramSQLjcjobch[26].Value = string.Empty;
            paramSQLjcjobch[27].Value = 0;
            paramSQLjcjobch[28].Value = 0;
            paramSQLjcjobch[29].Value = _baseDate;
            paramSQLjcjobch[30].Value = 0;
            paramSQLjcjobch[31].Value = 0;
            paramSQLjcjobch[32].Value = 0;
            paramSQLjcjobch[33].Value = 0;
            paramSQLjcjobch[34].Value = 0;
            paramSQLjcjobch[35].Value = string.Empty;
            paramSQLjcjobch[36].Value = 0;
            paramSQLjcjobch[37].Value = 0;
            paramSQLjcjobch[38].Value = 0;
            paramSQLjcjobch[39].Value = 0;
            paramSQLjcjobch[40].Value = 0;
            paramSQLjcjobch[41].Value = string.Empty;
            // Clearing _status makes a following Reread skip the database and report not found.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state: no SqlInterface call is made, and the buffer values and
        /// _tableNumber are left as they are.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole current buffer, so the values loaded by Find or set through the
        /// properties decide what SqlDeleteRecord acts on; afterwards the flags are cleared but the
        /// values are kept, unlike ZeroFile, which also calls Clear.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLjcjobch, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs its caller did not ask for with local
        /// dummies and forwards to the seven-argument version, so only that version does any work.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int Dummy1 = 0;
            int Dummy2 = 0;
            int Dummy3 = 0;
            int Dummy4 = 0;
            int Dummy5 = 0;
            string Dummy6 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref Dummy1, ref Dummy2, ref Dummy3, ref Dummy4, ref Dummy5,ref Dummy6);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int Dummy1 = 0;
            int Dummy2 = 0;
            int Dummy3 = 0;
            int Dummy4 = 0;
            string Dummy5 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref Dummy1, ref Dummy2, ref Dummy3, ref Dummy4, ref Dummy5);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int Dummy1 = 0;
            int Dummy2 = 0;
            int Dummy3 = 0;
            string Dummy4 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref Dummy1, ref Dummy2, ref Dummy3, ref Dummy4);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Dummy1 = 0;
            int Dummy2 = 0;
            string Dummy3 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Dummy1, ref Dummy2, ref Dummy3);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int Dummy1 = 0;
            string Dummy2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Dummy1, ref Dummy2);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string Dummy = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref Dummy);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed values here; the row counts, column
        /// count and row length come from SqlGetTableStats for the table opened by Open.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
                            ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Assigned before the stats call so these three outputs are set even though
            // SqlGetTableStats does not receive them.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            //Get Row Count
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a dummy so callers that only need the name and open status skip the mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int Dummy = 0;
            FileStat(ref Filename, ref OpenStatus, ref Dummy);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports cached state only; no database call is made.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// The buffer values act as the search key, and relativeOperator and index are passed
        /// unchanged to SqlGetRecord, which fills the buffer through the ref array; FOUND, _found
        /// and _status all receive the same result.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLjcjobch, _tableNumber,relativeOperator,index);
            _status = _found;
            // Only success changes _openStatus, so after a miss it keeps whatever value it had,
            // for example 1 straight after Open.
            if (_found) _openStatus = 3; //Record found when open in read/write/nolock
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any record or FileDef call, since they all use the table number obtained
        /// here.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("jcjobch");
            _fileIsOpen = true;
            _status = false;
            // 1 means open with no record found yet; a successful Find raises it to 3.
            _openStatus = 1; //Open in read/write/nolock
        }

        /// <summary>
        /// Left empty: no related records are loaded for this table.
        /// </summary>
        public override void Relate() 
        {
        }

        /// <summary>
        /// When _status is false no query is made and _status simply takes the current _found,
        /// which after Clear, Close, Delete or ZeroFile is false.
        /// </summary>
        public override void Reread()
        {
            //refreshes the current record
            if (_status == true)
            { 
                // Refreshes the buffer through the ref array; for example, after a successful Find
                // _status is true, so a record that has since been removed elsewhere would be
                // reported here as not found.
                _found = SqlInterface.SqlReread(ref paramSQLjcjobch, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Whatever SqlPutRecord returns becomes both _found and _status, so a successful save lets
        /// Reread refresh the same record afterwards.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLjcjobch, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// No table number or buffer is passed, so the release is not tied to this table by
        /// anything in this call.
        /// </summary>
        public override void Unlock()
        {
            //releases the current records
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table and the buffer; _found is forced to false whatever SqlTruncateTable
        /// returns, and _openStatus goes back to 1 as after Open.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1; //Open in read/write/nolock
            Clear();
        }

        /// <summary>
        /// Appends the current buffer values as a row of dt, which is usually built by
        /// CreateDataTable so its columns follow the same parameter order.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjcjobch);
        }

        /// <summary>
        /// The count passed is 42 parameters plus 1 overlap field, so the search covers all 43
        /// names the indexer exposes, BRANCH_AND_CODE included.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjcjobch.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Builds a DataTable named after _fileName from the parameter array, for use with
        /// AddCurrentRowToTable.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLjcjobch);
        }

        /// <summary>
        /// Reports the outcome of the last Find, Save or Reread.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read metadata from the parameter array, not from the
        /// database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLjcjobch);
        }

        /// <summary>
        /// Uses the same 43-name count as Contains, so the ordinal it returns follows the indexer's
        /// positions, where 5 is BRANCH_AND_CODE.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjcjobch.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLjcjobch);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLjcjobch);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion Class Procedures

        #region Properties
        /// <summary>
        /// The getter converts with Convert.ToInt32, so a value stored through the indexer as
        /// another numeric type still reads as an int.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLjcjobch[0].Value); }
            set { paramSQLjcjobch[0].Value = value; }
        }
        /// <summary>
        /// String getters trim trailing spaces; setters store the value as given, without trimming
        /// or checking it against the VarChar width.
        /// </summary>
        public string JOB_NO
        {
            get { return paramSQLjcjobch[1].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[1].Value = value; }
        }
        public string CHCODE
        {
            get { return paramSQLjcjobch[2].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[2].Value = value; }
        }
        public string DESCRIPTION
        {
            get { return paramSQLjcjobch[3].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[3].Value = value; }
        }
        public string CUSTOMER_CODE
        {
            get { return paramSQLjcjobch[4].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[4].Value = value; }
        }
        /// <summary>
        /// Getter example: CUSTOMER_BRANCH "AB" and DISSNS_CODE "X1" give "AB" padded to 5 plus
        /// "X1", that is "AB   X1"; only the code part is trimmed, so an empty code gives "AB   "
        /// with its trailing spaces. A branch longer than 5 characters is cut to 5.
        /// </summary>
        public string BRANCH_AND_CODE
        {
            get { return CUSTOMER_BRANCH.PadRight(5).Substring(0, 5) +DISSNS_CODE.PadRight(10).Substring(0,10).TrimEnd();}
            set { 
                    // The value is padded to 15; its first 5 characters become the branch and the
                    // next 10 the code, so "AB   X1" gives "AB   " and "X1        ", and anything
                    // past character 15 is dropped. The old values only feed Remove and Insert, so
                    // they never reach the result.
                    CUSTOMER_BRANCH = CUSTOMER_BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(0, 5)).Substring(0, 5);
                    // The code is stored with trailing spaces up to 10 characters; its getter
                    // trims them on read.
                    DISSNS_CODE = DISSNS_CODE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(5, 10)).Substring(0, 10);
                }
        }
        public string CUSTOMER_BRANCH
        {
            get { return paramSQLjcjobch[5].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[5].Value = value; }
        }
        public string DISSNS_CODE
        {
            get { return paramSQLjcjobch[6].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[6].Value = value; }
        }
        public string LCOST_CODE
        {
            get { return paramSQLjcjobch[7].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[7].Value = value; }
        }
        public string SALES_BRANCH
        {
            get { return paramSQLjcjobch[8].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[8].Value = value; }
        }
        /// <summary>
        /// Numeric getters go through Convert.ToDecimal, so the 0 written by Clear, or any numeric
        /// value stored through the indexer, reads back as a decimal.
        /// </summary>
        public decimal STATUS
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[9].Value); }
            set { paramSQLjcjobch[9].Value = value; }
        }
        public string ALLOCATED_TO
        {
            get { return paramSQLjcjobch[10].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[10].Value = value; }
        }
        public decimal CHEAD_LINES
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[11].Value); }
            set { paramSQLjcjobch[11].Value = value; }
        }
        public decimal COMPLETED
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[12].Value); }
            set { paramSQLjcjobch[12].Value = value; }
        }
        public decimal ON_ORDER
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[13].Value); }
            set { paramSQLjcjobch[13].Value = value; }
        }
        public decimal SUSPENDED
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[14].Value); }
            set { paramSQLjcjobch[14].Value = value; }
        }
        public decimal IN_PRODUCTION
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[15].Value); }
            set { paramSQLjcjobch[15].Value = value; }
        }
        /// <summary>
        /// Getter and setter pair for a date column: the setter clamps, for example
        /// DateTime.MinValue is stored as 1753-01-01, while 1900-01-01 is later and stored as is.
        /// </summary>
        public DateTime EST_START
        {
            get { return Convert.ToDateTime(paramSQLjcjobch[16].Value); }
            // The comparison is strictly greater, so a value equal to _sqlMinDate takes the
            // fallback branch, which stores the same date.
            set { paramSQLjcjobch[16].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public DateTime EST_END
        {
            get { return Convert.ToDateTime(paramSQLjcjobch[17].Value); }
            set { paramSQLjcjobch[17].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public decimal EST_COST
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[18].Value); }
            set { paramSQLjcjobch[18].Value = value; }
        }
        public DateTime ACTUAL_START
        {
            get { return Convert.ToDateTime(paramSQLjcjobch[19].Value); }
            set { paramSQLjcjobch[19].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public DateTime ACTUAL_END
        {
            get { return Convert.ToDateTime(paramSQLjcjobch[20].Value); }
            set { paramSQLjcjobch[20].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public decimal RETENTION_PCNT
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[21].Value); }
            set { paramSQLjcjobch[21].Value = value; }
        }
        public decimal RETENTION_MONEY
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[22].Value); }
            set { paramSQLjcjobch[22].Value = value; }
        }
        public decimal RETENTION_PRD
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[23].Value); }
            set { paramSQLjcjobch[23].Value = value; }
        }
        public decimal MARK_UP_PCT
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[24].Value); }
            set { paramSQLjcjobch[24].Value = value; }
        }
        public decimal PCNT_COMPLETE
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[25].Value); }
            set { paramSQLjcjobch[25].Value = value; }
        }
        public string BILLING_DEBTOR
        {
            get { return paramSQLjcjobch[26].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[26].Value = value; }
        }
        public decimal COST_TO_DATE
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[27].Value); }
            set { paramSQLjcjobch[27].Value = value; }
        }
        public decimal BILLED_TO_DATE
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[28].Value); }
            set { paramSQLjcjobch[28].Value = value; }
        }
        /// <summary>
        /// Same clamp as the other date setters; LAST_BILLED is the fifth and last date column of
        /// the row.
        /// </summary>
        public DateTime LAST_BILLED
        {
            get { return Convert.ToDateTime(paramSQLjcjobch[29].Value); }
            set { paramSQLjcjobch[29].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public decimal BILLED_TAX
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[30].Value); }
            set { paramSQLjcjobch[30].Value = value; }
        }
        public decimal COSTS_TRANSFER
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[31].Value); }
            set { paramSQLjcjobch[31].Value = value; }
        }
        public decimal QUOTATION
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[32].Value); }
            set { paramSQLjcjobch[32].Value = value; }
        }
        public decimal VARIATIONS
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[33].Value); }
            set { paramSQLjcjobch[33].Value = value; }
        }
        public decimal LAST_LINENO
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[34].Value); }
            set { paramSQLjcjobch[34].Value = value; }
        }
        /// <summary>
        /// Like the other string setters, WAREHOUSE accepts values longer than its 5-character
        /// width without complaint.
        /// </summary>
        public string WAREHOUSE
        {
            get { return paramSQLjcjobch[35].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[35].Value = value; }
        }
        public decimal RETENTION_SO_FAR
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[36].Value); }
            set { paramSQLjcjobch[36].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[37].Value); }
            set { paramSQLjcjobch[37].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[38].Value); }
            set { paramSQLjcjobch[38].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[39].Value); }
            set { paramSQLjcjobch[39].Value = value; }
        }
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLjcjobch[40].Value); }
            set { paramSQLjcjobch[40].Value = value; }
        }
        public string SPARE_STR
        {
            get { return paramSQLjcjobch[41].Value.ToString().TrimEnd(); }
            set { paramSQLjcjobch[41].Value = value; }
        }
        /// <summary>
        /// indexer overload
        /// </summary>
        public object this[int index]
        {
            // Position 0 to 4 map to array slots 0 to 4, position 5 is the BRANCH_AND_CODE
            // composite, and positions 6 to 42 map to slot index - 1; for example position 10
            // reads slot 9, STATUS.
            get
            {
                int temp = index;
                switch (temp)
                {
                    case 0://RECNUM
                        return Convert.ToInt32(paramSQLjcjobch[0].Value);
                    case 1://JOB_NO
                        return paramSQLjcjobch[1].Value.ToString().TrimEnd();
                    case 2://CHCODE
                        return paramSQLjcjobch[2].Value.ToString().TrimEnd();
                    case 3://DESCRIPTION
                        return paramSQLjcjobch[3].Value.ToString().TrimEnd();
                    case 4://CUSTOMER_CODE
                        return paramSQLjcjobch[4].Value.ToString().TrimEnd();
                    case 5://BRANCH_AND_CODE
                        // Same expression as the BRANCH_AND_CODE getter, so both paths give the
                        // same text.
                        return CUSTOMER_BRANCH.PadRight(5).Substring(0, 5) + DISSNS_CODE.PadRight(10).Substring(0, 10).TrimEnd();
                    case 6://CUSTOMER_BRANCH
                        return paramSQLjcjobch[5].Value.ToString().TrimEnd();
                    case 7://DISSNS_CODE
                        return paramSQLjcjobch[6].Value.ToString().TrimEnd();
                    case 8://LCOST_CODE
                        return paramSQLjcjobch[7].Value.ToString().TrimEnd();
                    case 9://SALES_BRANCH
                        return paramSQLjcjobch[8].Value.ToString().TrimEnd();
                    case 10://STATUS
                        return Convert.ToDecimal(paramSQLjcjobch[9].Value);
                    case 11://ALLOCATED_TO
                        return paramSQLjcjobch[10].Value.ToString().TrimEnd();
                    case 12://CHEAD_LINES
                        return Convert.ToDecimal(paramSQLjcjobch[11].Value);
                    case 13://COMPLETED
                        return Convert.ToDecimal(paramSQLjcjobch[12].Value);
                    case 14://ON_ORDER
                        return Convert.ToDecimal(paramSQLjcjobch[13].Value);
                    case 15://SUSPENDED
                        return Convert.ToDecimal(paramSQLjcjobch[14].Value);
                    case 16://IN_PRODUCTION
                        return Convert.ToDecimal(paramSQLjcjobch[15].Value);
                    case 17://EST_START
                        return Convert.ToDateTime(paramSQLjcjobch[16].Value);
                    case 18://EST_END
                        return Convert.ToDateTime(paramSQLjcjobch[17].Value);
                    case 19://EST_COST
                        return Convert.ToDecimal(paramSQLjcjobch[18].Value);
                    case 20://ACTUAL_START
                        return Convert.ToDateTime(paramSQLjcjobch[19].Value);
                    case 21://ACTUAL_END
                        return Convert.ToDateTime(paramSQLjcjobch[20].Value);
                    case 22://RETENTION_PCNT
                        return Convert.ToDecimal(paramSQLjcjobch[21].Value);
                    case 23://RETENTION_MONEY
                        return Convert.ToDecimal(paramSQLjcjobch[22].Value);
                    case 24://RETENTION_PRD
                        return Convert.ToDecimal(paramSQLjcjobch[23].Value);
                    case 25://MARK_UP_PCT
                        return Convert.ToDecimal(paramSQLjcjobch[24].Value);
                    case 26://PCNT_COMPLETE
                        return Convert.ToDecimal(paramSQLjcjobch[25].Value);
                    case 27://BILLING_DEBTOR
                        return paramSQLjcjobch[26].Value.ToString().TrimEnd();
                    case 28://COST_TO_DATE
                        return Convert.ToDecimal(paramSQLjcjobch[27].Value);
                    case 29://BILLED_TO_DATE
                        return Convert.ToDecimal(paramSQLjcjobch[28].Value);
                    case 30://LAST_BILLED
                        return Convert.ToDateTime(paramSQLjcjobch[29].Value);
                    case 31://BILLED_TAX
                        return Convert.ToDecimal(paramSQLjcjobch[30].Value);
                    case 32://COSTS_TRANSFER
                        return Convert.ToDecimal(paramSQLjcjobch[31].Value);
                    case 33://QUOTATION
                        return Convert.ToDecimal(paramSQLjcjobch[32].Value);
                    case 34://VARIATIONS
                        return Convert.ToDecimal(paramSQLjcjobch[33].Value);
                    case 35://LAST_LINENO
                        return Convert.ToDecimal(paramSQLjcjobch[34].Value);
                    case 36://WAREHOUSE
                        return paramSQLjcjobch[35].Value.ToString().TrimEnd();
                    case 37://RETENTION_SO_FAR
                        return Convert.ToDecimal(paramSQLjcjobch[36].Value);
                    case 38://EDIT_STATUS
                        return Convert.ToDecimal(paramSQLjcjobch[37].Value);
                    case 39://SPARE_NUM_1
                        return Convert.ToDecimal(paramSQLjcjobch[38].Value);
                    case 40://SPARE_NUM_2
                        return Convert.ToDecimal(paramSQLjcjobch[39].Value);
                    case 41://SPARE_NUM_3
                        return Convert.ToDecimal(paramSQLjcjobch[40].Value);
                    case 42://SPARE_STR
                        return paramSQLjcjobch[41].Value.ToString().TrimEnd();
                    // Any position outside 0 to 42, negative ones included, yields an empty string
                    // rather than an exception or null.
                    default: 
                        return string.Empty;
                }
            }
            // Values are stored as the given objects without type conversion, except the date
            // positions, which go through Convert.ToDateTime; a position outside 0 to 42 is
            // ignored with no error.
            set 
            {
                int temp = index;
                switch (temp)
                {
                    case 0://RECNUM
                        // Stored as passed; the RECNUM getter converts it with Convert.ToInt32
                        // when read.
                        paramSQLjcjobch[0].Value = value;
                        break;
                    case 1://JOB_NO
                        paramSQLjcjobch[1].Value = value;
                        break;
                    case 2://CHCODE
                        paramSQLjcjobch[2].Value = value;
                        break;
                    case 3://DESCRIPTION
                        paramSQLjcjobch[3].Value = value;
                        break;
                    case 4://CUSTOMER_CODE
                        paramSQLjcjobch[4].Value = value;
                        break;
                    case 5://BRANCH_AND_CODE
                        // Routed through the property setters, so the split into a 5-character
                        // branch and a 10-character code matches the BRANCH_AND_CODE property.
                        CUSTOMER_BRANCH = CUSTOMER_BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(0, 5)).Substring(0, 5);
                        DISSNS_CODE = DISSNS_CODE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(5, 10)).Substring(0, 10);
                        break;
                    case 6://CUSTOMER_BRANCH
                        paramSQLjcjobch[5].Value = value;
                        break;
                    case 7://DISSNS_CODE
                        paramSQLjcjobch[6].Value = value;
                        break;
                    case 8://LCOST_CODE
                        paramSQLjcjobch[7].Value = value;
                        break;
                    case 9://SALES_BRANCH
                        paramSQLjcjobch[8].Value = value;
                        break;
                    case 10://STATUS
                        paramSQLjcjobch[9].Value = value;
                        break;
                    case 11://ALLOCATED_TO
                        paramSQLjcjobch[10].Value = value;
                        break;
                    case 12://CHEAD_LINES
                        paramSQLjcjobch[11].Value = value;
                        break;
                    case 13://COMPLETED
                        paramSQLjcjobch[12].Value = value;
                        break;
                    case 14://ON_ORDER
                        paramSQLjcjobch[13].Value = value;
                        break;
                    case 15://SUSPENDED
                        paramSQLjcjobch[14].Value = value;
                        break;
                    case 16://IN_PRODUCTION
                        paramSQLjcjobch[15].Value = value;
                        break;
                    case 17://EST_START
                        // Convert.ToDateTime turns a null value into DateTime.MinValue, which the
                        // clamp then stores as 1753-01-01; a value that cannot be converted makes
                        // Convert.ToDateTime throw and leaves the slot unchanged.
                        paramSQLjcjobch[16].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 18://EST_END
                        paramSQLjcjobch[17].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 19://EST_COST
                        paramSQLjcjobch[18].Value = value;
                        break;
                    case 20://ACTUAL_START
                        paramSQLjcjobch[19].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 21://ACTUAL_END
                        paramSQLjcjobch[20].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 22://RETENTION_PCNT
                        paramSQLjcjobch[21].Value = value;
                        break;
                    case 23://RETENTION_MONEY
                        paramSQLjcjobch[22].Value = value;
                        break;
                    case 24://RETENTION_PRD
                        paramSQLjcjobch[23].Value = value;
                        break;
                    case 25://MARK_UP_PCT
                        paramSQLjcjobch[24].Value = value;
                        break;
                    case 26://PCNT_COMPLETE
                        paramSQLjcjobch[25].Value = value;
                        break;
                    case 27://BILLING_DEBTOR
                        paramSQLjcjobch[26].Value = value;
                        break;
                    case 28://COST_TO_DATE
                        paramSQLjcjobch[27].Value = value;
                        break;
                    case 29://BILLED_TO_DATE
                        paramSQLjcjobch[28].Value = value;
                        break;
                    case 30://LAST_BILLED
                        // Same clamp for LAST_BILLED, slot 29, which is indexer position 30
                        // because of the composite at position 5.
                        paramSQLjcjobch[29].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 31://BILLED_TAX
                        paramSQLjcjobch[30].Value = value;
                        break;
                    case 32://COSTS_TRANSFER
                        paramSQLjcjobch[31].Value = value;
                        break;
                    case 33://QUOTATION
                        paramSQLjcjobch[32].Value = value;
                        break;
                    case 34://VARIATIONS
                        paramSQLjcjobch[33].Value = value;
                        break;
                    case 35://LAST_LINENO
                        paramSQLjcjobch[34].Value = value;
                        break;
                    case 36://WAREHOUSE
                        paramSQLjcjobch[35].Value = value;
                        break;
                    case 37://RETENTION_SO_FAR
                        paramSQLjcjobch[36].Value = value;
                        break;
                    case 38://EDIT_STATUS
                        paramSQLjcjobch[37].Value = value;
                        break;
                    case 39://SPARE_NUM_1
                        paramSQLjcjobch[38].Value = value;
                        break;
                    case 40://SPARE_NUM_2
                        paramSQLjcjobch[39].Value = value;
                        break;
                    case 41://SPARE_NUM_3
                        paramSQLjcjobch[40].Value = value;
                        break;
                    // The last position maps to the last array slot, 41; a new column would need a
                    // new slot, a new case here and in the getter, and matching changes in the
                    // constructor and Clear.
                    case 42://SPARE_STR
                        paramSQLjcjobch[41].Value = value;
                        break;
                }
            }
        }
        #endregion Properties
     }
}
