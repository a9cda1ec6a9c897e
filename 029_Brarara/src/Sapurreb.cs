/*
 * Holds one row of the rebate table in an array of 45 SqlParameter objects, one slot per column,
 * and hands that array by reference to SqlInterface to find, reread, save, delete or truncate
 * rows. The constructor builds each parameter with its SQL type and length and then calls Clear,
 * so every slot starts with a non-null default. Typed properties and the integer indexer read and
 * write the same slots, and every date setter raises values at or before 1753-01-01 to that date.
 * _tableNumber stays 0 until Open stores the handle that SqlInterface returns, and every later
 * table call passes it. The _found and _status flags record whether the buffer holds a row that
 * was loaded or saved successfully, and Reread reads from the database only when _status is true.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Data.SqlClient;



namespace Brarara
{
    /// <summary>
    /// One instance is a single-row buffer plus cursor state for one table, and it implements the
    /// AbstractTable operations by delegating to the shared SqlInterface.
    /// </summary>
    public class Sapurreb : AbstractTable
    {
        /// <summary>
        /// Assigned from the ref argument in the constructor, so this instance shares the caller's
        /// SqlInterface object, including its NexusFieldNames used by Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; nothing else in this class reads it.
        /// </summary>
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; Found() returns it, and Clear, Close, Delete
        /// and ZeroFile reset it to false.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Gate for Reread: a database reread happens only while this is true, and it always ends
        /// up equal to _found after Find, Reread and Save.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlInterface.SqlOpenTable; it stays 0 until Open runs and is kept
        /// after Close.
        /// </summary>
        internal int _tableNumber;

        /// <summary>
        /// Returned as-is through FileStat's FileMode out parameter.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 once a Find
        /// succeeds.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Helper that builds DataTables and answers column metadata questions from the parameter
        /// array.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// The row buffer: the array index is the column position, and RECNUM..SPARE_STR, the
        /// indexer, Clear and Utilities all rely on that same order, so inserting or moving a slot
        /// shifts every column after it.
        /// </summary>
        internal SqlParameter[] paramSQLsapurreb = new SqlParameter[45];

        /// <summary>
        /// Default written into each date slot by Clear; it is later than _sqlMinDate, so a cleared
        /// row already holds a date that SQL Server datetime accepts.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest value SQL Server's datetime type can store; every date setter replaces anything
        /// not later than this with this value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Name reported by FileStat and used as the DataTable name in CreateDataTable; Open passes
        /// its own literal table name to SqlOpenTable.
        /// </summary>
        internal String _fileName = "sapurreb";

        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 45 + 0 = 45 to Utilities.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Parameter names, SQL types and VarChar lengths are fixed here; the decimal parameters
        /// are created without precision or scale, and Clear runs last so that no Value is null.
        /// </summary>
        public Sapurreb(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Slot 0 is the integer record number; the slots that follow are VarChar, DateTime or
            // Decimal columns in table order.
            paramSQLsapurreb[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsapurreb[1] = new SqlParameter("@REBATE_NO", SqlDbType.VarChar, 10);
            paramSQLsapurreb[2] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLsapurreb[3] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
            paramSQLsapurreb[4] = new SqlParameter("@STATUS", SqlDbType.VarChar, 1);
            paramSQLsapurreb[5] = new SqlParameter("@FROM_DATE", SqlDbType.DateTime);
            paramSQLsapurreb[6] = new SqlParameter("@TO_DATE", SqlDbType.DateTime);
            paramSQLsapurreb[7] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLsapurreb[8] = new SqlParameter("@REPORTING_GROUP", SqlDbType.VarChar, 10);
            paramSQLsapurreb[9] = new SqlParameter("@FROM_ITEM", SqlDbType.VarChar, 25);
            paramSQLsapurreb[10] = new SqlParameter("@TO_ITEM", SqlDbType.VarChar, 25);
            paramSQLsapurreb[11] = new SqlParameter("@USER_ATTRIB_NO", SqlDbType.Decimal);
            paramSQLsapurreb[12] = new SqlParameter("@FRM_USER_ATTRIB", SqlDbType.VarChar, 5);
            paramSQLsapurreb[13] = new SqlParameter("@TO_USER_ATTRIB", SqlDbType.VarChar, 5);
            paramSQLsapurreb[14] = new SqlParameter("@ADDITIONL_ITEMS", SqlDbType.VarChar, 1);
            paramSQLsapurreb[15] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
            paramSQLsapurreb[16] = new SqlParameter("@MEASUREMENT", SqlDbType.VarChar, 1);
            paramSQLsapurreb[17] = new SqlParameter("@MEASUREMENT_VAL", SqlDbType.Decimal);
            paramSQLsapurreb[18] = new SqlParameter("@GROWTH_REQ_LVL1", SqlDbType.Decimal);
            paramSQLsapurreb[19] = new SqlParameter("@AGRD_REB_LEVEL1", SqlDbType.Decimal);
            paramSQLsapurreb[20] = new SqlParameter("@GROWTH_REQ_LVL2", SqlDbType.Decimal);
            paramSQLsapurreb[21] = new SqlParameter("@AGRD_REB_LEVEL2", SqlDbType.Decimal);
            paramSQLsapurreb[22] = new SqlParameter("@GROWTH_REQ_LVL3", SqlDbType.Decimal);
            paramSQLsapurreb[23] = new SqlParameter("@AGRD_REB_LEVEL3", SqlDbType.Decimal);
            paramSQLsapurreb[24] = new SqlParameter("@UNIT_OF_MEASURE", SqlDbType.VarChar, 5);
            paramSQLsapurreb[25] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
            paramSQLsapurreb[26] = new SqlParameter("@SUP_AGRD_REBATE", SqlDbType.Decimal);
            paramSQLsapurreb[27] = new SqlParameter("@FRM_BUDGET_DATE", SqlDbType.DateTime);
            paramSQLsapurreb[28] = new SqlParameter("@TO_BUDGET_DATE", SqlDbType.DateTime);
            paramSQLsapurreb[29] = new SqlParameter("@ACTL_PUR_UNTS_P", SqlDbType.Decimal);
            paramSQLsapurreb[30] = new SqlParameter("@ACTL_PUR_DOLR_P", SqlDbType.Decimal);
            paramSQLsapurreb[31] = new SqlParameter("@ACTL_PUR_WGHT_P", SqlDbType.Decimal);
            paramSQLsapurreb[32] = new SqlParameter("@CONV_FACTOR_P", SqlDbType.Decimal);
            paramSQLsapurreb[33] = new SqlParameter("@ACTL_PUR_UNTS", SqlDbType.Decimal);
            paramSQLsapurreb[34] = new SqlParameter("@ACTL_PUR_DOLR", SqlDbType.Decimal);
            paramSQLsapurreb[35] = new SqlParameter("@ACTL_PUR_WGHT", SqlDbType.Decimal);
            paramSQLsapurreb[36] = new SqlParameter("@ADJSTD_PUR_UNTS", SqlDbType.Decimal);
            paramSQLsapurreb[37] = new SqlParameter("@ADJSTD_PUR_DOLR", SqlDbType.Decimal);
            paramSQLsapurreb[38] = new SqlParameter("@BUDGET_PURCHS", SqlDbType.Decimal);
            paramSQLsapurreb[39] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsapurreb[40] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsapurreb[41] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsapurreb[42] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsapurreb[43] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsapurreb[44] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
		    // Without this call every Value would be null, and the string getters, which call
		    // ToString on Value, would throw before the first Find.
		    Clear();  
        }
        /// <summary>
        /// Resets every slot to an empty string, 0 or _baseDate by type, and drops the found and
        /// status flags, so a following Reread reads nothing from the database.
        /// </summary>
        public override void Clear()
        {
            // Numeric slots receive a boxed int 0; the getters go through Convert.ToInt32 or
            // Convert.ToDecimal, so they still return 0 of the right type.
            paramSQLsapurreb[0].Value = 0;
            paramSQLsapurreb[1].Value = string.Empty;
            paramSQLsapurreb[2].Value = string.Empty;
            paramSQLsapurreb[3].Value = string.Empty;
            paramSQLsapurreb[4].Value = string.Empty;
            // Date slots are assigned directly rather than through the property setters, so no
            // clamping is involved here.
            paramSQLsapurreb[5].Value = _baseDate;
            paramSQLsapurreb[6].Value = _baseDate;
            paramSQLsapurreb[7].Value = string.Empty;
            paramSQLsapurreb[8].Value = string.Empty;
            paramSQLsapurreb[9].Value = string.Empty;
            paramSQLsapurreb[10].Value = string.Empty;
            paramSQLsapurreb[11].Value = 0;
            paramSQLsapurreb[12].Value = string.Empty;
            paramSQLsapurreb[13].Value = string.Empty;
            paramSQLsapurreb[14].Value = string.Empty;
            paramSQLsapurreb[15].Value = 0;
            paramSQLsapurreb[16].Value = string.Empty;
            paramSQLsapurreb[17].Value = 0;
            paramSQLsapurreb[18].Value = 0;
            paramSQLsapurreb[19].Value = 0;
            paramSQLsapurreb[20].Value = 0;
            paramSQLsapurreb[21].Value = 0;
            paramSQLsapurreb[22].Value = 0;
            paramSQLsapurreb[23].Value = 0;
            paramSQLsapurreb[24].Value = string.Empty;
            paramSQLsapurreb[25].Value = 0;
            paramSQLsapurreb[26].Value = 0;
            paramSQLsapurreb[27].Value = _baseDate;
            paramSQLsapurreb[28].Value = _baseDate;
            paramSQLsapurreb[29].Value = 0;
            paramSQLsapurreb[30].Value = 0;
            paramSQLsapurreb[31].Value = 0;
            paramSQLsapurreb[32].Value = 0;
            paramSQLsapurreb[33].Value = 0;
            paramSQLsapurreb[34].Value = 0;
            paramSQLsapurreb[35].Value = 0;
            paramSQLsapurreb[36].Value = 0;
            paramSQLsapurreb[37].Value = 0;
            paramSQLsapurreb[38].Value = 0;
            paramSQLsapurreb[39].Value = 0;
            paramSQLsapurreb[40].Value = 0;
            paramSQLsapurreb[41].Value = 0;
            paramSQLsapurreb[42].Value = 0;
            paramSQLsapurreb[43].Value = _baseDate;
            paramSQLsapurreb[44].Value = string.Empty;

            // Clearing both flags makes the buffer count as not holding a row.
            _status = false;
            _found = false;

        }
        /// <summary>
        /// Only local state is reset: no SqlInterface call is made, the buffer values stay, and
        /// _tableNumber keeps the last handle.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// The whole buffer goes to SqlDeleteRecord, so the delete works from the current slot
        /// values; afterwards the values stay in the buffer, but with _status false a Reread will
        /// not fetch them again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsapurreb, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload creates throwaway locals for the arguments the caller left
        /// out and forwards to the seven-argument version, so the table statistics come from one
        /// place; the values written into those locals are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are always set to the constants 0, 1 and empty,
        /// while the row counts, column count and row length come from SqlGetTableStats for the
        /// current handle.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = "";
            // Runs against _tableNumber, so before Open it asks about handle 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Shorter form that discards the file mode.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports cached fields only, with no database call: the fixed _fileName, plus _openStatus
        /// and _fileMode as they currently stand.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index go straight to SqlGetRecord, which receives the buffer by
        /// reference so it can load the row into the slots; success sets _openStatus to 3, while
        /// failure leaves _openStatus unchanged and sets both flags false.
        /// </summary>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsapurreb, _tableNumber, relativeOperator , index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            // The caller's FOUND mirrors the same result that Found() returns afterwards.
            FOUND = _found;
        }
        /// <summary>
        /// Stores the handle that later table calls use, sets _openStatus to 1 and clears _status,
        /// but leaves _found and the buffer values as they were.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sapurreb");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        public override void Relate()
        {
            
        }
        /// <summary>
        /// Reread from the database happens only while _status is true, and _status then takes
        /// _found's value either way: after Clear both stay false, and a failed reread turns both
        /// false. After Open, which clears only _status, a _found left true from before makes
        /// _status true again without any read.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsapurreb, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// SqlPutRecord receives the whole buffer, and its boolean result becomes both _found and
        /// _status, so a successful save makes the row eligible for Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsapurreb, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// No table handle is passed, so the unlock is whatever SqlInterface does globally.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// After truncating the table, both flags end up false, _openStatus returns to 1 as after
        /// Open, and Clear wipes the buffer so no values from a row that no longer exists remain.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Appends the current slot values as a new row of dt, so dt is expected to have the column
        /// layout that CreateDataTable builds.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt,ref paramSQLsapurreb);
        }
        /// <summary>
        /// The name lookup uses the shared SqlInterface.NexusFieldNames for this table handle and a
        /// count of 45 columns, so the result depends on Open having set _tableNumber.
        /// </summary>
        public Boolean Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsapurreb.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Builds an empty DataTable named from _fileName with columns derived from the parameter
        /// array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName,ref paramSQLsapurreb);
        }
        /// <summary>
        /// Result of the last Find, Reread or Save, or false after Clear, Close, Delete or
        /// ZeroFile.
        /// </summary>
        public Boolean Found() { return _found; }
        
        /// <summary>
        /// MaxLength, Precision and Scale read metadata from the parameter objects; the decimal
        /// parameters were created without precision or scale.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsapurreb);
        }
        /// <summary>
        /// Uses the same name list, handle and 45-column count as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsapurreb.Length + overlapFieldNumbers.Length));
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsapurreb);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsapurreb);
        }
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber() { return _tableNumber; }
		/// <summary>
		/// Slot 0; Convert.ToInt32 turns the boxed int written by Clear, or any value read from the
		/// database, into an int.
		/// </summary>
		public int RECNUM{
		    get { return Convert.ToInt32(paramSQLsapurreb[0].Value); }
		    set { paramSQLsapurreb[0].Value = value; }
		}
		/// <summary>
		/// String getters trim trailing whitespace with TrimEnd(null), so "R100      " from a
		/// padded column comes back as "R100"; setters store the value untrimmed and without a
		/// length check against the VarChar size.
		/// </summary>
		public string REBATE_NO{
		    get { return (paramSQLsapurreb[1].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[1].Value = value; }
		}
		public string TYPE{
		    get { return (paramSQLsapurreb[2].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[2].Value = value; }
		}
		public string CREDITOR{
		    get { return (paramSQLsapurreb[3].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[3].Value = value; }
		}
		public string STATUS{
		    get { return (paramSQLsapurreb[4].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[4].Value = value; }
		}
		/// <summary>
		/// Clamped setter: 1700-05-01 and 1753-01-01 itself both store 1753-01-01, while 1900-01-01
		/// is later than the minimum and is stored unchanged.
		/// </summary>
		public DateTime FROM_DATE{
		    get { return Convert.ToDateTime(paramSQLsapurreb[5].Value); }
		    set { paramSQLsapurreb[5].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		public DateTime TO_DATE{
		    get { return Convert.ToDateTime(paramSQLsapurreb[6].Value); }
		    set { paramSQLsapurreb[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		public string DESCRIPTION{
		    get { return (paramSQLsapurreb[7].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[7].Value = value; }
		}
		public string REPORTING_GROUP{
		    get { return (paramSQLsapurreb[8].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[8].Value = value; }
		}
		public string FROM_ITEM{
		    get { return (paramSQLsapurreb[9].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[9].Value = value; }
		}
		public string TO_ITEM{
		    get { return (paramSQLsapurreb[10].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[10].Value = value; }
		}
		/// <summary>
		/// Decimal getters use Convert.ToDecimal, which turns the int 0 from Clear into 0m.
		/// </summary>
		public decimal USER_ATTRIB_NO{
		    get { return Convert.ToDecimal(paramSQLsapurreb[11].Value); }
		    set { paramSQLsapurreb[11].Value = value; }
		}
		public string FRM_USER_ATTRIB{
		    get { return (paramSQLsapurreb[12].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[12].Value = value; }
		}
		public string TO_USER_ATTRIB{
		    get { return (paramSQLsapurreb[13].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[13].Value = value; }
		}
		public string ADDITIONL_ITEMS{
		    get { return (paramSQLsapurreb[14].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[14].Value = value; }
		}
		public decimal DECIMAL_PLACES{
		    get { return Convert.ToDecimal(paramSQLsapurreb[15].Value); }
		    set { paramSQLsapurreb[15].Value = value; }
		}
		public string MEASUREMENT{
		    get { return (paramSQLsapurreb[16].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[16].Value = value; }
		}
		public decimal MEASUREMENT_VAL{
		    get { return Convert.ToDecimal(paramSQLsapurreb[17].Value); }
		    set { paramSQLsapurreb[17].Value = value; }
		}
		public decimal GROWTH_REQ_LVL1{
		    get { return Convert.ToDecimal(paramSQLsapurreb[18].Value); }
		    set { paramSQLsapurreb[18].Value = value; }
		}
		public decimal AGRD_REB_LEVEL1{
		    get { return Convert.ToDecimal(paramSQLsapurreb[19].Value); }
		    set { paramSQLsapurreb[19].Value = value; }
		}
		public decimal GROWTH_REQ_LVL2{
		    get { return Convert.ToDecimal(paramSQLsapurreb[20].Value); }
		    set { paramSQLsapurreb[20].Value = value; }
		}
		public decimal AGRD_REB_LEVEL2{
		    get { return Convert.ToDecimal(paramSQLsapurreb[21].Value); }
		    set { paramSQLsapurreb[21].Value = value; }
		}
		public decimal GROWTH_REQ_LVL3{
		    get { return Convert.ToDecimal(paramSQLsapurreb[22].Value); }
		    set { paramSQLsapurreb[22].Value = value; }
		}
		public decimal AGRD_REB_LEVEL3{
		    get { return Convert.ToDecimal(paramSQLsapurreb[23].Value); }
		    set { paramSQLsapurreb[23].Value = value; }
		}
		public string UNIT_OF_MEASURE{
		    get { return (paramSQLsapurreb[24].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[24].Value = value; }
		}
		public decimal CONV_FACTOR{
		    get { return Convert.ToDecimal(paramSQLsapurreb[25].Value); }
		    set { paramSQLsapurreb[25].Value = value; }
		}
		public decimal SUP_AGRD_REBATE{
		    get { return Convert.ToDecimal(paramSQLsapurreb[26].Value); }
		    set { paramSQLsapurreb[26].Value = value; }
		}
		/// <summary>
		/// Same clamp as FROM_DATE; the budget date pair in slots 27 and 28 is independent of the
		/// rebate date pair in slots 5 and 6.
		/// </summary>
		public DateTime FRM_BUDGET_DATE{
		    get { return Convert.ToDateTime(paramSQLsapurreb[27].Value); }
		    set { paramSQLsapurreb[27].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		public DateTime TO_BUDGET_DATE{
		    get { return Convert.ToDateTime(paramSQLsapurreb[28].Value); }
		    set { paramSQLsapurreb[28].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		public decimal ACTL_PUR_UNTS_P{
		    get { return Convert.ToDecimal(paramSQLsapurreb[29].Value); }
		    set { paramSQLsapurreb[29].Value = value; }
		}
		public decimal ACTL_PUR_DOLR_P{
		    get { return Convert.ToDecimal(paramSQLsapurreb[30].Value); }
		    set { paramSQLsapurreb[30].Value = value; }
		}
		public decimal ACTL_PUR_WGHT_P{
		    get { return Convert.ToDecimal(paramSQLsapurreb[31].Value); }
		    set { paramSQLsapurreb[31].Value = value; }
		}
		public decimal CONV_FACTOR_P{
		    get { return Convert.ToDecimal(paramSQLsapurreb[32].Value); }
		    set { paramSQLsapurreb[32].Value = value; }
		}
		public decimal ACTL_PUR_UNTS{
		    get { return Convert.ToDecimal(paramSQLsapurreb[33].Value); }
		    set { paramSQLsapurreb[33].Value = value; }
		}
		public decimal ACTL_PUR_DOLR{
		    get { return Convert.ToDecimal(paramSQLsapurreb[34].Value); }
		    set { paramSQLsapurreb[34].Value = value; }
		}
		public decimal ACTL_PUR_WGHT{
		    get { return Convert.ToDecimal(paramSQLsapurreb[35].Value); }
		    set { paramSQLsapurreb[35].Value = value; }
		}
		public decimal ADJSTD_PUR_UNTS{
		    get { return Convert.ToDecimal(paramSQLsapurreb[36].Value); }
		    set { paramSQLsapurreb[36].Value = value; }
		}
		public decimal ADJSTD_PUR_DOLR{
		    get { return Convert.ToDecimal(paramSQLsapurreb[37].Value); }
		    set { paramSQLsapurreb[37].Value = value; }
		}
		public decimal BUDGET_PURCHS{
		    get { return Convert.ToDecimal(paramSQLsapurreb[38].Value); }
		    set { paramSQLsapurreb[38].Value = value; }
		}
		public decimal EDIT_STATUS{
		    get { return Convert.ToDecimal(paramSQLsapurreb[39].Value); }
		    set { paramSQLsapurreb[39].Value = value; }
		}
		public decimal SPARE_NUM_1{
		    get { return Convert.ToDecimal(paramSQLsapurreb[40].Value); }
		    set { paramSQLsapurreb[40].Value = value; }
		}
		public decimal SPARE_NUM_2{
		    get { return Convert.ToDecimal(paramSQLsapurreb[41].Value); }
		    set { paramSQLsapurreb[41].Value = value; }
		}
		public decimal SPARE_NUM_3{
		    get { return Convert.ToDecimal(paramSQLsapurreb[42].Value); }
		    set { paramSQLsapurreb[42].Value = value; }
		}
		/// <summary>
		/// The spare date is clamped like the other dates and reset to _baseDate by Clear.
		/// </summary>
		public DateTime SPARE_DATE_1{
		    get { return Convert.ToDateTime(paramSQLsapurreb[43].Value); }
		    set { paramSQLsapurreb[43].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
		}
		/// <summary>
		/// Slot 44 is declared as VarChar 100, the widest string column in this buffer.
		/// </summary>
		public string SPARE_STR{
		    get { return (paramSQLsapurreb[44].Value).ToString().TrimEnd(null); }
		    set { paramSQLsapurreb[44].Value = value; }
		}
        /// <summary>
        /// Positional access to the same 45 slots; each case converts exactly like the named
        /// property for that index, so index 5 behaves as FROM_DATE and index 44 as SPARE_STR.
        /// </summary>
        public object this[int index]
	    {
	        get
	        {
		        // The return type is object, so callers receive a boxed int, string, decimal or
		        // DateTime depending on the slot.
		        switch(index)
		        {
		            case 0:
			            return Convert.ToInt32(paramSQLsapurreb[0].Value);
		            case 1:
			            return (paramSQLsapurreb[1].Value).ToString().TrimEnd(null);
		            case 2:
			            return (paramSQLsapurreb[2].Value).ToString().TrimEnd(null);
		            case 3:
			            return (paramSQLsapurreb[3].Value).ToString().TrimEnd(null);
		            case 4:
			            return (paramSQLsapurreb[4].Value).ToString().TrimEnd(null);
		            case 5:
			            return Convert.ToDateTime(paramSQLsapurreb[5].Value);
		            case 6:
			            return Convert.ToDateTime(paramSQLsapurreb[6].Value);
		            case 7:
			            return (paramSQLsapurreb[7].Value).ToString().TrimEnd(null);
		            case 8:
			            return (paramSQLsapurreb[8].Value).ToString().TrimEnd(null);
		            case 9:
			            return (paramSQLsapurreb[9].Value).ToString().TrimEnd(null);
		            case 10:
			            return (paramSQLsapurreb[10].Value).ToString().TrimEnd(null);
		            case 11:
			            return Convert.ToDecimal(paramSQLsapurreb[11].Value);
		            case 12:
			            return (paramSQLsapurreb[12].Value).ToString().TrimEnd(null);
		            case 13:
			            return (paramSQLsapurreb[13].Value).ToString().TrimEnd(null);
		            case 14:
			            return (paramSQLsapurreb[14].Value).ToString().TrimEnd(null);
		            case 15:
			            return Convert.ToDecimal(paramSQLsapurreb[15].Value);
		            case 16:
			            return (paramSQLsapurreb[16].Value).ToString().TrimEnd(null);
		            case 17:
			            return Convert.ToDecimal(paramSQLsapurreb[17].Value);
		            case 18:
			            return Convert.ToDecimal(paramSQLsapurreb[18].Value);
		            case 19:
			            return Convert.ToDecimal(paramSQLsapurreb[19].Value);
		            case 20:
			            return Convert.ToDecimal(paramSQLsapurreb[20].Value);
		            case 21:
			            return Convert.ToDecimal(paramSQLsapurreb[21].Value);
		            case 22:
			            return Convert.ToDecimal(paramSQLsapurreb[22].Value);
		            case 23:
			            return Convert.ToDecimal(paramSQLsapurreb[23].Value);
		            case 24:
			            return (paramSQLsapurreb[24].Value).ToString().TrimEnd(null);
		            case 25:
			            return Convert.ToDecimal(paramSQLsapurreb[25].Value);
		            case 26:
			            return Convert.ToDecimal(paramSQLsapurreb[26].Value);
		            case 27:
			            return Convert.ToDateTime(paramSQLsapurreb[27].Value);
		            case 28:
			            return Convert.ToDateTime(paramSQLsapurreb[28].Value);
		            case 29:
			            return Convert.ToDecimal(paramSQLsapurreb[29].Value);
		            case 30:
			            return Convert.ToDecimal(paramSQLsapurreb[30].Value);
		            case 31:
			            return Convert.ToDecimal(paramSQLsapurreb[31].Value);
		            case 32:
			            return Convert.ToDecimal(paramSQLsapurreb[32].Value);
		            case 33:
			            return Convert.ToDecimal(paramSQLsapurreb[33].Value);
		            case 34:
			            return Convert.ToDecimal(paramSQLsapurreb[34].Value);
		            case 35:
			            return Convert.ToDecimal(paramSQLsapurreb[35].Value);
		            case 36:
			            return Convert.ToDecimal(paramSQLsapurreb[36].Value);
		            case 37:
			            return Convert.ToDecimal(paramSQLsapurreb[37].Value);
		            case 38:
			            return Convert.ToDecimal(paramSQLsapurreb[38].Value);
		            case 39:
			            return Convert.ToDecimal(paramSQLsapurreb[39].Value);
		            case 40:
			            return Convert.ToDecimal(paramSQLsapurreb[40].Value);
		            case 41:
			            return Convert.ToDecimal(paramSQLsapurreb[41].Value);
		            case 42:
			            return Convert.ToDecimal(paramSQLsapurreb[42].Value);
		            case 43:
			            return Convert.ToDateTime(paramSQLsapurreb[43].Value);
		            case 44:
			            return (paramSQLsapurreb[44].Value).ToString().TrimEnd(null);
		            // An index outside 0..44 returns an empty string rather than throwing.
		            default:
			            return "";
		        }
	        }
	        // Except for the four date slots, the setter stores the object exactly as given, with
	        // no type conversion, so any conversion to the parameter's SqlDbType is left to the
	        // parameter and the database call.
	        set
	        {
		        switch(index)
		        {
		            case 0:
			            paramSQLsapurreb[0].Value = value;
			            break;
		            case 1:
			            paramSQLsapurreb[1].Value = value;
			            break;
		            case 2:
			            paramSQLsapurreb[2].Value = value;
			            break;
		            case 3:
			            paramSQLsapurreb[3].Value = value;
			            break;
		            case 4:
			            paramSQLsapurreb[4].Value = value;
			            break;
		            case 5:
			            // Convert.ToDateTime is used only for the comparison; a later value is
			            // stored as the original object, so a date string such as "2020-01-01"
			            // stays a string in the slot.
			            paramSQLsapurreb[5].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			            break;
		            case 6:
			            paramSQLsapurreb[6].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			            break;
		            case 7:
			            paramSQLsapurreb[7].Value = value;
			            break;
		            case 8:
			            paramSQLsapurreb[8].Value = value;
			            break;
		            case 9:
			            paramSQLsapurreb[9].Value = value;
			            break;
		            case 10:
			            paramSQLsapurreb[10].Value = value;
			            break;
		            case 11:
			            paramSQLsapurreb[11].Value = value;
			            break;
		            case 12:
			            paramSQLsapurreb[12].Value = value;
			            break;
		            case 13:
			            paramSQLsapurreb[13].Value = value;
			            break;
		            case 14:
			            paramSQLsapurreb[14].Value = value;
			            break;
		            case 15:
			            paramSQLsapurreb[15].Value = value;
			            break;
		            case 16:
			            paramSQLsapurreb[16].Value = value;
			            break;
		            case 17:
			            paramSQLsapurreb[17].Value = value;
			            break;
		            case 18:
			            paramSQLsapurreb[18].Value = value;
			            break;
		            case 19:
			            paramSQLsapurreb[19].Value = value;
			            break;
		            case 20:
			            paramSQLsapurreb[20].Value = value;
			            break;
		            case 21:
			            paramSQLsapurreb[21].Value = value;
			            break;
		            case 22:
			            paramSQLsapurreb[22].Value = value;
			            break;
		            case 23:
			            paramSQLsapurreb[23].Value = value;
			            break;
		            case 24:
			            paramSQLsapurreb[24].Value = value;
			            break;
		            case 25:
			            paramSQLsapurreb[25].Value = value;
			            break;
		            case 26:
			            paramSQLsapurreb[26].Value = value;
			            break;
		            case 27:
			            paramSQLsapurreb[27].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			            break;
		            case 28:
			            paramSQLsapurreb[28].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			            break;
		            case 29:
			            paramSQLsapurreb[29].Value = value;
			            break;
		            case 30:
			            paramSQLsapurreb[30].Value = value;
			            break;
		            case 31:
			            paramSQLsapurreb[31].Value = value;
			            break;
		            case 32:
			            paramSQLsapurreb[32].Value = value;
			            break;
		            case 33:
			            paramSQLsapurreb[33].Value = value;
			            break;
		            case 34:
			            paramSQLsapurreb[34].Value = value;
			            break;
		            case 35:
			            paramSQLsapurreb[35].Value = value;
			            break;
		            case 36:
			            paramSQLsapurreb[36].Value = value;
			            break;
		            case 37:
			            paramSQLsapurreb[37].Value = value;
			            break;
		            case 38:
			            paramSQLsapurreb[38].Value = value;
			            break;
		            case 39:
			            paramSQLsapurreb[39].Value = value;
			            break;
		            case 40:
			            paramSQLsapurreb[40].Value = value;
			            break;
		            case 41:
			            paramSQLsapurreb[41].Value = value;
			            break;
		            case 42:
			            paramSQLsapurreb[42].Value = value;
			            break;
		            case 43:
			            paramSQLsapurreb[43].Value= (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
			            break;
		            // No default case, so an index outside 0..44 is silently ignored.
		            case 44:
			            paramSQLsapurreb[44].Value = value;
			            break;
		        }
		    }
	    }
	}
}
