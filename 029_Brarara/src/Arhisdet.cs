/*
 * Maps one row of the SQL table "arhisdet" onto an in-memory record buffer: an array of 101
 * SqlParameter objects, one per column. The typed properties and the integer indexer read and
 * write that array, and the record methods hand it by reference, together with a table number, to
 * a SqlInterface. Open is where that table number comes from, so it has to run before Find, Save,
 * Reread, Delete, ZeroFile or FileDef talk to the right table. Clear resets every column to empty,
 * zero or 1900-01-01. The _found, _status and _openStatus fields record the outcome of the last
 * operation. One extra composite column, warehouse followed by stock code, exists only in the
 * indexer and the WH_AND_STKCODE property, which is why column counts use 102 rather than 101.
 */
namespace Brarara
{
    /// <summary>
    /// Holds one current row at a time: properties, indexer and every SqlInterface call share the
    /// one parameter array, so a value a caller sets stays in the buffer until it is replaced,
    /// reset by Clear, or handed to the next Find, Save or Delete. Each instance keeps its own
    /// buffer, flags and table number, so holding two rows of the table at once takes two
    /// instances.
    /// </summary>
    public class Arhisdet : AbstractTable
    {
        /// <summary>
        /// Database gateway taken from the constructor; every table operation here (open, get, put,
        /// reread, delete, truncate, unlock, statistics) is delegated to it, and its
        /// NexusFieldNames list is what Contains and Ordinal search by column name.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; no method in this class reads it, so it only shows
        /// which of the two ran last.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
        /// ZeroFile set it false, while Open leaves it as it was.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, and is forced false by Open, Clear, Close,
        /// Delete and ZeroFile; Reread only queries the interface while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later table call; it is 0
        /// until Open runs, and Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported through the three-argument FileStat; no method in this class assigns it, so it
        /// reads 0 unless set from outside the class.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Coarse state reported by FileStat: 0 at construction and after Close, 1 after Open or
        /// ZeroFile, 3 after a Find that returned true. A failed Find leaves the previous value, so
        /// 3 can still be reported after a later miss.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        internal System.Data.SqlClient.SqlParameter[] paramSQLarhisdet = new System.Data.SqlClient.SqlParameter[101];
        /// <summary>
        /// Blank value Clear writes into every date column; it is later than _sqlMinDate, so a
        /// cleared date passes the setter clamp unchanged if it is written back through a property.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for every date setter, the earliest date SQL Server's datetime type can hold; any
        /// date at or before it is stored as this value. Example: assigning DateTime.MinValue to
        /// DELIVERY_DATE stores 1753-01-01 00:00:00.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name reported by FileStat and used by CreateDataTable; Open passes the same text as a
        /// literal rather than reading this field, so renaming the table means changing both.
        /// </summary>
        internal string _fileName = "arhisdet";
        /// <summary>
        /// Single entry 10, which is also the indexer position of the composite
        /// warehouse-plus-stock-code column. Its length adds one to the count handed to Contains
        /// and Ordinal, giving 101 + 1 = 102 positions, the same 0 to 101 range the indexer covers.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 10 };

        /// <summary>
        /// Builds the full parameter set once per instance and then calls Clear, so every Value is
        /// non-null before any getter runs. The ref argument is only copied into the SqlInterface
        /// field; nothing is written back to the caller's variable.
        /// </summary>
        public Arhisdet(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Names carry the @ prefix used in SQL Server parameter syntax; VarChar parameters get
            // the column width as Size, while Decimal parameters are created without precision or
            // scale here.
            paramSQLarhisdet[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLarhisdet[1] = new System.Data.SqlClient.SqlParameter("@TRAN_NO", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhisdet[2] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[3] = new System.Data.SqlClient.SqlParameter("@L_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[4] = new System.Data.SqlClient.SqlParameter("@L_SRL", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[5] = new System.Data.SqlClient.SqlParameter("@L_PRINT", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[6] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhisdet[7] = new System.Data.SqlClient.SqlParameter("@DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhisdet[8] = new System.Data.SqlClient.SqlParameter("@ORDER_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhisdet[9] = new System.Data.SqlClient.SqlParameter("@SALES_BRANCH", System.Data.SqlDbType.VarChar, 5);
            // The WAREHOUSE width 5 and the STOCK_CODE width 25 are the same numbers
            // WH_AND_STKCODE and indexer position 10 use to split and pad the composite string;
            // changing either size here without those offsets would split the composite at the
            // wrong place.
            paramSQLarhisdet[10] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhisdet[11] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLarhisdet[12] = new System.Data.SqlClient.SqlParameter("@PRODUCT_GROUP", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhisdet[13] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 60);
            paramSQLarhisdet[14] = new System.Data.SqlClient.SqlParameter("@QUANTITY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[15] = new System.Data.SqlClient.SqlParameter("@BO_QTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[16] = new System.Data.SqlClient.SqlParameter("@ORD_QTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[17] = new System.Data.SqlClient.SqlParameter("@ALT_QTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[18] = new System.Data.SqlClient.SqlParameter("@CONV_FACTOR", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[19] = new System.Data.SqlClient.SqlParameter("@DELIVERY_DATE", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[20] = new System.Data.SqlClient.SqlParameter("@DATE_RAISED", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[21] = new System.Data.SqlClient.SqlParameter("@DECIMAL_PLACES", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[22] = new System.Data.SqlClient.SqlParameter("@PRICE_CODE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[23] = new System.Data.SqlClient.SqlParameter("@PRICE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[24] = new System.Data.SqlClient.SqlParameter("@PRICING_UNIT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[25] = new System.Data.SqlClient.SqlParameter("@TAX", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[26] = new System.Data.SqlClient.SqlParameter("@BULK_DISC_PERC", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[27] = new System.Data.SqlClient.SqlParameter("@DISC_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[28] = new System.Data.SqlClient.SqlParameter("@DISCOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[29] = new System.Data.SqlClient.SqlParameter("@EXTENSION", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[30] = new System.Data.SqlClient.SqlParameter("@COST", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[31] = new System.Data.SqlClient.SqlParameter("@COST_CHANGED", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[32] = new System.Data.SqlClient.SqlParameter("@ORIG_COST", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[33] = new System.Data.SqlClient.SqlParameter("@CHARGE_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[34] = new System.Data.SqlClient.SqlParameter("@DISSECTION", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhisdet[35] = new System.Data.SqlClient.SqlParameter("@DISSECTION_COS", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhisdet[36] = new System.Data.SqlClient.SqlParameter("@WEIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[37] = new System.Data.SqlClient.SqlParameter("@VOLUME", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[38] = new System.Data.SqlClient.SqlParameter("@COST_HEAD", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhisdet[39] = new System.Data.SqlClient.SqlParameter("@SUPP_SA_EXTRA", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[40] = new System.Data.SqlClient.SqlParameter("@PRICE_OVERRIDE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[41] = new System.Data.SqlClient.SqlParameter("@REJECT_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhisdet[42] = new System.Data.SqlClient.SqlParameter("@MD_COMMISSION", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[43] = new System.Data.SqlClient.SqlParameter("@SETTLEMENT_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[44] = new System.Data.SqlClient.SqlParameter("@APPLY_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[45] = new System.Data.SqlClient.SqlParameter("@REBATE_AMOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[46] = new System.Data.SqlClient.SqlParameter("@FREIGHT_FACTOR", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[47] = new System.Data.SqlClient.SqlParameter("@CREDIT", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[48] = new System.Data.SqlClient.SqlParameter("@CR_QUANTITY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[49] = new System.Data.SqlClient.SqlParameter("@CR_PREVIOUS", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[50] = new System.Data.SqlClient.SqlParameter("@PRICE_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[51] = new System.Data.SqlClient.SqlParameter("@CUST_PRICE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[52] = new System.Data.SqlClient.SqlParameter("@CUST_ORD_QTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[53] = new System.Data.SqlClient.SqlParameter("@CUST_SHIP_QTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[54] = new System.Data.SqlClient.SqlParameter("@CUST_VOLUME", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[55] = new System.Data.SqlClient.SqlParameter("@CUST_DEC_PLACES", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[56] = new System.Data.SqlClient.SqlParameter("@BRAND", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhisdet[57] = new System.Data.SqlClient.SqlParameter("@PRODUCT_CLASS", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhisdet[58] = new System.Data.SqlClient.SqlParameter("@REASON_CODE", System.Data.SqlDbType.VarChar, 6);
            paramSQLarhisdet[59] = new System.Data.SqlClient.SqlParameter("@REASON_SUBCODE", System.Data.SqlDbType.VarChar, 6);
            paramSQLarhisdet[60] = new System.Data.SqlClient.SqlParameter("@WARRANTY", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[61] = new System.Data.SqlClient.SqlParameter("@WARRANTY_LINK", System.Data.SqlDbType.VarChar, 25);
            paramSQLarhisdet[62] = new System.Data.SqlClient.SqlParameter("@WARRANTY_SERIAL", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhisdet[63] = new System.Data.SqlClient.SqlParameter("@WARRANTY_START", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[64] = new System.Data.SqlClient.SqlParameter("@WARRANTY_END", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[65] = new System.Data.SqlClient.SqlParameter("@FAILURE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[66] = new System.Data.SqlClient.SqlParameter("@REPAIR_DATE", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[67] = new System.Data.SqlClient.SqlParameter("@CLAIM_AMOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[68] = new System.Data.SqlClient.SqlParameter("@EQUIPMENT_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLarhisdet[69] = new System.Data.SqlClient.SqlParameter("@EQUIPMENT_SERL", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhisdet[70] = new System.Data.SqlClient.SqlParameter("@STAMP_DUTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[71] = new System.Data.SqlClient.SqlParameter("@RETURN_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhisdet[72] = new System.Data.SqlClient.SqlParameter("@PROMO_PRICE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[73] = new System.Data.SqlClient.SqlParameter("@CONV_FACT_BASE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[74] = new System.Data.SqlClient.SqlParameter("@PRICE_RRP", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[75] = new System.Data.SqlClient.SqlParameter("@JOB_LINE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[76] = new System.Data.SqlClient.SqlParameter("@GROSS", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[77] = new System.Data.SqlClient.SqlParameter("@TRADE_DISC_RATE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[78] = new System.Data.SqlClient.SqlParameter("@TRADE_DISC_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[79] = new System.Data.SqlClient.SqlParameter("@NR_VOID", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[80] = new System.Data.SqlClient.SqlParameter("@NR_DLYSUM_RN", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[81] = new System.Data.SqlClient.SqlParameter("@NR_TRADE_DISC", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[82] = new System.Data.SqlClient.SqlParameter("@NR_VOIDED_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLarhisdet[83] = new System.Data.SqlClient.SqlParameter("@NR_VOIDED_QTY", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[84] = new System.Data.SqlClient.SqlParameter("@UPDATE_SA_QTY", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[85] = new System.Data.SqlClient.SqlParameter("@CONTRACT_PRICE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhisdet[86] = new System.Data.SqlClient.SqlParameter("@ALT_QTY_ENTERED", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[87] = new System.Data.SqlClient.SqlParameter("@ORIGINAL_LINE", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[88] = new System.Data.SqlClient.SqlParameter("@ORIGINAL_QTY", System.Data.SqlDbType.Decimal);
            // @SUB_REASON_CODE is the only Int column besides @RECNUM, which is why its property
            // and indexer position 90 use Convert.ToInt32 instead of Convert.ToDecimal.
            paramSQLarhisdet[89] = new System.Data.SqlClient.SqlParameter("@SUB_REASON_CODE", System.Data.SqlDbType.Int);
            paramSQLarhisdet[90] = new System.Data.SqlClient.SqlParameter("@SUB_REASON_DESC", System.Data.SqlDbType.VarChar, 50);
            paramSQLarhisdet[91] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[92] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[93] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[94] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[95] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_4", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[96] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_5", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[97] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_6", System.Data.SqlDbType.Decimal);
            paramSQLarhisdet[98] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            paramSQLarhisdet[99] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            paramSQLarhisdet[100] = new System.Data.SqlClient.SqlParameter("@SALESMAN", System.Data.SqlDbType.VarChar, 5);
            // Must run after all 101 parameters exist, since Clear writes a Value into every slot;
            // it also leaves _status and _found false for a new instance.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to a blank row: strings to empty, numbers to 0, dates to _baseDate,
        /// then both flags to false. It touches memory only, not the database, and leaves
        /// _tableNumber, _openStatus and _fileIsOpen alone, so a cleared instance can be filled and
        /// saved without reopening.
        /// </summary>
        public override void Clear()
        {
            // RECNUM and every Decimal slot receive the int 0, not 0m; the getters'
            // Convert.ToInt32 and Convert.ToDecimal calls read that back as 0 and 0m.
            paramSQLarhisdet[0].Value = 0;
            paramSQLarhisdet[1].Value = string.Empty;
            paramSQLarhisdet[2].Value = 0;
            paramSQLarhisdet[3].Value = string.Empty;
            paramSQLarhisdet[4].Value = string.Empty;
            paramSQLarhisdet[5].Value = string.Empty;
            paramSQLarhisdet[6].Value = string.Empty;
            paramSQLarhisdet[7].Value = string.Empty;
            paramSQLarhisdet[8].Value = string.Empty;
            paramSQLarhisdet[9].Value = string.Empty;
            paramSQLarhisdet[10].Value = string.Empty;
            paramSQLarhisdet[11].Value = string.Empty;
            paramSQLarhisdet[12].Value = string.Empty;
            paramSQLarhisdet[13].Value = string.Empty;
            paramSQLarhisdet[14].Value = 0;
            paramSQLarhisdet[15].Value = 0;
            paramSQLarhisdet[16].Value = 0;
            paramSQLarhisdet[17].Value = 0;
            paramSQLarhisdet[18].Value = 0;
            // Dates are written straight to the parameters, bypassing the property clamp;
            // 1900-01-01 is above the floor, so the result is the same as assigning through a
            // setter.
            paramSQLarhisdet[19].Value = _baseDate;
            paramSQLarhisdet[20].Value = _baseDate;
            paramSQLarhisdet[21].Value = 0;
            paramSQLarhisdet[22].Value = 0;
            paramSQLarhisdet[23].Value = 0;
            paramSQLarhisdet[24].Value = 0;
            paramSQLarhisdet[25].Value = 0;
            paramSQLarhisdet[26].Value = 0;
            paramSQLarhisdet[27].Value = 0;
            paramSQLarhisdet[28].Value = 0;
            paramSQLarhisdet[29].Value = 0;
            paramSQLarhisdet[30].Value = 0;
            paramSQLarhisdet[31].Value = string.Empty;
            paramSQLarhisdet[32].Value = 0;
            paramSQLarhisdet[33].Value = string.Empty;
            paramSQLarhisdet[34].Value = string.Empty;
            paramSQLarhisdet[35].Value = string.Empty;
            paramSQLarhisdet[36].Value = 0;
            paramSQLarhisdet[37].Value = 0;
            paramSQLarhisdet[38].Value = string.Empty;
            paramSQLarhisdet[39].Value = string.Empty;
            paramSQLarhisdet[40].Value = string.Empty;
            paramSQLarhisdet[41].Value = string.Empty;
            paramSQLarhisdet[42].Value = 0;
            paramSQLarhisdet[43].Value = 0;
            paramSQLarhisdet[44].Value = 0;
            paramSQLarhisdet[45].Value = 0;
            paramSQLarhisdet[46].Value = 0;
            paramSQLarhisdet[47].Value = string.Empty;
            paramSQLarhisdet[48].Value = 0;
            paramSQLarhisdet[49].Value = 0;
            paramSQLarhisdet[50].Value = string.Empty;
            paramSQLarhisdet[51].Value = 0;
            paramSQLarhisdet[52].Value = 0;
            paramSQLarhisdet[53].Value = 0;
            paramSQLarhisdet[54].Value = 0;
            paramSQLarhisdet[55].Value = 0;
            paramSQLarhisdet[56].Value = string.Empty;
            paramSQLarhisdet[57].Value = string.Empty;
            paramSQLarhisdet[58].Value = string.Empty;
            paramSQLarhisdet[59].Value = string.Empty;
            paramSQLarhisdet[60].Value = string.Empty;
            paramSQLarhisdet[61].Value = string.Empty;
            paramSQLarhisdet[62].Value = string.Empty;
            paramSQLarhisdet[63].Value = _baseDate;
            paramSQLarhisdet[64].Value = _baseDate;
            paramSQLarhisdet[65].Value = _baseDate;
            paramSQLarhisdet[66].Value = _baseDate;
            paramSQLarhisdet[67].Value = 0;
            paramSQLarhisdet[68].Value = string.Empty;
            paramSQLarhisdet[69].Value = string.Empty;
            paramSQLarhisdet[70].Value = 0;
            paramSQLarhisdet[71].Value = string.Empty;
            paramSQLarhisdet[72].Value = string.Empty;
            paramSQLarhisdet[73].Value = 0;
            paramSQLarhisdet[74].Value = 0;
            paramSQLarhisdet[75].Value = 0;
            paramSQLarhisdet[76].Value = 0;
            paramSQLarhisdet[77].Value = 0;
            paramSQLarhisdet[78].Value = 0;
            paramSQLarhisdet[79].Value = string.Empty;
            paramSQLarhisdet[80].Value = 0;
            paramSQLarhisdet[81].Value = string.Empty;
            paramSQLarhisdet[82].Value = string.Empty;
            paramSQLarhisdet[83].Value = 0;
            paramSQLarhisdet[84].Value = string.Empty;
            paramSQLarhisdet[85].Value = string.Empty;
            paramSQLarhisdet[86].Value = 0;
            paramSQLarhisdet[87].Value = 0;
            paramSQLarhisdet[88].Value = 0;
            paramSQLarhisdet[89].Value = 0;
            paramSQLarhisdet[90].Value = string.Empty;
            paramSQLarhisdet[91].Value = 0;
            paramSQLarhisdet[92].Value = 0;
            paramSQLarhisdet[93].Value = 0;
            paramSQLarhisdet[94].Value = 0;
            paramSQLarhisdet[95].Value = 0;
            paramSQLarhisdet[96].Value = 0;
            paramSQLarhisdet[97].Value = 0;
            paramSQLarhisdet[98].Value = _baseDate;
            paramSQLarhisdet[99].Value = string.Empty;
            paramSQLarhisdet[100].Value = string.Empty;
            // With both flags false, Found() returns false and a Reread right after Clear makes no
            // interface call.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Marks the instance closed in memory only: it makes no SqlInterface call, keeps
        /// _tableNumber and the buffer values, and sets _openStatus to 0, the value FileStat then
        /// reports.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarhisdet, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with local throwaway
        /// variables and forwards to the seven-argument form, so only that form does any work and
        /// the extra outputs are dropped. This one returns just the current row count.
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
        /// Returns the row count and the maximum; both come from the same SqlGetTableStats call,
        /// and the remaining outputs are discarded.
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
        /// <summary>
        /// Flags comes back as 0 for any caller, because the seven-argument form assigns it as a
        /// constant rather than reading it from the interface.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// FileVersion comes back as 1 whatever the table holds, since the seven-argument form sets
        /// it as a constant.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are constants set before the call; the four
        /// counts come from SqlGetTableStats for _tableNumber, so calling FileDef before Open asks
        /// about table number 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards with a local FileMode, so this form reports the same name and open status as
        /// the three-argument form.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reads in-memory fields only, never the database: Filename is always "arhisdet",
        /// OpenStatus is 0, 1 or 3 as set by Close, Open or ZeroFile, and Find, and FileMode is
        /// _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index pass through untouched to SqlGetRecord, which receives the
        /// buffer by reference; the method's own work is flag bookkeeping, and FOUND, _found and
        /// _status all end up equal to the lookup result.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarhisdet, _tableNumber, relativeOperator, index);
            _status = _found;
            // _openStatus rises to 3 only on a hit; on a miss it keeps its old value, so a hit
            // followed by a miss still reports 3 through FileStat.
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// The only place _tableNumber is set, so it must precede the other table operations. It
        /// resets _status but not _found, so Found() can still return the result of a Find made
        /// before reopening.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("arhisdet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Empty override: calling it changes neither the buffer nor any flag.
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// Queries SqlReread only while _status is true, then copies _found into _status. Traces:
        /// after a successful Find both flags are true, so the row is reread and the flags take its
        /// result. After a failed Find both are false and nothing happens. After a hit followed by
        /// Open, _status is false but _found is still true, so no query is made and _status becomes
        /// true.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLarhisdet, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Passes the whole buffer to SqlPutRecord and takes its boolean result as both _found and
        /// _status, so after a successful Save a following Reread will query the interface.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarhisdet, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// SqlUnlock takes no table number, so nothing in this class limits the call to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table through the interface, then puts the instance back into its
        /// just-opened state: _openStatus 1, both flags false, buffer cleared.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            // The truncate result written to _found two lines up is replaced here, so after
            // ZeroFile Found() is false whatever SqlTruncateTable returned.
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Hands the raw parameter array, not property values, to the static Utilities helper; the
        /// composite WH_AND_STKCODE column has no parameter, so it is not part of what the helper
        /// receives.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarhisdet);
        }
        /// <summary>
        /// Looks the name up in the interface's NexusFieldNames for this table over 102 positions,
        /// the 101 parameters plus the one overlap column, so the composite column counts toward
        /// the range searched.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarhisdet.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Builds from the fixed table name and the parameter definitions only; neither depends on
        /// _tableNumber, so it works before Open.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLarhisdet);
        }
        /// <summary>
        /// Result of the last Find, Save or Reread; false after Clear, Close, Delete or ZeroFile,
        /// and left unchanged by Open.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale read only the parameter array, so they describe the 101
        /// real columns; the composite WH_AND_STKCODE has no parameter for them to find.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLarhisdet);
        }
        /// <summary>
        /// Searches the same NexusFieldNames range as Contains: 101 parameters plus one overlap
        /// column, scoped by _tableNumber.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarhisdet.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLarhisdet);
        }
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLarhisdet);
        }
        /// <summary>
        /// 0 until Open runs; after that, the handle every SqlInterface call of this instance uses.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Slot 0; Convert.ToInt32 turns whatever object the parameter holds into an int, and the
        /// setter stores the int boxed.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return System.Convert.ToInt32(paramSQLarhisdet[0].Value);
            }
            set
            {
                paramSQLarhisdet[0].Value = value;
            }
        }
        /// <summary>
        /// Every string property follows this pattern: the getter trims trailing spaces from the
        /// stored value, and the setter stores the string as given, with no padding, trimming or
        /// length check. The getter calls ToString on the stored value, so assign empty strings
        /// rather than null.
        /// </summary>
        public string TRAN_NO
        {
            get
            {
                return paramSQLarhisdet[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[1].Value = value;
            }
        }
        /// <summary>
        /// Every decimal property follows this pattern: Convert.ToDecimal on read, and the value
        /// boxed as-is on write; Clear's int 0 reads back as 0m.
        /// </summary>
        public decimal LINE_NO
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[2].Value);
            }
            set
            {
                paramSQLarhisdet[2].Value = value;
            }
        }
        public string L_TYPE
        {
            get
            {
                return paramSQLarhisdet[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[3].Value = value;
            }
        }
        public string L_SRL
        {
            get
            {
                return paramSQLarhisdet[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[4].Value = value;
            }
        }
        public string L_PRINT
        {
            get
            {
                return paramSQLarhisdet[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[5].Value = value;
            }
        }
        public string BRANCH
        {
            get
            {
                return paramSQLarhisdet[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[6].Value = value;
            }
        }
        public string DEBTOR
        {
            get
            {
                return paramSQLarhisdet[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[7].Value = value;
            }
        }
        public string ORDER_NO
        {
            get
            {
                return paramSQLarhisdet[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[8].Value = value;
            }
        }
        public string SALES_BRANCH
        {
            get
            {
                return paramSQLarhisdet[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[9].Value = value;
            }
        }
        /// <summary>
        /// Composite column with no parameter of its own: the first 5 characters are WAREHOUSE
        /// padded with spaces, the rest is STOCK_CODE cut to 25 characters. Only the stock-code
        /// part is trimmed. Example: WAREHOUSE "MA" and STOCK_CODE "AB12" give "MA   AB12"; with an
        /// empty STOCK_CODE the result is "MA   ", keeping the warehouse padding.
        /// </summary>
        public string WH_AND_STKCODE
        {
            get
            {
                return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set
            {
                // Pads the value to 30 characters and splits it at position 5: characters 0 to 4
                // become WAREHOUSE, 5 to 29 become STOCK_CODE, and anything past 30 is dropped.
                // The old WAREHOUSE, padded to 5, is emptied by Remove(0, 5), so none of it
                // survives. Example: "MA   AB12" stores "MA   " and "AB12" followed by 21 spaces,
                // which the getters trim back to "MA" and "AB12". A null value throws at
                // value.ToString().
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Works the same way for STOCK_CODE: the old value padded to 25 is emptied by
                // Remove(0, 25), and Substring(5, 25) of a 30-character string is always exactly
                // 25 characters, so the final Substring(0, 25) never cuts anything.
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }
        /// <summary>
        /// Also written by the WH_AND_STKCODE setter; assigning here changes the first five
        /// characters the composite reports.
        /// </summary>
        public string WAREHOUSE
        {
            get
            {
                return paramSQLarhisdet[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[10].Value = value;
            }
        }
        /// <summary>
        /// Also written by the WH_AND_STKCODE setter, which stores it padded to 25 with spaces;
        /// this getter trims those away again.
        /// </summary>
        public string STOCK_CODE
        {
            get
            {
                return paramSQLarhisdet[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[11].Value = value;
            }
        }
        public string PRODUCT_GROUP
        {
            get
            {
                return paramSQLarhisdet[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[12].Value = value;
            }
        }
        public string DESCRIPTION
        {
            get
            {
                return paramSQLarhisdet[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[13].Value = value;
            }
        }
        public decimal QUANTITY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[14].Value);
            }
            set
            {
                paramSQLarhisdet[14].Value = value;
            }
        }
        public decimal BO_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[15].Value);
            }
            set
            {
                paramSQLarhisdet[15].Value = value;
            }
        }
        public decimal ORD_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[16].Value);
            }
            set
            {
                paramSQLarhisdet[16].Value = value;
            }
        }
        public decimal ALT_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[17].Value);
            }
            set
            {
                paramSQLarhisdet[17].Value = value;
            }
        }
        public decimal CONV_FACTOR
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[18].Value);
            }
            set
            {
                paramSQLarhisdet[18].Value = value;
            }
        }
        /// <summary>
        /// Date setters clamp: a value strictly after _sqlMinDate is stored unchanged, anything
        /// else becomes _sqlMinDate. A value equal to _sqlMinDate takes the else branch but ends up
        /// the same. The Convert.ToDateTime around a DateTime just returns it.
        /// </summary>
        public System.DateTime DELIVERY_DATE
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[19].Value);
            }
            set
            {
                paramSQLarhisdet[19].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime DATE_RAISED
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[20].Value);
            }
            set
            {
                paramSQLarhisdet[20].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal DECIMAL_PLACES
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[21].Value);
            }
            set
            {
                paramSQLarhisdet[21].Value = value;
            }
        }
        public decimal PRICE_CODE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[22].Value);
            }
            set
            {
                paramSQLarhisdet[22].Value = value;
            }
        }
        public decimal PRICE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[23].Value);
            }
            set
            {
                paramSQLarhisdet[23].Value = value;
            }
        }
        public decimal PRICING_UNIT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[24].Value);
            }
            set
            {
                paramSQLarhisdet[24].Value = value;
            }
        }
        public decimal TAX
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[25].Value);
            }
            set
            {
                paramSQLarhisdet[25].Value = value;
            }
        }
        public decimal BULK_DISC_PERC
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[26].Value);
            }
            set
            {
                paramSQLarhisdet[26].Value = value;
            }
        }
        public decimal DISC_PERCENT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[27].Value);
            }
            set
            {
                paramSQLarhisdet[27].Value = value;
            }
        }
        public decimal DISCOUNT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[28].Value);
            }
            set
            {
                paramSQLarhisdet[28].Value = value;
            }
        }
        public decimal EXTENSION
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[29].Value);
            }
            set
            {
                paramSQLarhisdet[29].Value = value;
            }
        }
        public decimal COST
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[30].Value);
            }
            set
            {
                paramSQLarhisdet[30].Value = value;
            }
        }
        public string COST_CHANGED
        {
            get
            {
                return paramSQLarhisdet[31].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[31].Value = value;
            }
        }
        public decimal ORIG_COST
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[32].Value);
            }
            set
            {
                paramSQLarhisdet[32].Value = value;
            }
        }
        public string CHARGE_TYPE
        {
            get
            {
                return paramSQLarhisdet[33].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[33].Value = value;
            }
        }
        public string DISSECTION
        {
            get
            {
                return paramSQLarhisdet[34].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[34].Value = value;
            }
        }
        public string DISSECTION_COS
        {
            get
            {
                return paramSQLarhisdet[35].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[35].Value = value;
            }
        }
        public decimal WEIGHT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[36].Value);
            }
            set
            {
                paramSQLarhisdet[36].Value = value;
            }
        }
        public decimal VOLUME
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[37].Value);
            }
            set
            {
                paramSQLarhisdet[37].Value = value;
            }
        }
        public string COST_HEAD
        {
            get
            {
                return paramSQLarhisdet[38].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[38].Value = value;
            }
        }
        public string SUPP_SA_EXTRA
        {
            get
            {
                return paramSQLarhisdet[39].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[39].Value = value;
            }
        }
        public string PRICE_OVERRIDE
        {
            get
            {
                return paramSQLarhisdet[40].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[40].Value = value;
            }
        }
        public string REJECT_CODE
        {
            get
            {
                return paramSQLarhisdet[41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[41].Value = value;
            }
        }
        public decimal MD_COMMISSION
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[42].Value);
            }
            set
            {
                paramSQLarhisdet[42].Value = value;
            }
        }
        public decimal SETTLEMENT_AMT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[43].Value);
            }
            set
            {
                paramSQLarhisdet[43].Value = value;
            }
        }
        public decimal APPLY_AMT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[44].Value);
            }
            set
            {
                paramSQLarhisdet[44].Value = value;
            }
        }
        public decimal REBATE_AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[45].Value);
            }
            set
            {
                paramSQLarhisdet[45].Value = value;
            }
        }
        public decimal FREIGHT_FACTOR
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[46].Value);
            }
            set
            {
                paramSQLarhisdet[46].Value = value;
            }
        }
        public string CREDIT
        {
            get
            {
                return paramSQLarhisdet[47].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[47].Value = value;
            }
        }
        public decimal CR_QUANTITY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[48].Value);
            }
            set
            {
                paramSQLarhisdet[48].Value = value;
            }
        }
        public decimal CR_PREVIOUS
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[49].Value);
            }
            set
            {
                paramSQLarhisdet[49].Value = value;
            }
        }
        public string PRICE_TYPE
        {
            get
            {
                return paramSQLarhisdet[50].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[50].Value = value;
            }
        }
        public decimal CUST_PRICE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[51].Value);
            }
            set
            {
                paramSQLarhisdet[51].Value = value;
            }
        }
        public decimal CUST_ORD_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[52].Value);
            }
            set
            {
                paramSQLarhisdet[52].Value = value;
            }
        }
        public decimal CUST_SHIP_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[53].Value);
            }
            set
            {
                paramSQLarhisdet[53].Value = value;
            }
        }
        public decimal CUST_VOLUME
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[54].Value);
            }
            set
            {
                paramSQLarhisdet[54].Value = value;
            }
        }
        public decimal CUST_DEC_PLACES
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[55].Value);
            }
            set
            {
                paramSQLarhisdet[55].Value = value;
            }
        }
        public string BRAND
        {
            get
            {
                return paramSQLarhisdet[56].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[56].Value = value;
            }
        }
        public string PRODUCT_CLASS
        {
            get
            {
                return paramSQLarhisdet[57].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[57].Value = value;
            }
        }
        public string REASON_CODE
        {
            get
            {
                return paramSQLarhisdet[58].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[58].Value = value;
            }
        }
        public string REASON_SUBCODE
        {
            get
            {
                return paramSQLarhisdet[59].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[59].Value = value;
            }
        }
        public string WARRANTY
        {
            get
            {
                return paramSQLarhisdet[60].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[60].Value = value;
            }
        }
        public string WARRANTY_LINK
        {
            get
            {
                return paramSQLarhisdet[61].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[61].Value = value;
            }
        }
        public string WARRANTY_SERIAL
        {
            get
            {
                return paramSQLarhisdet[62].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[62].Value = value;
            }
        }
        /// <summary>
        /// Same clamp as DELIVERY_DATE; WARRANTY_END, FAILURE_DATE, REPAIR_DATE and SPARE_DATE_1
        /// repeat it, each checked on its own.
        /// </summary>
        public System.DateTime WARRANTY_START
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[63].Value);
            }
            set
            {
                paramSQLarhisdet[63].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime WARRANTY_END
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[64].Value);
            }
            set
            {
                paramSQLarhisdet[64].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime FAILURE_DATE
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[65].Value);
            }
            set
            {
                paramSQLarhisdet[65].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime REPAIR_DATE
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[66].Value);
            }
            set
            {
                paramSQLarhisdet[66].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal CLAIM_AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[67].Value);
            }
            set
            {
                paramSQLarhisdet[67].Value = value;
            }
        }
        public string EQUIPMENT_CODE
        {
            get
            {
                return paramSQLarhisdet[68].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[68].Value = value;
            }
        }
        public string EQUIPMENT_SERL
        {
            get
            {
                return paramSQLarhisdet[69].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[69].Value = value;
            }
        }
        public decimal STAMP_DUTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[70].Value);
            }
            set
            {
                paramSQLarhisdet[70].Value = value;
            }
        }
        public string RETURN_NO
        {
            get
            {
                return paramSQLarhisdet[71].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[71].Value = value;
            }
        }
        public string PROMO_PRICE
        {
            get
            {
                return paramSQLarhisdet[72].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[72].Value = value;
            }
        }
        public decimal CONV_FACT_BASE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[73].Value);
            }
            set
            {
                paramSQLarhisdet[73].Value = value;
            }
        }
        public decimal PRICE_RRP
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[74].Value);
            }
            set
            {
                paramSQLarhisdet[74].Value = value;
            }
        }
        public decimal JOB_LINE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[75].Value);
            }
            set
            {
                paramSQLarhisdet[75].Value = value;
            }
        }
        public decimal GROSS
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[76].Value);
            }
            set
            {
                paramSQLarhisdet[76].Value = value;
            }
        }
        public decimal TRADE_DISC_RATE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[77].Value);
            }
            set
            {
                paramSQLarhisdet[77].Value = value;
            }
        }
        public decimal TRADE_DISC_AMT
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[78].Value);
            }
            set
            {
                paramSQLarhisdet[78].Value = value;
            }
        }
        public string NR_VOID
        {
            get
            {
                return paramSQLarhisdet[79].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[79].Value = value;
            }
        }
        public decimal NR_DLYSUM_RN
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[80].Value);
            }
            set
            {
                paramSQLarhisdet[80].Value = value;
            }
        }
        public string NR_TRADE_DISC
        {
            get
            {
                return paramSQLarhisdet[81].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[81].Value = value;
            }
        }
        public string NR_VOIDED_CODE
        {
            get
            {
                return paramSQLarhisdet[82].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[82].Value = value;
            }
        }
        public decimal NR_VOIDED_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[83].Value);
            }
            set
            {
                paramSQLarhisdet[83].Value = value;
            }
        }
        public string UPDATE_SA_QTY
        {
            get
            {
                return paramSQLarhisdet[84].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[84].Value = value;
            }
        }
        public string CONTRACT_PRICE
        {
            get
            {
                return paramSQLarhisdet[85].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[85].Value = value;
            }
        }
        public decimal ALT_QTY_ENTERED
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[86].Value);
            }
            set
            {
                paramSQLarhisdet[86].Value = value;
            }
        }
        public decimal ORIGINAL_LINE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[87].Value);
            }
            set
            {
                paramSQLarhisdet[87].Value = value;
            }
        }
        public decimal ORIGINAL_QTY
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[88].Value);
            }
            set
            {
                paramSQLarhisdet[88].Value = value;
            }
        }
        /// <summary>
        /// int on both sides to match its Int parameter, like RECNUM.
        /// </summary>
        public int SUB_REASON_CODE
        {
            get
            {
                return System.Convert.ToInt32(paramSQLarhisdet[89].Value);
            }
            set
            {
                paramSQLarhisdet[89].Value = value;
            }
        }
        public string SUB_REASON_DESC
        {
            get
            {
                return paramSQLarhisdet[90].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[90].Value = value;
            }
        }
        public decimal EDIT_STATUS
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[91].Value);
            }
            set
            {
                paramSQLarhisdet[91].Value = value;
            }
        }
        public decimal SPARE_NUM_1
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[92].Value);
            }
            set
            {
                paramSQLarhisdet[92].Value = value;
            }
        }
        public decimal SPARE_NUM_2
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[93].Value);
            }
            set
            {
                paramSQLarhisdet[93].Value = value;
            }
        }
        public decimal SPARE_NUM_3
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[94].Value);
            }
            set
            {
                paramSQLarhisdet[94].Value = value;
            }
        }
        public decimal SPARE_NUM_4
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[95].Value);
            }
            set
            {
                paramSQLarhisdet[95].Value = value;
            }
        }
        public decimal SPARE_NUM_5
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[96].Value);
            }
            set
            {
                paramSQLarhisdet[96].Value = value;
            }
        }
        public decimal SPARE_NUM_6
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLarhisdet[97].Value);
            }
            set
            {
                paramSQLarhisdet[97].Value = value;
            }
        }
        /// <summary>
        /// Slot 98, the last date column: same clamp as the other date setters, and Clear gives it
        /// _baseDate.
        /// </summary>
        public System.DateTime SPARE_DATE_1
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLarhisdet[98].Value);
            }
            set
            {
                paramSQLarhisdet[98].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public string SPARE_STR
        {
            get
            {
                return paramSQLarhisdet[99].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[99].Value = value;
            }
        }
        /// <summary>
        /// Slot 100, the last parameter; the indexer reaches it at position 101.
        /// </summary>
        public string SALESMAN
        {
            get
            {
                return paramSQLarhisdet[100].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhisdet[100].Value = value;
            }
        }

        /// <summary>
        /// Positional access to 102 columns in table order: positions 0 to 9 map to slots 0 to 9,
        /// 10 is the composite WH_AND_STKCODE, and 11 to 101 map to the slot one lower (11 is
        /// WAREHOUSE, 101 is SALESMAN). The getter returns the same typed value as the matching
        /// property, boxed as object.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case repeats its property's conversion inline rather than calling the
                // property, so a change to a property getter has to be copied here too.
                switch (index)
                {
                    // Position 0 is RECNUM, returned as a boxed int.
                    case 0: return System.Convert.ToInt32(paramSQLarhisdet[0].Value);
                    case 1: return paramSQLarhisdet[1].Value.ToString().TrimEnd();
                    case 2: return System.Convert.ToDecimal(paramSQLarhisdet[2].Value);
                    case 3: return paramSQLarhisdet[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLarhisdet[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLarhisdet[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLarhisdet[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLarhisdet[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLarhisdet[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLarhisdet[9].Value.ToString().TrimEnd();
                    // Position 10 is the composite, built the same way as the WH_AND_STKCODE
                    // getter from the trimmed WAREHOUSE and STOCK_CODE.
                    case 10: return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
                    // From here on the position is one higher than the parameter slot: position 11
                    // reads slot 10, and so on up to 101.
                    case 11: return paramSQLarhisdet[10].Value.ToString().TrimEnd();
                    case 12: return paramSQLarhisdet[11].Value.ToString().TrimEnd();
                    case 13: return paramSQLarhisdet[12].Value.ToString().TrimEnd();
                    case 14: return paramSQLarhisdet[13].Value.ToString().TrimEnd();
                    case 15: return System.Convert.ToDecimal(paramSQLarhisdet[14].Value);
                    case 16: return System.Convert.ToDecimal(paramSQLarhisdet[15].Value);
                    case 17: return System.Convert.ToDecimal(paramSQLarhisdet[16].Value);
                    case 18: return System.Convert.ToDecimal(paramSQLarhisdet[17].Value);
                    case 19: return System.Convert.ToDecimal(paramSQLarhisdet[18].Value);
                    // Dates come back as DateTime: 1900-01-01 after Clear, 1753-01-01 after a
                    // clamped write.
                    case 20: return System.Convert.ToDateTime(paramSQLarhisdet[19].Value);
                    case 21: return System.Convert.ToDateTime(paramSQLarhisdet[20].Value);
                    case 22: return System.Convert.ToDecimal(paramSQLarhisdet[21].Value);
                    case 23: return System.Convert.ToDecimal(paramSQLarhisdet[22].Value);
                    case 24: return System.Convert.ToDecimal(paramSQLarhisdet[23].Value);
                    case 25: return System.Convert.ToDecimal(paramSQLarhisdet[24].Value);
                    case 26: return System.Convert.ToDecimal(paramSQLarhisdet[25].Value);
                    case 27: return System.Convert.ToDecimal(paramSQLarhisdet[26].Value);
                    case 28: return System.Convert.ToDecimal(paramSQLarhisdet[27].Value);
                    case 29: return System.Convert.ToDecimal(paramSQLarhisdet[28].Value);
                    case 30: return System.Convert.ToDecimal(paramSQLarhisdet[29].Value);
                    case 31: return System.Convert.ToDecimal(paramSQLarhisdet[30].Value);
                    case 32: return paramSQLarhisdet[31].Value.ToString().TrimEnd();
                    case 33: return System.Convert.ToDecimal(paramSQLarhisdet[32].Value);
                    case 34: return paramSQLarhisdet[33].Value.ToString().TrimEnd();
                    case 35: return paramSQLarhisdet[34].Value.ToString().TrimEnd();
                    case 36: return paramSQLarhisdet[35].Value.ToString().TrimEnd();
                    case 37: return System.Convert.ToDecimal(paramSQLarhisdet[36].Value);
                    case 38: return System.Convert.ToDecimal(paramSQLarhisdet[37].Value);
                    case 39: return paramSQLarhisdet[38].Value.ToString().TrimEnd();
                    case 40: return paramSQLarhisdet[39].Value.ToString().TrimEnd();
                    case 41: return paramSQLarhisdet[40].Value.ToString().TrimEnd();
                    case 42: return paramSQLarhisdet[41].Value.ToString().TrimEnd();
                    case 43: return System.Convert.ToDecimal(paramSQLarhisdet[42].Value);
                    case 44: return System.Convert.ToDecimal(paramSQLarhisdet[43].Value);
                    case 45: return System.Convert.ToDecimal(paramSQLarhisdet[44].Value);
                    case 46: return System.Convert.ToDecimal(paramSQLarhisdet[45].Value);
                    case 47: return System.Convert.ToDecimal(paramSQLarhisdet[46].Value);
                    case 48: return paramSQLarhisdet[47].Value.ToString().TrimEnd();
                    case 49: return System.Convert.ToDecimal(paramSQLarhisdet[48].Value);
                    case 50: return System.Convert.ToDecimal(paramSQLarhisdet[49].Value);
                    case 51: return paramSQLarhisdet[50].Value.ToString().TrimEnd();
                    case 52: return System.Convert.ToDecimal(paramSQLarhisdet[51].Value);
                    case 53: return System.Convert.ToDecimal(paramSQLarhisdet[52].Value);
                    case 54: return System.Convert.ToDecimal(paramSQLarhisdet[53].Value);
                    case 55: return System.Convert.ToDecimal(paramSQLarhisdet[54].Value);
                    case 56: return System.Convert.ToDecimal(paramSQLarhisdet[55].Value);
                    case 57: return paramSQLarhisdet[56].Value.ToString().TrimEnd();
                    case 58: return paramSQLarhisdet[57].Value.ToString().TrimEnd();
                    case 59: return paramSQLarhisdet[58].Value.ToString().TrimEnd();
                    case 60: return paramSQLarhisdet[59].Value.ToString().TrimEnd();
                    case 61: return paramSQLarhisdet[60].Value.ToString().TrimEnd();
                    case 62: return paramSQLarhisdet[61].Value.ToString().TrimEnd();
                    case 63: return paramSQLarhisdet[62].Value.ToString().TrimEnd();
                    case 64: return System.Convert.ToDateTime(paramSQLarhisdet[63].Value);
                    case 65: return System.Convert.ToDateTime(paramSQLarhisdet[64].Value);
                    case 66: return System.Convert.ToDateTime(paramSQLarhisdet[65].Value);
                    case 67: return System.Convert.ToDateTime(paramSQLarhisdet[66].Value);
                    case 68: return System.Convert.ToDecimal(paramSQLarhisdet[67].Value);
                    case 69: return paramSQLarhisdet[68].Value.ToString().TrimEnd();
                    case 70: return paramSQLarhisdet[69].Value.ToString().TrimEnd();
                    case 71: return System.Convert.ToDecimal(paramSQLarhisdet[70].Value);
                    case 72: return paramSQLarhisdet[71].Value.ToString().TrimEnd();
                    case 73: return paramSQLarhisdet[72].Value.ToString().TrimEnd();
                    case 74: return System.Convert.ToDecimal(paramSQLarhisdet[73].Value);
                    case 75: return System.Convert.ToDecimal(paramSQLarhisdet[74].Value);
                    case 76: return System.Convert.ToDecimal(paramSQLarhisdet[75].Value);
                    case 77: return System.Convert.ToDecimal(paramSQLarhisdet[76].Value);
                    case 78: return System.Convert.ToDecimal(paramSQLarhisdet[77].Value);
                    case 79: return System.Convert.ToDecimal(paramSQLarhisdet[78].Value);
                    case 80: return paramSQLarhisdet[79].Value.ToString().TrimEnd();
                    case 81: return System.Convert.ToDecimal(paramSQLarhisdet[80].Value);
                    case 82: return paramSQLarhisdet[81].Value.ToString().TrimEnd();
                    case 83: return paramSQLarhisdet[82].Value.ToString().TrimEnd();
                    case 84: return System.Convert.ToDecimal(paramSQLarhisdet[83].Value);
                    case 85: return paramSQLarhisdet[84].Value.ToString().TrimEnd();
                    case 86: return paramSQLarhisdet[85].Value.ToString().TrimEnd();
                    case 87: return System.Convert.ToDecimal(paramSQLarhisdet[86].Value);
                    case 88: return System.Convert.ToDecimal(paramSQLarhisdet[87].Value);
                    case 89: return System.Convert.ToDecimal(paramSQLarhisdet[88].Value);
                    // Position 90 is SUB_REASON_CODE, slot 89, the Int column, so the boxed value
                    // is an int, not a decimal.
                    case 90: return System.Convert.ToInt32(paramSQLarhisdet[89].Value);
                    case 91: return paramSQLarhisdet[90].Value.ToString().TrimEnd();
                    case 92: return System.Convert.ToDecimal(paramSQLarhisdet[91].Value);
                    case 93: return System.Convert.ToDecimal(paramSQLarhisdet[92].Value);
                    case 94: return System.Convert.ToDecimal(paramSQLarhisdet[93].Value);
                    case 95: return System.Convert.ToDecimal(paramSQLarhisdet[94].Value);
                    case 96: return System.Convert.ToDecimal(paramSQLarhisdet[95].Value);
                    case 97: return System.Convert.ToDecimal(paramSQLarhisdet[96].Value);
                    case 98: return System.Convert.ToDecimal(paramSQLarhisdet[97].Value);
                    case 99: return System.Convert.ToDateTime(paramSQLarhisdet[98].Value);
                    case 100: return paramSQLarhisdet[99].Value.ToString().TrimEnd();
                    // Position 101, slot 100, SALESMAN: the last valid position.
                    case 101: return paramSQLarhisdet[100].Value.ToString().TrimEnd();
                    // Positions below 0 or above 101 return an empty string instead of throwing,
                    // so a bad position looks the same as an empty string column.
                    default: return string.Empty;
                }
            }
            set
            {
                // Non-date cases store the object exactly as passed, with no type conversion; the
                // type only matters when the getter converts it back. Example: this[15] = 4 stores
                // an int in the Decimal QUANTITY parameter, and this[15] then returns 4m.
                switch (index)
                {
                    case 0: paramSQLarhisdet[0].Value = value; break;
                    case 1: paramSQLarhisdet[1].Value = value; break;
                    case 2: paramSQLarhisdet[2].Value = value; break;
                    case 3: paramSQLarhisdet[3].Value = value; break;
                    case 4: paramSQLarhisdet[4].Value = value; break;
                    case 5: paramSQLarhisdet[5].Value = value; break;
                    case 6: paramSQLarhisdet[6].Value = value; break;
                    case 7: paramSQLarhisdet[7].Value = value; break;
                    case 8: paramSQLarhisdet[8].Value = value; break;
                    case 9: paramSQLarhisdet[9].Value = value; break;
                    // Same split as the WH_AND_STKCODE setter: value.ToString() padded to 30,
                    // characters 0 to 4 to WAREHOUSE and 5 to 29 to STOCK_CODE. Any object with a
                    // ToString is accepted; a null throws.
                    case 10: WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5); STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); break;
                    case 11: paramSQLarhisdet[10].Value = value; break;
                    case 12: paramSQLarhisdet[11].Value = value; break;
                    case 13: paramSQLarhisdet[12].Value = value; break;
                    case 14: paramSQLarhisdet[13].Value = value; break;
                    case 15: paramSQLarhisdet[14].Value = value; break;
                    case 16: paramSQLarhisdet[15].Value = value; break;
                    case 17: paramSQLarhisdet[16].Value = value; break;
                    case 18: paramSQLarhisdet[17].Value = value; break;
                    case 19: paramSQLarhisdet[18].Value = value; break;
                    // Date positions use Convert.ToDateTime only for the comparison. When the
                    // value is later than _sqlMinDate, the caller's original object is stored, not
                    // the converted DateTime; otherwise _sqlMinDate is stored.
                    case 20: paramSQLarhisdet[19].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 21: paramSQLarhisdet[20].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 22: paramSQLarhisdet[21].Value = value; break;
                    case 23: paramSQLarhisdet[22].Value = value; break;
                    case 24: paramSQLarhisdet[23].Value = value; break;
                    case 25: paramSQLarhisdet[24].Value = value; break;
                    case 26: paramSQLarhisdet[25].Value = value; break;
                    case 27: paramSQLarhisdet[26].Value = value; break;
                    case 28: paramSQLarhisdet[27].Value = value; break;
                    case 29: paramSQLarhisdet[28].Value = value; break;
                    case 30: paramSQLarhisdet[29].Value = value; break;
                    case 31: paramSQLarhisdet[30].Value = value; break;
                    case 32: paramSQLarhisdet[31].Value = value; break;
                    case 33: paramSQLarhisdet[32].Value = value; break;
                    case 34: paramSQLarhisdet[33].Value = value; break;
                    case 35: paramSQLarhisdet[34].Value = value; break;
                    case 36: paramSQLarhisdet[35].Value = value; break;
                    case 37: paramSQLarhisdet[36].Value = value; break;
                    case 38: paramSQLarhisdet[37].Value = value; break;
                    case 39: paramSQLarhisdet[38].Value = value; break;
                    case 40: paramSQLarhisdet[39].Value = value; break;
                    case 41: paramSQLarhisdet[40].Value = value; break;
                    case 42: paramSQLarhisdet[41].Value = value; break;
                    case 43: paramSQLarhisdet[42].Value = value; break;
                    case 44: paramSQLarhisdet[43].Value = value; break;
                    case 45: paramSQLarhisdet[44].Value = value; break;
                    case 46: paramSQLarhisdet[45].Value = value; break;
                    case 47: paramSQLarhisdet[46].Value = value; break;
                    case 48: paramSQLarhisdet[47].Value = value; break;
                    case 49: paramSQLarhisdet[48].Value = value; break;
                    case 50: paramSQLarhisdet[49].Value = value; break;
                    case 51: paramSQLarhisdet[50].Value = value; break;
                    case 52: paramSQLarhisdet[51].Value = value; break;
                    case 53: paramSQLarhisdet[52].Value = value; break;
                    case 54: paramSQLarhisdet[53].Value = value; break;
                    case 55: paramSQLarhisdet[54].Value = value; break;
                    case 56: paramSQLarhisdet[55].Value = value; break;
                    case 57: paramSQLarhisdet[56].Value = value; break;
                    case 58: paramSQLarhisdet[57].Value = value; break;
                    case 59: paramSQLarhisdet[58].Value = value; break;
                    case 60: paramSQLarhisdet[59].Value = value; break;
                    case 61: paramSQLarhisdet[60].Value = value; break;
                    case 62: paramSQLarhisdet[61].Value = value; break;
                    case 63: paramSQLarhisdet[62].Value = value; break;
                    case 64: paramSQLarhisdet[63].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 65: paramSQLarhisdet[64].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 66: paramSQLarhisdet[65].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 67: paramSQLarhisdet[66].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 68: paramSQLarhisdet[67].Value = value; break;
                    case 69: paramSQLarhisdet[68].Value = value; break;
                    case 70: paramSQLarhisdet[69].Value = value; break;
                    case 71: paramSQLarhisdet[70].Value = value; break;
                    case 72: paramSQLarhisdet[71].Value = value; break;
                    case 73: paramSQLarhisdet[72].Value = value; break;
                    case 74: paramSQLarhisdet[73].Value = value; break;
                    case 75: paramSQLarhisdet[74].Value = value; break;
                    case 76: paramSQLarhisdet[75].Value = value; break;
                    case 77: paramSQLarhisdet[76].Value = value; break;
                    case 78: paramSQLarhisdet[77].Value = value; break;
                    case 79: paramSQLarhisdet[78].Value = value; break;
                    case 80: paramSQLarhisdet[79].Value = value; break;
                    case 81: paramSQLarhisdet[80].Value = value; break;
                    case 82: paramSQLarhisdet[81].Value = value; break;
                    case 83: paramSQLarhisdet[82].Value = value; break;
                    case 84: paramSQLarhisdet[83].Value = value; break;
                    case 85: paramSQLarhisdet[84].Value = value; break;
                    case 86: paramSQLarhisdet[85].Value = value; break;
                    case 87: paramSQLarhisdet[86].Value = value; break;
                    case 88: paramSQLarhisdet[87].Value = value; break;
                    case 89: paramSQLarhisdet[88].Value = value; break;
                    case 90: paramSQLarhisdet[89].Value = value; break;
                    case 91: paramSQLarhisdet[90].Value = value; break;
                    case 92: paramSQLarhisdet[91].Value = value; break;
                    case 93: paramSQLarhisdet[92].Value = value; break;
                    case 94: paramSQLarhisdet[93].Value = value; break;
                    case 95: paramSQLarhisdet[94].Value = value; break;
                    case 96: paramSQLarhisdet[95].Value = value; break;
                    case 97: paramSQLarhisdet[96].Value = value; break;
                    case 98: paramSQLarhisdet[97].Value = value; break;
                    case 99: paramSQLarhisdet[98].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 100: paramSQLarhisdet[99].Value = value; break;
                    // Position 101 writes the last slot; any position outside 0 to 101 matches no
                    // case, so the assignment is ignored without error.
                    case 101: paramSQLarhisdet[100].Value = value; break;
                }
            }
        }
    }
}
