/*
 * Holds one row of the table opened as "poheader" in memory as 70 SqlParameter objects, and moves
 * that row to and from the database through a shared SqlInterface. The constructor builds the
 * parameter array in column order and calls Clear, so each slot holds a typed default. The named
 * properties and the integer indexer then read and write the same slots, trimming strings on read
 * and raising early dates on write. Open must run first, because it sets the table number that
 * Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass on. The _found and
 * _status flags record whether the last read or write succeeded, and Reread relies on them.
 */
namespace Brarara
{
    using System;
    using System.Linq;

    using Brarara;


    /// <summary>
    /// Every public accessor, Clear and each SqlInterface call share paramSQLpoheader as the single
    /// record buffer. A value set through a property is therefore exactly what Save hands to
    /// SqlPutRecord, and whatever Find's call writes into the array is what the properties return
    /// afterwards.
    /// </summary>
    public class Poheader : AbstractTable
    {
        #region Variables

        /// <summary>
        /// Shared database wrapper handed in by the constructor. Every table operation here goes
        /// through it, and Contains and Ordinal also read its NexusFieldNames list.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Record buffer in which slot i holds column i, in the same order as the indexer cases and
        /// the lines of Clear. Its Length of 70, plus overlapFieldNumbers.Length, is the column
        /// count that Contains and Ordinal pass on.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLpoheader = new System.Data.SqlClient.SqlParameter[70];

        /// <summary>
        /// Open sets this to true and Close sets it to false; no other member of this class reads
        /// or changes it.
        /// </summary>
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Result of the last Find, Save or Reread, and forced to false by Clear, Close, Delete and
        /// ZeroFile. Found returns it, and Reread copies it into _status when it skips the query.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// True only while the buffer is taken to match a stored row. Find and Save copy their
        /// result into it, while Clear, Close, Delete, Open and ZeroFile reset it. Reread checks it
        /// to decide whether to query at all.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Handle returned by SqlOpenTable. It stays 0 until Open runs and keeps its value after
        /// Close, so calls made before Open pass 0 to SqlInterface.
        /// </summary>
        internal int _tableNumber = 0;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Empty, so the column bound given to Contains and Ordinal is exactly the 70 parameters
        /// (70 + 0).
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]{
        };
        /// <summary>
        /// FileStat reports this value. Nothing in this class assigns it, so it stays at the int
        /// default of 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Close sets this to 0, Open and ZeroFile set it to 1, and a Find that returns true sets
        /// it to 3. A failed Find leaves the previous value in place. FileStat reports it.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Default that Clear writes straight into the six DateTime slots, bypassing the clamping
        /// setters. Because it is later than _sqlMinDate, a cleared date would survive the clamp
        /// unchanged anyway.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound used by every DateTime setter. It equals the earliest value that SQL
        /// Server's datetime type accepts, so earlier .NET dates such as DateTime.MinValue never
        /// reach a parameter.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat returns this as the file name. Open passes its own "poheader" literal rather
        /// than this field, so renaming one does not change the other.
        /// </summary>
        internal string _fileName = "poheader";

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the SqlInterface reference and does not open the table, so Open is still
        /// needed before any database call. The order of the parameters below fixes the slot index
        /// that every property, the indexer and Clear depend on; reordering them shifts all of
        /// those mappings.
        /// </summary>
        public Poheader(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // VarChar parameters are given a maximum size, for example 10 for @ORDER_NO and 5 for
            // @BRANCH. The setters do no length check of their own.
            this.paramSQLpoheader[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            this.paramSQLpoheader[1] = new System.Data.SqlClient.SqlParameter("@ORDER_NO", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLpoheader[2] = new System.Data.SqlClient.SqlParameter("@SUPPLIER", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLpoheader[3] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLpoheader[4] = new System.Data.SqlClient.SqlParameter("@EXPENSE_BRANCH", System.Data.SqlDbType.VarChar, 5);
            // Decimal parameters such as @STATUS are created without precision or scale, so
            // MaxLength, Precision and Scale can only report what these definitions carry.
            this.paramSQLpoheader[5] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[6] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLpoheader[7] = new System.Data.SqlClient.SqlParameter("@DEL_NAME", System.Data.SqlDbType.VarChar, 35);
            this.paramSQLpoheader[8] = new System.Data.SqlClient.SqlParameter("@DEL_ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            this.paramSQLpoheader[9] = new System.Data.SqlClient.SqlParameter("@DEL_ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            this.paramSQLpoheader[10] = new System.Data.SqlClient.SqlParameter("@DEL_ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            this.paramSQLpoheader[11] = new System.Data.SqlClient.SqlParameter("@DEL_SUBURB", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[12] = new System.Data.SqlClient.SqlParameter("@DEL_POST_CODE", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLpoheader[13] = new System.Data.SqlClient.SqlParameter("@DEL_COUNTRY", System.Data.SqlDbType.VarChar, 20);
            // The six DateTime slots are 14, 17, 46, 61, 62 and 68. These are exactly the indexes
            // whose setters clamp to _sqlMinDate and that Clear fills with _baseDate.
            this.paramSQLpoheader[14] = new System.Data.SqlClient.SqlParameter("@ORDER_DATE", System.Data.SqlDbType.DateTime);
            this.paramSQLpoheader[15] = new System.Data.SqlClient.SqlParameter("@ORDER_PERIOD", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[16] = new System.Data.SqlClient.SqlParameter("@ORDER_YEAR", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[17] = new System.Data.SqlClient.SqlParameter("@DEL_DATE", System.Data.SqlDbType.DateTime);
            this.paramSQLpoheader[18] = new System.Data.SqlClient.SqlParameter("@JOB_NO", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLpoheader[19] = new System.Data.SqlClient.SqlParameter("@COST_HEAD", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLpoheader[20] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLpoheader[21] = new System.Data.SqlClient.SqlParameter("@COMMENT", System.Data.SqlDbType.VarChar, 65);
            this.paramSQLpoheader[22] = new System.Data.SqlClient.SqlParameter("@TAX_TYPE", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLpoheader[23] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT1", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[24] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT2", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[25] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT3", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[26] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT4", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[27] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT5", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[28] = new System.Data.SqlClient.SqlParameter("@TAX_AMOUNT6", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[29] = new System.Data.SqlClient.SqlParameter("@TAX", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[30] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION1", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[31] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION2", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[32] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION3", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[33] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION4", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[34] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION5", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[35] = new System.Data.SqlClient.SqlParameter("@TAX_EXEMPTION6", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[36] = new System.Data.SqlClient.SqlParameter("@TAX_DEL_STATE", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLpoheader[37] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT1", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[38] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT2", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[39] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT3", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[40] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT4", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[41] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT5", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[42] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT6", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[43] = new System.Data.SqlClient.SqlParameter("@TAX_NR_AMOUNT", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[44] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_CODE", System.Data.SqlDbType.VarChar, 3);
            this.paramSQLpoheader[45] = new System.Data.SqlClient.SqlParameter("@RATE", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[46] = new System.Data.SqlClient.SqlParameter("@RATE_DATE", System.Data.SqlDbType.DateTime);
            this.paramSQLpoheader[47] = new System.Data.SqlClient.SqlParameter("@PRE_PAYMENT", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[48] = new System.Data.SqlClient.SqlParameter("@OS_PRE_PAYMENT", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[49] = new System.Data.SqlClient.SqlParameter("@PRE_PAY_TRAN_NO", System.Data.SqlDbType.VarChar, 20);
            this.paramSQLpoheader[50] = new System.Data.SqlClient.SqlParameter("@DETAIL_LINES", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[51] = new System.Data.SqlClient.SqlParameter("@ORDER_VALUE", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[52] = new System.Data.SqlClient.SqlParameter("@OS_ORDER_VALUE", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[53] = new System.Data.SqlClient.SqlParameter("@INVOICE_VALUE", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[54] = new System.Data.SqlClient.SqlParameter("@SHIPMENT_METHOD", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[55] = new System.Data.SqlClient.SqlParameter("@PRIORITY", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[56] = new System.Data.SqlClient.SqlParameter("@EXTERNAL_REF", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLpoheader[57] = new System.Data.SqlClient.SqlParameter("@ACTIVE", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLpoheader[58] = new System.Data.SqlClient.SqlParameter("@RETURN_NUM", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLpoheader[59] = new System.Data.SqlClient.SqlParameter("@CREATED_BY", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLpoheader[60] = new System.Data.SqlClient.SqlParameter("@WARRANTY_CLAIM", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLpoheader[61] = new System.Data.SqlClient.SqlParameter("@WC_FROM_DATE", System.Data.SqlDbType.DateTime);
            this.paramSQLpoheader[62] = new System.Data.SqlClient.SqlParameter("@WC_TO_DATE", System.Data.SqlDbType.DateTime);
            this.paramSQLpoheader[63] = new System.Data.SqlClient.SqlParameter("@CONFIRMED", System.Data.SqlDbType.VarChar, 1);
            this.paramSQLpoheader[64] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[65] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[66] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[67] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            this.paramSQLpoheader[68] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            // Slot 69 is the last one. With the array sized 70, every element is now a live
            // SqlParameter before Clear runs.
            this.paramSQLpoheader[69] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // A new SqlParameter's Value starts as null, so the string getters' ToString call
            // would throw without this step. Clear gives every slot a typed default and sets both
            // flags to false.
            this.Clear();
        }

        #endregion

        #region Visible Variable Definitions


        /// <summary>
        /// Reads back through Convert.ToInt32, so a slot that holds a boxed decimal or numeric
        /// string still yields an int. The setter stores the int unchanged.
        /// </summary>
        public int RECNUM
        {
            get => Convert.ToInt32(paramSQLpoheader[0].Value);
            set => paramSQLpoheader[0].Value = value;
        }

        /// <summary>
        /// String getters remove only trailing spaces: a padded value such as "A1   " comes back as
        /// "A1", while leading spaces stay. Setters store the string exactly as given.
        /// </summary>
        public string ORDER_NO
        {
            get => paramSQLpoheader[1].Value.ToString().TrimEnd();
            set => paramSQLpoheader[1].Value = value;
        }

        public string SUPPLIER
        {
            get => paramSQLpoheader[2].Value.ToString().TrimEnd();
            set => paramSQLpoheader[2].Value = value;
        }

        public string BRANCH
        {
            get => paramSQLpoheader[3].Value.ToString().TrimEnd();
            set => paramSQLpoheader[3].Value = value;
        }

        public string EXPENSE_BRANCH
        {
            get => paramSQLpoheader[4].Value.ToString().TrimEnd();
            set => paramSQLpoheader[4].Value = value;
        }

        /// <summary>
        /// Decimal getters use Convert.ToDecimal, so the boxed int 0 that Clear stores reads as 0m.
        /// Setters store the decimal as given.
        /// </summary>
        public decimal STATUS
        {
            get => Convert.ToDecimal(paramSQLpoheader[5].Value);
            set => paramSQLpoheader[5].Value = value;
        }

        public string TYPE
        {
            get => paramSQLpoheader[6].Value.ToString().TrimEnd();
            set => paramSQLpoheader[6].Value = value;
        }

        public string DEL_NAME
        {
            get => paramSQLpoheader[7].Value.ToString().TrimEnd();
            set => paramSQLpoheader[7].Value = value;
        }

        public string DEL_ADDRESS1
        {
            get => paramSQLpoheader[8].Value.ToString().TrimEnd();
            set => paramSQLpoheader[8].Value = value;
        }

        public string DEL_ADDRESS2
        {
            get => paramSQLpoheader[9].Value.ToString().TrimEnd();
            set => paramSQLpoheader[9].Value = value;
        }

        public string DEL_ADDRESS3
        {
            get => paramSQLpoheader[10].Value.ToString().TrimEnd();
            set => paramSQLpoheader[10].Value = value;
        }

        public string DEL_SUBURB
        {
            get => paramSQLpoheader[11].Value.ToString().TrimEnd();
            set => paramSQLpoheader[11].Value = value;
        }

        public string DEL_POST_CODE
        {
            get => paramSQLpoheader[12].Value.ToString().TrimEnd();
            set => paramSQLpoheader[12].Value = value;
        }

        public string DEL_COUNTRY
        {
            get => paramSQLpoheader[13].Value.ToString().TrimEnd();
            set => paramSQLpoheader[13].Value = value;
        }

        public DateTime ORDER_DATE
        {
            get => Convert.ToDateTime(paramSQLpoheader[14].Value);
            // A date at or before 1753-01-01 00:00:00 is replaced with _sqlMinDate. For example,
            // assigning default(DateTime) stores 1753-01-01, while a later value such as _baseDate
            // passes through unchanged.
            set => paramSQLpoheader[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
        }

        /// <summary>
        /// ORDER_PERIOD and ORDER_YEAR are stored as separate decimals. Nothing here derives them
        /// from ORDER_DATE or checks that they agree with it.
        /// </summary>
        public decimal ORDER_PERIOD
        {
            get => Convert.ToDecimal(paramSQLpoheader[15].Value);
            set => paramSQLpoheader[15].Value = value;
        }

        public decimal ORDER_YEAR
        {
            get => Convert.ToDecimal(paramSQLpoheader[16].Value);
            set => paramSQLpoheader[16].Value = value;
        }

        public DateTime DEL_DATE
        {
            get => Convert.ToDateTime(paramSQLpoheader[17].Value);
            // DEL_DATE is clamped independently of ORDER_DATE, and no ordering between the two
            // dates is enforced here.
            set => paramSQLpoheader[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
        }

        public string JOB_NO
        {
            get => paramSQLpoheader[18].Value.ToString().TrimEnd();
            set => paramSQLpoheader[18].Value = value;
        }

        public string COST_HEAD
        {
            get => paramSQLpoheader[19].Value.ToString().TrimEnd();
            set => paramSQLpoheader[19].Value = value;
        }

        public string WAREHOUSE
        {
            get => paramSQLpoheader[20].Value.ToString().TrimEnd();
            set => paramSQLpoheader[20].Value = value;
        }

        public string COMMENT
        {
            get => paramSQLpoheader[21].Value.ToString().TrimEnd();
            set => paramSQLpoheader[21].Value = value;
        }

        public string TAX_TYPE
        {
            get => paramSQLpoheader[22].Value.ToString().TrimEnd();
            set => paramSQLpoheader[22].Value = value;
        }

        /// <summary>
        /// TAX_AMOUNT1 to TAX_AMOUNT6 occupy slots 23 to 28 as independent columns. Nothing in this
        /// class combines them into TAX at slot 29, so each value holds only what was last assigned
        /// or read.
        /// </summary>
        public decimal TAX_AMOUNT1
        {
            get => Convert.ToDecimal(paramSQLpoheader[23].Value);
            set => paramSQLpoheader[23].Value = value;
        }

        public decimal TAX_AMOUNT2
        {
            get => Convert.ToDecimal(paramSQLpoheader[24].Value);
            set => paramSQLpoheader[24].Value = value;
        }

        public decimal TAX_AMOUNT3
        {
            get => Convert.ToDecimal(paramSQLpoheader[25].Value);
            set => paramSQLpoheader[25].Value = value;
        }

        public decimal TAX_AMOUNT4
        {
            get => Convert.ToDecimal(paramSQLpoheader[26].Value);
            set => paramSQLpoheader[26].Value = value;
        }

        public decimal TAX_AMOUNT5
        {
            get => Convert.ToDecimal(paramSQLpoheader[27].Value);
            set => paramSQLpoheader[27].Value = value;
        }

        public decimal TAX_AMOUNT6
        {
            get => Convert.ToDecimal(paramSQLpoheader[28].Value);
            set => paramSQLpoheader[28].Value = value;
        }

        public decimal TAX
        {
            get => Convert.ToDecimal(paramSQLpoheader[29].Value);
            set => paramSQLpoheader[29].Value = value;
        }

        public string TAX_EXEMPTION1
        {
            get => paramSQLpoheader[30].Value.ToString().TrimEnd();
            set => paramSQLpoheader[30].Value = value;
        }

        public string TAX_EXEMPTION2
        {
            get => paramSQLpoheader[31].Value.ToString().TrimEnd();
            set => paramSQLpoheader[31].Value = value;
        }

        public string TAX_EXEMPTION3
        {
            get => paramSQLpoheader[32].Value.ToString().TrimEnd();
            set => paramSQLpoheader[32].Value = value;
        }

        public string TAX_EXEMPTION4
        {
            get => paramSQLpoheader[33].Value.ToString().TrimEnd();
            set => paramSQLpoheader[33].Value = value;
        }

        public string TAX_EXEMPTION5
        {
            get => paramSQLpoheader[34].Value.ToString().TrimEnd();
            set => paramSQLpoheader[34].Value = value;
        }

        public string TAX_EXEMPTION6
        {
            get => paramSQLpoheader[35].Value.ToString().TrimEnd();
            set => paramSQLpoheader[35].Value = value;
        }

        public string TAX_DEL_STATE
        {
            get => paramSQLpoheader[36].Value.ToString().TrimEnd();
            set => paramSQLpoheader[36].Value = value;
        }

        /// <summary>
        /// TAX_NR_AMOUNT1 to TAX_NR_AMOUNT6 (slots 37 to 42) and TAX_NR_AMOUNT (slot 43) are
        /// likewise independent slots, and none is computed from the others here.
        /// </summary>
        public decimal TAX_NR_AMOUNT1
        {
            get => Convert.ToDecimal(paramSQLpoheader[37].Value);
            set => paramSQLpoheader[37].Value = value;
        }

        public decimal TAX_NR_AMOUNT2
        {
            get => Convert.ToDecimal(paramSQLpoheader[38].Value);
            set => paramSQLpoheader[38].Value = value;
        }

        public decimal TAX_NR_AMOUNT3
        {
            get => Convert.ToDecimal(paramSQLpoheader[39].Value);
            set => paramSQLpoheader[39].Value = value;
        }

        public decimal TAX_NR_AMOUNT4
        {
            get => Convert.ToDecimal(paramSQLpoheader[40].Value);
            set => paramSQLpoheader[40].Value = value;
        }

        public decimal TAX_NR_AMOUNT5
        {
            get => Convert.ToDecimal(paramSQLpoheader[41].Value);
            set => paramSQLpoheader[41].Value = value;
        }

        public decimal TAX_NR_AMOUNT6
        {
            get => Convert.ToDecimal(paramSQLpoheader[42].Value);
            set => paramSQLpoheader[42].Value = value;
        }

        public decimal TAX_NR_AMOUNT
        {
            get => Convert.ToDecimal(paramSQLpoheader[43].Value);
            set => paramSQLpoheader[43].Value = value;
        }

        public string EXCHANGE_CODE
        {
            get => paramSQLpoheader[44].Value.ToString().TrimEnd();
            set => paramSQLpoheader[44].Value = value;
        }

        /// <summary>
        /// RATE is a plain stored decimal. This class never applies it to any other value.
        /// </summary>
        public decimal RATE
        {
            get => Convert.ToDecimal(paramSQLpoheader[45].Value);
            set => paramSQLpoheader[45].Value = value;
        }

        public DateTime RATE_DATE
        {
            get => Convert.ToDateTime(paramSQLpoheader[46].Value);
            // Clamped like the other dates, so a RATE_DATE left as DateTime.MinValue by a caller
            // is stored as 1753-01-01 rather than sent as an out-of-range value.
            set => paramSQLpoheader[46].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
        }

        public decimal PRE_PAYMENT
        {
            get => Convert.ToDecimal(paramSQLpoheader[47].Value);
            set => paramSQLpoheader[47].Value = value;
        }

        public decimal OS_PRE_PAYMENT
        {
            get => Convert.ToDecimal(paramSQLpoheader[48].Value);
            set => paramSQLpoheader[48].Value = value;
        }

        public string PRE_PAY_TRAN_NO
        {
            get => paramSQLpoheader[49].Value.ToString().TrimEnd();
            set => paramSQLpoheader[49].Value = value;
        }

        public decimal DETAIL_LINES
        {
            get => Convert.ToDecimal(paramSQLpoheader[50].Value);
            set => paramSQLpoheader[50].Value = value;
        }

        /// <summary>
        /// ORDER_VALUE, OS_ORDER_VALUE and INVOICE_VALUE are stored decimals only. This class does
        /// no arithmetic between them or against DETAIL_LINES.
        /// </summary>
        public decimal ORDER_VALUE
        {
            get => Convert.ToDecimal(paramSQLpoheader[51].Value);
            set => paramSQLpoheader[51].Value = value;
        }

        public decimal OS_ORDER_VALUE
        {
            get => Convert.ToDecimal(paramSQLpoheader[52].Value);
            set => paramSQLpoheader[52].Value = value;
        }

        public decimal INVOICE_VALUE
        {
            get => Convert.ToDecimal(paramSQLpoheader[53].Value);
            set => paramSQLpoheader[53].Value = value;
        }

        /// <summary>
        /// Held as a decimal slot like PRIORITY. Any meaning of the number is left to the caller.
        /// </summary>
        public decimal SHIPMENT_METHOD
        {
            get => Convert.ToDecimal(paramSQLpoheader[54].Value);
            set => paramSQLpoheader[54].Value = value;
        }

        public decimal PRIORITY
        {
            get => Convert.ToDecimal(paramSQLpoheader[55].Value);
            set => paramSQLpoheader[55].Value = value;
        }

        public string EXTERNAL_REF
        {
            get => paramSQLpoheader[56].Value.ToString().TrimEnd();
            set => paramSQLpoheader[56].Value = value;
        }

        /// <summary>
        /// ACTIVE, WARRANTY_CLAIM and CONFIRMED are one-character VarChar slots. The setters accept
        /// longer strings without complaint, because only the parameter size limits them.
        /// </summary>
        public string ACTIVE
        {
            get => paramSQLpoheader[57].Value.ToString().TrimEnd();
            set => paramSQLpoheader[57].Value = value;
        }

        public string RETURN_NUM
        {
            get => paramSQLpoheader[58].Value.ToString().TrimEnd();
            set => paramSQLpoheader[58].Value = value;
        }

        public string CREATED_BY
        {
            get => paramSQLpoheader[59].Value.ToString().TrimEnd();
            set => paramSQLpoheader[59].Value = value;
        }

        public string WARRANTY_CLAIM
        {
            get => paramSQLpoheader[60].Value.ToString().TrimEnd();
            set => paramSQLpoheader[60].Value = value;
        }

        public DateTime WC_FROM_DATE
        {
            get => Convert.ToDateTime(paramSQLpoheader[61].Value);
            // WC_FROM_DATE and WC_TO_DATE are clamped separately, and no check ensures that the
            // from date precedes the to date.
            set => paramSQLpoheader[61].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
        }

        public DateTime WC_TO_DATE
        {
            get => Convert.ToDateTime(paramSQLpoheader[62].Value);
            set => paramSQLpoheader[62].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
        }

        public string CONFIRMED
        {
            get => paramSQLpoheader[63].Value.ToString().TrimEnd();
            set => paramSQLpoheader[63].Value = value;
        }

        public decimal EDIT_STATUS
        {
            get => Convert.ToDecimal(paramSQLpoheader[64].Value);
            set => paramSQLpoheader[64].Value = value;
        }

        public decimal SPARE_NUM_1
        {
            get => Convert.ToDecimal(paramSQLpoheader[65].Value);
            set => paramSQLpoheader[65].Value = value;
        }

        public decimal SPARE_NUM_2
        {
            get => Convert.ToDecimal(paramSQLpoheader[66].Value);
            set => paramSQLpoheader[66].Value = value;
        }

        public decimal SPARE_NUM_3
        {
            get => Convert.ToDecimal(paramSQLpoheader[67].Value);
            set => paramSQLpoheader[67].Value = value;
        }

        public DateTime SPARE_DATE_1
        {
            get => Convert.ToDateTime(paramSQLpoheader[68].Value);
            set => paramSQLpoheader[68].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
        }

        /// <summary>
        /// Slot 69 is the last field. At size 100 it is the widest string parameter in the buffer.
        /// </summary>
        public string SPARE_STR
        {
            get => paramSQLpoheader[69].Value.ToString().TrimEnd();
            set => paramSQLpoheader[69].Value = value;
        }

        #endregion

        #region Array Access

        /// <summary>
        /// Positional access to the same 70 slots, for callers that walk columns by number. Index i
        /// maps to paramSQLpoheader[i] and to the named property declared in the same position.
        /// </summary>
        public object this[int index] {
            get
            {
                // Each case applies the same conversion as its named property and returns the
                // result boxed as object. A caller must cast the result, for example
                // (decimal)row[5] or (DateTime)row[14].
                switch (index)
                {
                    case 0:
                        // Slot 0 returns an int, matching RECNUM, while every other numeric slot
                        // returns a decimal.
                        return Convert.ToInt32(paramSQLpoheader[0].Value);
                    case 1:
                        return (string)paramSQLpoheader[1].Value.ToString().TrimEnd();
                    case 2:
                        return (string)paramSQLpoheader[2].Value.ToString().TrimEnd();
                    case 3:
                        return (string)paramSQLpoheader[3].Value.ToString().TrimEnd();
                    case 4:
                        return (string)paramSQLpoheader[4].Value.ToString().TrimEnd();
                    case 5:
                        return Convert.ToDecimal(paramSQLpoheader[5].Value);
                    case 6:
                        return (string)paramSQLpoheader[6].Value.ToString().TrimEnd();
                    case 7:
                        return (string)paramSQLpoheader[7].Value.ToString().TrimEnd();
                    case 8:
                        return (string)paramSQLpoheader[8].Value.ToString().TrimEnd();
                    case 9:
                        return (string)paramSQLpoheader[9].Value.ToString().TrimEnd();
                    case 10:
                        return (string)paramSQLpoheader[10].Value.ToString().TrimEnd();
                    case 11:
                        return (string)paramSQLpoheader[11].Value.ToString().TrimEnd();
                    case 12:
                        return (string)paramSQLpoheader[12].Value.ToString().TrimEnd();
                    case 13:
                        return (string)paramSQLpoheader[13].Value.ToString().TrimEnd();
                    case 14:
                        // DateTime slots are read with Convert.ToDateTime. A string stored through
                        // the indexer setter is therefore parsed again on every read.
                        return Convert.ToDateTime(paramSQLpoheader[14].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLpoheader[15].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLpoheader[16].Value);
                    case 17:
                        return Convert.ToDateTime(paramSQLpoheader[17].Value);
                    case 18:
                        return (string)paramSQLpoheader[18].Value.ToString().TrimEnd();
                    case 19:
                        return (string)paramSQLpoheader[19].Value.ToString().TrimEnd();
                    case 20:
                        return (string)paramSQLpoheader[20].Value.ToString().TrimEnd();
                    case 21:
                        return (string)paramSQLpoheader[21].Value.ToString().TrimEnd();
                    case 22:
                        return (string)paramSQLpoheader[22].Value.ToString().TrimEnd();
                    case 23:
                        return Convert.ToDecimal(paramSQLpoheader[23].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLpoheader[24].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLpoheader[25].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLpoheader[26].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLpoheader[27].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLpoheader[28].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLpoheader[29].Value);
                    case 30:
                        return (string)paramSQLpoheader[30].Value.ToString().TrimEnd();
                    case 31:
                        return (string)paramSQLpoheader[31].Value.ToString().TrimEnd();
                    case 32:
                        return (string)paramSQLpoheader[32].Value.ToString().TrimEnd();
                    case 33:
                        return (string)paramSQLpoheader[33].Value.ToString().TrimEnd();
                    case 34:
                        return (string)paramSQLpoheader[34].Value.ToString().TrimEnd();
                    case 35:
                        return (string)paramSQLpoheader[35].Value.ToString().TrimEnd();
                    case 36:
                        return (string)paramSQLpoheader[36].Value.ToString().TrimEnd();
                    case 37:
                        return Convert.ToDecimal(paramSQLpoheader[37].Value);
                    case 38:
                        return Convert.ToDecimal(paramSQLpoheader[38].Value);
                    case 39:
                        return Convert.ToDecimal(paramSQLpoheader[39].Value);
                    case 40:
                        return Convert.ToDecimal(paramSQLpoheader[40].Value);
                    case 41:
                        return Convert.ToDecimal(paramSQLpoheader[41].Value);
                    case 42:
                        return Convert.ToDecimal(paramSQLpoheader[42].Value);
                    case 43:
                        return Convert.ToDecimal(paramSQLpoheader[43].Value);
                    case 44:
                        return (string)paramSQLpoheader[44].Value.ToString().TrimEnd();
                    case 45:
                        return Convert.ToDecimal(paramSQLpoheader[45].Value);
                    case 46:
                        return Convert.ToDateTime(paramSQLpoheader[46].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLpoheader[47].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLpoheader[48].Value);
                    case 49:
                        return (string)paramSQLpoheader[49].Value.ToString().TrimEnd();
                    case 50:
                        return Convert.ToDecimal(paramSQLpoheader[50].Value);
                    case 51:
                        return Convert.ToDecimal(paramSQLpoheader[51].Value);
                    case 52:
                        return Convert.ToDecimal(paramSQLpoheader[52].Value);
                    case 53:
                        return Convert.ToDecimal(paramSQLpoheader[53].Value);
                    case 54:
                        return Convert.ToDecimal(paramSQLpoheader[54].Value);
                    case 55:
                        return Convert.ToDecimal(paramSQLpoheader[55].Value);
                    case 56:
                        return (string)paramSQLpoheader[56].Value.ToString().TrimEnd();
                    case 57:
                        return (string)paramSQLpoheader[57].Value.ToString().TrimEnd();
                    case 58:
                        return (string)paramSQLpoheader[58].Value.ToString().TrimEnd();
                    case 59:
                        return (string)paramSQLpoheader[59].Value.ToString().TrimEnd();
                    case 60:
                        return (string)paramSQLpoheader[60].Value.ToString().TrimEnd();
                    case 61:
                        return Convert.ToDateTime(paramSQLpoheader[61].Value);
                    case 62:
                        return Convert.ToDateTime(paramSQLpoheader[62].Value);
                    case 63:
                        return (string)paramSQLpoheader[63].Value.ToString().TrimEnd();
                    case 64:
                        return Convert.ToDecimal(paramSQLpoheader[64].Value);
                    case 65:
                        return Convert.ToDecimal(paramSQLpoheader[65].Value);
                    case 66:
                        return Convert.ToDecimal(paramSQLpoheader[66].Value);
                    case 67:
                        return Convert.ToDecimal(paramSQLpoheader[67].Value);
                    case 68:
                        return Convert.ToDateTime(paramSQLpoheader[68].Value);
                    case 69:
                        return (string)paramSQLpoheader[69].Value.ToString().TrimEnd();
                    // Any index outside 0 to 69, including a negative one, yields an empty string
                    // instead of throwing. A wrong column number therefore reads as blank text.
                    default:
                        return string.Empty;
                }

            }

            // Unlike the typed properties, this setter stores value without converting it.
            // Assigning "5" to a decimal slot keeps the string until a getter converts it on read.
            set
            {
                // There is no default case, so an index outside 0 to 69 matches nothing and the
                // assignment is silently dropped.
                switch (index)
                {
                    case 0:
                        this.paramSQLpoheader[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLpoheader[1].Value = value;
                        break;
                    case 2:
                        this.paramSQLpoheader[2].Value = value;
                        break;
                    case 3:
                        this.paramSQLpoheader[3].Value = value;
                        break;
                    case 4:
                        this.paramSQLpoheader[4].Value = value;
                        break;
                    case 5:
                        this.paramSQLpoheader[5].Value = value;
                        break;
                    case 6:
                        this.paramSQLpoheader[6].Value = value;
                        break;
                    case 7:
                        this.paramSQLpoheader[7].Value = value;
                        break;
                    case 8:
                        this.paramSQLpoheader[8].Value = value;
                        break;
                    case 9:
                        this.paramSQLpoheader[9].Value = value;
                        break;
                    case 10:
                        this.paramSQLpoheader[10].Value = value;
                        break;
                    case 11:
                        this.paramSQLpoheader[11].Value = value;
                        break;
                    case 12:
                        this.paramSQLpoheader[12].Value = value;
                        break;
                    case 13:
                        this.paramSQLpoheader[13].Value = value;
                        break;
                    case 14:
                        // Convert.ToDateTime accepts a DateTime, a parsable string or null; null
                        // becomes DateTime.MinValue and is then clamped. An unparsable string
                        // throws FormatException before anything is stored. When the check passes,
                        // the stored object is the original value, not the converted DateTime.
                        this.paramSQLpoheader[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 15:
                        this.paramSQLpoheader[15].Value = value;
                        break;
                    case 16:
                        this.paramSQLpoheader[16].Value = value;
                        break;
                    case 17:
                        this.paramSQLpoheader[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 18:
                        this.paramSQLpoheader[18].Value = value;
                        break;
                    case 19:
                        this.paramSQLpoheader[19].Value = value;
                        break;
                    case 20:
                        this.paramSQLpoheader[20].Value = value;
                        break;
                    case 21:
                        this.paramSQLpoheader[21].Value = value;
                        break;
                    case 22:
                        this.paramSQLpoheader[22].Value = value;
                        break;
                    case 23:
                        this.paramSQLpoheader[23].Value = value;
                        break;
                    case 24:
                        this.paramSQLpoheader[24].Value = value;
                        break;
                    case 25:
                        this.paramSQLpoheader[25].Value = value;
                        break;
                    case 26:
                        this.paramSQLpoheader[26].Value = value;
                        break;
                    case 27:
                        this.paramSQLpoheader[27].Value = value;
                        break;
                    case 28:
                        this.paramSQLpoheader[28].Value = value;
                        break;
                    case 29:
                        this.paramSQLpoheader[29].Value = value;
                        break;
                    case 30:
                        this.paramSQLpoheader[30].Value = value;
                        break;
                    case 31:
                        this.paramSQLpoheader[31].Value = value;
                        break;
                    case 32:
                        this.paramSQLpoheader[32].Value = value;
                        break;
                    case 33:
                        this.paramSQLpoheader[33].Value = value;
                        break;
                    case 34:
                        this.paramSQLpoheader[34].Value = value;
                        break;
                    case 35:
                        this.paramSQLpoheader[35].Value = value;
                        break;
                    case 36:
                        this.paramSQLpoheader[36].Value = value;
                        break;
                    case 37:
                        this.paramSQLpoheader[37].Value = value;
                        break;
                    case 38:
                        this.paramSQLpoheader[38].Value = value;
                        break;
                    case 39:
                        this.paramSQLpoheader[39].Value = value;
                        break;
                    case 40:
                        this.paramSQLpoheader[40].Value = value;
                        break;
                    case 41:
                        this.paramSQLpoheader[41].Value = value;
                        break;
                    case 42:
                        this.paramSQLpoheader[42].Value = value;
                        break;
                    case 43:
                        this.paramSQLpoheader[43].Value = value;
                        break;
                    case 44:
                        this.paramSQLpoheader[44].Value = value;
                        break;
                    case 45:
                        this.paramSQLpoheader[45].Value = value;
                        break;
                    case 46:
                        // Same clamp as slot 14, applied to RATE_DATE.
                        this.paramSQLpoheader[46].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 47:
                        this.paramSQLpoheader[47].Value = value;
                        break;
                    case 48:
                        this.paramSQLpoheader[48].Value = value;
                        break;
                    case 49:
                        this.paramSQLpoheader[49].Value = value;
                        break;
                    case 50:
                        this.paramSQLpoheader[50].Value = value;
                        break;
                    case 51:
                        this.paramSQLpoheader[51].Value = value;
                        break;
                    case 52:
                        this.paramSQLpoheader[52].Value = value;
                        break;
                    case 53:
                        this.paramSQLpoheader[53].Value = value;
                        break;
                    case 54:
                        this.paramSQLpoheader[54].Value = value;
                        break;
                    case 55:
                        this.paramSQLpoheader[55].Value = value;
                        break;
                    case 56:
                        this.paramSQLpoheader[56].Value = value;
                        break;
                    case 57:
                        this.paramSQLpoheader[57].Value = value;
                        break;
                    case 58:
                        this.paramSQLpoheader[58].Value = value;
                        break;
                    case 59:
                        this.paramSQLpoheader[59].Value = value;
                        break;
                    case 60:
                        this.paramSQLpoheader[60].Value = value;
                        break;
                    case 61:
                        // Slots 61 and 62 are clamped the same way, each on its own.
                        this.paramSQLpoheader[61].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 62:
                        this.paramSQLpoheader[62].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 63:
                        this.paramSQLpoheader[63].Value = value;
                        break;
                    case 64:
                        this.paramSQLpoheader[64].Value = value;
                        break;
                    case 65:
                        this.paramSQLpoheader[65].Value = value;
                        break;
                    case 66:
                        this.paramSQLpoheader[66].Value = value;
                        break;
                    case 67:
                        this.paramSQLpoheader[67].Value = value;
                        break;
                    case 68:
                        this.paramSQLpoheader[68].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 69:
                        this.paramSQLpoheader[69].Value = value;
                        break;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets the buffer to typed defaults: 0 for numeric slots, an empty string for text slots
        /// and _baseDate for the six DateTime slots. It does not touch the table, _tableNumber or
        /// _openStatus, so an open table stays open and can be searched again at once.
        /// </summary>
        public override void Clear()
        {
            // The literal 0 is stored as a boxed int even in Decimal slots; the getters convert
            // it, so reads still return 0m.
            paramSQLpoheader[0].Value = 0;
            paramSQLpoheader[1].Value = string.Empty;
            paramSQLpoheader[2].Value = string.Empty;
            paramSQLpoheader[3].Value = string.Empty;
            paramSQLpoheader[4].Value = string.Empty;
            paramSQLpoheader[5].Value = 0;
            paramSQLpoheader[6].Value = string.Empty;
            paramSQLpoheader[7].Value = string.Empty;
            paramSQLpoheader[8].Value = string.Empty;
            paramSQLpoheader[9].Value = string.Empty;
            paramSQLpoheader[10].Value = string.Empty;
            paramSQLpoheader[11].Value = string.Empty;
            paramSQLpoheader[12].Value = string.Empty;
            paramSQLpoheader[13].Value = string.Empty;
            // Writes _baseDate directly, so the _sqlMinDate clamp is not involved here.
            paramSQLpoheader[14].Value = _baseDate;
            paramSQLpoheader[15].Value = 0;
            paramSQLpoheader[16].Value = 0;
            paramSQLpoheader[17].Value = _baseDate;
            paramSQLpoheader[18].Value = string.Empty;
            paramSQLpoheader[19].Value = string.Empty;
            paramSQLpoheader[20].Value = string.Empty;
            paramSQLpoheader[21].Value = string.Empty;
            paramSQLpoheader[22].Value = string.Empty;
            paramSQLpoheader[23].Value = 0;
            paramSQLpoheader[24].Value = 0;
            paramSQLpoheader[25].Value = 0;
            paramSQLpoheader[26].Value = 0;
            paramSQLpoheader[27].Value = 0;
            paramSQLpoheader[28].Value = 0;
            paramSQLpoheader[29].Value = 0;
            paramSQLpoheader[30].Value = string.Empty;
            paramSQLpoheader[31].Value = string.Empty;
            paramSQLpoheader[32].Value = string.Empty;
            paramSQLpoheader[33].Value = string.Empty;
            paramSQLpoheader[34].Value = string.Empty;
            paramSQLpoheader[35].Value = string.Empty;
            paramSQLpoheader[36].Value = string.Empty;
            paramSQLpoheader[37].Value = 0;
            paramSQLpoheader[38].Value = 0;
            paramSQLpoheader[39].Value = 0;
            paramSQLpoheader[40].Value = 0;
            paramSQLpoheader[41].Value = 0;
            paramSQLpoheader[42].Value = 0;
            paramSQLpoheader[43].Value = 0;
            paramSQLpoheader[44].Value = string.Empty;
            paramSQLpoheader[45].Value = 0;
            paramSQLpoheader[46].Value = _baseDate;
            paramSQLpoheader[47].Value = 0;
            paramSQLpoheader[48].Value = 0;
            paramSQLpoheader[49].Value = string.Empty;
            paramSQLpoheader[50].Value = 0;
            paramSQLpoheader[51].Value = 0;
            paramSQLpoheader[52].Value = 0;
            paramSQLpoheader[53].Value = 0;
            paramSQLpoheader[54].Value = 0;
            paramSQLpoheader[55].Value = 0;
            paramSQLpoheader[56].Value = string.Empty;
            paramSQLpoheader[57].Value = string.Empty;
            paramSQLpoheader[58].Value = string.Empty;
            paramSQLpoheader[59].Value = string.Empty;
            paramSQLpoheader[60].Value = string.Empty;
            paramSQLpoheader[61].Value = _baseDate;
            paramSQLpoheader[62].Value = _baseDate;
            paramSQLpoheader[63].Value = string.Empty;
            paramSQLpoheader[64].Value = 0;
            paramSQLpoheader[65].Value = 0;
            paramSQLpoheader[66].Value = 0;
            paramSQLpoheader[67].Value = 0;
            paramSQLpoheader[68].Value = _baseDate;
            paramSQLpoheader[69].Value = string.Empty;

            // A cleared buffer does not count as a found row. Found then returns false, and Reread
            // will not query until a Find or Save succeeds.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets both flags and sets _openStatus to 0, but keeps _tableNumber and every field
        /// value and makes no SqlInterface call. A later Find or Save therefore still uses the old
        /// table number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and the table number to SqlDeleteRecord, then marks the buffer
        /// as not found whatever happened. Field values are left as they were, so a Save that
        /// follows passes the same values again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLpoheader, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not expose with local variables
        /// and forwards them to the seven-argument version. Anything written into those locals is
        /// discarded when the overload returns.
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
        /// Only this overload does real work. Flags, FileVersion and CompressionTable are fixed at
        /// 0, 1 and an empty string, while the four size figures come from SqlGetTableStats for the
        /// current table number, which is 0 before Open.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument overload and discards FileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached state only and runs no query. The values are the fixed name, the
        /// _openStatus set by Open, Close, Find and ZeroFile, and a FileMode that is always 0 here.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Sends the buffer, the table number and the caller's relativeOperator and index to
        /// SqlGetRecord. The bool it returns becomes _found, _status and the FOUND output, so all
        /// three always agree after this call.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The buffer is passed by ref, so any values that SqlGetRecord places in the
            // parameters are what the properties and the indexer return afterwards.
            _found = SqlInterface.SqlGetRecord(ref paramSQLpoheader, _tableNumber, relativeOperator,index);
            _status = _found;
            if (_found)
            {
                // Only a successful Find sets _openStatus to 3. After a miss, FileStat keeps
                // reporting the earlier value, such as 1 after Open.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any method that uses _tableNumber. Each call asks SqlOpenTable again and
        /// stores whatever number it returns, replacing the previous one.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("poheader");
            _fileIsOpen = true;
            _status = false;
            // Clears _status but leaves _found untouched, so Found can still report a result from
            // before this call.
            _openStatus = 1;
        }

        /// <summary>
        /// Empty for this table; calling it has no effect on the buffer or the flags.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer only when _status is true; otherwise it skips the database and
        /// copies _found into _status. For example, after a Find that returned true, SqlReread runs
        /// and its result becomes both flags. After Clear both flags are false, so nothing is
        /// queried and _status stays false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLpoheader, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Sends the current buffer to SqlPutRecord, and the bool result becomes both _found and
        /// _status. After a failed save, the next Reread skips the query.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLpoheader, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number, so its scope is decided entirely inside
        /// SqlInterface and not by this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Asks SqlTruncateTable to empty the table, then sets both flags to false whatever it
        /// returned. It also sets _openStatus back to 1, as after Open, and clears the buffer so no
        /// row from before the truncation stays in memory.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            this.Clear();
        }

        /// <summary>
        /// Hands the caller's DataTable and the parameter buffer to Utilities.AddCurrentRowToTable.
        /// CreateDataTable builds its table from the same buffer, so pairing the two keeps the
        /// columns and values from one source.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpoheader);
        }

        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for the current table number,
        /// bounded by 70 columns (70 parameters plus 0 overlap entries). Before Open it searches
        /// under table number 0.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLpoheader.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Passes _fileName and the parameter buffer to Utilities.CreateDataTable, so the resulting
        /// table follows the 70 slots and their SqlParameter definitions.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLpoheader);
        }

        /// <summary>
        /// Returns the flag left by the last Find, Save, Reread, Delete, Clear, Close or ZeroFile.
        /// Open does not change it.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale are answered by Utilities from the in-memory parameter
        /// definitions built in the constructor, not by querying SqlInterface.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLpoheader);
        }

        /// <summary>
        /// Uses the same inputs as Contains: NexusFieldNames, the current table number and the
        /// bound of 70 columns. Its result therefore depends on Open having set the table number.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLpoheader.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLpoheader);
        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLpoheader);
        }

        /// <summary>
        /// Returns 0 until Open runs. Close does not reset it, so after Close it still returns the
        /// last opened number.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion

    }
}
