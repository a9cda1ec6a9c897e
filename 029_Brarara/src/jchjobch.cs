/*
 * Holds one row of the jchjobch table in memory as an array of 42 SQL parameters and moves it to
 * and from the database through SqlInterface. Open gets a table number from the host, and Find,
 * Save, Reread, Delete, ZeroFile and FileDef pass that number to the host together with the
 * parameter array, so the array serves as both the record buffer and the argument list. Typed
 * properties and an integer indexer read and write the same parameter Values, trimming strings on
 * read and raising early dates to a floor on write. Indexer position 5 is a derived 15-character
 * key built from CUSTOMER_BRANCH and DISSNS_CODE, which moves every later indexer position one
 * above its parameter slot. The flags _found, _status and _openStatus record the outcome of the
 * last host call and are reset by Clear, Close, Delete and ZeroFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarara
{
    /// <summary>
    /// Each table operation of the AbstractTable contract is answered by at most one call into
    /// SqlInterface followed by updates to the status flags; the only row data kept locally is the
    /// single current row in paramSQLjchjobch.
    /// </summary>
    public class Jchjobch : AbstractTable
    {
        /// <summary>
        /// Host interface received by the constructor; every database call goes through it, and
        /// Contains and Ordinal read its NexusFieldNames list.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
        /// ZeroFile set it false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Whether the buffer holds a row the host reported; Reread only contacts the host while
        /// this is true. Find, Save and Reread make it equal to _found, and Open sets it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open; it is only assigned there, so any host call
        /// made before Open passes 0.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat; this class assigns it nowhere, so it keeps its default of 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Open-state code reported by FileStat: 0 initially and after Close, 1 after Open or
        /// ZeroFile, and 3 after a Find that found a row; a Find that misses leaves the earlier
        /// value.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Helper that builds DataTables and answers column metadata questions from the parameter
        /// array.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer with one parameter per column at a fixed position set by the constructor;
        /// the properties, the indexer, Clear and the host calls all rely on these positions, so
        /// adding or reordering an entry needs matching edits in every one of them.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLjchjobch = new System.Data.SqlClient.SqlParameter[42];

        /// <summary>
        /// Value Clear writes into the five DateTime columns; it lies after _sqlMinDate, so a
        /// cleared row never needs clamping.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor used by every date setter; 1753-01-01 is the earliest value the SQL Server
        /// datetime type accepts, so earlier .NET dates such as DateTime.MinValue are replaced by
        /// it instead of being sent out of range.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name returned by FileStat and used by CreateDataTable as the table name; Open passes the
        /// same text as a literal.
        /// </summary>
        internal string _fileName = "jchjobch";
        /// <summary>
        /// Indexer positions that are derived rather than stored; its length is added to the
        /// parameter count in Contains and Ordinal, giving 42 + 1 = 43 columns, which matches
        /// indexer cases 0 to 42.
        /// </summary>
        internal int[] overlapFieldNumbers = { 5};

        /// <summary>
        /// Only builds the parameters and empties them; the table is not opened here, so
        /// _tableNumber stays 0 until Open is called.
        /// </summary>
        public Jchjobch(ref SqlInterface SQLInt) : base()
        {
            this.SqlInterface = SQLInt;

            // Field Definitions
            paramSQLjchjobch[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // Positions 1 to 8 are text columns, each created with the size given as the third
            // argument.
            paramSQLjchjobch[1] = new System.Data.SqlClient.SqlParameter("@JOB_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLjchjobch[2] = new System.Data.SqlClient.SqlParameter("@CHCODE", System.Data.SqlDbType.VarChar, 5);
            paramSQLjchjobch[3] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 40);
            paramSQLjchjobch[4] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_CODE", System.Data.SqlDbType.VarChar, 10);
 
            // Slots 5 and 6 are the two halves of the composite key read and written by
            // BRANCH_AND_CODE, with sizes 5 and 10 that match its 5 + 10 = 15 character layout.
            paramSQLjchjobch[5] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_BRANCH", System.Data.SqlDbType.VarChar, 5); 
            paramSQLjchjobch[6] = new System.Data.SqlClient.SqlParameter("@DISSNS_CODE", System.Data.SqlDbType.VarChar, 10);
            

            paramSQLjchjobch[7] = new System.Data.SqlClient.SqlParameter("@LCOST_CODE", System.Data.SqlDbType.VarChar, 5);
            paramSQLjchjobch[8] = new System.Data.SqlClient.SqlParameter("@SALES_BRANCH", System.Data.SqlDbType.VarChar, 5);
            // Decimal entries are created without precision or scale in this constructor.
            paramSQLjchjobch[9] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[10] = new System.Data.SqlClient.SqlParameter("@ALLOCATED_TO", System.Data.SqlDbType.VarChar, 40);
            paramSQLjchjobch[11] = new System.Data.SqlClient.SqlParameter("@CHEAD_LINES", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[12] = new System.Data.SqlClient.SqlParameter("@COMPLETED", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[13] = new System.Data.SqlClient.SqlParameter("@ON_ORDER", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[14] = new System.Data.SqlClient.SqlParameter("@SUSPENDED", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[15] = new System.Data.SqlClient.SqlParameter("@IN_PRODUCTION", System.Data.SqlDbType.Decimal);
            // The five DateTime columns sit at slots 16, 17, 19, 20 and 29; each of their setters
            // applies the _sqlMinDate floor.
            paramSQLjchjobch[16] = new System.Data.SqlClient.SqlParameter("@EST_START", System.Data.SqlDbType.DateTime);
            paramSQLjchjobch[17] = new System.Data.SqlClient.SqlParameter("@EST_END", System.Data.SqlDbType.DateTime);
            paramSQLjchjobch[18] = new System.Data.SqlClient.SqlParameter("@EST_COST", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[19] = new System.Data.SqlClient.SqlParameter("@ACTUAL_START", System.Data.SqlDbType.DateTime);
            paramSQLjchjobch[20] = new System.Data.SqlClient.SqlParameter("@ACTUAL_END", System.Data.SqlDbType.DateTime);
            paramSQLjchjobch[21] = new System.Data.SqlClient.SqlParameter("@RETENTION_PCNT", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[22] = new System.Data.SqlClient.SqlParameter("@RETENTION_MONEY", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[23] = new System.Data.SqlClient.SqlParameter("@RETENTION_PRD", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[24] = new System.Data.SqlClient.SqlParameter("@MARK_UP_PCT", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[25] = new System.Data.SqlClient.SqlParameter("@PCNT_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[26] = new System.Data.SqlClient.SqlParameter("@BILLING_DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLjchjobch[27] = new System.Data.SqlClient.SqlParameter("@COST_TO_DATE", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[28] = new System.Data.SqlClient.SqlParameter("@BILLED_TO_DATE", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[29] = new System.Data.SqlClient.SqlParameter("@LAST_BILLED", System.Data.SqlDbType.DateTime);
            paramSQLjchjobch[30] = new System.Data.SqlClient.SqlParameter("@BILLED_TAX", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[31] = new System.Data.SqlClient.SqlParameter("@COSTS_TRANSFER", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[32] = new System.Data.SqlClient.SqlParameter("@QUOTATION", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[33] = new System.Data.SqlClient.SqlParameter("@VARIATIONS", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[34] = new System.Data.SqlClient.SqlParameter("@LAST_LINENO", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[35] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLjchjobch[36] = new System.Data.SqlClient.SqlParameter("@RETENTION_SO_FAR", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[37] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[38] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[39] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[40] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLjchjobch[41] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // A new SqlParameter has a null Value, and the string getters call ToString on the
            // Value, so without this call they would throw NullReferenceException before any row
            // is loaded.
            Clear();
        }

        /// <summary>
        /// Convert.ToInt32 turns the stored object back into an int whatever numeric type was
        /// placed in the slot, including the int 0 that Clear writes.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLjchjobch[0].Value);
            }
            set
            {
                paramSQLjchjobch[0].Value  = value;
            }
        }

        public string JOB_NO
        {
            get
            {

                // TrimEnd removes trailing spaces only, so a padded value such as "J100      "
                // reads as "J100" while leading spaces are kept.
                return paramSQLjchjobch[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[1].Value   = value;
            }
        }

        public string CHCODE
        {
            get
            {

                return paramSQLjchjobch[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[2].Value   = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {

                return paramSQLjchjobch[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[3].Value   = value;
            }
        }

        public string CUSTOMER_CODE
        {
            get
            {

                return paramSQLjchjobch[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[4].Value   = value;
            }
        }
        /// <summary>
        /// Derived key at indexer position 5 with no parameter slot of its own; it reads and writes
        /// the stored columns CUSTOMER_BRANCH and DISSNS_CODE.
        /// </summary>
        public string BRANCH_AND_CODE
        {
            get
            {

                // The branch is padded to exactly 5 characters and only the code part is trimmed,
                // so branch "AB" with code "X9" gives "AB   X9", and with an empty code gives "AB
                // " with the padding still in place.
                return CUSTOMER_BRANCH.PadRight(5).Substring(0, 5) + DISSNS_CODE.PadRight(10).Substring(0, 10).TrimEnd();
            }
            set
            {

                // The value is padded to 15 characters; characters 0 to 4 become CUSTOMER_BRANCH
                // and 5 to 14 become DISSNS_CODE, both stored with their padding. The Remove and
                // Insert chain drops the old contents, so only the new slice remains, and
                // characters past 15 are lost. Example: "NORTH12345" stores branch "NORTH" and
                // code "12345     ". A null value throws NullReferenceException at ToString.
                CUSTOMER_BRANCH = CUSTOMER_BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(0, 5)).Substring(0, 5);
                // This line reads only the old DISSNS_CODE and the incoming value, so the two
                // writes do not depend on each other's results.
                DISSNS_CODE = DISSNS_CODE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(5, 10)).Substring(0, 10);
            }
        }
        public string CUSTOMER_BRANCH
        {
            get
            {

                // Trimmed on read, so a branch stored by BRANCH_AND_CODE as "AB   " reads back as
                // "AB".
                return paramSQLjchjobch[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[5].Value   = value;
            }
        }

        public string DISSNS_CODE
        {
            get
            {

                return paramSQLjchjobch[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[6].Value = value;
            }
        }

        public string LCOST_CODE
        {
            get
            {

                return paramSQLjchjobch[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[7].Value   = value;
            }
        }

        public string SALES_BRANCH
        {
            get
            {

                return paramSQLjchjobch[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[8].Value   = value;
            }
        }

        public decimal STATUS
        {
            get
            {

                // Clear stores the int 0 here, not a decimal; Convert.ToDecimal accepts either, so
                // the getter still returns 0m.
                return Convert.ToDecimal(paramSQLjchjobch[9].Value);
            }
            set
            {
                paramSQLjchjobch[9].Value   = value;
            }
        }

        public string ALLOCATED_TO
        {
            get
            {

                return paramSQLjchjobch[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[10].Value   = value;
            }
        }

        public decimal CHEAD_LINES
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[11].Value);
            }
            set
            {
                paramSQLjchjobch[11].Value   = value;
            }
        }

        public decimal COMPLETED
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[12].Value);
            }
            set
            {
                paramSQLjchjobch[12].Value   = value;
            }
        }

        public decimal ON_ORDER
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[13].Value);
            }
            set
            {
                paramSQLjchjobch[13].Value   = value;
            }
        }

        public decimal SUSPENDED
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[14].Value);
            }
            set
            {
                paramSQLjchjobch[14].Value   = value;
            }
        }

        public decimal IN_PRODUCTION
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[15].Value);
            }
            set
            {
                paramSQLjchjobch[15].Value   = value;
            }
        }

        public DateTime EST_START
        {
            get
            {

                // After Clear this returns 1900-01-01, not DateTime.MinValue, because Clear writes
                // _baseDate directly.
                return Convert.ToDateTime(paramSQLjchjobch[16].Value);
            }
            set
            {
                // Dates on or before 1753-01-01 are stored as 1753-01-01; for example,
                // DateTime.MinValue is stored as 1753-01-01, and later reads return that date
                // instead of the one assigned.
                paramSQLjchjobch[16].Value   = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime EST_END
        {
            get
            {

                return Convert.ToDateTime(paramSQLjchjobch[17].Value);
            }
            set
            {
                // Same floor as EST_START, so reading back can give a different date from the one
                // written.
                paramSQLjchjobch[17].Value   = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal EST_COST
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[18].Value);
            }
            set
            {
                paramSQLjchjobch[18].Value   = value;
            }
        }

        public DateTime ACTUAL_START
        {
            get
            {

                return Convert.ToDateTime(paramSQLjchjobch[19].Value);
            }
            set
            {
                paramSQLjchjobch[19].Value   = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime ACTUAL_END
        {
            get
            {

                return Convert.ToDateTime(paramSQLjchjobch[20].Value);
            }
            set
            {
                paramSQLjchjobch[20].Value   = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal RETENTION_PCNT
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[21].Value);
            }
            set
            {
                paramSQLjchjobch[21].Value   = value;
            }
        }

        public decimal RETENTION_MONEY
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[22].Value);
            }
            set
            {
                paramSQLjchjobch[22].Value   = value;
            }
        }

        public decimal RETENTION_PRD
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[23].Value);
            }
            set
            {
                paramSQLjchjobch[23].Value   = value;
            }
        }

        public decimal MARK_UP_PCT
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[24].Value);
            }
            set
            {
                paramSQLjchjobch[24].Value   = value;
            }
        }

        public decimal PCNT_COMPLETE
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[25].Value);
            }
            set
            {
                paramSQLjchjobch[25].Value   = value;
            }
        }

        public string BILLING_DEBTOR
        {
            get
            {

                return paramSQLjchjobch[26].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[26].Value   = value;
            }
        }

        public decimal COST_TO_DATE
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[27].Value);
            }
            set
            {
                paramSQLjchjobch[27].Value   = value;
            }
        }

        public decimal BILLED_TO_DATE
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[28].Value);
            }
            set
            {
                paramSQLjchjobch[28].Value   = value;
            }
        }

        public DateTime LAST_BILLED
        {
            get
            {

                return Convert.ToDateTime(paramSQLjchjobch[29].Value);
            }
            set
            {
                // Clamped the same way as the other four date columns.
                paramSQLjchjobch[29].Value   = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal BILLED_TAX
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[30].Value);
            }
            set
            {
                paramSQLjchjobch[30].Value   = value;
            }
        }

        public decimal COSTS_TRANSFER
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[31].Value);
            }
            set
            {
                paramSQLjchjobch[31].Value   = value;
            }
        }

        public decimal QUOTATION
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[32].Value);
            }
            set
            {
                paramSQLjchjobch[32].Value   = value;
            }
        }

        public decimal VARIATIONS
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[33].Value);
            }
            set
            {
                paramSQLjchjobch[33].Value   = value;
            }
        }

        public decimal LAST_LINENO
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[34].Value);
            }
            set
            {
                paramSQLjchjobch[34].Value   = value;
            }
        }

        public string WAREHOUSE
        {
            get
            {

                return paramSQLjchjobch[35].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[35].Value   = value;
            }
        }

        public decimal RETENTION_SO_FAR
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[36].Value);
            }
            set
            {
                paramSQLjchjobch[36].Value   = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[37].Value);
            }
            set
            {
                paramSQLjchjobch[37].Value   = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[38].Value);
            }
            set
            {
                paramSQLjchjobch[38].Value   = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[39].Value);
            }
            set
            {
                paramSQLjchjobch[39].Value   = value;
            }
        }

        public decimal SPARE_NUM_3
        {
            get
            {

                return Convert.ToDecimal(paramSQLjchjobch[40].Value);
            }
            set
            {
                paramSQLjchjobch[40].Value   = value;
            }
        }

        public string SPARE_STR
        {
            get
            {

                return paramSQLjchjobch[41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLjchjobch[41].Value   = value;
            }
        }

        /// <summary>
        /// Resets every slot to its empty value (0, empty string or _baseDate) and clears both
        /// flags, but leaves _openStatus, _tableNumber and _fileIsOpen unchanged, so the table
        /// stays open and only the buffer is emptied.
        /// </summary>
        public override void Clear()
        {
            paramSQLjchjobch[0].Value = 0;
            paramSQLjchjobch[1].Value = string.Empty;
            paramSQLjchjobch[2].Value = string.Empty;
            paramSQLjchjobch[3].Value = string.Empty;
            paramSQLjchjobch[4].Value = string.Empty;
            paramSQLjchjobch[5].Value = string.Empty; 
            paramSQLjchjobch[6].Value = string.Empty;
            
            paramSQLjchjobch[7].Value = string.Empty;
            paramSQLjchjobch[8].Value = string.Empty;
            // Numeric slots receive a boxed int 0 even where the column type is Decimal; the typed
            // getters convert it on read.
            paramSQLjchjobch[9].Value = 0;
            paramSQLjchjobch[10].Value = string.Empty;
            paramSQLjchjobch[11].Value = 0;
            paramSQLjchjobch[12].Value = 0;
            paramSQLjchjobch[13].Value = 0;
            paramSQLjchjobch[14].Value = 0;
            paramSQLjchjobch[15].Value = 0;
            // Dates are written directly instead of through the setters; 1900-01-01 is later than
            // _sqlMinDate, so no clamping is needed.
            paramSQLjchjobch[16].Value = _baseDate;
            paramSQLjchjobch[17].Value = _baseDate;
            paramSQLjchjobch[18].Value = 0;
            paramSQLjchjobch[19].Value = _baseDate;
            paramSQLjchjobch[20].Value = _baseDate;
            paramSQLjchjobch[21].Value = 0;
            paramSQLjchjobch[22].Value = 0;
            paramSQLjchjobch[23].Value = 0;
            paramSQLjchjobch[24].Value = 0;
            paramSQLjchjobch[25].Value = 0;
            paramSQLjchjobch[26].Value = string.Empty;
            paramSQLjchjobch[27].Value = 0;
            paramSQLjchjobch[28].Value = 0;
            paramSQLjchjobch[29].Value = _baseDate;
            paramSQLjchjobch[30].Value = 0;
            paramSQLjchjobch[31].Value = 0;
            paramSQLjchjobch[32].Value = 0;
            paramSQLjchjobch[33].Value = 0;
            paramSQLjchjobch[34].Value = 0;
            paramSQLjchjobch[35].Value = string.Empty;
            paramSQLjchjobch[36].Value = 0;
            paramSQLjchjobch[37].Value = 0;
            paramSQLjchjobch[38].Value = 0;
            paramSQLjchjobch[39].Value = 0;
            paramSQLjchjobch[40].Value = 0;
            paramSQLjchjobch[41].Value = string.Empty;
            _status = false;
            _found = false;

        }

        /// <summary>
        /// Resets local state only; no host call is made, and the buffer contents and _tableNumber
        /// are left as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The whole current buffer goes to the host, so the values loaded by the last Find or set
        /// since then are what the host receives; afterwards only the two flags are cleared, not
        /// the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLjchjobch, _tableNumber);
            //Tell host to delete record
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed answers (0, 1 and empty) that
        /// overwrite whatever the caller passed in; the four size figures come from
        /// SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// The shorter overloads supply throwaway locals for the outputs they do not expose and
        /// delegate to the seven-argument form, so every figure is produced in one place.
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
        /// <summary>
        /// Only CompressionTable is dropped here; FileVersion still comes back as 1 from the full
        /// form.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Reports cached fields without calling the host; Filename is always "jchjobch".
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// relativeOperator and index are passed on to SqlGetRecord unchanged, and its boolean
        /// result sets _found, _status and the FOUND output together.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            //Tell host to retrieve 
            _found = SqlInterface.SqlGetRecord(ref paramSQLjchjobch, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a hit changes _openStatus; a miss keeps whatever value it had before.
            if (_found) _openStatus = 3; //Key Found
            FOUND = _found;

        }
        /// <summary>
        /// Find, Save, Reread, Delete, ZeroFile and FileDef all pass _tableNumber, which only gets
        /// its value here. Open sets _status false but neither clears the buffer nor changes
        /// _found.
        /// </summary>
        public override void Open()
        {
            //Tell host to open this file

            _tableNumber = SqlInterface.SqlOpenTable("jchjobch");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1; //Open Status = opened but not found


        }
        public override void Relate()
        {
            //Called from host when a foreign key is set.  Nothing to do.
        }

        /// <summary>
        /// When _status is false no host call is made and _found keeps its old value, which is then
        /// copied into _status.
        /// </summary>
        public override void Reread()
        {
            //Tell host to reread record
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLjchjobch, _tableNumber);

            _status = _found;
        }

        /// <summary>
        /// Both flags take the boolean returned by SqlPutRecord, so Found() after Save reports that
        /// result.
        /// </summary>
        public override void Save()
        {
            //Tell Host to save
            _found = SqlInterface.SqlPutRecord(ref paramSQLjchjobch, _tableNumber);
            _status = _found;

        }

        /// <summary>
        /// No table number is passed, so the call is not tied to this table.
        /// </summary>
        public override void Unlock()
        {
            //Call host to clear locks if this file is locked
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After truncation both flags are forced false, _openStatus returns to 1 as after Open,
        /// and Clear empties the buffer; the value returned by SqlTruncateTable does not affect the
        /// final state.
        /// </summary>
        public override void ZeroFile()
        {
            // Tell host to zeroFile
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>
        /// Only the 42 stored parameters are handed to Utilities; the derived BRANCH_AND_CODE
        /// column is not among them.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjchjobch);
        }
        /// <summary>
        /// Checks the name against the host's NexusFieldNames for this table, with a count of 42
        /// parameters plus the one derived column.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjchjobch.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// The DataTable is built from the 42 parameters alone and named after _fileName.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLjchjobch);
        }
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale are answered by Utilities from the parameter definitions
        /// built in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLjchjobch);
        }
        /// <summary>
        /// Gets the same field list, table number and 43-column count as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjchjobch.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLjchjobch);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLjchjobch);
        }

        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }



        /// <summary>
        /// Positions 0 to 42 count the derived key at 5, so positions 0 to 4 equal their parameter
        /// slots and positions 6 to 42 map to slot position minus one; for example, index 17 reads
        /// slot 16, EST_START.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {

                    case 0: return Convert.ToInt32(paramSQLjchjobch[0].Value);

                    case 1: return paramSQLjchjobch[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLjchjobch[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLjchjobch[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLjchjobch[4].Value.ToString().TrimEnd();


                    // Builds the same composite string as the BRANCH_AND_CODE getter.
                    case 5: return CUSTOMER_BRANCH.PadRight(5).Substring(0, 5) + DISSNS_CODE.PadRight(10).Substring(0, 10).TrimEnd();

                    // From here on each case reads the slot one below its position because of the
                    // derived key at 5.
                    case 6: return paramSQLjchjobch[5].Value.ToString().TrimEnd();
                    case 7: return paramSQLjchjobch[6].Value.ToString().TrimEnd();
                    case 8: return paramSQLjchjobch[7].Value.ToString().TrimEnd();
                    case 9: return paramSQLjchjobch[8].Value.ToString().TrimEnd();
                    case 10: return Convert.ToDecimal(paramSQLjchjobch[9].Value);
                    case 11: return paramSQLjchjobch[10].Value.ToString().TrimEnd();
                    case 12: return Convert.ToDecimal(paramSQLjchjobch[11].Value);
                    case 13: return Convert.ToDecimal(paramSQLjchjobch[12].Value);
                    case 14: return Convert.ToDecimal(paramSQLjchjobch[13].Value);
                    case 15: return Convert.ToDecimal(paramSQLjchjobch[14].Value);
                    case 16: return Convert.ToDecimal(paramSQLjchjobch[15].Value);
                    case 17: return Convert.ToDateTime(paramSQLjchjobch[16].Value);
                    case 18: return Convert.ToDateTime(paramSQLjchjobch[17].Value);
                    case 19: return Convert.ToDecimal(paramSQLjchjobch[18].Value);
                    case 20: return Convert.ToDateTime(paramSQLjchjobch[19].Value);
                    case 21: return Convert.ToDateTime(paramSQLjchjobch[20].Value);
                    case 22: return Convert.ToDecimal(paramSQLjchjobch[21].Value);
                    case 23: return Convert.ToDecimal(paramSQLjchjobch[22].Value);
                    case 24: return Convert.ToDecimal(paramSQLjchjobch[23].Value);
                    case 25: return Convert.ToDecimal(paramSQLjchjobch[24].Value);
                    case 26: return Convert.ToDecimal(paramSQLjchjobch[25].Value);
                    case 27: return paramSQLjchjobch[26].Value.ToString().TrimEnd();
                    case 28: return Convert.ToDecimal(paramSQLjchjobch[27].Value);
                    case 29: return Convert.ToDecimal(paramSQLjchjobch[28].Value);
                    case 30: return Convert.ToDateTime(paramSQLjchjobch[29].Value);
                    case 31: return Convert.ToDecimal(paramSQLjchjobch[30].Value);
                    case 32: return Convert.ToDecimal(paramSQLjchjobch[31].Value);
                    case 33: return Convert.ToDecimal(paramSQLjchjobch[32].Value);
                    case 34: return Convert.ToDecimal(paramSQLjchjobch[33].Value);
                    case 35: return Convert.ToDecimal(paramSQLjchjobch[34].Value);
                    case 36: return paramSQLjchjobch[35].Value.ToString().TrimEnd();
                    case 37: return Convert.ToDecimal(paramSQLjchjobch[36].Value);
                    case 38: return Convert.ToDecimal(paramSQLjchjobch[37].Value);
                    case 39: return Convert.ToDecimal(paramSQLjchjobch[38].Value);
                    case 40: return Convert.ToDecimal(paramSQLjchjobch[39].Value);
                    case 41: return Convert.ToDecimal(paramSQLjchjobch[40].Value);
                    case 42: return paramSQLjchjobch[41].Value.ToString().TrimEnd();


                    // Positions outside 0 to 42, such as -1 or 43, return an empty string instead
                    // of throwing.
                    default: return string.Empty;

                }
            }
             // Values are stored as the given object without type conversion, except for the date
             // floor; a value that cannot be converted, such as text at a decimal position, fails
             // only when a typed getter reads it.
             set
            {
                switch (index)
                {
                    // Positions outside 0 to 42 are ignored without error.
                    default: break;
                    case 0: paramSQLjchjobch[0].Value = value; break;
                    case 1: paramSQLjchjobch[1].Value = value; break;
                    case 2: paramSQLjchjobch[2].Value = value; break;
                    case 3: paramSQLjchjobch[3].Value = value; break;
                    case 4: paramSQLjchjobch[4].Value = value; break;


                    // Splits the value into branch and code exactly as the BRANCH_AND_CODE setter
                    // does.
                    case 5:
                        CUSTOMER_BRANCH = CUSTOMER_BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(0, 5)).Substring(0, 5);
                        DISSNS_CODE = DISSNS_CODE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(5, 10)).Substring(0, 10);
                        break;
                    case 6: paramSQLjchjobch[5].Value = value; break;
                    case 7: paramSQLjchjobch[6].Value = value; break;
                    case 8: paramSQLjchjobch[7].Value = value; break;
                    case 9: paramSQLjchjobch[8].Value = value; break;
                    case 10: paramSQLjchjobch[9].Value = value; break;
                    case 11: paramSQLjchjobch[10].Value = value; break;
                    case 12: paramSQLjchjobch[11].Value = value; break;
                    case 13: paramSQLjchjobch[12].Value = value; break;
                    case 14: paramSQLjchjobch[13].Value = value; break;
                    case 15: paramSQLjchjobch[14].Value = value; break;
                    case 16: paramSQLjchjobch[15].Value = value; break;
                    // Date positions 17, 18, 20, 21 and 30 are clamped; Convert.ToDateTime(null)
                    // gives DateTime.MinValue, so null is stored as 1753-01-01, while a value that
                    // is not a date throws from Convert.ToDateTime.
                    case 17: paramSQLjchjobch[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 18: paramSQLjchjobch[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 19: paramSQLjchjobch[18].Value = value; break;
                    case 20: paramSQLjchjobch[19].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 21: paramSQLjchjobch[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 22: paramSQLjchjobch[21].Value = value; break;
                    case 23: paramSQLjchjobch[22].Value = value; break;
                    case 24: paramSQLjchjobch[23].Value = value; break;
                    case 25: paramSQLjchjobch[24].Value = value; break;
                    case 26: paramSQLjchjobch[25].Value = value; break;
                    case 27: paramSQLjchjobch[26].Value = value; break;
                    case 28: paramSQLjchjobch[27].Value = value; break;
                    case 29: paramSQLjchjobch[28].Value = value; break;
                    case 30: paramSQLjchjobch[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 31: paramSQLjchjobch[30].Value = value; break;
                    case 32: paramSQLjchjobch[31].Value = value; break;
                    case 33: paramSQLjchjobch[32].Value = value; break;
                    case 34: paramSQLjchjobch[33].Value = value; break;
                    case 35: paramSQLjchjobch[34].Value = value; break;
                    case 36: paramSQLjchjobch[35].Value = value; break;
                    case 37: paramSQLjchjobch[36].Value = value; break;
                    case 38: paramSQLjchjobch[37].Value = value; break;
                    case 39: paramSQLjchjobch[38].Value = value; break;
                    case 40: paramSQLjchjobch[39].Value = value; break;
                    case 41: paramSQLjchjobch[40].Value = value; break;
                    // Position 42 is the last column and writes slot 41, SPARE_STR.
                    case 42: paramSQLjchjobch[41].Value = value; break;

                }
            }
        }
    }
}
