/*
 * Holds one arhishea row in memory as an array of 109 SQL parameters and passes that array by
 * reference to a shared SqlInterface for reads, writes and deletes. Open gets the table number
 * that every later database call (Find, Save, Delete, Reread, ZeroFile, FileDef, Contains,
 * Ordinal) hands back to SqlInterface, so Open has to run first. After each database call, the
 * _found and _status flags record whether it hit a row, and Reread and Found() rely on them. Typed
 * properties and an integer indexer read and write single slots by position, trimming trailing
 * blanks from strings and raising any date at or below 1753-01-01 to that floor.
 */
using System;

namespace Brarara
{
    public class Arhishea : AbstractTable
    {
        /// <summary>
        /// Database gateway, set once by the constructor. Every table operation in this class calls
        /// it together with _tableNumber, and Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// True from Open until Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread, and the value Found() returns. Clear, Close,
        /// Delete and ZeroFile all reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Tells whether the buffer still stands for a row the database returned or accepted, and
        /// Reread only queries when it is true. Every method here sets it to the same value as
        /// _found, so the two never differ after any of them returns.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle from SqlOpenTable, and the int default 0 until Open runs. Any call made before
        /// Open therefore passes 0 to SqlInterface.
        /// </summary>
        internal Int32 _tableNumber;
        /// <summary>
        /// FileStat reports this value. This class never assigns it, so it stays 0 unless other
        /// code in the assembly sets it.
        /// </summary>
        internal Int32 _fileMode;
        /// <summary>
        /// Status code reported by FileStat: 0 at construction and after Close, 1 after Open or
        /// ZeroFile, and 3 after a Find that hits. A Find that misses leaves the code as it was.
        /// </summary>
        internal Int32 _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The record buffer, with one parameter per column. Its slot index is the position that
        /// Clear, every property and the indexer use, so these must stay aligned. Its length, 109,
        /// is also the column count that Contains and Ordinal pass on.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarhishea = new System.Data.SqlClient.SqlParameter[109];

        /// <summary>
        /// Blank value that Clear puts in the six date slots. It lies after _sqlMinDate, so a blank
        /// date read and written back through a setter is kept unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for every date setter, because the SQL Server datetime type cannot hold earlier
        /// dates. A value at or below this floor is replaced by it; for example, 1700-05-01 is
        /// stored as 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name reported by FileStat and given to the CreateDataTable helper. It matches the
        /// literal table name that Open passes to SqlOpenTable.
        /// </summary>
        internal String _fileName = "arhishea";
        /// <summary>
        /// Empty, so Contains and Ordinal see 109 + 0 = 109 fields. Any entry added here raises the
        /// count they pass to the helpers.
        /// </summary>
        internal Int32[] overlapFieldNumbers = { };

        /// <summary>
        /// Builds all 109 parameters, named after the table's columns and typed to match them, then
        /// calls Clear so that no slot is left with a null Value before a getter converts it. The
        /// ref parameter is read only once: the field keeps the object SQLInt pointed to at this
        /// moment, and later reassigning the caller's variable does not affect this instance.
        /// </summary>
        public Arhishea(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Slot 0 is the Int record number. It is the only Int slot before slot 89, and Save
            // and Delete send it along with the rest of the array.
            paramSQLarhishea[0] = new System.Data.SqlClient.SqlParameter(@"@RECNUM", System.Data.SqlDbType.Int);
            // String columns are VarChar with an explicit Size, which is the width noted on each
            // string property below. Decimal columns are created without precision or scale.
            paramSQLarhishea[1] = new System.Data.SqlClient.SqlParameter(@"@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[2] = new System.Data.SqlClient.SqlParameter(@"@DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[3] = new System.Data.SqlClient.SqlParameter(@"@CENTRAL_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[4] = new System.Data.SqlClient.SqlParameter(@"@CENTRAL_DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[5] = new System.Data.SqlClient.SqlParameter(@"@TRAN_NO", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhishea[6] = new System.Data.SqlClient.SqlParameter(@"@SALES_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[7] = new System.Data.SqlClient.SqlParameter(@"@DEL_NAME", System.Data.SqlDbType.VarChar, 35);
            paramSQLarhishea[8] = new System.Data.SqlClient.SqlParameter(@"@DEL_ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            paramSQLarhishea[9] = new System.Data.SqlClient.SqlParameter(@"@DEL_ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            paramSQLarhishea[10] = new System.Data.SqlClient.SqlParameter(@"@DEL_ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            paramSQLarhishea[11] = new System.Data.SqlClient.SqlParameter(@"@DEL_SUBURB", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[12] = new System.Data.SqlClient.SqlParameter(@"@DEL_POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[13] = new System.Data.SqlClient.SqlParameter(@"@DEL_COUNTRY", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhishea[14] = new System.Data.SqlClient.SqlParameter(@"@DEL_INST1", System.Data.SqlDbType.VarChar, 25);
            paramSQLarhishea[15] = new System.Data.SqlClient.SqlParameter(@"@DEL_INST2", System.Data.SqlDbType.VarChar, 25);
            // First of six DateTime slots: 16, 17, 18, 45, 92 and 107. Each one is clamped by its
            // setter and by the indexer setter.
            paramSQLarhishea[16] = new System.Data.SqlClient.SqlParameter(@"@DATE_RAISED", System.Data.SqlDbType.DateTime);
            paramSQLarhishea[17] = new System.Data.SqlClient.SqlParameter(@"@LAST_RELEASED", System.Data.SqlDbType.DateTime);
            paramSQLarhishea[18] = new System.Data.SqlClient.SqlParameter(@"@LAST_MODIFIED", System.Data.SqlDbType.DateTime);
            paramSQLarhishea[19] = new System.Data.SqlClient.SqlParameter(@"@PERIOD_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[20] = new System.Data.SqlClient.SqlParameter(@"@YEAR_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[21] = new System.Data.SqlClient.SqlParameter(@"@OPERATOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[22] = new System.Data.SqlClient.SqlParameter(@"@CREATED_BY", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[23] = new System.Data.SqlClient.SqlParameter(@"@TYPE", System.Data.SqlDbType.VarChar, 2);
            paramSQLarhishea[24] = new System.Data.SqlClient.SqlParameter(@"@CREATED_IN", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[25] = new System.Data.SqlClient.SqlParameter(@"@PROFESSIONAL", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[26] = new System.Data.SqlClient.SqlParameter(@"@ORDER_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[27] = new System.Data.SqlClient.SqlParameter(@"@CUST_ORDER", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhishea[28] = new System.Data.SqlClient.SqlParameter(@"@DEPARTMENT", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[29] = new System.Data.SqlClient.SqlParameter(@"@SALESMAN", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[30] = new System.Data.SqlClient.SqlParameter(@"@COMMISSION", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[31] = new System.Data.SqlClient.SqlParameter(@"@JOB_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[32] = new System.Data.SqlClient.SqlParameter(@"@EXCHANGE_CODE", System.Data.SqlDbType.VarChar, 3);
            paramSQLarhishea[33] = new System.Data.SqlClient.SqlParameter(@"@INVOICE_RATE", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[34] = new System.Data.SqlClient.SqlParameter(@"@PRICE_CODE", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[35] = new System.Data.SqlClient.SqlParameter(@"@TRADING_TERMS", System.Data.SqlDbType.VarChar, 2);
            paramSQLarhishea[36] = new System.Data.SqlClient.SqlParameter(@"@FREIGHT_FACTOR", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[37] = new System.Data.SqlClient.SqlParameter(@"@FREIGHT_TAX", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[38] = new System.Data.SqlClient.SqlParameter(@"@EXPORT_DEBTOR", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[39] = new System.Data.SqlClient.SqlParameter(@"@ADJ_NOTE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[40] = new System.Data.SqlClient.SqlParameter(@"@CARRIER_CODE", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[41] = new System.Data.SqlClient.SqlParameter(@"@CHARGE_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[42] = new System.Data.SqlClient.SqlParameter(@"@CHARGE_RATE", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[43] = new System.Data.SqlClient.SqlParameter(@"@DELIVERY_RUN", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[44] = new System.Data.SqlClient.SqlParameter(@"@TRUCK", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[45] = new System.Data.SqlClient.SqlParameter(@"@DUE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLarhishea[46] = new System.Data.SqlClient.SqlParameter(@"@COST", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[47] = new System.Data.SqlClient.SqlParameter(@"@GROSS", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[48] = new System.Data.SqlClient.SqlParameter(@"@DISCOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[49] = new System.Data.SqlClient.SqlParameter(@"@FREIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[50] = new System.Data.SqlClient.SqlParameter(@"@NETT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[51] = new System.Data.SqlClient.SqlParameter(@"@WEIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[52] = new System.Data.SqlClient.SqlParameter(@"@VOLUME", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[53] = new System.Data.SqlClient.SqlParameter(@"@TAX_AMOUNT1", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[54] = new System.Data.SqlClient.SqlParameter(@"@TAX_AMOUNT2", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[55] = new System.Data.SqlClient.SqlParameter(@"@TAX_AMOUNT3", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[56] = new System.Data.SqlClient.SqlParameter(@"@TAX_AMOUNT4", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[57] = new System.Data.SqlClient.SqlParameter(@"@TAX_AMOUNT5", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[58] = new System.Data.SqlClient.SqlParameter(@"@TAX_AMOUNT6", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[59] = new System.Data.SqlClient.SqlParameter(@"@TAX", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[60] = new System.Data.SqlClient.SqlParameter(@"@TAX_EXEMPTION1", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[61] = new System.Data.SqlClient.SqlParameter(@"@TAX_EXEMPTION2", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[62] = new System.Data.SqlClient.SqlParameter(@"@TAX_EXEMPTION3", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[63] = new System.Data.SqlClient.SqlParameter(@"@TAX_EXEMPTION4", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[64] = new System.Data.SqlClient.SqlParameter(@"@TAX_EXEMPTION5", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[65] = new System.Data.SqlClient.SqlParameter(@"@TAX_EXEMPTION6", System.Data.SqlDbType.VarChar, 15);
            paramSQLarhishea[66] = new System.Data.SqlClient.SqlParameter(@"@TAX_DEL_STATE", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[67] = new System.Data.SqlClient.SqlParameter(@"@PRIVATE_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[68] = new System.Data.SqlClient.SqlParameter(@"@CALL_ID", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[69] = new System.Data.SqlClient.SqlParameter(@"@CHARGE_THRU_INV", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[70] = new System.Data.SqlClient.SqlParameter(@"@REBATE_AMOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[71] = new System.Data.SqlClient.SqlParameter(@"@TRANS_SALE", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[72] = new System.Data.SqlClient.SqlParameter(@"@SA_ANAL_CRE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarhishea[73] = new System.Data.SqlClient.SqlParameter(@"@TRAN_REBATE", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[74] = new System.Data.SqlClient.SqlParameter(@"@TRAN_COST", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[75] = new System.Data.SqlClient.SqlParameter(@"@CUST_CATEGORY", System.Data.SqlDbType.VarChar, 5);
            paramSQLarhishea[76] = new System.Data.SqlClient.SqlParameter(@"@CON_NOTE_NO", System.Data.SqlDbType.VarChar, 20);
            paramSQLarhishea[77] = new System.Data.SqlClient.SqlParameter(@"@SHIP_DETAILS", System.Data.SqlDbType.VarChar, 50);
            paramSQLarhishea[78] = new System.Data.SqlClient.SqlParameter(@"@GROSS_WEIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[79] = new System.Data.SqlClient.SqlParameter(@"@NUM_OF_BOXES", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[80] = new System.Data.SqlClient.SqlParameter(@"@RECEIPT_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[81] = new System.Data.SqlClient.SqlParameter(@"@CONTRACT_NUMBER", System.Data.SqlDbType.VarChar, 10);
            paramSQLarhishea[82] = new System.Data.SqlClient.SqlParameter(@"@DROP_SEQ", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[83] = new System.Data.SqlClient.SqlParameter(@"@DISC_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[84] = new System.Data.SqlClient.SqlParameter(@"@TRADE_DISC_RATE", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[85] = new System.Data.SqlClient.SqlParameter(@"@TRADE_DISC_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[86] = new System.Data.SqlClient.SqlParameter(@"@SUP_REB_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[87] = new System.Data.SqlClient.SqlParameter(@"@RESL_SUP_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[88] = new System.Data.SqlClient.SqlParameter(@"@SUPPLIER_ID", System.Data.SqlDbType.VarChar, 20);
            // Slot 89 is Int, like slots 93, 94 and 98 further down. Their getters use
            // Convert.ToInt32 where the Decimal slots use Convert.ToDecimal.
            paramSQLarhishea[89] = new System.Data.SqlClient.SqlParameter(@"@EDI_ORDER", System.Data.SqlDbType.Int);
            paramSQLarhishea[90] = new System.Data.SqlClient.SqlParameter(@"@NO_CARTONS", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[91] = new System.Data.SqlClient.SqlParameter(@"@NO_PIECES", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[92] = new System.Data.SqlClient.SqlParameter(@"@ACT_DEL_DATE", System.Data.SqlDbType.DateTime);
            paramSQLarhishea[93] = new System.Data.SqlClient.SqlParameter(@"@EST_DEL_TIME", System.Data.SqlDbType.Int);
            paramSQLarhishea[94] = new System.Data.SqlClient.SqlParameter(@"@ACT_DEL_TIME", System.Data.SqlDbType.Int);
            paramSQLarhishea[95] = new System.Data.SqlClient.SqlParameter(@"@CHILLER_TEMP", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[96] = new System.Data.SqlClient.SqlParameter(@"@FREEZER_TEMP", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[97] = new System.Data.SqlClient.SqlParameter(@"@DEL_COMMENT", System.Data.SqlDbType.VarChar, 80);
            paramSQLarhishea[98] = new System.Data.SqlClient.SqlParameter(@"@REASON_CODE", System.Data.SqlDbType.Int);
            paramSQLarhishea[99] = new System.Data.SqlClient.SqlParameter(@"@REASON_DESC", System.Data.SqlDbType.VarChar, 50);
            paramSQLarhishea[100] = new System.Data.SqlClient.SqlParameter(@"@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[101] = new System.Data.SqlClient.SqlParameter(@"@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[102] = new System.Data.SqlClient.SqlParameter(@"@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[103] = new System.Data.SqlClient.SqlParameter(@"@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[104] = new System.Data.SqlClient.SqlParameter(@"@SPARE_NUM_4", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[105] = new System.Data.SqlClient.SqlParameter(@"@SPARE_NUM_5", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[106] = new System.Data.SqlClient.SqlParameter(@"@SPARE_NUM_6", System.Data.SqlDbType.Decimal);
            paramSQLarhishea[107] = new System.Data.SqlClient.SqlParameter(@"@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            // Last slot, index 108, which fills the 109-element array exactly. A new column needs
            // the array size, Clear, a property and both indexer switches updated together.
            paramSQLarhishea[108] = new System.Data.SqlClient.SqlParameter(@"@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            // Gives every slot a typed blank before any getter can run. Without this call the
            // string getters would call ToString on a null Value.
            Clear();
        }

        /// <summary>
        /// Blanks the whole buffer in place without touching the database: empty string for VarChar
        /// slots, 0 for Int and Decimal slots, and _baseDate for DateTime slots. Both flags then
        /// drop to false so Found() and Reread treat the buffer as holding no row. _openStatus and
        /// _tableNumber are left as they are, so the table stays usable.
        /// </summary>
        public override void Clear()
        {
            // Decimal slots also receive the boxed int 0 here; their getters turn it into 0m
            // through Convert.ToDecimal.
            paramSQLarhishea[0].Value = 0;
            paramSQLarhishea[1].Value = String.Empty;
            paramSQLarhishea[2].Value = String.Empty;
            paramSQLarhishea[3].Value = String.Empty;
            paramSQLarhishea[4].Value = String.Empty;
            paramSQLarhishea[5].Value = String.Empty;
            paramSQLarhishea[6].Value = String.Empty;
            paramSQLarhishea[7].Value = String.Empty;
            paramSQLarhishea[8].Value = String.Empty;
            paramSQLarhishea[9].Value = String.Empty;
            paramSQLarhishea[10].Value = String.Empty;
            paramSQLarhishea[11].Value = String.Empty;
            paramSQLarhishea[12].Value = String.Empty;
            paramSQLarhishea[13].Value = String.Empty;
            paramSQLarhishea[14].Value = String.Empty;
            paramSQLarhishea[15].Value = String.Empty;
            // Dates are blanked with 1900-01-01, not the 1753 floor, so a cleared record and a
            // clamped record can be told apart.
            paramSQLarhishea[16].Value = _baseDate;
            paramSQLarhishea[17].Value = _baseDate;
            paramSQLarhishea[18].Value = _baseDate;
            paramSQLarhishea[19].Value = 0;
            paramSQLarhishea[20].Value = 0;
            paramSQLarhishea[21].Value = String.Empty;
            paramSQLarhishea[22].Value = String.Empty;
            paramSQLarhishea[23].Value = String.Empty;
            paramSQLarhishea[24].Value = String.Empty;
            paramSQLarhishea[25].Value = String.Empty;
            paramSQLarhishea[26].Value = String.Empty;
            paramSQLarhishea[27].Value = String.Empty;
            paramSQLarhishea[28].Value = String.Empty;
            paramSQLarhishea[29].Value = String.Empty;
            paramSQLarhishea[30].Value = 0;
            paramSQLarhishea[31].Value = String.Empty;
            paramSQLarhishea[32].Value = String.Empty;
            paramSQLarhishea[33].Value = 0;
            paramSQLarhishea[34].Value = 0;
            paramSQLarhishea[35].Value = String.Empty;
            paramSQLarhishea[36].Value = 0;
            paramSQLarhishea[37].Value = 0;
            paramSQLarhishea[38].Value = String.Empty;
            paramSQLarhishea[39].Value = String.Empty;
            paramSQLarhishea[40].Value = String.Empty;
            paramSQLarhishea[41].Value = String.Empty;
            paramSQLarhishea[42].Value = 0;
            paramSQLarhishea[43].Value = String.Empty;
            paramSQLarhishea[44].Value = String.Empty;
            paramSQLarhishea[45].Value = _baseDate;
            paramSQLarhishea[46].Value = 0;
            paramSQLarhishea[47].Value = 0;
            paramSQLarhishea[48].Value = 0;
            paramSQLarhishea[49].Value = 0;
            paramSQLarhishea[50].Value = 0;
            paramSQLarhishea[51].Value = 0;
            paramSQLarhishea[52].Value = 0;
            paramSQLarhishea[53].Value = 0;
            paramSQLarhishea[54].Value = 0;
            paramSQLarhishea[55].Value = 0;
            paramSQLarhishea[56].Value = 0;
            paramSQLarhishea[57].Value = 0;
            paramSQLarhishea[58].Value = 0;
            paramSQLarhishea[59].Value = 0;
            paramSQLarhishea[60].Value = String.Empty;
            paramSQLarhishea[61].Value = String.Empty;
            paramSQLarhishea[62].Value = String.Empty;
            paramSQLarhishea[63].Value = String.Empty;
            paramSQLarhishea[64].Value = String.Empty;
            paramSQLarhishea[65].Value = String.Empty;
            paramSQLarhishea[66].Value = String.Empty;
            paramSQLarhishea[67].Value = 0;
            paramSQLarhishea[68].Value = String.Empty;
            paramSQLarhishea[69].Value = String.Empty;
            paramSQLarhishea[70].Value = 0;
            paramSQLarhishea[71].Value = 0;
            paramSQLarhishea[72].Value = String.Empty;
            paramSQLarhishea[73].Value = 0;
            paramSQLarhishea[74].Value = 0;
            paramSQLarhishea[75].Value = String.Empty;
            paramSQLarhishea[76].Value = String.Empty;
            paramSQLarhishea[77].Value = String.Empty;
            paramSQLarhishea[78].Value = 0;
            paramSQLarhishea[79].Value = 0;
            paramSQLarhishea[80].Value = String.Empty;
            paramSQLarhishea[81].Value = String.Empty;
            paramSQLarhishea[82].Value = 0;
            paramSQLarhishea[83].Value = 0;
            paramSQLarhishea[84].Value = 0;
            paramSQLarhishea[85].Value = 0;
            paramSQLarhishea[86].Value = 0;
            paramSQLarhishea[87].Value = 0;
            paramSQLarhishea[88].Value = String.Empty;
            paramSQLarhishea[89].Value = 0;
            paramSQLarhishea[90].Value = 0;
            paramSQLarhishea[91].Value = 0;
            paramSQLarhishea[92].Value = _baseDate;
            paramSQLarhishea[93].Value = 0;
            paramSQLarhishea[94].Value = 0;
            paramSQLarhishea[95].Value = 0;
            paramSQLarhishea[96].Value = 0;
            paramSQLarhishea[97].Value = String.Empty;
            paramSQLarhishea[98].Value = 0;
            paramSQLarhishea[99].Value = String.Empty;
            paramSQLarhishea[100].Value = 0;
            paramSQLarhishea[101].Value = 0;
            paramSQLarhishea[102].Value = 0;
            paramSQLarhishea[103].Value = 0;
            paramSQLarhishea[104].Value = 0;
            paramSQLarhishea[105].Value = 0;
            paramSQLarhishea[106].Value = 0;
            paramSQLarhishea[107].Value = _baseDate;
            paramSQLarhishea[108].Value = String.Empty;
            // Both flags fall together, which keeps the rule that _status equals _found.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets the flags and sets _openStatus to 0 without calling SqlInterface. The buffer and
        /// _tableNumber survive, so FileStat reports 0 while the old values can still be read.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and the table number to SqlDeleteRecord and does not read any
        /// result. Afterwards both flags are false, so Reread will not query. The buffer keeps the
        /// deleted row's values until Clear or Find replaces them.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarhishea, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Shortest FileDef overload. It sends six locals to the full overload and discards them,
        /// so only the current row count reaches the caller.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            Int32 MaximumNumberOfRows = 0;
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Same delegation as the shorter overloads; here the current and maximum row counts come
        /// back.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
        {
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Delegates to the full overload; current rows, maximum rows and the column count come
        /// back.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
        {
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Delegates to the full overload; row length is the fourth value returned.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
        {
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags comes back, but the full overload always sets it to 0.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)
        {
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// FileVersion comes back, but the full overload always sets it to 1. Only the compression
        /// table is discarded.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
        {
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Full overload and the target of all six others. Flags, FileVersion and CompressionTable
        /// are set to fixed values whatever the table is, and the four size figures come from
        /// SqlGetTableStats for _tableNumber. Values the caller put in the ref arguments are
        /// overwritten.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable)
        {
            // Fixed values: Flags 0, FileVersion 1 and an empty CompressionTable, so callers
            // reading them always get the same answer.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Two-argument form. The file mode goes to a local and is discarded.
        /// </summary>
        public override void FileStat(ref String Filename, ref Int32 OpenStatus)
        {
            Int32 FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies state only and makes no database call. Right after Open, for example, it yields
        /// "arhishea", 1 and the current _fileMode.
        /// </summary>
        public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Hands relativeOperator and index through unchanged with the buffer, so their meaning is
        /// decided by SqlGetRecord. The boolean it returns sets _found, _status and the caller's
        /// FOUND. On a hit, _openStatus becomes 3; on a miss it keeps its earlier value, such as 1
        /// after Open.
        /// </summary>
        public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarhishea, _tableNumber, relativeOperator, index);
            // Keeping _status equal to _found means Reread will only go back to the database after
            // a hit.
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any other database call, since _tableNumber is 0 until the handle
        /// arrives here. Running it again takes a new handle and sets _openStatus back to 1, but
        /// leaves the buffer alone.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable(@"arhishea");
            _fileIsOpen = true;
            // A freshly opened table has no current row, so Reread skips the database until Find
            // or Save succeeds.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty override: calling it has no effect on the buffer, the flags or the database.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer only when the last operation left a current row. For example, after
        /// a Find hit both flags are true, SqlReread runs and its result becomes the new _found.
        /// After Clear both are false, so no query is made and both stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLarhishea, _tableNumber);
            // When _status was false this copies _found into it. Because the two are always equal
            // on entry, the result is still false.
            _status = _found;
        }

        /// <summary>
        /// Sends the whole buffer, RECNUM included, to SqlPutRecord, and its boolean becomes both
        /// flags. A false return therefore also stops Reread from querying until the next success.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarhishea, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Takes no table number, so nothing in this call ties the unlock to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then puts the object back in the just-opened state: flags false,
        /// _openStatus 1 and a cleared buffer. Found() is false afterwards whatever
        /// SqlTruncateTable returned, because the next step overwrites that value.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clearing last means the buffer no longer holds a row from the emptied table.
            Clear();
        }

        /// <summary>
        /// Passes dt and the current buffer to the shared helper. What gets copied is whatever the
        /// last Find, Clear or setter left in the slots, so call it after filling the buffer.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarhishea);
        }

        /// <summary>
        /// Looks the name up in the field names SqlInterface keeps for _tableNumber, limited to 109
        /// fields. It depends on Open having set the table number; before Open the lookup uses
        /// table 0.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarhishea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Built only from _fileName and the 109 parameters, so it needs no open table and no
        /// database call.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLarhishea);
        }

        /// <summary>
        /// Reports the outcome of the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// Reads from the parameter array, not from SqlInterface, so it works before Open. String
        /// columns carry the Size set in the constructor.
        /// </summary>
        public Int32 MaxLength(String ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLarhishea);
        }

        /// <summary>
        /// Uses the same table-number lookup and 109-field limit as Contains, so it also depends on
        /// Open.
        /// </summary>
        public Int32 Ordinal(String ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarhishea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Parameter-based lookup like MaxLength. The Decimal parameters here were created without
        /// an explicit precision.
        /// </summary>
        public Int32 Precision(String ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLarhishea);
        }

        /// <summary>
        /// Parameter-based lookup like MaxLength and Precision, with no explicit scale set on the
        /// Decimal parameters.
        /// </summary>
        public Int32 Scale(String ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLarhishea);
        }

        /// <summary>
        /// Returns 0 before Open; afterwards, the handle that SqlOpenTable returned.
        /// </summary>
        public Int32 TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Slot 0, Int. Clear makes it 0, and the getter's Convert.ToInt32 also accepts other
        /// numeric or numeric-string values that the indexer may have stored, such as "5", which
        /// gives 5.
        /// </summary>
        public Int32 RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLarhishea[0].Value);
            }
            set
            {
                paramSQLarhishea[0].Value = value;
            }
        }

        /// <summary>
        /// Slot 1, VarChar(5). The getter strips trailing blanks, so a stored "AB   " reads back as
        /// "AB". If the indexer stored a non-string such as 42, it reads back as "42".
        /// </summary>
        public String BRANCH
        {
            get
            {
                return paramSQLarhishea[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[1].Value = value;
            }
        }

        /// <summary>
        /// Slot 2, VarChar(10). The setter stores its value untouched; trimming only happens when
        /// the value is read.
        /// </summary>
        public String DEBTOR
        {
            get
            {
                return paramSQLarhishea[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[2].Value = value;
            }
        }

        /// <summary>
        /// Slot 3, VarChar(5). Empty after Clear, and read back with trailing blanks removed.
        /// </summary>
        public String CENTRAL_BRANCH
        {
            get
            {
                return paramSQLarhishea[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[3].Value = value;
            }
        }

        /// <summary>
        /// Slot 4, VarChar(10), read with trailing blanks removed like every string slot.
        /// </summary>
        public String CENTRAL_DEBTOR
        {
            get
            {
                return paramSQLarhishea[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[4].Value = value;
            }
        }

        /// <summary>
        /// Slot 5, VarChar(20). Leading blanks survive the getter, because only the end is trimmed.
        /// </summary>
        public String TRAN_NO
        {
            get
            {
                return paramSQLarhishea[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[5].Value = value;
            }
        }

        /// <summary>
        /// Slot 6, VarChar(5). Clear leaves it empty, so an uncleared read after Close still shows
        /// the last row's value.
        /// </summary>
        public String SALES_BRANCH
        {
            get
            {
                return paramSQLarhishea[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[6].Value = value;
            }
        }

        /// <summary>
        /// Slot 7, VarChar(35), the widest of the delivery fields in slots 7 to 15.
        /// </summary>
        public String DEL_NAME
        {
            get
            {
                return paramSQLarhishea[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[7].Value = value;
            }
        }

        /// <summary>
        /// Slot 8, first of three VarChar(30) address lines in consecutive slots 8 to 10.
        /// </summary>
        public String DEL_ADDRESS1
        {
            get
            {
                return paramSQLarhishea[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[8].Value = value;
            }
        }

        /// <summary>
        /// Slot 9, VarChar(30), the second address line.
        /// </summary>
        public String DEL_ADDRESS2
        {
            get
            {
                return paramSQLarhishea[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[9].Value = value;
            }
        }

        /// <summary>
        /// Slot 10, VarChar(30), the third address line.
        /// </summary>
        public String DEL_ADDRESS3
        {
            get
            {
                return paramSQLarhishea[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[10].Value = value;
            }
        }

        /// <summary>
        /// Slot 11, VarChar(15), trimmed on read.
        /// </summary>
        public String DEL_SUBURB
        {
            get
            {
                return paramSQLarhishea[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[11].Value = value;
            }
        }

        /// <summary>
        /// Slot 12, VarChar(10). It is held as text, so leading zeros are kept.
        /// </summary>
        public String DEL_POST_CODE
        {
            get
            {
                return paramSQLarhishea[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[12].Value = value;
            }
        }

        /// <summary>
        /// Slot 13, VarChar(20), trimmed on read.
        /// </summary>
        public String DEL_COUNTRY
        {
            get
            {
                return paramSQLarhishea[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[13].Value = value;
            }
        }

        /// <summary>
        /// Slot 14, VarChar(25), paired with slot 15 of the same width.
        /// </summary>
        public String DEL_INST1
        {
            get
            {
                return paramSQLarhishea[14].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[14].Value = value;
            }
        }

        /// <summary>
        /// Slot 15, VarChar(25), the last string before the first date slot.
        /// </summary>
        public String DEL_INST2
        {
            get
            {
                return paramSQLarhishea[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[15].Value = value;
            }
        }

        /// <summary>
        /// Slot 16, DateTime. The setter raises anything at or below 1753-01-01 to that floor, so
        /// DateTime.MinValue is stored as 1753-01-01 00:00:00, while 2020-03-04 is stored as given.
        /// Clear leaves 1900-01-01.
        /// </summary>
        public DateTime DATE_RAISED
        {
            get
            {
                return Convert.ToDateTime(paramSQLarhishea[16].Value);
            }
            set
            {
                paramSQLarhishea[16].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Slot 17, DateTime, with the same clamp: passing 1753-01-01 exactly stores the floor
        /// itself, which is the same instant.
        /// </summary>
        public DateTime LAST_RELEASED
        {
            get
            {
                return Convert.ToDateTime(paramSQLarhishea[17].Value);
            }
            set
            {
                paramSQLarhishea[17].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Slot 18, DateTime, clamped on write like the other date slots; the getter converts
        /// without any adjustment.
        /// </summary>
        public DateTime LAST_MODIFIED
        {
            get
            {
                return Convert.ToDateTime(paramSQLarhishea[18].Value);
            }
            set
            {
                paramSQLarhishea[18].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Slot 19, Decimal. After Clear the getter turns the boxed int 0 into 0m.
        /// </summary>
        public Decimal PERIOD_RAISED
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[19].Value);
            }
            set
            {
                paramSQLarhishea[19].Value = value;
            }
        }

        /// <summary>
        /// Slot 20, Decimal. It is held as a decimal even though whole numbers are expected;
        /// nothing here checks for fractions.
        /// </summary>
        public Decimal YEAR_RAISED
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[20].Value);
            }
            set
            {
                paramSQLarhishea[20].Value = value;
            }
        }

        /// <summary>
        /// Slot 21, VarChar(10), trimmed on read.
        /// </summary>
        public String OPERATOR
        {
            get
            {
                return paramSQLarhishea[21].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[21].Value = value;
            }
        }

        /// <summary>
        /// Slot 22, VarChar(10), the same width as slot 21.
        /// </summary>
        public String CREATED_BY
        {
            get
            {
                return paramSQLarhishea[22].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[22].Value = value;
            }
        }

        /// <summary>
        /// Slot 23, VarChar(2). A one-character value padded with a blank reads back as one
        /// character.
        /// </summary>
        public String TYPE
        {
            get
            {
                return paramSQLarhishea[23].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[23].Value = value;
            }
        }

        /// <summary>
        /// Slot 24, VarChar(1). After Clear it reads as an empty string, not as a blank.
        /// </summary>
        public String CREATED_IN
        {
            get
            {
                return paramSQLarhishea[24].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[24].Value = value;
            }
        }

        /// <summary>
        /// Slot 25, VarChar(1). Empty after Clear.
        /// </summary>
        public String PROFESSIONAL
        {
            get
            {
                return paramSQLarhishea[25].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[25].Value = value;
            }
        }

        /// <summary>
        /// Slot 26, VarChar(10), held as text, so any leading zeros are kept.
        /// </summary>
        public String ORDER_NO
        {
            get
            {
                return paramSQLarhishea[26].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[26].Value = value;
            }
        }

        /// <summary>
        /// Slot 27, VarChar(20), trimmed on read.
        /// </summary>
        public String CUST_ORDER
        {
            get
            {
                return paramSQLarhishea[27].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[27].Value = value;
            }
        }

        /// <summary>
        /// Slot 28, VarChar(10), trimmed on read.
        /// </summary>
        public String DEPARTMENT
        {
            get
            {
                return paramSQLarhishea[28].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[28].Value = value;
            }
        }

        /// <summary>
        /// Slot 29, VarChar(5), trimmed on read.
        /// </summary>
        public String SALESMAN
        {
            get
            {
                return paramSQLarhishea[29].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[29].Value = value;
            }
        }

        /// <summary>
        /// Slot 30, Decimal, 0 after Clear. Setting it through the indexer with a string like "1.5"
        /// stores the string, which this getter then parses.
        /// </summary>
        public Decimal COMMISSION
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[30].Value);
            }
            set
            {
                paramSQLarhishea[30].Value = value;
            }
        }

        /// <summary>
        /// Slot 31, VarChar(10), trimmed on read.
        /// </summary>
        public String JOB_NO
        {
            get
            {
                return paramSQLarhishea[31].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[31].Value = value;
            }
        }

        /// <summary>
        /// Slot 32, VarChar(3), trimmed on read.
        /// </summary>
        public String EXCHANGE_CODE
        {
            get
            {
                return paramSQLarhishea[32].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[32].Value = value;
            }
        }

        /// <summary>
        /// Slot 33, Decimal, 0 after Clear.
        /// </summary>
        public Decimal INVOICE_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[33].Value);
            }
            set
            {
                paramSQLarhishea[33].Value = value;
            }
        }

        /// <summary>
        /// Slot 34, a Decimal column even though the name suggests a code; the getter returns it as
        /// a decimal.
        /// </summary>
        public Decimal PRICE_CODE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[34].Value);
            }
            set
            {
                paramSQLarhishea[34].Value = value;
            }
        }

        /// <summary>
        /// Slot 35, VarChar(2), trimmed on read.
        /// </summary>
        public String TRADING_TERMS
        {
            get
            {
                return paramSQLarhishea[35].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[35].Value = value;
            }
        }

        /// <summary>
        /// Slot 36, Decimal, 0 after Clear.
        /// </summary>
        public Decimal FREIGHT_FACTOR
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[36].Value);
            }
            set
            {
                paramSQLarhishea[36].Value = value;
            }
        }

        /// <summary>
        /// Slot 37, Decimal, 0 after Clear.
        /// </summary>
        public Decimal FREIGHT_TAX
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[37].Value);
            }
            set
            {
                paramSQLarhishea[37].Value = value;
            }
        }

        /// <summary>
        /// Slot 38, VarChar(1); the getter returns an empty string until a value is set.
        /// </summary>
        public String EXPORT_DEBTOR
        {
            get
            {
                return paramSQLarhishea[38].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[38].Value = value;
            }
        }

        /// <summary>
        /// Slot 39, VarChar(1), empty after Clear.
        /// </summary>
        public String ADJ_NOTE
        {
            get
            {
                return paramSQLarhishea[39].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[39].Value = value;
            }
        }

        /// <summary>
        /// Slot 40, VarChar(5), trimmed on read.
        /// </summary>
        public String CARRIER_CODE
        {
            get
            {
                return paramSQLarhishea[40].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[40].Value = value;
            }
        }

        /// <summary>
        /// Slot 41, VarChar(1), empty after Clear.
        /// </summary>
        public String CHARGE_TYPE
        {
            get
            {
                return paramSQLarhishea[41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[41].Value = value;
            }
        }

        /// <summary>
        /// Slot 42, Decimal, 0 after Clear.
        /// </summary>
        public Decimal CHARGE_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[42].Value);
            }
            set
            {
                paramSQLarhishea[42].Value = value;
            }
        }

        /// <summary>
        /// Slot 43, VarChar(5), trimmed on read.
        /// </summary>
        public String DELIVERY_RUN
        {
            get
            {
                return paramSQLarhishea[43].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[43].Value = value;
            }
        }

        /// <summary>
        /// Slot 44, VarChar(10), trimmed on read.
        /// </summary>
        public String TRUCK
        {
            get
            {
                return paramSQLarhishea[44].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[44].Value = value;
            }
        }

        /// <summary>
        /// Slot 45, the only date between slot 18 and slot 92. It is clamped on write, so a
        /// default(DateTime) due date is stored as 1753-01-01.
        /// </summary>
        public DateTime DUE_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLarhishea[45].Value);
            }
            set
            {
                paramSQLarhishea[45].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Slot 46, first of the Decimal amounts in slots 46 to 59, all zeroed by Clear.
        /// </summary>
        public Decimal COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[46].Value);
            }
            set
            {
                paramSQLarhishea[46].Value = value;
            }
        }

        /// <summary>
        /// Slot 47, Decimal. It is stored as given; no total in this class is computed from the
        /// other amount slots.
        /// </summary>
        public Decimal GROSS
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[47].Value);
            }
            set
            {
                paramSQLarhishea[47].Value = value;
            }
        }

        /// <summary>
        /// Slot 48, Decimal, 0 after Clear.
        /// </summary>
        public Decimal DISCOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[48].Value);
            }
            set
            {
                paramSQLarhishea[48].Value = value;
            }
        }

        /// <summary>
        /// Slot 49, Decimal, 0 after Clear.
        /// </summary>
        public Decimal FREIGHT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[49].Value);
            }
            set
            {
                paramSQLarhishea[49].Value = value;
            }
        }

        /// <summary>
        /// Slot 50, Decimal. It is set independently, with no relation to slots 47 to 49 enforced
        /// here.
        /// </summary>
        public Decimal NETT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[50].Value);
            }
            set
            {
                paramSQLarhishea[50].Value = value;
            }
        }

        /// <summary>
        /// Slot 51, Decimal, 0 after Clear.
        /// </summary>
        public Decimal WEIGHT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[51].Value);
            }
            set
            {
                paramSQLarhishea[51].Value = value;
            }
        }

        /// <summary>
        /// Slot 52, Decimal, 0 after Clear.
        /// </summary>
        public Decimal VOLUME
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[52].Value);
            }
            set
            {
                paramSQLarhishea[52].Value = value;
            }
        }

        /// <summary>
        /// Slot 53, first of six numbered tax amounts in consecutive slots 53 to 58.
        /// </summary>
        public Decimal TAX_AMOUNT1
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[53].Value);
            }
            set
            {
                paramSQLarhishea[53].Value = value;
            }
        }

        /// <summary>
        /// Slot 54, the second tax amount.
        /// </summary>
        public Decimal TAX_AMOUNT2
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[54].Value);
            }
            set
            {
                paramSQLarhishea[54].Value = value;
            }
        }

        /// <summary>
        /// Slot 55, the third tax amount.
        /// </summary>
        public Decimal TAX_AMOUNT3
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[55].Value);
            }
            set
            {
                paramSQLarhishea[55].Value = value;
            }
        }

        /// <summary>
        /// Slot 56, the fourth tax amount.
        /// </summary>
        public Decimal TAX_AMOUNT4
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[56].Value);
            }
            set
            {
                paramSQLarhishea[56].Value = value;
            }
        }

        /// <summary>
        /// Slot 57, the fifth tax amount.
        /// </summary>
        public Decimal TAX_AMOUNT5
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[57].Value);
            }
            set
            {
                paramSQLarhishea[57].Value = value;
            }
        }

        /// <summary>
        /// Slot 58, the sixth and last numbered tax amount.
        /// </summary>
        public Decimal TAX_AMOUNT6
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[58].Value);
            }
            set
            {
                paramSQLarhishea[58].Value = value;
            }
        }

        /// <summary>
        /// Slot 59, Decimal. It is not derived from slots 53 to 58 anywhere in this class.
        /// </summary>
        public Decimal TAX
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[59].Value);
            }
            set
            {
                paramSQLarhishea[59].Value = value;
            }
        }

        /// <summary>
        /// Slot 60, first of six VarChar(15) exemption strings in slots 60 to 65, lined up with the
        /// six tax amounts.
        /// </summary>
        public String TAX_EXEMPTION1
        {
            get
            {
                return paramSQLarhishea[60].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[60].Value = value;
            }
        }

        /// <summary>
        /// Slot 61, VarChar(15), trimmed on read.
        /// </summary>
        public String TAX_EXEMPTION2
        {
            get
            {
                return paramSQLarhishea[61].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[61].Value = value;
            }
        }

        /// <summary>
        /// Slot 62, VarChar(15), trimmed on read.
        /// </summary>
        public String TAX_EXEMPTION3
        {
            get
            {
                return paramSQLarhishea[62].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[62].Value = value;
            }
        }

        /// <summary>
        /// Slot 63, VarChar(15), trimmed on read.
        /// </summary>
        public String TAX_EXEMPTION4
        {
            get
            {
                return paramSQLarhishea[63].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[63].Value = value;
            }
        }

        /// <summary>
        /// Slot 64, VarChar(15), trimmed on read.
        /// </summary>
        public String TAX_EXEMPTION5
        {
            get
            {
                return paramSQLarhishea[64].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[64].Value = value;
            }
        }

        /// <summary>
        /// Slot 65, VarChar(15), the last exemption slot.
        /// </summary>
        public String TAX_EXEMPTION6
        {
            get
            {
                return paramSQLarhishea[65].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[65].Value = value;
            }
        }

        /// <summary>
        /// Slot 66, VarChar(5), trimmed on read.
        /// </summary>
        public String TAX_DEL_STATE
        {
            get
            {
                return paramSQLarhishea[66].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[66].Value = value;
            }
        }

        /// <summary>
        /// Slot 67, Decimal. No range is enforced, so a value above 100 is stored as given.
        /// </summary>
        public Decimal PRIVATE_PERCENT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[67].Value);
            }
            set
            {
                paramSQLarhishea[67].Value = value;
            }
        }

        /// <summary>
        /// Slot 68, VarChar(10), trimmed on read.
        /// </summary>
        public String CALL_ID
        {
            get
            {
                return paramSQLarhishea[68].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[68].Value = value;
            }
        }

        /// <summary>
        /// Slot 69, VarChar(1), empty after Clear.
        /// </summary>
        public String CHARGE_THRU_INV
        {
            get
            {
                return paramSQLarhishea[69].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[69].Value = value;
            }
        }

        /// <summary>
        /// Slot 70, Decimal, 0 after Clear.
        /// </summary>
        public Decimal REBATE_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[70].Value);
            }
            set
            {
                paramSQLarhishea[70].Value = value;
            }
        }

        /// <summary>
        /// Slot 71, Decimal, 0 after Clear.
        /// </summary>
        public Decimal TRANS_SALE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[71].Value);
            }
            set
            {
                paramSQLarhishea[71].Value = value;
            }
        }

        /// <summary>
        /// Slot 72, VarChar(1), empty after Clear.
        /// </summary>
        public String SA_ANAL_CRE
        {
            get
            {
                return paramSQLarhishea[72].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[72].Value = value;
            }
        }

        /// <summary>
        /// Slot 73, Decimal, 0 after Clear.
        /// </summary>
        public Decimal TRAN_REBATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[73].Value);
            }
            set
            {
                paramSQLarhishea[73].Value = value;
            }
        }

        /// <summary>
        /// Slot 74, Decimal, 0 after Clear.
        /// </summary>
        public Decimal TRAN_COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[74].Value);
            }
            set
            {
                paramSQLarhishea[74].Value = value;
            }
        }

        /// <summary>
        /// Slot 75, VarChar(5), trimmed on read.
        /// </summary>
        public String CUST_CATEGORY
        {
            get
            {
                return paramSQLarhishea[75].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[75].Value = value;
            }
        }

        /// <summary>
        /// Slot 76, VarChar(20), trimmed on read.
        /// </summary>
        public String CON_NOTE_NO
        {
            get
            {
                return paramSQLarhishea[76].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[76].Value = value;
            }
        }

        /// <summary>
        /// Slot 77, VarChar(50), one of the wider text slots.
        /// </summary>
        public String SHIP_DETAILS
        {
            get
            {
                return paramSQLarhishea[77].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[77].Value = value;
            }
        }

        /// <summary>
        /// Slot 78, Decimal, kept separately from WEIGHT in slot 51.
        /// </summary>
        public Decimal GROSS_WEIGHT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[78].Value);
            }
            set
            {
                paramSQLarhishea[78].Value = value;
            }
        }

        /// <summary>
        /// Slot 79, Decimal even for a count, so fractional values are accepted.
        /// </summary>
        public Decimal NUM_OF_BOXES
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[79].Value);
            }
            set
            {
                paramSQLarhishea[79].Value = value;
            }
        }

        /// <summary>
        /// Slot 80, VarChar(10), trimmed on read.
        /// </summary>
        public String RECEIPT_NO
        {
            get
            {
                return paramSQLarhishea[80].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[80].Value = value;
            }
        }

        /// <summary>
        /// Slot 81, VarChar(10), trimmed on read.
        /// </summary>
        public String CONTRACT_NUMBER
        {
            get
            {
                return paramSQLarhishea[81].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[81].Value = value;
            }
        }

        /// <summary>
        /// Slot 82, Decimal, 0 after Clear.
        /// </summary>
        public Decimal DROP_SEQ
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[82].Value);
            }
            set
            {
                paramSQLarhishea[82].Value = value;
            }
        }

        /// <summary>
        /// Slot 83, Decimal, with no range check.
        /// </summary>
        public Decimal DISC_PERCENT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[83].Value);
            }
            set
            {
                paramSQLarhishea[83].Value = value;
            }
        }

        /// <summary>
        /// Slot 84, Decimal, 0 after Clear.
        /// </summary>
        public Decimal TRADE_DISC_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[84].Value);
            }
            set
            {
                paramSQLarhishea[84].Value = value;
            }
        }

        /// <summary>
        /// Slot 85, Decimal, set independently of slot 84.
        /// </summary>
        public Decimal TRADE_DISC_AMT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[85].Value);
            }
            set
            {
                paramSQLarhishea[85].Value = value;
            }
        }

        /// <summary>
        /// Slot 86, Decimal, 0 after Clear.
        /// </summary>
        public Decimal SUP_REB_AMT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[86].Value);
            }
            set
            {
                paramSQLarhishea[86].Value = value;
            }
        }

        /// <summary>
        /// Slot 87, Decimal, 0 after Clear.
        /// </summary>
        public Decimal RESL_SUP_AMT
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[87].Value);
            }
            set
            {
                paramSQLarhishea[87].Value = value;
            }
        }

        /// <summary>
        /// Slot 88, VarChar(20), trimmed on read.
        /// </summary>
        public String SUPPLIER_ID
        {
            get
            {
                return paramSQLarhishea[88].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[88].Value = value;
            }
        }

        /// <summary>
        /// Slot 89, Int. If the indexer stored the decimal 2.5 here, the getter's Convert.ToInt32
        /// would round to even and return 2; a value of 3.5 would return 4.
        /// </summary>
        public Int32 EDI_ORDER
        {
            get
            {
                return Convert.ToInt32(paramSQLarhishea[89].Value);
            }
            set
            {
                paramSQLarhishea[89].Value = value;
            }
        }

        /// <summary>
        /// Slot 90, Decimal, 0 after Clear.
        /// </summary>
        public Decimal NO_CARTONS
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[90].Value);
            }
            set
            {
                paramSQLarhishea[90].Value = value;
            }
        }

        /// <summary>
        /// Slot 91, Decimal, 0 after Clear.
        /// </summary>
        public Decimal NO_PIECES
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[91].Value);
            }
            set
            {
                paramSQLarhishea[91].Value = value;
            }
        }

        /// <summary>
        /// Slot 92, DateTime, clamped to the 1753 floor on write; Clear leaves 1900-01-01, which
        /// the getter returns as a real date.
        /// </summary>
        public DateTime ACT_DEL_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLarhishea[92].Value);
            }
            set
            {
                paramSQLarhishea[92].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Slot 93, Int. Held apart from any date slot, so combining it with a date is up to the
        /// caller.
        /// </summary>
        public Int32 EST_DEL_TIME
        {
            get
            {
                return Convert.ToInt32(paramSQLarhishea[93].Value);
            }
            set
            {
                paramSQLarhishea[93].Value = value;
            }
        }

        /// <summary>
        /// Slot 94, Int, 0 after Clear.
        /// </summary>
        public Int32 ACT_DEL_TIME
        {
            get
            {
                return Convert.ToInt32(paramSQLarhishea[94].Value);
            }
            set
            {
                paramSQLarhishea[94].Value = value;
            }
        }

        /// <summary>
        /// Slot 95, Decimal. Negative values are stored as given.
        /// </summary>
        public Decimal CHILLER_TEMP
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[95].Value);
            }
            set
            {
                paramSQLarhishea[95].Value = value;
            }
        }

        /// <summary>
        /// Slot 96, Decimal, 0 after Clear.
        /// </summary>
        public Decimal FREEZER_TEMP
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[96].Value);
            }
            set
            {
                paramSQLarhishea[96].Value = value;
            }
        }

        /// <summary>
        /// Slot 97, VarChar(80), trimmed on read.
        /// </summary>
        public String DEL_COMMENT
        {
            get
            {
                return paramSQLarhishea[97].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[97].Value = value;
            }
        }

        /// <summary>
        /// Slot 98, Int, paired with the text in slot 99.
        /// </summary>
        public Int32 REASON_CODE
        {
            get
            {
                return Convert.ToInt32(paramSQLarhishea[98].Value);
            }
            set
            {
                paramSQLarhishea[98].Value = value;
            }
        }

        /// <summary>
        /// Slot 99, VarChar(50), trimmed on read.
        /// </summary>
        public String REASON_DESC
        {
            get
            {
                return paramSQLarhishea[99].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[99].Value = value;
            }
        }

        /// <summary>
        /// Slot 100, Decimal, 0 after Clear.
        /// </summary>
        public Decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[100].Value);
            }
            set
            {
                paramSQLarhishea[100].Value = value;
            }
        }

        /// <summary>
        /// Slot 101, first of six Decimal spares in slots 101 to 106.
        /// </summary>
        public Decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[101].Value);
            }
            set
            {
                paramSQLarhishea[101].Value = value;
            }
        }

        /// <summary>
        /// Slot 102, Decimal spare.
        /// </summary>
        public Decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[102].Value);
            }
            set
            {
                paramSQLarhishea[102].Value = value;
            }
        }

        /// <summary>
        /// Slot 103, Decimal spare.
        /// </summary>
        public Decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[103].Value);
            }
            set
            {
                paramSQLarhishea[103].Value = value;
            }
        }

        /// <summary>
        /// Slot 104, Decimal spare.
        /// </summary>
        public Decimal SPARE_NUM_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[104].Value);
            }
            set
            {
                paramSQLarhishea[104].Value = value;
            }
        }

        /// <summary>
        /// Slot 105, Decimal spare.
        /// </summary>
        public Decimal SPARE_NUM_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[105].Value);
            }
            set
            {
                paramSQLarhishea[105].Value = value;
            }
        }

        /// <summary>
        /// Slot 106, the last Decimal spare.
        /// </summary>
        public Decimal SPARE_NUM_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLarhishea[106].Value);
            }
            set
            {
                paramSQLarhishea[106].Value = value;
            }
        }

        /// <summary>
        /// Slot 107, DateTime spare, clamped to the 1753 floor on write like the other five date
        /// slots.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLarhishea[107].Value);
            }
            set
            {
                paramSQLarhishea[107].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Slot 108, VarChar(100), the widest text slot and the last one in the buffer.
        /// </summary>
        public String SPARE_STR
        {
            get
            {
                return paramSQLarhishea[108].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarhishea[108].Value = value;
            }
        }

        /// <summary>
        /// Positional access to the same 109 slots that the named properties use. The getter
        /// returns the same typed value the matching property would, boxed as Object. The setter
        /// stores the object without conversion except in the date slots, so the type check happens
        /// only when the value is read back.
        /// </summary>
        public Object this[Int32 index]
        {
            get
            {
                // Each case applies the conversion that its slot's property getter uses. Keep
                // these cases in step with the properties when a column changes type.
                switch(index)
                {
                    case 0:
                        // Index 0 comes back as a boxed Int32, not as the raw parameter value.
                        return Convert.ToInt32(paramSQLarhishea[0].Value);
                    case 1:
                        return paramSQLarhishea[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLarhishea[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLarhishea[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLarhishea[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLarhishea[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLarhishea[6].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLarhishea[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLarhishea[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLarhishea[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLarhishea[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLarhishea[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLarhishea[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLarhishea[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLarhishea[14].Value.ToString().TrimEnd();
                    case 15:
                        return paramSQLarhishea[15].Value.ToString().TrimEnd();
                    case 16:
                        // Dates come back as boxed DateTime with no clamping on read.
                        return Convert.ToDateTime(paramSQLarhishea[16].Value);
                    case 17:
                        return Convert.ToDateTime(paramSQLarhishea[17].Value);
                    case 18:
                        return Convert.ToDateTime(paramSQLarhishea[18].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLarhishea[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLarhishea[20].Value);
                    case 21:
                        return paramSQLarhishea[21].Value.ToString().TrimEnd();
                    case 22:
                        return paramSQLarhishea[22].Value.ToString().TrimEnd();
                    case 23:
                        return paramSQLarhishea[23].Value.ToString().TrimEnd();
                    case 24:
                        return paramSQLarhishea[24].Value.ToString().TrimEnd();
                    case 25:
                        return paramSQLarhishea[25].Value.ToString().TrimEnd();
                    case 26:
                        return paramSQLarhishea[26].Value.ToString().TrimEnd();
                    case 27:
                        return paramSQLarhishea[27].Value.ToString().TrimEnd();
                    case 28:
                        return paramSQLarhishea[28].Value.ToString().TrimEnd();
                    case 29:
                        return paramSQLarhishea[29].Value.ToString().TrimEnd();
                    case 30:
                        return Convert.ToDecimal(paramSQLarhishea[30].Value);
                    case 31:
                        return paramSQLarhishea[31].Value.ToString().TrimEnd();
                    case 32:
                        return paramSQLarhishea[32].Value.ToString().TrimEnd();
                    case 33:
                        return Convert.ToDecimal(paramSQLarhishea[33].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLarhishea[34].Value);
                    case 35:
                        return paramSQLarhishea[35].Value.ToString().TrimEnd();
                    case 36:
                        return Convert.ToDecimal(paramSQLarhishea[36].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLarhishea[37].Value);
                    case 38:
                        return paramSQLarhishea[38].Value.ToString().TrimEnd();
                    case 39:
                        return paramSQLarhishea[39].Value.ToString().TrimEnd();
                    case 40:
                        return paramSQLarhishea[40].Value.ToString().TrimEnd();
                    case 41:
                        return paramSQLarhishea[41].Value.ToString().TrimEnd();
                    case 42:
                        return Convert.ToDecimal(paramSQLarhishea[42].Value);
                    case 43:
                        return paramSQLarhishea[43].Value.ToString().TrimEnd();
                    case 44:
                        return paramSQLarhishea[44].Value.ToString().TrimEnd();
                    case 45:
                        return Convert.ToDateTime(paramSQLarhishea[45].Value);
                    case 46:
                        return Convert.ToDecimal(paramSQLarhishea[46].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLarhishea[47].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLarhishea[48].Value);
                    case 49:
                        return Convert.ToDecimal(paramSQLarhishea[49].Value);
                    case 50:
                        return Convert.ToDecimal(paramSQLarhishea[50].Value);
                    case 51:
                        return Convert.ToDecimal(paramSQLarhishea[51].Value);
                    case 52:
                        return Convert.ToDecimal(paramSQLarhishea[52].Value);
                    case 53:
                        return Convert.ToDecimal(paramSQLarhishea[53].Value);
                    case 54:
                        return Convert.ToDecimal(paramSQLarhishea[54].Value);
                    case 55:
                        return Convert.ToDecimal(paramSQLarhishea[55].Value);
                    case 56:
                        return Convert.ToDecimal(paramSQLarhishea[56].Value);
                    case 57:
                        return Convert.ToDecimal(paramSQLarhishea[57].Value);
                    case 58:
                        return Convert.ToDecimal(paramSQLarhishea[58].Value);
                    case 59:
                        return Convert.ToDecimal(paramSQLarhishea[59].Value);
                    case 60:
                        return paramSQLarhishea[60].Value.ToString().TrimEnd();
                    case 61:
                        return paramSQLarhishea[61].Value.ToString().TrimEnd();
                    case 62:
                        return paramSQLarhishea[62].Value.ToString().TrimEnd();
                    case 63:
                        return paramSQLarhishea[63].Value.ToString().TrimEnd();
                    case 64:
                        return paramSQLarhishea[64].Value.ToString().TrimEnd();
                    case 65:
                        return paramSQLarhishea[65].Value.ToString().TrimEnd();
                    case 66:
                        return paramSQLarhishea[66].Value.ToString().TrimEnd();
                    case 67:
                        return Convert.ToDecimal(paramSQLarhishea[67].Value);
                    case 68:
                        return paramSQLarhishea[68].Value.ToString().TrimEnd();
                    case 69:
                        return paramSQLarhishea[69].Value.ToString().TrimEnd();
                    case 70:
                        return Convert.ToDecimal(paramSQLarhishea[70].Value);
                    case 71:
                        return Convert.ToDecimal(paramSQLarhishea[71].Value);
                    case 72:
                        return paramSQLarhishea[72].Value.ToString().TrimEnd();
                    case 73:
                        return Convert.ToDecimal(paramSQLarhishea[73].Value);
                    case 74:
                        return Convert.ToDecimal(paramSQLarhishea[74].Value);
                    case 75:
                        return paramSQLarhishea[75].Value.ToString().TrimEnd();
                    case 76:
                        return paramSQLarhishea[76].Value.ToString().TrimEnd();
                    case 77:
                        return paramSQLarhishea[77].Value.ToString().TrimEnd();
                    case 78:
                        return Convert.ToDecimal(paramSQLarhishea[78].Value);
                    case 79:
                        return Convert.ToDecimal(paramSQLarhishea[79].Value);
                    case 80:
                        return paramSQLarhishea[80].Value.ToString().TrimEnd();
                    case 81:
                        return paramSQLarhishea[81].Value.ToString().TrimEnd();
                    case 82:
                        return Convert.ToDecimal(paramSQLarhishea[82].Value);
                    case 83:
                        return Convert.ToDecimal(paramSQLarhishea[83].Value);
                    case 84:
                        return Convert.ToDecimal(paramSQLarhishea[84].Value);
                    case 85:
                        return Convert.ToDecimal(paramSQLarhishea[85].Value);
                    case 86:
                        return Convert.ToDecimal(paramSQLarhishea[86].Value);
                    case 87:
                        return Convert.ToDecimal(paramSQLarhishea[87].Value);
                    case 88:
                        return paramSQLarhishea[88].Value.ToString().TrimEnd();
                    case 89:
                        return Convert.ToInt32(paramSQLarhishea[89].Value);
                    case 90:
                        return Convert.ToDecimal(paramSQLarhishea[90].Value);
                    case 91:
                        return Convert.ToDecimal(paramSQLarhishea[91].Value);
                    case 92:
                        return Convert.ToDateTime(paramSQLarhishea[92].Value);
                    case 93:
                        return Convert.ToInt32(paramSQLarhishea[93].Value);
                    case 94:
                        return Convert.ToInt32(paramSQLarhishea[94].Value);
                    case 95:
                        return Convert.ToDecimal(paramSQLarhishea[95].Value);
                    case 96:
                        return Convert.ToDecimal(paramSQLarhishea[96].Value);
                    case 97:
                        return paramSQLarhishea[97].Value.ToString().TrimEnd();
                    case 98:
                        return Convert.ToInt32(paramSQLarhishea[98].Value);
                    case 99:
                        return paramSQLarhishea[99].Value.ToString().TrimEnd();
                    case 100:
                        return Convert.ToDecimal(paramSQLarhishea[100].Value);
                    case 101:
                        return Convert.ToDecimal(paramSQLarhishea[101].Value);
                    case 102:
                        return Convert.ToDecimal(paramSQLarhishea[102].Value);
                    case 103:
                        return Convert.ToDecimal(paramSQLarhishea[103].Value);
                    case 104:
                        return Convert.ToDecimal(paramSQLarhishea[104].Value);
                    case 105:
                        return Convert.ToDecimal(paramSQLarhishea[105].Value);
                    case 106:
                        return Convert.ToDecimal(paramSQLarhishea[106].Value);
                    case 107:
                        return Convert.ToDateTime(paramSQLarhishea[107].Value);
                    case 108:
                        return paramSQLarhishea[108].Value.ToString().TrimEnd();
                    default:
                        // Any index outside 0 to 108, such as -1 or 109, yields an empty string
                        // rather than an exception, so a bad index looks like a blank text field.
                        return string.Empty;
                }
            }
            
            set
            {
                // The object is stored as given, so a wrong type surfaces only when it is read:
                // storing "abc" in slot 30 makes the later Convert.ToDecimal throw.
                switch(index)
                {
                    case 0:
                        // Accepts any object; the getter's Convert.ToInt32 decides later whether
                        // it can be read as an integer.
                        paramSQLarhishea[0].Value = value;
                        break;
                    case 1:
                        paramSQLarhishea[1].Value = value;
                        break;
                    case 2:
                        paramSQLarhishea[2].Value = value;
                        break;
                    case 3:
                        paramSQLarhishea[3].Value = value;
                        break;
                    case 4:
                        paramSQLarhishea[4].Value = value;
                        break;
                    case 5:
                        paramSQLarhishea[5].Value = value;
                        break;
                    case 6:
                        paramSQLarhishea[6].Value = value;
                        break;
                    case 7:
                        paramSQLarhishea[7].Value = value;
                        break;
                    case 8:
                        paramSQLarhishea[8].Value = value;
                        break;
                    case 9:
                        paramSQLarhishea[9].Value = value;
                        break;
                    case 10:
                        paramSQLarhishea[10].Value = value;
                        break;
                    case 11:
                        paramSQLarhishea[11].Value = value;
                        break;
                    case 12:
                        paramSQLarhishea[12].Value = value;
                        break;
                    case 13:
                        paramSQLarhishea[13].Value = value;
                        break;
                    case 14:
                        paramSQLarhishea[14].Value = value;
                        break;
                    case 15:
                        paramSQLarhishea[15].Value = value;
                        break;
                    case 16:
                        // Convert.ToDateTime runs before the comparison, so a null value becomes
                        // DateTime.MinValue and is stored as 1753-01-01. A parseable string later
                        // than the floor is stored as the original string, not as a DateTime.
                        paramSQLarhishea[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 17:
                        paramSQLarhishea[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 18:
                        paramSQLarhishea[18].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 19:
                        paramSQLarhishea[19].Value = value;
                        break;
                    case 20:
                        paramSQLarhishea[20].Value = value;
                        break;
                    case 21:
                        paramSQLarhishea[21].Value = value;
                        break;
                    case 22:
                        paramSQLarhishea[22].Value = value;
                        break;
                    case 23:
                        paramSQLarhishea[23].Value = value;
                        break;
                    case 24:
                        paramSQLarhishea[24].Value = value;
                        break;
                    case 25:
                        paramSQLarhishea[25].Value = value;
                        break;
                    case 26:
                        paramSQLarhishea[26].Value = value;
                        break;
                    case 27:
                        paramSQLarhishea[27].Value = value;
                        break;
                    case 28:
                        paramSQLarhishea[28].Value = value;
                        break;
                    case 29:
                        paramSQLarhishea[29].Value = value;
                        break;
                    case 30:
                        paramSQLarhishea[30].Value = value;
                        break;
                    case 31:
                        paramSQLarhishea[31].Value = value;
                        break;
                    case 32:
                        paramSQLarhishea[32].Value = value;
                        break;
                    case 33:
                        paramSQLarhishea[33].Value = value;
                        break;
                    case 34:
                        paramSQLarhishea[34].Value = value;
                        break;
                    case 35:
                        paramSQLarhishea[35].Value = value;
                        break;
                    case 36:
                        paramSQLarhishea[36].Value = value;
                        break;
                    case 37:
                        paramSQLarhishea[37].Value = value;
                        break;
                    case 38:
                        paramSQLarhishea[38].Value = value;
                        break;
                    case 39:
                        paramSQLarhishea[39].Value = value;
                        break;
                    case 40:
                        paramSQLarhishea[40].Value = value;
                        break;
                    case 41:
                        paramSQLarhishea[41].Value = value;
                        break;
                    case 42:
                        paramSQLarhishea[42].Value = value;
                        break;
                    case 43:
                        paramSQLarhishea[43].Value = value;
                        break;
                    case 44:
                        paramSQLarhishea[44].Value = value;
                        break;
                    case 45:
                        // Same clamp as the DUE_DATE property, so both paths store identical
                        // values for the same DateTime.
                        paramSQLarhishea[45].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 46:
                        paramSQLarhishea[46].Value = value;
                        break;
                    case 47:
                        paramSQLarhishea[47].Value = value;
                        break;
                    case 48:
                        paramSQLarhishea[48].Value = value;
                        break;
                    case 49:
                        paramSQLarhishea[49].Value = value;
                        break;
                    case 50:
                        paramSQLarhishea[50].Value = value;
                        break;
                    case 51:
                        paramSQLarhishea[51].Value = value;
                        break;
                    case 52:
                        paramSQLarhishea[52].Value = value;
                        break;
                    case 53:
                        paramSQLarhishea[53].Value = value;
                        break;
                    case 54:
                        paramSQLarhishea[54].Value = value;
                        break;
                    case 55:
                        paramSQLarhishea[55].Value = value;
                        break;
                    case 56:
                        paramSQLarhishea[56].Value = value;
                        break;
                    case 57:
                        paramSQLarhishea[57].Value = value;
                        break;
                    case 58:
                        paramSQLarhishea[58].Value = value;
                        break;
                    case 59:
                        paramSQLarhishea[59].Value = value;
                        break;
                    case 60:
                        paramSQLarhishea[60].Value = value;
                        break;
                    case 61:
                        paramSQLarhishea[61].Value = value;
                        break;
                    case 62:
                        paramSQLarhishea[62].Value = value;
                        break;
                    case 63:
                        paramSQLarhishea[63].Value = value;
                        break;
                    case 64:
                        paramSQLarhishea[64].Value = value;
                        break;
                    case 65:
                        paramSQLarhishea[65].Value = value;
                        break;
                    case 66:
                        paramSQLarhishea[66].Value = value;
                        break;
                    case 67:
                        paramSQLarhishea[67].Value = value;
                        break;
                    case 68:
                        paramSQLarhishea[68].Value = value;
                        break;
                    case 69:
                        paramSQLarhishea[69].Value = value;
                        break;
                    case 70:
                        paramSQLarhishea[70].Value = value;
                        break;
                    case 71:
                        paramSQLarhishea[71].Value = value;
                        break;
                    case 72:
                        paramSQLarhishea[72].Value = value;
                        break;
                    case 73:
                        paramSQLarhishea[73].Value = value;
                        break;
                    case 74:
                        paramSQLarhishea[74].Value = value;
                        break;
                    case 75:
                        paramSQLarhishea[75].Value = value;
                        break;
                    case 76:
                        paramSQLarhishea[76].Value = value;
                        break;
                    case 77:
                        paramSQLarhishea[77].Value = value;
                        break;
                    case 78:
                        paramSQLarhishea[78].Value = value;
                        break;
                    case 79:
                        paramSQLarhishea[79].Value = value;
                        break;
                    case 80:
                        paramSQLarhishea[80].Value = value;
                        break;
                    case 81:
                        paramSQLarhishea[81].Value = value;
                        break;
                    case 82:
                        paramSQLarhishea[82].Value = value;
                        break;
                    case 83:
                        paramSQLarhishea[83].Value = value;
                        break;
                    case 84:
                        paramSQLarhishea[84].Value = value;
                        break;
                    case 85:
                        paramSQLarhishea[85].Value = value;
                        break;
                    case 86:
                        paramSQLarhishea[86].Value = value;
                        break;
                    case 87:
                        paramSQLarhishea[87].Value = value;
                        break;
                    case 88:
                        paramSQLarhishea[88].Value = value;
                        break;
                    case 89:
                        paramSQLarhishea[89].Value = value;
                        break;
                    case 90:
                        paramSQLarhishea[90].Value = value;
                        break;
                    case 91:
                        paramSQLarhishea[91].Value = value;
                        break;
                    case 92:
                        // Clamped like the other date cases; a value that Convert.ToDateTime
                        // cannot handle throws here, before anything is stored.
                        paramSQLarhishea[92].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 93:
                        paramSQLarhishea[93].Value = value;
                        break;
                    case 94:
                        paramSQLarhishea[94].Value = value;
                        break;
                    case 95:
                        paramSQLarhishea[95].Value = value;
                        break;
                    case 96:
                        paramSQLarhishea[96].Value = value;
                        break;
                    case 97:
                        paramSQLarhishea[97].Value = value;
                        break;
                    case 98:
                        paramSQLarhishea[98].Value = value;
                        break;
                    case 99:
                        paramSQLarhishea[99].Value = value;
                        break;
                    case 100:
                        paramSQLarhishea[100].Value = value;
                        break;
                    case 101:
                        paramSQLarhishea[101].Value = value;
                        break;
                    case 102:
                        paramSQLarhishea[102].Value = value;
                        break;
                    case 103:
                        paramSQLarhishea[103].Value = value;
                        break;
                    case 104:
                        paramSQLarhishea[104].Value = value;
                        break;
                    case 105:
                        paramSQLarhishea[105].Value = value;
                        break;
                    case 106:
                        paramSQLarhishea[106].Value = value;
                        break;
                    case 107:
                        // The last date case, which mirrors the SPARE_DATE_1 setter.
                        paramSQLarhishea[107].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 108:
                        paramSQLarhishea[108].Value = value;
                        break;
                    default:
                        // An out-of-range index is ignored silently and the buffer stays
                        // unchanged, matching the getter's fallback.
                        break;
                }
            }
        }
    }
}
