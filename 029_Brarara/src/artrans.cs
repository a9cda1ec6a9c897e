/*
 * Holds one row of the artrans table as an array of 143 SqlParameter objects and moves that row
 * between callers and the database through a SqlInterface. The constructor builds each parameter
 * with its SQL name, type and size, and Clear then gives each one an empty string, a zero or
 * _baseDate. Callers must run Open first to get a table number. After that, Find, Save, Reread,
 * Delete, ZeroFile and FileDef each hand that number to SqlInterface, and the flags _found,
 * _status and _openStatus record how the call went. Typed properties and an int indexer read and
 * write the same array slots, trimming strings on read and raising too-early dates to _sqlMinDate
 * on write.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// AbstractTable declares the lifecycle members (Clear, Open, Close, Find, Save, Delete,
    /// FileDef, FileStat and the rest), and this class implements each one against SqlInterface.
    /// Each column has a fixed slot: position N in paramSQLartrans is property N and indexer case
    /// N. Adding or moving a column therefore means changing the array size, the constructor,
    /// Clear, the property and both indexer switches together, or the positions will disagree.
    /// </summary>
    public class Artrans : AbstractTable
    {
		/// <summary>
		/// Every database call goes through this object. It is set once in the constructor and used
		/// by Open, Find, Save, Reread, Delete, ZeroFile, FileDef and Unlock, and its
		/// NexusFieldNames is what Contains and Ordinal search.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Open sets this true and Close sets it false; no other member here changes it.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Holds the result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile set
		/// it false, and Found() returns it without touching the database.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// True only while the buffer holds a row the database last confirmed. Reread reads it to
		/// decide whether to query again. After Find, Save and Reread it ends equal to _found, and
		/// Open, Close, Delete, ZeroFile and Clear set it false.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// The handle that SqlOpenTable returns in Open. It keeps its default 0 until Open runs,
		/// and every table-specific SqlInterface call and the NexusFieldNames lookups receive it.
		/// </summary>
		internal int _tableNumber;
        /// <summary>
        /// FileStat reports this value; no member of this class assigns it, so the reported mode is
        /// 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Is 0 before Open and after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// succeeds. A Find that fails leaves it as it was. FileStat passes it out as OpenStatus.
        /// </summary>
        internal int _openStatus;
		/// <summary>
		/// An instance of the helper type. Contains and CreateDataTable call through the plain name
		/// Utilities, while the other helpers are named through Brarara.Utilities.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// The row buffer, with one parameter per column: 143 in all, slots 0 to 142 in column
		/// order. The properties have no other storage, so a row fetched by Find or Reread becomes
		/// visible only through the values placed here. The same array goes by ref to each
		/// SqlInterface and Utilities call, and its Length of 143 is the column count that Contains
		/// and Ordinal use.
		/// </summary>
		internal SqlParameter[] paramSQLartrans = new SqlParameter[143];
		/// <summary>
		/// Clear puts this value into each DateTime slot. It is assigned directly rather than
		/// through the setters. Because it is later than _sqlMinDate, the setters' floor would keep
		/// it unchanged anyway.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// The floor that every DateTime setter and every date case of the indexer applies. SQL
		/// Server's datetime type, which each date parameter here is declared as, accepts nothing
		/// earlier, so default(DateTime) or DateTime.MinValue would otherwise fall outside its
		/// range.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// FileStat returns this name and CreateDataTable passes it to the helper. Open uses the
		/// same text as a literal, so the two must change together.
		/// </summary>
		internal string _fileName = "artrans";
		/// <summary>
		/// Column numbers counted on top of the parameter array by Contains and Ordinal. It is
		/// empty, so the count they pass is 143 + 0 = 143.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[]{};

        /// <summary>
        /// Stores the interface, builds all 143 parameters and then clears them. It does not open
        /// the table, so Open must still run before any member that needs _tableNumber. Each
        /// parameter name is "@" plus the column name. The VarChar sizes declared here are the only
        /// width information; no setter checks a string against them.
        /// </summary>
        public Artrans(ref SqlInterface SQLInt)
        {
			// This interface is the one every later database call on this object uses.
			this.SqlInterface = SQLInt;
			// Slot 0 is the integer record number. RECNUM and indexer case 0 read it back with
			// Convert.ToInt32.
			paramSQLartrans[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			// String columns are VarChar with an explicit size; here 10 for DEBTOR. MaxLength
			// looks a column up by name in this array, where that size is held.
			paramSQLartrans[1] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
			paramSQLartrans[2] = new SqlParameter("@CENTRAL_DEBTOR", SqlDbType.VarChar, 10);
			paramSQLartrans[3] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLartrans[4] = new SqlParameter("@CENTRAL_BRANCH", SqlDbType.VarChar, 5);
			// TRAN_NO, ORIG_TRAN_NO at slot 104 and PARENT_INVOICE at slot 95 are all declared 20
			// wide.
			paramSQLartrans[5] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
			paramSQLartrans[6] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
			paramSQLartrans[7] = new SqlParameter("@CREATED_IN", SqlDbType.VarChar, 1);
			paramSQLartrans[8] = new SqlParameter("@PROFESSIONAL", SqlDbType.VarChar, 1);
			paramSQLartrans[9] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar, 5);
			paramSQLartrans[10] = new SqlParameter("@DEL_NAME", SqlDbType.VarChar, 35);
			paramSQLartrans[11] = new SqlParameter("@DEL_ADDRESS1", SqlDbType.VarChar, 30);
			paramSQLartrans[12] = new SqlParameter("@DEL_ADDRESS2", SqlDbType.VarChar, 30);
			paramSQLartrans[13] = new SqlParameter("@DEL_ADDRESS3", SqlDbType.VarChar, 30);
			paramSQLartrans[14] = new SqlParameter("@DEL_SUBURB", SqlDbType.VarChar, 15);
			paramSQLartrans[15] = new SqlParameter("@DEL_POST_CODE", SqlDbType.VarChar, 10);
			paramSQLartrans[16] = new SqlParameter("@DEL_COUNTRY", SqlDbType.VarChar, 20);
			paramSQLartrans[17] = new SqlParameter("@DEL_INST1", SqlDbType.VarChar, 25);
			paramSQLartrans[18] = new SqlParameter("@DEL_INST2", SqlDbType.VarChar, 25);
			// This is the first of ten DateTime slots: 19, 24, 38, 46, 48, 49, 109, 110, 126 and
			// 141. For each one, the property setter and the matching indexer case apply the
			// _sqlMinDate floor, and Clear sets it to _baseDate.
			paramSQLartrans[19] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
			// Decimal parameters are created without setting Precision or Scale. The Precision and
			// Scale members pass this array to Utilities to answer by column name.
			paramSQLartrans[20] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
			paramSQLartrans[21] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
			paramSQLartrans[22] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
			paramSQLartrans[23] = new SqlParameter("@CREATED_BY", SqlDbType.VarChar, 10);
			paramSQLartrans[24] = new SqlParameter("@DATE_PAID", SqlDbType.DateTime);
			paramSQLartrans[25] = new SqlParameter("@CUST_ORDER", SqlDbType.VarChar, 20);
			paramSQLartrans[26] = new SqlParameter("@DEPARTMENT", SqlDbType.VarChar, 10);
			paramSQLartrans[27] = new SqlParameter("@TRANS_TYPE", SqlDbType.VarChar, 1);
			paramSQLartrans[28] = new SqlParameter("@PRINT_TRANS", SqlDbType.VarChar, 1);
			paramSQLartrans[29] = new SqlParameter("@SALESMAN", SqlDbType.VarChar, 5);
			paramSQLartrans[30] = new SqlParameter("@COMMISSION", SqlDbType.Decimal);
			paramSQLartrans[31] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
			paramSQLartrans[32] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
			paramSQLartrans[33] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar, 5);
			paramSQLartrans[34] = new SqlParameter("@JOB_LINE", SqlDbType.Decimal);
			paramSQLartrans[35] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
			paramSQLartrans[36] = new SqlParameter("@INVOICE_RATE", SqlDbType.Decimal);
			paramSQLartrans[37] = new SqlParameter("@REVAL_RATE", SqlDbType.Decimal);
			paramSQLartrans[38] = new SqlParameter("@REVAL_DATE", SqlDbType.DateTime);
			paramSQLartrans[39] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
			paramSQLartrans[40] = new SqlParameter("@EXPORT_DEBTOR", SqlDbType.VarChar, 1);
			paramSQLartrans[41] = new SqlParameter("@ADJ_NOTE", SqlDbType.VarChar, 1);
			paramSQLartrans[42] = new SqlParameter("@TRADING_TERMS", SqlDbType.VarChar, 2);
			paramSQLartrans[43] = new SqlParameter("@STATUS", SqlDbType.Decimal);
			paramSQLartrans[44] = new SqlParameter("@AGE", SqlDbType.Decimal);
			// DEFER_ACTIVATED at slot 46 is a DateTime, while the columns on either side of it are
			// Decimal and VarChar. Slot order, not name, decides which conversion the getters use.
			paramSQLartrans[45] = new SqlParameter("@DEFER_PERIODS", SqlDbType.Decimal);
			paramSQLartrans[46] = new SqlParameter("@DEFER_ACTIVATED", SqlDbType.DateTime);
			paramSQLartrans[47] = new SqlParameter("@HOLD_AGE", SqlDbType.VarChar, 1);
			paramSQLartrans[48] = new SqlParameter("@HOLD_DATE", SqlDbType.DateTime);
			paramSQLartrans[49] = new SqlParameter("@DUE_DATE", SqlDbType.DateTime);
			paramSQLartrans[50] = new SqlParameter("@DETAIL_LINES", SqlDbType.Decimal);
			paramSQLartrans[51] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar, 1);
			paramSQLartrans[52] = new SqlParameter("@CHARGE_RATE", SqlDbType.Decimal);
			paramSQLartrans[53] = new SqlParameter("@DELIVERY_RUN", SqlDbType.VarChar, 5);
			paramSQLartrans[54] = new SqlParameter("@DROP_SEQ", SqlDbType.Decimal);
			paramSQLartrans[55] = new SqlParameter("@TRUCK", SqlDbType.VarChar, 10);
			paramSQLartrans[56] = new SqlParameter("@WEIGHT", SqlDbType.Decimal);
			paramSQLartrans[57] = new SqlParameter("@VOLUME", SqlDbType.Decimal);
			paramSQLartrans[58] = new SqlParameter("@NUM_OF_BOXES", SqlDbType.Decimal);
			paramSQLartrans[59] = new SqlParameter("@CARRIER_CODE", SqlDbType.VarChar, 5);
			paramSQLartrans[60] = new SqlParameter("@COST", SqlDbType.Decimal);
			paramSQLartrans[61] = new SqlParameter("@GROSS", SqlDbType.Decimal);
			paramSQLartrans[62] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
			paramSQLartrans[63] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
			paramSQLartrans[64] = new SqlParameter("@TRADE_DISC_RATE", SqlDbType.Decimal);
			paramSQLartrans[65] = new SqlParameter("@TRADE_DISC_AMT", SqlDbType.Decimal);
			paramSQLartrans[66] = new SqlParameter("@PRIVATE_PERCENT", SqlDbType.Decimal);
			paramSQLartrans[67] = new SqlParameter("@FREIGHT", SqlDbType.Decimal);
			paramSQLartrans[68] = new SqlParameter("@FREIGHT_TAX", SqlDbType.Decimal);
			paramSQLartrans[69] = new SqlParameter("@FREIGHT_FACTOR", SqlDbType.Decimal);
			paramSQLartrans[70] = new SqlParameter("@NETT", SqlDbType.Decimal);
			paramSQLartrans[71] = new SqlParameter("@AMOUNT_PAID", SqlDbType.Decimal);
			// Slots 72 to 77 are six Decimal columns that differ only in suffix. Their properties
			// and indexer cases follow the same order.
			paramSQLartrans[72] = new SqlParameter("@BF_APPLY_FUT", SqlDbType.Decimal);
			paramSQLartrans[73] = new SqlParameter("@BF_APPLY_CUR", SqlDbType.Decimal);
			paramSQLartrans[74] = new SqlParameter("@BF_APPLY_30", SqlDbType.Decimal);
			paramSQLartrans[75] = new SqlParameter("@BF_APPLY_60", SqlDbType.Decimal);
			paramSQLartrans[76] = new SqlParameter("@BF_APPLY_90", SqlDbType.Decimal);
			paramSQLartrans[77] = new SqlParameter("@BF_APPLY_120", SqlDbType.Decimal);
			// Slots 78 to 83 hold six separate tax amounts, with the TAX total in slot 84. Nothing
			// in this class keeps TAX equal to their sum.
			paramSQLartrans[78] = new SqlParameter("@TAX_AMOUNT1", SqlDbType.Decimal);
			paramSQLartrans[79] = new SqlParameter("@TAX_AMOUNT2", SqlDbType.Decimal);
			paramSQLartrans[80] = new SqlParameter("@TAX_AMOUNT3", SqlDbType.Decimal);
			paramSQLartrans[81] = new SqlParameter("@TAX_AMOUNT4", SqlDbType.Decimal);
			paramSQLartrans[82] = new SqlParameter("@TAX_AMOUNT5", SqlDbType.Decimal);
			paramSQLartrans[83] = new SqlParameter("@TAX_AMOUNT6", SqlDbType.Decimal);
			paramSQLartrans[84] = new SqlParameter("@TAX", SqlDbType.Decimal);
			// Slots 85 to 90 are six VarChar columns, each 15 wide, read back trimmed like the
			// other strings.
			paramSQLartrans[85] = new SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar, 15);
			paramSQLartrans[86] = new SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar, 15);
			paramSQLartrans[87] = new SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar, 15);
			paramSQLartrans[88] = new SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar, 15);
			paramSQLartrans[89] = new SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar, 15);
			paramSQLartrans[90] = new SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar, 15);
			paramSQLartrans[91] = new SqlParameter("@TAX_DEL_STATE", SqlDbType.VarChar, 5);
			paramSQLartrans[92] = new SqlParameter("@SPLIT_COUNT", SqlDbType.Decimal);
			paramSQLartrans[93] = new SqlParameter("@SPLIT_TYPE", SqlDbType.VarChar, 1);
			paramSQLartrans[94] = new SqlParameter("@PRE_SPLIT_NETT", SqlDbType.Decimal);
			paramSQLartrans[95] = new SqlParameter("@PARENT_INVOICE", SqlDbType.VarChar, 20);
			paramSQLartrans[96] = new SqlParameter("@SALES_VALUE", SqlDbType.Decimal);
			paramSQLartrans[97] = new SqlParameter("@FUTURE_APPLY", SqlDbType.Decimal);
			paramSQLartrans[98] = new SqlParameter("@STATE_AMOUNT", SqlDbType.Decimal);
			paramSQLartrans[99] = new SqlParameter("@STATE_PRINTED", SqlDbType.VarChar, 1);
			paramSQLartrans[100] = new SqlParameter("@ITEM_COUNT", SqlDbType.Decimal);
			paramSQLartrans[101] = new SqlParameter("@RET_DUE_PERIOD", SqlDbType.Decimal);
			paramSQLartrans[102] = new SqlParameter("@RET_DUE_YEAR", SqlDbType.Decimal);
			paramSQLartrans[103] = new SqlParameter("@REBATE_AMOUNT", SqlDbType.Decimal);
			paramSQLartrans[104] = new SqlParameter("@ORIG_TRAN_NO", SqlDbType.VarChar, 20);
			paramSQLartrans[105] = new SqlParameter("@CALL_ID", SqlDbType.VarChar, 10);
			paramSQLartrans[106] = new SqlParameter("@CHARGE_THRU_INV", SqlDbType.VarChar, 1);
			paramSQLartrans[107] = new SqlParameter("@IN_HISTORY", SqlDbType.VarChar, 1);
			paramSQLartrans[108] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
			paramSQLartrans[109] = new SqlParameter("@LAST_RELEASED", SqlDbType.DateTime);
			paramSQLartrans[110] = new SqlParameter("@LAST_MODIFIED", SqlDbType.DateTime);
			paramSQLartrans[111] = new SqlParameter("@TRANS_SALE", SqlDbType.Decimal);
			paramSQLartrans[112] = new SqlParameter("@SA_ANAL_CRE", SqlDbType.VarChar, 1);
			paramSQLartrans[113] = new SqlParameter("@SUP_REB_AMT", SqlDbType.Decimal);
			paramSQLartrans[114] = new SqlParameter("@RESL_SUP_AMT", SqlDbType.Decimal);
			paramSQLartrans[115] = new SqlParameter("@TRAN_REBATE", SqlDbType.Decimal);
			paramSQLartrans[116] = new SqlParameter("@TRAN_COST", SqlDbType.Decimal);
			paramSQLartrans[117] = new SqlParameter("@CON_NOTE_NO", SqlDbType.VarChar, 20);
			paramSQLartrans[118] = new SqlParameter("@SHIP_DETAILS", SqlDbType.VarChar, 50);
			paramSQLartrans[119] = new SqlParameter("@GROSS_WEIGHT", SqlDbType.Decimal);
			paramSQLartrans[120] = new SqlParameter("@RECEIPT_NO", SqlDbType.VarChar, 10);
			paramSQLartrans[121] = new SqlParameter("@CONTRACT_NUMBER", SqlDbType.VarChar, 10);
			paramSQLartrans[122] = new SqlParameter("@SUPPLIER_ID", SqlDbType.VarChar, 20);
			// Apart from RECNUM, only slots 123, 127, 128 and 132 are Int. Their getters use
			// Convert.ToInt32 where the other numeric slots use Convert.ToDecimal.
			paramSQLartrans[123] = new SqlParameter("@EDI_ORDER", SqlDbType.Int);
			paramSQLartrans[124] = new SqlParameter("@NO_CARTONS", SqlDbType.Decimal);
			paramSQLartrans[125] = new SqlParameter("@NO_PIECES", SqlDbType.Decimal);
			paramSQLartrans[126] = new SqlParameter("@ACT_DEL_DATE", SqlDbType.DateTime);
			paramSQLartrans[127] = new SqlParameter("@EST_DEL_TIME", SqlDbType.Int);
			paramSQLartrans[128] = new SqlParameter("@ACT_DEL_TIME", SqlDbType.Int);
			paramSQLartrans[129] = new SqlParameter("@CHILLER_TEMP", SqlDbType.Decimal);
			paramSQLartrans[130] = new SqlParameter("@FREEZER_TEMP", SqlDbType.Decimal);
			// Slot 131 is 80 wide, and only SPARE_STR in slot 142, at 100, is wider.
			paramSQLartrans[131] = new SqlParameter("@DEL_COMMENT", SqlDbType.VarChar, 80);
			paramSQLartrans[132] = new SqlParameter("@REASON_CODE", SqlDbType.Int);
			paramSQLartrans[133] = new SqlParameter("@REASON_DESC", SqlDbType.VarChar, 50);
			paramSQLartrans[134] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLartrans[135] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
			paramSQLartrans[136] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
			paramSQLartrans[137] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
			paramSQLartrans[138] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
			paramSQLartrans[139] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
			paramSQLartrans[140] = new SqlParameter("@SPARE_NUM_6", SqlDbType.Decimal);
			paramSQLartrans[141] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
			// This fills slot 142, the last index of the 143-element array. A slot left unassigned
			// here would stay null, and Clear would throw a NullReferenceException on it.
			paramSQLartrans[142] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            
            // A newly created SqlParameter holds a null Value, and the string getters call
            // Value.ToString(). Reading DEBTOR before this call would therefore throw, so Clear
            // must stay the last step.
            this.Clear();
        }
        
		/// <summary>
		/// Resets the buffer to defaults: 0 for Int and Decimal slots, an empty string for VarChar
		/// slots and _baseDate for DateTime slots. It then clears _found and _status. It leaves
		/// _tableNumber, _openStatus and _fileIsOpen alone, so a cleared object keeps its table
		/// number and can go straight on to Save or Find. The constructor and ZeroFile both end by
		/// calling it.
		/// </summary>
		public override void Clear()
		{
			// The int 0 is boxed for every numeric slot, Decimal ones included. The decimal
			// getters convert it with Convert.ToDecimal, so DISCOUNT reads back 0m.
			this.paramSQLartrans[0].Value = 0;
			// The slot gets string.Empty rather than null or DBNull, so the trimmed string getters
			// return "" without throwing.
			this.paramSQLartrans[1].Value = string.Empty;
			this.paramSQLartrans[2].Value = string.Empty;
			this.paramSQLartrans[3].Value = string.Empty;
			this.paramSQLartrans[4].Value = string.Empty;
			this.paramSQLartrans[5].Value = string.Empty;
			this.paramSQLartrans[6].Value = string.Empty;
			this.paramSQLartrans[7].Value = string.Empty;
			this.paramSQLartrans[8].Value = string.Empty;
			this.paramSQLartrans[9].Value = string.Empty;
			this.paramSQLartrans[10].Value = string.Empty;
			this.paramSQLartrans[11].Value = string.Empty;
			this.paramSQLartrans[12].Value = string.Empty;
			this.paramSQLartrans[13].Value = string.Empty;
			this.paramSQLartrans[14].Value = string.Empty;
			this.paramSQLartrans[15].Value = string.Empty;
			this.paramSQLartrans[16].Value = string.Empty;
			this.paramSQLartrans[17].Value = string.Empty;
			this.paramSQLartrans[18].Value = string.Empty;
			// The date goes straight to _baseDate instead of through the DATE_RAISED setter. The
			// result is the same, since _baseDate is later than _sqlMinDate.
			this.paramSQLartrans[19].Value = _baseDate;
			this.paramSQLartrans[20].Value = 0;
			this.paramSQLartrans[21].Value = 0;
			this.paramSQLartrans[22].Value = string.Empty;
			this.paramSQLartrans[23].Value = string.Empty;
			this.paramSQLartrans[24].Value = _baseDate;
			this.paramSQLartrans[25].Value = string.Empty;
			this.paramSQLartrans[26].Value = string.Empty;
			this.paramSQLartrans[27].Value = string.Empty;
			this.paramSQLartrans[28].Value = string.Empty;
			this.paramSQLartrans[29].Value = string.Empty;
			this.paramSQLartrans[30].Value = 0;
			this.paramSQLartrans[31].Value = string.Empty;
			this.paramSQLartrans[32].Value = string.Empty;
			this.paramSQLartrans[33].Value = string.Empty;
			this.paramSQLartrans[34].Value = 0;
			this.paramSQLartrans[35].Value = string.Empty;
			this.paramSQLartrans[36].Value = 0;
			this.paramSQLartrans[37].Value = 0;
			this.paramSQLartrans[38].Value = _baseDate;
			this.paramSQLartrans[39].Value = 0;
			this.paramSQLartrans[40].Value = string.Empty;
			this.paramSQLartrans[41].Value = string.Empty;
			this.paramSQLartrans[42].Value = string.Empty;
			this.paramSQLartrans[43].Value = 0;
			this.paramSQLartrans[44].Value = 0;
			this.paramSQLartrans[45].Value = 0;
			this.paramSQLartrans[46].Value = _baseDate;
			this.paramSQLartrans[47].Value = string.Empty;
			this.paramSQLartrans[48].Value = _baseDate;
			this.paramSQLartrans[49].Value = _baseDate;
			this.paramSQLartrans[50].Value = 0;
			this.paramSQLartrans[51].Value = string.Empty;
			this.paramSQLartrans[52].Value = 0;
			this.paramSQLartrans[53].Value = string.Empty;
			this.paramSQLartrans[54].Value = 0;
			this.paramSQLartrans[55].Value = string.Empty;
			this.paramSQLartrans[56].Value = 0;
			this.paramSQLartrans[57].Value = 0;
			this.paramSQLartrans[58].Value = 0;
			this.paramSQLartrans[59].Value = string.Empty;
			this.paramSQLartrans[60].Value = 0;
			this.paramSQLartrans[61].Value = 0;
			this.paramSQLartrans[62].Value = 0;
			this.paramSQLartrans[63].Value = 0;
			this.paramSQLartrans[64].Value = 0;
			this.paramSQLartrans[65].Value = 0;
			this.paramSQLartrans[66].Value = 0;
			this.paramSQLartrans[67].Value = 0;
			this.paramSQLartrans[68].Value = 0;
			this.paramSQLartrans[69].Value = 0;
			this.paramSQLartrans[70].Value = 0;
			this.paramSQLartrans[71].Value = 0;
			this.paramSQLartrans[72].Value = 0;
			this.paramSQLartrans[73].Value = 0;
			this.paramSQLartrans[74].Value = 0;
			this.paramSQLartrans[75].Value = 0;
			this.paramSQLartrans[76].Value = 0;
			this.paramSQLartrans[77].Value = 0;
			this.paramSQLartrans[78].Value = 0;
			this.paramSQLartrans[79].Value = 0;
			this.paramSQLartrans[80].Value = 0;
			this.paramSQLartrans[81].Value = 0;
			this.paramSQLartrans[82].Value = 0;
			this.paramSQLartrans[83].Value = 0;
			this.paramSQLartrans[84].Value = 0;
			this.paramSQLartrans[85].Value = string.Empty;
			this.paramSQLartrans[86].Value = string.Empty;
			this.paramSQLartrans[87].Value = string.Empty;
			this.paramSQLartrans[88].Value = string.Empty;
			this.paramSQLartrans[89].Value = string.Empty;
			this.paramSQLartrans[90].Value = string.Empty;
			this.paramSQLartrans[91].Value = string.Empty;
			this.paramSQLartrans[92].Value = 0;
			this.paramSQLartrans[93].Value = string.Empty;
			this.paramSQLartrans[94].Value = 0;
			this.paramSQLartrans[95].Value = string.Empty;
			this.paramSQLartrans[96].Value = 0;
			this.paramSQLartrans[97].Value = 0;
			this.paramSQLartrans[98].Value = 0;
			this.paramSQLartrans[99].Value = string.Empty;
			this.paramSQLartrans[100].Value = 0;
			this.paramSQLartrans[101].Value = 0;
			this.paramSQLartrans[102].Value = 0;
			this.paramSQLartrans[103].Value = 0;
			this.paramSQLartrans[104].Value = string.Empty;
			this.paramSQLartrans[105].Value = string.Empty;
			this.paramSQLartrans[106].Value = string.Empty;
			this.paramSQLartrans[107].Value = string.Empty;
			this.paramSQLartrans[108].Value = string.Empty;
			this.paramSQLartrans[109].Value = _baseDate;
			this.paramSQLartrans[110].Value = _baseDate;
			this.paramSQLartrans[111].Value = 0;
			this.paramSQLartrans[112].Value = string.Empty;
			this.paramSQLartrans[113].Value = 0;
			this.paramSQLartrans[114].Value = 0;
			this.paramSQLartrans[115].Value = 0;
			this.paramSQLartrans[116].Value = 0;
			this.paramSQLartrans[117].Value = string.Empty;
			this.paramSQLartrans[118].Value = string.Empty;
			this.paramSQLartrans[119].Value = 0;
			this.paramSQLartrans[120].Value = string.Empty;
			this.paramSQLartrans[121].Value = string.Empty;
			this.paramSQLartrans[122].Value = string.Empty;
			this.paramSQLartrans[123].Value = 0;
			this.paramSQLartrans[124].Value = 0;
			this.paramSQLartrans[125].Value = 0;
			this.paramSQLartrans[126].Value = _baseDate;
			this.paramSQLartrans[127].Value = 0;
			this.paramSQLartrans[128].Value = 0;
			this.paramSQLartrans[129].Value = 0;
			this.paramSQLartrans[130].Value = 0;
			this.paramSQLartrans[131].Value = string.Empty;
			this.paramSQLartrans[132].Value = 0;
			this.paramSQLartrans[133].Value = string.Empty;
			this.paramSQLartrans[134].Value = 0;
			this.paramSQLartrans[135].Value = 0;
			this.paramSQLartrans[136].Value = 0;
			this.paramSQLartrans[137].Value = 0;
			this.paramSQLartrans[138].Value = 0;
			this.paramSQLartrans[139].Value = 0;
			this.paramSQLartrans[140].Value = 0;
			this.paramSQLartrans[141].Value = _baseDate;
			this.paramSQLartrans[142].Value = string.Empty;

			// After this the buffer no longer counts as a confirmed row, so Reread skips the
			// database until a Find or Save succeeds again.
			this._status = false;
			this._found = false;
		}

		/// <summary>
		/// Passes the buffer and dt to Utilities so the current values are added to dt as a row.
		/// CreateDataTable builds its table from this same array, so a table made there lines up
		/// column for column with what this adds.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLartrans);
		}

		/// <summary>
		/// Looks ColumnName up in SqlInterface.NexusFieldNames under _tableNumber and passes 143 as
		/// the column count (143 parameters plus 0 overlap numbers). The lookup depends on
		/// _tableNumber, so before Open it searches under table 0.
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLartrans.Length + this.overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Builds a DataTable named from _fileName out of the parameter array. It passes no table
		/// number, so it does not depend on Open having run.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLartrans);
		}

		/// <summary>
		/// Resets only local state: the flags go false and _openStatus goes to 0. It makes no
		/// SqlInterface call and keeps both the buffer values and _tableNumber, so FileStat reports
		/// status 0 while TableNumber still returns the old handle.
		/// </summary>
		public override void Close()
		{
			this._status = false;
			this._found = false;
			this._fileIsOpen = false;
			this._openStatus = 0;
		}

		/// <summary>
		/// Calls SqlDeleteRecord with the whole buffer and _tableNumber, so which row is affected
		/// depends on the values the buffer holds at the time. Afterwards both flags are false, but
		/// the buffer keeps its values until Clear or a new Find.
		/// </summary>
		public override void Delete()
		{
			this.SqlInterface.SqlDeleteRecord(ref paramSQLartrans, this._tableNumber);
			this._status = false;
			this._found = false;
		}

        /// <summary>
        /// The shorter FileDef overloads each fill the outputs they do not expose with locals and
        /// forward to the seven-argument form. Here only CurrentNumberOfRows comes back. x, y, z,
        /// aa and bb take MaximumNumberOfRows, NumberOfColumns, RowLength, Flags and FileVersion,
        /// and their results are dropped when the method returns.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int x = 0;
            int y = 0;
            int z = 0;
            int aa = 0;
            int bb = 0;
            string CompressionTable = string.Empty;

            // The argument order must match the seven-argument signature, because each local
            // receives whichever output sits at its position.
            FileDef(ref CurrentNumberOfRows, ref x, ref y, ref z, ref aa, ref bb, ref CompressionTable);
        }

        /// <summary>
        /// Returns the current and maximum row counts. x, y, z and aa take NumberOfColumns,
        /// RowLength, Flags and FileVersion, and their values are dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int x = 0;
            int y = 0;
            int z = 0;
            int aa = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x, ref y, ref z, ref aa, ref CompressionTable);
        }

        /// <summary>
        /// Adds NumberOfColumns to the outputs. x takes RowLength, y takes Flags and z takes
        /// FileVersion.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int x = 0;
            int y = 0;
            int z = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x, ref y, ref z, ref CompressionTable);
        }

        /// <summary>
        /// Adds RowLength to the outputs. x takes Flags and y takes FileVersion.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int x = 0;
            int y = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x, ref y, ref CompressionTable);
        }

        /// <summary>
        /// Adds Flags to the outputs. FileVersion goes to a local named for it and is dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Every output except CompressionTable reaches the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Three of the outputs are constants, and only the four size figures come from the
        /// database through SqlGetTableStats for _tableNumber. A caller that reads Flags always
        /// gets 0, FileVersion 1 and CompressionTable empty, whatever the table holds.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // The counts depend on _tableNumber, so calling this before Open asks about table 0.
            this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

		/// <summary>
		/// Gives callers the name and open status only; FileMode is written to a local and dropped.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Reads three fields and makes no database call. For example, after Open and a successful
		/// Find it yields "artrans" and 3; after Close it yields "artrans" and 0; FileMode is 0
		/// throughout.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// Calls SqlGetRecord with the buffer, _tableNumber, and relativeOperator and index exactly
		/// as given, so how the record is chosen is up to SqlGetRecord. The bool it returns sets
		/// _found, _status and the FOUND output.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = this.SqlInterface.SqlGetRecord(ref paramSQLartrans, this._tableNumber, relativeOperator, index);
			// Once _status matches a successful fetch, Reread is allowed to refresh this row.
			this._status = _found;

			if (_found)
			{
				// A value of 3 means a Find has succeeded. A later failed Find does not lower it,
				// so OpenStatus 3 only means at least one Find succeeded since the last Open or
				// ZeroFile.
				this._openStatus = 3;
			}
			// The output is written last, so it always equals the _found just set.
			FOUND = _found;
		}

		/// <summary>
		/// Answers from memory with no database call. It returns false after Clear, Close, Delete
		/// or ZeroFile, and otherwise the result of the last Find, Save or Reread.
		/// </summary>
		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// Asks SqlInterface for this table's number by name and keeps it in _tableNumber for all
		/// later calls. It does not clear the buffer or _found, and calling it again fetches the
		/// number again and sets _openStatus back to 1.
		/// </summary>
		public override void Open()
		{
			this._tableNumber = this.SqlInterface.SqlOpenTable("artrans");
			this._fileIsOpen = true;
			this._status = false;
			this._openStatus = 1;
		}

		/// <summary>
		/// Does nothing and returns at once; callers can invoke it without effect.
		/// </summary>
		public override void Relate()
		{
			return;
		}

		/// <summary>
		/// Reloads the current row only when _status says the buffer holds a confirmed row.
		/// Otherwise it skips the database and _status takes the existing _found. For example,
		/// after a successful Save, _status is true, so SqlReread runs and its result sets both
		/// flags; after Clear both flags are false and nothing is fetched.
		/// </summary>
		public override void Reread()
		{
			if (this._status)
			{
				_found = this.SqlInterface.SqlReread(ref paramSQLartrans, this._tableNumber);
			}
			this._status = _found;
		}

		public override void Save()
		{
			// Hands the whole buffer and _tableNumber to SqlPutRecord. Its bool result becomes
			// both _found and _status, so a successful Save makes Reread usable straight away.
			this._found = this.SqlInterface.SqlPutRecord(ref paramSQLartrans, this._tableNumber);
			this._status = _found;
		}

		public override void Unlock()
		{
			// Passes no table number and no buffer, so this class does not tie the call to its own
			// row.
			this.SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the table through SqlTruncateTable, then resets local state. It sets _openStatus
		/// back to 1 and clears the buffer, but keeps _tableNumber, so the table can be used again
		/// without a new Open. After it returns, Found() is false whatever the truncate returned.
		/// </summary>
		public override void ZeroFile()
		{
			this._found = this.SqlInterface.SqlTruncateTable(this._tableNumber);
			this._status = false;
			this._found = false;
			this._openStatus = 1;
			this.Clear();
		}

		public int MaxLength(string ColumnName)
		{
			// Looks ColumnName up in the parameter array, where the constructor's VarChar sizes
			// are held, such as 35 for DEL_NAME.
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLartrans);
		}

		public int Ordinal(string ColumnName)
		{
			// Finds the column's position through NexusFieldNames for _tableNumber, passing 143 as
			// the column count, the same way Contains does. Its answer therefore also depends on
			// Open having set the table number.
			return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLartrans.Length + this.overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			// Answers from the parameter array by column name. The constructor sets no Precision
			// on the Decimal parameters, so the array carries only what the parameter objects hold
			// by default.
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLartrans);
		}

		public int Scale(string ColumnName)
		{
			// Answers from the parameter array by column name, just like Precision.
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLartrans);
		}

		public int TableNumber()
		{
			// Returns the handle stored by Open; it is 0 until Open runs.
			return _tableNumber;
		}


		/// <summary>
		/// Slot 0. Convert.ToInt32 also accepts other numeric types or a numeric string stored
		/// through the indexer, so after this[0] = 7L, RECNUM reads 7.
		/// </summary>
		public int RECNUM
		{
			get
			{
				return Convert.ToInt32(paramSQLartrans[0].Value);
			}
			set
			{
				this.paramSQLartrans[0].Value = value;
			}
		}

		/// <summary>
		/// String getters trim only trailing whitespace: a value padded to the column width reads
		/// back without the padding, but leading spaces stay. The setter stores the value
		/// unchanged. A null stored here makes the next read throw, because ToString is called on
		/// Value.
		/// </summary>
		public string DEBTOR
		{
			get
			{
				return paramSQLartrans[1].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[1].Value = value;
			}
		}

		/// <summary>
		/// Slot 2; declared with the same VarChar 10 width as DEBTOR in slot 1.
		/// </summary>
		public string CENTRAL_DEBTOR
		{
			get
			{
				return paramSQLartrans[2].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[2].Value = value;
			}
		}

		/// <summary>
		/// Slot 3, VarChar 5. It pairs with CENTRAL_BRANCH in slot 4, which has the same width.
		/// </summary>
		public string BRANCH
		{
			get
			{
				return paramSQLartrans[3].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[3].Value = value;
			}
		}

		public string CENTRAL_BRANCH
		{
			get
			{
				return paramSQLartrans[4].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[4].Value = value;
			}
		}

		/// <summary>
		/// Slot 5, VarChar 20. A longer string is stored here as given; no setter cuts it to the
		/// declared size.
		/// </summary>
		public string TRAN_NO
		{
			get
			{
				return paramSQLartrans[5].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[5].Value = value;
			}
		}

		/// <summary>
		/// Slot 6, VarChar 2; read back trimmed, so a one-character code padded with a space
		/// returns as one character.
		/// </summary>
		public string TYPE
		{
			get
			{
				return paramSQLartrans[6].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[6].Value = value;
			}
		}

		public string CREATED_IN
		{
			get
			{
				return paramSQLartrans[7].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[7].Value = value;
			}
		}

		public string PROFESSIONAL
		{
			get
			{
				return paramSQLartrans[8].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[8].Value = value;
			}
		}

		public string SALES_BRANCH
		{
			get
			{
				return paramSQLartrans[9].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[9].Value = value;
			}
		}

		public string DEL_NAME
		{
			get
			{
				return paramSQLartrans[10].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[10].Value = value;
			}
		}

		public string DEL_ADDRESS1
		{
			get
			{
				return paramSQLartrans[11].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[11].Value = value;
			}
		}

		public string DEL_ADDRESS2
		{
			get
			{
				return paramSQLartrans[12].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[12].Value = value;
			}
		}

		public string DEL_ADDRESS3
		{
			get
			{
				return paramSQLartrans[13].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[13].Value = value;
			}
		}

		public string DEL_SUBURB
		{
			get
			{
				return paramSQLartrans[14].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[14].Value = value;
			}
		}

		public string DEL_POST_CODE
		{
			get
			{
				return paramSQLartrans[15].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[15].Value = value;
			}
		}

		public string DEL_COUNTRY
		{
			get
			{
				return paramSQLartrans[16].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[16].Value = value;
			}
		}

		public string DEL_INST1
		{
			get
			{
				return paramSQLartrans[17].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[17].Value = value;
			}
		}

		public string DEL_INST2
		{
			get
			{
				return paramSQLartrans[18].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[18].Value = value;
			}
		}

		/// <summary>
		/// Date setters keep the value only when it is strictly later than _sqlMinDate; anything
		/// equal or earlier, such as default(DateTime), is stored as _sqlMinDate.
		/// Convert.ToDateTime returns a DateTime argument unchanged. The getter undoes nothing, so
		/// a cleared row reads _baseDate and a floored one reads _sqlMinDate.
		/// </summary>
		public DateTime DATE_RAISED
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[19].Value);
			}
			set
			{
				this.paramSQLartrans[19].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		/// <summary>
		/// Decimal getters use Convert.ToDecimal, so the int 0 that Clear stores reads as 0m. The
		/// setter stores the decimal as given, without rounding to any scale.
		/// </summary>
		public decimal PERIOD_RAISED
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[20].Value);
			}
			set
			{
				this.paramSQLartrans[20].Value = value;
			}
		}

		public decimal YEAR_RAISED
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[21].Value);
			}
			set
			{
				this.paramSQLartrans[21].Value = value;
			}
		}

		public string OPERATOR
		{
			get
			{
				return paramSQLartrans[22].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[22].Value = value;
			}
		}

		public string CREATED_BY
		{
			get
			{
				return paramSQLartrans[23].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[23].Value = value;
			}
		}

		/// <summary>
		/// Slot 24; the floor here is the same as DATE_RAISED's, and indexer case 24 applies it
		/// again for positional writes.
		/// </summary>
		public DateTime DATE_PAID
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[24].Value);
			}
			set
			{
				this.paramSQLartrans[24].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		public string CUST_ORDER
		{
			get
			{
				return paramSQLartrans[25].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[25].Value = value;
			}
		}

		public string DEPARTMENT
		{
			get
			{
				return paramSQLartrans[26].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[26].Value = value;
			}
		}

		public string TRANS_TYPE
		{
			get
			{
				return paramSQLartrans[27].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[27].Value = value;
			}
		}

		public string PRINT_TRANS
		{
			get
			{
				return paramSQLartrans[28].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[28].Value = value;
			}
		}

		public string SALESMAN
		{
			get
			{
				return paramSQLartrans[29].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[29].Value = value;
			}
		}

		/// <summary>
		/// Slot 30, Decimal. No Precision or Scale was given for it in the constructor, so the
		/// value keeps whatever decimal places the caller supplies.
		/// </summary>
		public decimal COMMISSION
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[30].Value);
			}
			set
			{
				this.paramSQLartrans[30].Value = value;
			}
		}

		public string WAREHOUSE
		{
			get
			{
				return paramSQLartrans[31].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[31].Value = value;
			}
		}

		public string JOB_NO
		{
			get
			{
				return paramSQLartrans[32].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[32].Value = value;
			}
		}

		public string COST_HEAD
		{
			get
			{
				return paramSQLartrans[33].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[33].Value = value;
			}
		}

		public decimal JOB_LINE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[34].Value);
			}
			set
			{
				this.paramSQLartrans[34].Value = value;
			}
		}

		public string EXCHANGE_CODE
		{
			get
			{
				return paramSQLartrans[35].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[35].Value = value;
			}
		}

		public decimal INVOICE_RATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[36].Value);
			}
			set
			{
				this.paramSQLartrans[36].Value = value;
			}
		}

		public decimal REVAL_RATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[37].Value);
			}
			set
			{
				this.paramSQLartrans[37].Value = value;
			}
		}

		/// <summary>
		/// Slot 38; floored to _sqlMinDate on write, and set to _baseDate by Clear.
		/// </summary>
		public DateTime REVAL_DATE
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[38].Value);
			}
			set
			{
				this.paramSQLartrans[38].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		public decimal PRICE_CODE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[39].Value);
			}
			set
			{
				this.paramSQLartrans[39].Value = value;
			}
		}

		public string EXPORT_DEBTOR
		{
			get
			{
				return paramSQLartrans[40].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[40].Value = value;
			}
		}

		public string ADJ_NOTE
		{
			get
			{
				return paramSQLartrans[41].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[41].Value = value;
			}
		}

		public string TRADING_TERMS
		{
			get
			{
				return paramSQLartrans[42].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[42].Value = value;
			}
		}

		/// <summary>
		/// This is the row's STATUS column in slot 43. It is separate from the _status field, which
		/// only tracks whether the buffer holds a confirmed row; Find and Save never change this
		/// value by themselves.
		/// </summary>
		public decimal STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[43].Value);
			}
			set
			{
				this.paramSQLartrans[43].Value = value;
			}
		}

		public decimal AGE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[44].Value);
			}
			set
			{
				this.paramSQLartrans[44].Value = value;
			}
		}

		public decimal DEFER_PERIODS
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[45].Value);
			}
			set
			{
				this.paramSQLartrans[45].Value = value;
			}
		}

		/// <summary>
		/// Slot 46 is the only date among slots 39 to 47; it has the same floor on write.
		/// </summary>
		public DateTime DEFER_ACTIVATED
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[46].Value);
			}
			set
			{
				this.paramSQLartrans[46].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		public string HOLD_AGE
		{
			get
			{
				return paramSQLartrans[47].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[47].Value = value;
			}
		}

		/// <summary>
		/// Slot 48; it is floored like the other dates, and Clear sets it to _baseDate along with
		/// DUE_DATE in slot 49.
		/// </summary>
		public DateTime HOLD_DATE
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[48].Value);
			}
			set
			{
				this.paramSQLartrans[48].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		/// <summary>
		/// Slot 49; a default(DateTime) assigned here is stored and read back as _sqlMinDate, not
		/// as DateTime.MinValue.
		/// </summary>
		public DateTime DUE_DATE
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[49].Value);
			}
			set
			{
				this.paramSQLartrans[49].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		public decimal DETAIL_LINES
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[50].Value);
			}
			set
			{
				this.paramSQLartrans[50].Value = value;
			}
		}

		public string CHARGE_TYPE
		{
			get
			{
				return paramSQLartrans[51].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[51].Value = value;
			}
		}

		public decimal CHARGE_RATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[52].Value);
			}
			set
			{
				this.paramSQLartrans[52].Value = value;
			}
		}

		public string DELIVERY_RUN
		{
			get
			{
				return paramSQLartrans[53].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[53].Value = value;
			}
		}

		public decimal DROP_SEQ
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[54].Value);
			}
			set
			{
				this.paramSQLartrans[54].Value = value;
			}
		}

		public string TRUCK
		{
			get
			{
				return paramSQLartrans[55].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[55].Value = value;
			}
		}

		public decimal WEIGHT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[56].Value);
			}
			set
			{
				this.paramSQLartrans[56].Value = value;
			}
		}

		public decimal VOLUME
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[57].Value);
			}
			set
			{
				this.paramSQLartrans[57].Value = value;
			}
		}

		public decimal NUM_OF_BOXES
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[58].Value);
			}
			set
			{
				this.paramSQLartrans[58].Value = value;
			}
		}

		public string CARRIER_CODE
		{
			get
			{
				return paramSQLartrans[59].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[59].Value = value;
			}
		}

		public decimal COST
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[60].Value);
			}
			set
			{
				this.paramSQLartrans[60].Value = value;
			}
		}

		public decimal GROSS
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[61].Value);
			}
			set
			{
				this.paramSQLartrans[61].Value = value;
			}
		}

		public decimal DISC_PERCENT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[62].Value);
			}
			set
			{
				this.paramSQLartrans[62].Value = value;
			}
		}

		public decimal DISCOUNT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[63].Value);
			}
			set
			{
				this.paramSQLartrans[63].Value = value;
			}
		}

		public decimal TRADE_DISC_RATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[64].Value);
			}
			set
			{
				this.paramSQLartrans[64].Value = value;
			}
		}

		public decimal TRADE_DISC_AMT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[65].Value);
			}
			set
			{
				this.paramSQLartrans[65].Value = value;
			}
		}

		public decimal PRIVATE_PERCENT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[66].Value);
			}
			set
			{
				this.paramSQLartrans[66].Value = value;
			}
		}

		public decimal FREIGHT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[67].Value);
			}
			set
			{
				this.paramSQLartrans[67].Value = value;
			}
		}

		public decimal FREIGHT_TAX
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[68].Value);
			}
			set
			{
				this.paramSQLartrans[68].Value = value;
			}
		}

		public decimal FREIGHT_FACTOR
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[69].Value);
			}
			set
			{
				this.paramSQLartrans[69].Value = value;
			}
		}

		public decimal NETT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[70].Value);
			}
			set
			{
				this.paramSQLartrans[70].Value = value;
			}
		}

		public decimal AMOUNT_PAID
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[71].Value);
			}
			set
			{
				this.paramSQLartrans[71].Value = value;
			}
		}

		/// <summary>
		/// Slots 72 to 77 are the six Decimal columns sharing the BF_APPLY prefix; each is 0 after
		/// Clear.
		/// </summary>
		public decimal BF_APPLY_FUT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[72].Value);
			}
			set
			{
				this.paramSQLartrans[72].Value = value;
			}
		}

		public decimal BF_APPLY_CUR
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[73].Value);
			}
			set
			{
				this.paramSQLartrans[73].Value = value;
			}
		}

		public decimal BF_APPLY_30
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[74].Value);
			}
			set
			{
				this.paramSQLartrans[74].Value = value;
			}
		}

		public decimal BF_APPLY_60
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[75].Value);
			}
			set
			{
				this.paramSQLartrans[75].Value = value;
			}
		}

		public decimal BF_APPLY_90
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[76].Value);
			}
			set
			{
				this.paramSQLartrans[76].Value = value;
			}
		}

		public decimal BF_APPLY_120
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[77].Value);
			}
			set
			{
				this.paramSQLartrans[77].Value = value;
			}
		}

		/// <summary>
		/// The first of six tax amounts in slots 78 to 83. TAX in slot 84 is stored on its own, and
		/// nothing here derives it from these.
		/// </summary>
		public decimal TAX_AMOUNT1
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[78].Value);
			}
			set
			{
				this.paramSQLartrans[78].Value = value;
			}
		}

		public decimal TAX_AMOUNT2
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[79].Value);
			}
			set
			{
				this.paramSQLartrans[79].Value = value;
			}
		}

		public decimal TAX_AMOUNT3
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[80].Value);
			}
			set
			{
				this.paramSQLartrans[80].Value = value;
			}
		}

		public decimal TAX_AMOUNT4
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[81].Value);
			}
			set
			{
				this.paramSQLartrans[81].Value = value;
			}
		}

		public decimal TAX_AMOUNT5
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[82].Value);
			}
			set
			{
				this.paramSQLartrans[82].Value = value;
			}
		}

		public decimal TAX_AMOUNT6
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[83].Value);
			}
			set
			{
				this.paramSQLartrans[83].Value = value;
			}
		}

		public decimal TAX
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[84].Value);
			}
			set
			{
				this.paramSQLartrans[84].Value = value;
			}
		}

		/// <summary>
		/// The first of six VarChar 15 columns in slots 85 to 90, each read back trimmed.
		/// </summary>
		public string TAX_EXEMPTION1
		{
			get
			{
				return paramSQLartrans[85].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[85].Value = value;
			}
		}

		public string TAX_EXEMPTION2
		{
			get
			{
				return paramSQLartrans[86].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[86].Value = value;
			}
		}

		public string TAX_EXEMPTION3
		{
			get
			{
				return paramSQLartrans[87].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[87].Value = value;
			}
		}

		public string TAX_EXEMPTION4
		{
			get
			{
				return paramSQLartrans[88].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[88].Value = value;
			}
		}

		public string TAX_EXEMPTION5
		{
			get
			{
				return paramSQLartrans[89].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[89].Value = value;
			}
		}

		public string TAX_EXEMPTION6
		{
			get
			{
				return paramSQLartrans[90].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[90].Value = value;
			}
		}

		public string TAX_DEL_STATE
		{
			get
			{
				return paramSQLartrans[91].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[91].Value = value;
			}
		}

		/// <summary>
		/// Slot 92, Decimal, although it holds a count. The getter returns decimal, and indexer
		/// case 92 boxes it as decimal too.
		/// </summary>
		public decimal SPLIT_COUNT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[92].Value);
			}
			set
			{
				this.paramSQLartrans[92].Value = value;
			}
		}

		public string SPLIT_TYPE
		{
			get
			{
				return paramSQLartrans[93].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[93].Value = value;
			}
		}

		public decimal PRE_SPLIT_NETT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[94].Value);
			}
			set
			{
				this.paramSQLartrans[94].Value = value;
			}
		}

		public string PARENT_INVOICE
		{
			get
			{
				return paramSQLartrans[95].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[95].Value = value;
			}
		}

		public decimal SALES_VALUE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[96].Value);
			}
			set
			{
				this.paramSQLartrans[96].Value = value;
			}
		}

		public decimal FUTURE_APPLY
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[97].Value);
			}
			set
			{
				this.paramSQLartrans[97].Value = value;
			}
		}

		public decimal STATE_AMOUNT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[98].Value);
			}
			set
			{
				this.paramSQLartrans[98].Value = value;
			}
		}

		public string STATE_PRINTED
		{
			get
			{
				return paramSQLartrans[99].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[99].Value = value;
			}
		}

		public decimal ITEM_COUNT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[100].Value);
			}
			set
			{
				this.paramSQLartrans[100].Value = value;
			}
		}

		public decimal RET_DUE_PERIOD
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[101].Value);
			}
			set
			{
				this.paramSQLartrans[101].Value = value;
			}
		}

		public decimal RET_DUE_YEAR
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[102].Value);
			}
			set
			{
				this.paramSQLartrans[102].Value = value;
			}
		}

		public decimal REBATE_AMOUNT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[103].Value);
			}
			set
			{
				this.paramSQLartrans[103].Value = value;
			}
		}

		public string ORIG_TRAN_NO
		{
			get
			{
				return paramSQLartrans[104].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[104].Value = value;
			}
		}

		public string CALL_ID
		{
			get
			{
				return paramSQLartrans[105].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[105].Value = value;
			}
		}

		public string CHARGE_THRU_INV
		{
			get
			{
				return paramSQLartrans[106].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[106].Value = value;
			}
		}

		public string IN_HISTORY
		{
			get
			{
				return paramSQLartrans[107].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[107].Value = value;
			}
		}

		public string ACTIVE
		{
			get
			{
				return paramSQLartrans[108].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[108].Value = value;
			}
		}

		/// <summary>
		/// Slot 109; floored on write like the other dates, and indexer case 109 applies the same
		/// floor.
		/// </summary>
		public DateTime LAST_RELEASED
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[109].Value);
			}
			set
			{
				this.paramSQLartrans[109].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		/// <summary>
		/// Slot 110; the setter only applies the floor, so the row gets no time of its own unless a
		/// caller sets this value.
		/// </summary>
		public DateTime LAST_MODIFIED
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[110].Value);
			}
			set
			{
				this.paramSQLartrans[110].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		public decimal TRANS_SALE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[111].Value);
			}
			set
			{
				this.paramSQLartrans[111].Value = value;
			}
		}

		public string SA_ANAL_CRE
		{
			get
			{
				return paramSQLartrans[112].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[112].Value = value;
			}
		}

		public decimal SUP_REB_AMT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[113].Value);
			}
			set
			{
				this.paramSQLartrans[113].Value = value;
			}
		}

		public decimal RESL_SUP_AMT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[114].Value);
			}
			set
			{
				this.paramSQLartrans[114].Value = value;
			}
		}

		public decimal TRAN_REBATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[115].Value);
			}
			set
			{
				this.paramSQLartrans[115].Value = value;
			}
		}

		public decimal TRAN_COST
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[116].Value);
			}
			set
			{
				this.paramSQLartrans[116].Value = value;
			}
		}

		public string CON_NOTE_NO
		{
			get
			{
				return paramSQLartrans[117].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[117].Value = value;
			}
		}

		public string SHIP_DETAILS
		{
			get
			{
				return paramSQLartrans[118].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[118].Value = value;
			}
		}

		public decimal GROSS_WEIGHT
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[119].Value);
			}
			set
			{
				this.paramSQLartrans[119].Value = value;
			}
		}

		public string RECEIPT_NO
		{
			get
			{
				return paramSQLartrans[120].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[120].Value = value;
			}
		}

		public string CONTRACT_NUMBER
		{
			get
			{
				return paramSQLartrans[121].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[121].Value = value;
			}
		}

		public string SUPPLIER_ID
		{
			get
			{
				return paramSQLartrans[122].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[122].Value = value;
			}
		}

		/// <summary>
		/// Slot 123, one of the few Int columns. The getter converts with Convert.ToInt32, and a
		/// value too large for int, stored through the indexer, would throw an OverflowException on
		/// read.
		/// </summary>
		public int EDI_ORDER
		{
			get
			{
				return Convert.ToInt32(paramSQLartrans[123].Value);
			}
			set
			{
				this.paramSQLartrans[123].Value = value;
			}
		}

		public decimal NO_CARTONS
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[124].Value);
			}
			set
			{
				this.paramSQLartrans[124].Value = value;
			}
		}

		public decimal NO_PIECES
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[125].Value);
			}
			set
			{
				this.paramSQLartrans[125].Value = value;
			}
		}

		/// <summary>
		/// Slot 126, the last date before the spare columns; floored on write.
		/// </summary>
		public DateTime ACT_DEL_DATE
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[126].Value);
			}
			set
			{
				this.paramSQLartrans[126].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		/// <summary>
		/// Slot 127, Int, paired with ACT_DEL_TIME in slot 128, which has the same type and
		/// conversion.
		/// </summary>
		public int EST_DEL_TIME
		{
			get
			{
				return Convert.ToInt32(paramSQLartrans[127].Value);
			}
			set
			{
				this.paramSQLartrans[127].Value = value;
			}
		}

		public int ACT_DEL_TIME
		{
			get
			{
				return Convert.ToInt32(paramSQLartrans[128].Value);
			}
			set
			{
				this.paramSQLartrans[128].Value = value;
			}
		}

		public decimal CHILLER_TEMP
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[129].Value);
			}
			set
			{
				this.paramSQLartrans[129].Value = value;
			}
		}

		public decimal FREEZER_TEMP
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[130].Value);
			}
			set
			{
				this.paramSQLartrans[130].Value = value;
			}
		}

		public string DEL_COMMENT
		{
			get
			{
				return paramSQLartrans[131].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[131].Value = value;
			}
		}

		/// <summary>
		/// Slot 132, Int. REASON_DESC in slot 133 is a separate VarChar 50, and nothing links the
		/// two.
		/// </summary>
		public int REASON_CODE
		{
			get
			{
				return Convert.ToInt32(paramSQLartrans[132].Value);
			}
			set
			{
				this.paramSQLartrans[132].Value = value;
			}
		}

		public string REASON_DESC
		{
			get
			{
				return paramSQLartrans[133].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[133].Value = value;
			}
		}

		public decimal EDIT_STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[134].Value);
			}
			set
			{
				this.paramSQLartrans[134].Value = value;
			}
		}

		/// <summary>
		/// Slots 135 to 140 are six Decimal spare columns, each 0 after Clear.
		/// </summary>
		public decimal SPARE_NUM_1
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[135].Value);
			}
			set
			{
				this.paramSQLartrans[135].Value = value;
			}
		}

		public decimal SPARE_NUM_2
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[136].Value);
			}
			set
			{
				this.paramSQLartrans[136].Value = value;
			}
		}

		public decimal SPARE_NUM_3
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[137].Value);
			}
			set
			{
				this.paramSQLartrans[137].Value = value;
			}
		}

		public decimal SPARE_NUM_4
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[138].Value);
			}
			set
			{
				this.paramSQLartrans[138].Value = value;
			}
		}

		public decimal SPARE_NUM_5
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[139].Value);
			}
			set
			{
				this.paramSQLartrans[139].Value = value;
			}
		}

		public decimal SPARE_NUM_6
		{
			get
			{
				return Convert.ToDecimal(paramSQLartrans[140].Value);
			}
			set
			{
				this.paramSQLartrans[140].Value = value;
			}
		}

		/// <summary>
		/// Slot 141, the last DateTime, with the same _sqlMinDate floor on write and _baseDate
		/// after Clear.
		/// </summary>
		public DateTime SPARE_DATE_1
		{
			get
			{
				return Convert.ToDateTime(paramSQLartrans[141].Value);
			}
			set
			{
				this.paramSQLartrans[141].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
			}
		}

		/// <summary>
		/// Slot 142, the final slot and the widest string, VarChar 100.
		/// </summary>
		public string SPARE_STR
		{
			get
			{
				return paramSQLartrans[142].Value.ToString().TrimEnd();
			}
			set
			{
				this.paramSQLartrans[142].Value = value;
			}
		}

	    /// <summary>
	    /// Gives positional access to the same slots the named properties use, for code that walks
	    /// columns by number from 0 to 142. Reads and writes here share the properties' storage, so
	    /// this[5] and TRAN_NO are always the same value.
	    /// </summary>
	    public object this[int index]
	    {
	        get
	        {
	            // The getter boxes each slot as the type its property returns: int, trimmed
	            // string, DateTime or decimal. Code that casts the result must use that exact
	            // type, for example (decimal)this[20].
	            switch(index)
	                {
                    case 0:
                        // Slot 0 comes back as a boxed int, as RECNUM returns it.
                        return Convert.ToInt32(paramSQLartrans[0].Value);
                    case 1:
                        // Cases 1 to 18 are all VarChar and come back trimmed, just as their
                        // properties do.
                        return paramSQLartrans[1].Value.ToString().TrimEnd();
                     case 2:
                        return paramSQLartrans[2].Value.ToString().TrimEnd();
                     case 3:
                        return paramSQLartrans[3].Value.ToString().TrimEnd();
                     case 4:
                        return paramSQLartrans[4].Value.ToString().TrimEnd();
                     case 5:
                        return paramSQLartrans[5].Value.ToString().TrimEnd();
                     case 6:
                        return paramSQLartrans[6].Value.ToString().TrimEnd();
                     case 7:
                        return paramSQLartrans[7].Value.ToString().TrimEnd();
                     case 8:
                        return paramSQLartrans[8].Value.ToString().TrimEnd();
                     case 9:
                        return paramSQLartrans[9].Value.ToString().TrimEnd();
                     case 10:
                        return paramSQLartrans[10].Value.ToString().TrimEnd();
                     case 11:
                        return paramSQLartrans[11].Value.ToString().TrimEnd();
                     case 12:
                        return paramSQLartrans[12].Value.ToString().TrimEnd();
                     case 13:
                        return paramSQLartrans[13].Value.ToString().TrimEnd();
                     case 14:
                        return paramSQLartrans[14].Value.ToString().TrimEnd();
                     case 15:
                        return paramSQLartrans[15].Value.ToString().TrimEnd();
                     case 16:
                        return paramSQLartrans[16].Value.ToString().TrimEnd();
                     case 17:
                        return paramSQLartrans[17].Value.ToString().TrimEnd();
                     case 18:
                        return paramSQLartrans[18].Value.ToString().TrimEnd();
                    case 19:
                        // Dates are converted but not floored on read, so a cleared row yields
                        // _baseDate here.
                        return Convert.ToDateTime(paramSQLartrans[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLartrans[20].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLartrans[21].Value);
                    case 22:
                        return paramSQLartrans[22].Value.ToString().TrimEnd();
                    case 23:
                        return paramSQLartrans[23].Value.ToString().TrimEnd();
                    case 24:
                        return Convert.ToDateTime(paramSQLartrans[24].Value);
                    case 25:
                        return paramSQLartrans[25].Value.ToString().TrimEnd();
                    case 26:
                        return paramSQLartrans[26].Value.ToString().TrimEnd();
                    case 27:
                        return paramSQLartrans[27].Value.ToString().TrimEnd();
                    case 28:
                        return paramSQLartrans[28].Value.ToString().TrimEnd();
                    case 29:
                        return paramSQLartrans[29].Value.ToString().TrimEnd();
                    case 30:
                        return Convert.ToDecimal(paramSQLartrans[30].Value);
                    case 31:
                        return paramSQLartrans[31].Value.ToString().TrimEnd();
                    case 32:
                        return paramSQLartrans[32].Value.ToString().TrimEnd();
                    case 33:
                        return paramSQLartrans[33].Value.ToString().TrimEnd();
                    case 34:
                        return Convert.ToDecimal(paramSQLartrans[34].Value);
                    case 35:
                        return paramSQLartrans[35].Value.ToString().TrimEnd();
                    case 36:
                        return Convert.ToDecimal(paramSQLartrans[36].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLartrans[37].Value);
                    case 38:
                        return Convert.ToDateTime(paramSQLartrans[38].Value);
                    case 39:
                        return Convert.ToDecimal(paramSQLartrans[39].Value);
                    case 40:
                        return paramSQLartrans[40].Value.ToString().TrimEnd();
                    case 41:
                        return paramSQLartrans[41].Value.ToString().TrimEnd();
                    case 42:
                        return paramSQLartrans[42].Value.ToString().TrimEnd();
                    case 43:
                        return Convert.ToDecimal(paramSQLartrans[43].Value);
                    case 44:
                        return Convert.ToDecimal(paramSQLartrans[44].Value);
                    case 45:
                        return Convert.ToDecimal(paramSQLartrans[45].Value);
                    case 46:
                        return Convert.ToDateTime(paramSQLartrans[46].Value);
                    case 47:
                        return paramSQLartrans[47].Value.ToString().TrimEnd();
                    case 48:
                        return Convert.ToDateTime(paramSQLartrans[48].Value);
                    case 49:
                        return Convert.ToDateTime(paramSQLartrans[49].Value);
                    case 50:
                        return Convert.ToDecimal(paramSQLartrans[50].Value);
                    case 51:
                        return paramSQLartrans[51].Value.ToString().TrimEnd();
                    case 52:
                        return Convert.ToDecimal(paramSQLartrans[52].Value);
                    case 53:
                        return paramSQLartrans[53].Value.ToString().TrimEnd();
                    case 54:
                        return Convert.ToDecimal(paramSQLartrans[54].Value);
                    case 55:
                        return paramSQLartrans[55].Value.ToString().TrimEnd();
                    case 56:
                        return Convert.ToDecimal(paramSQLartrans[56].Value);
                    case 57:
                        return Convert.ToDecimal(paramSQLartrans[57].Value);
                    case 58:
                        return Convert.ToDecimal(paramSQLartrans[58].Value);
                    case 59:
                        return paramSQLartrans[59].Value.ToString().TrimEnd();
                    case 60:
                        return Convert.ToDecimal(paramSQLartrans[60].Value);
                    case 61:
                        return Convert.ToDecimal(paramSQLartrans[61].Value);
                    case 62:
                        return Convert.ToDecimal(paramSQLartrans[62].Value);
                    case 63:
                        return Convert.ToDecimal(paramSQLartrans[63].Value);
                    case 64:
                        return Convert.ToDecimal(paramSQLartrans[64].Value);
                    case 65:
                        return Convert.ToDecimal(paramSQLartrans[65].Value);
                    case 66:
                        return Convert.ToDecimal(paramSQLartrans[66].Value);
                    case 67:
                        return Convert.ToDecimal(paramSQLartrans[67].Value);
                    case 68:
                        return Convert.ToDecimal(paramSQLartrans[68].Value);
                    case 69:
                        return Convert.ToDecimal(paramSQLartrans[69].Value);
                    case 70:
                        return Convert.ToDecimal(paramSQLartrans[70].Value);
                    case 71:
                        return Convert.ToDecimal(paramSQLartrans[71].Value);
                    case 72:
                        return Convert.ToDecimal(paramSQLartrans[72].Value);
                    case 73:
                        return Convert.ToDecimal(paramSQLartrans[73].Value);
                    case 74:
                        return Convert.ToDecimal(paramSQLartrans[74].Value);
                    case 75:
                        return Convert.ToDecimal(paramSQLartrans[75].Value);
                    case 76:
                        return Convert.ToDecimal(paramSQLartrans[76].Value);
                    case 77:
                        return Convert.ToDecimal(paramSQLartrans[77].Value);
                    case 78:
                        return Convert.ToDecimal(paramSQLartrans[78].Value);
                    case 79:
                        return Convert.ToDecimal(paramSQLartrans[79].Value);
                    case 80:
                        return Convert.ToDecimal(paramSQLartrans[80].Value);
                    case 81:
                        return Convert.ToDecimal(paramSQLartrans[81].Value);
                    case 82:
                        return Convert.ToDecimal(paramSQLartrans[82].Value);
                    case 83:
                        return Convert.ToDecimal(paramSQLartrans[83].Value);
                    case 84:
                        return Convert.ToDecimal(paramSQLartrans[84].Value);
                    case 85:
                        return paramSQLartrans[85].Value.ToString().TrimEnd();
                    case 86:
                        return paramSQLartrans[86].Value.ToString().TrimEnd();
                    case 87:
                        return paramSQLartrans[87].Value.ToString().TrimEnd();
                    case 88:
                        return paramSQLartrans[88].Value.ToString().TrimEnd();
                    case 89:
                        return paramSQLartrans[89].Value.ToString().TrimEnd();
                    case 90:
                        return paramSQLartrans[90].Value.ToString().TrimEnd();
                    case 91:
                        return paramSQLartrans[91].Value.ToString().TrimEnd();
                    case 92:
                        return Convert.ToDecimal(paramSQLartrans[92].Value);
                    case 93:
                        return paramSQLartrans[93].Value.ToString().TrimEnd();
                    case 94:
                        return Convert.ToDecimal(paramSQLartrans[94].Value);
                    case 95:
                        return paramSQLartrans[95].Value.ToString().TrimEnd();
                    case 96:
                        return Convert.ToDecimal(paramSQLartrans[96].Value);
                    case 97:
                        return Convert.ToDecimal(paramSQLartrans[97].Value);
                    case 98:
                        return Convert.ToDecimal(paramSQLartrans[98].Value);
                    case 99:
                        return paramSQLartrans[99].Value.ToString().TrimEnd();
                    case 100:
                        return Convert.ToDecimal(paramSQLartrans[100].Value);
                    case 101:
                        return Convert.ToDecimal(paramSQLartrans[101].Value);
                    case 102:
                        return Convert.ToDecimal(paramSQLartrans[102].Value);
                    case 103:
                        return Convert.ToDecimal(paramSQLartrans[103].Value);
                    case 104:
                        return paramSQLartrans[104].Value.ToString().TrimEnd();
                    case 105:
                        return paramSQLartrans[105].Value.ToString().TrimEnd();
                    case 106:
                        return paramSQLartrans[106].Value.ToString().TrimEnd();
                    case 107:
                        return paramSQLartrans[107].Value.ToString().TrimEnd();
                    case 108:
                        return paramSQLartrans[108].Value.ToString().TrimEnd();
                    case 109:
                        return Convert.ToDateTime(paramSQLartrans[109].Value);
                    case 110:
                        return Convert.ToDateTime(paramSQLartrans[110].Value);
                    case 111:
                        return Convert.ToDecimal(paramSQLartrans[111].Value);
                    case 112:
                        return paramSQLartrans[112].Value.ToString().TrimEnd();
                    case 113:
                        return Convert.ToDecimal(paramSQLartrans[113].Value);
                    case 114:
                        return Convert.ToDecimal(paramSQLartrans[114].Value);
                    case 115:
                        return Convert.ToDecimal(paramSQLartrans[115].Value);
                    case 116:
                        return Convert.ToDecimal(paramSQLartrans[116].Value);
                    case 117:
                        return paramSQLartrans[117].Value.ToString().TrimEnd();
                    case 118:
                        return paramSQLartrans[118].Value.ToString().TrimEnd();
                    case 119:
                        return Convert.ToDecimal(paramSQLartrans[119].Value);
                    case 120:
                        return paramSQLartrans[120].Value.ToString().TrimEnd();
                    case 121:
                        return paramSQLartrans[121].Value.ToString().TrimEnd();
                    case 122:
                        return paramSQLartrans[122].Value.ToString().TrimEnd();
                    case 123:
                        // Case 123 is one of the four Int cases after slot 0, along with 127, 128
                        // and 132.
                        return Convert.ToInt32(paramSQLartrans[123].Value);
                    case 124:
                        return Convert.ToDecimal(paramSQLartrans[124].Value);
                    case 125:
                        return Convert.ToDecimal(paramSQLartrans[125].Value);
                    case 126:
                        return Convert.ToDateTime(paramSQLartrans[126].Value);
                    case 127:
                        return Convert.ToInt32(paramSQLartrans[127].Value);
                    case 128:
                        return Convert.ToInt32(paramSQLartrans[128].Value);
                    case 129:
                        return Convert.ToDecimal(paramSQLartrans[129].Value);
                    case 130:
                        return Convert.ToDecimal(paramSQLartrans[130].Value);
                    case 131:
                        return paramSQLartrans[131].Value.ToString().TrimEnd();
                    case 132:
                        return Convert.ToInt32(paramSQLartrans[132].Value);
                    case 133:
                        return paramSQLartrans[133].Value.ToString().TrimEnd();
                    case 134:
                        return Convert.ToDecimal(paramSQLartrans[134].Value);
                    case 135:
                        return Convert.ToDecimal(paramSQLartrans[135].Value);
                    case 136:
                        return Convert.ToDecimal(paramSQLartrans[136].Value);
                    case 137:
                        return Convert.ToDecimal(paramSQLartrans[137].Value);
                    case 138:
                        return Convert.ToDecimal(paramSQLartrans[138].Value);
                    case 139:
                        return Convert.ToDecimal(paramSQLartrans[139].Value);
                    case 140:
                        return Convert.ToDecimal(paramSQLartrans[140].Value);
                    case 141:
                        return Convert.ToDateTime(paramSQLartrans[141].Value);
                    case 142:
                        return paramSQLartrans[142].Value.ToString().TrimEnd();
                   	// An index outside 0 to 142 returns string.Empty instead of throwing, so
                   	// this[-1] and this[200] both give "". Callers cannot tell that apart from an
                   	// empty VarChar column.
                   	default:
			            return string.Empty;
	                }
	        }
	        // The setter stores the value as passed, boxed and unconverted, except in date slots.
	        // For example, this[20] = "5" stores the string "5", and PERIOD_RAISED then reads 5m
	        // through Convert.ToDecimal. An index outside 0 to 142 matches no case and is silently
	        // ignored.
	        set
	        {
	            switch(index)
	                {
                    case 0:
                        // There is no type check here: any object lands in the slot, and a wrong
                        // type shows up only when a getter tries to convert it.
                        this.paramSQLartrans[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLartrans[1].Value = value;
                        break;
                     case 2:
                        this.paramSQLartrans[2].Value = value;
                        break;
                     case 3:
                        this.paramSQLartrans[3].Value = value;
                        break;
                     case 4:
                        this.paramSQLartrans[4].Value = value;
                        break;
                     case 5:
                        this.paramSQLartrans[5].Value = value;
                        break;
                     case 6:
                        this.paramSQLartrans[6].Value = value;
                        break;
                     case 7:
                        this.paramSQLartrans[7].Value = value;
                        break;
                     case 8:
                        this.paramSQLartrans[8].Value = value;
                        break;
                     case 9:
                        this.paramSQLartrans[9].Value = value;
                        break;
                     case 10:
                        this.paramSQLartrans[10].Value = value;
                        break;
                     case 11:
                        this.paramSQLartrans[11].Value = value;
                        break;
                     case 12:
                        this.paramSQLartrans[12].Value = value;
                        break;
                     case 13:
                        this.paramSQLartrans[13].Value = value;
                        break;
                     case 14:
                        this.paramSQLartrans[14].Value = value;
                        break;
                     case 15:
                        this.paramSQLartrans[15].Value = value;
                        break;
                     case 16:
                        this.paramSQLartrans[16].Value = value;
                        break;
                     case 17:
                        this.paramSQLartrans[17].Value = value;
                        break;
                     case 18:
                        this.paramSQLartrans[18].Value = value;
                        break;
                    case 19:
                        // Convert.ToDateTime is applied to the object. A null converts to
                        // DateTime.MinValue and is floored to _sqlMinDate. A string is parsed with
                        // the current culture, and if the parsed date is later than the floor, the
                        // original string is stored, not the parsed DateTime. An unparseable
                        // string throws FormatException, and an int throws InvalidCastException.
                        this.paramSQLartrans[19].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 20:
                        this.paramSQLartrans[20].Value = value;
                        break;
                    case 21:
                        this.paramSQLartrans[21].Value = value;
                        break;
                    case 22:
                        this.paramSQLartrans[22].Value = value;
                        break;
                    case 23:
                        this.paramSQLartrans[23].Value = value;
                        break;
                    case 24:
                        // Case 24, DATE_PAID, applies the same floor as the property setter.
                        this.paramSQLartrans[24].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 25:
                        this.paramSQLartrans[25].Value = value;
                        break;
                    case 26:
                        this.paramSQLartrans[26].Value = value;
                        break;
                    case 27:
                        this.paramSQLartrans[27].Value = value;
                        break;
                    case 28:
                        this.paramSQLartrans[28].Value = value;
                        break;
                    case 29:
                        this.paramSQLartrans[29].Value = value;
                        break;
                    case 30:
                        this.paramSQLartrans[30].Value = value;
                        break;
                    case 31:
                        this.paramSQLartrans[31].Value = value;
                        break;
                    case 32:
                        this.paramSQLartrans[32].Value = value;
                        break;
                    case 33:
                        this.paramSQLartrans[33].Value = value;
                        break;
                    case 34:
                        this.paramSQLartrans[34].Value = value;
                        break;
                    case 35:
                        this.paramSQLartrans[35].Value = value;
                        break;
                    case 36:
                        this.paramSQLartrans[36].Value = value;
                        break;
                    case 37:
                        this.paramSQLartrans[37].Value = value;
                        break;
                    case 38:
                        // Case 38, REVAL_DATE; the same object rules apply as in case 19.
                        this.paramSQLartrans[38].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 39:
                        this.paramSQLartrans[39].Value = value;
                        break;
                    case 40:
                        this.paramSQLartrans[40].Value = value;
                        break;
                    case 41:
                        this.paramSQLartrans[41].Value = value;
                        break;
                    case 42:
                        this.paramSQLartrans[42].Value = value;
                        break;
                    case 43:
                        this.paramSQLartrans[43].Value = value;
                        break;
                    case 44:
                        this.paramSQLartrans[44].Value = value;
                        break;
                    case 45:
                        this.paramSQLartrans[45].Value = value;
                        break;
                    case 46:
                        // Case 46 floors like DEFER_ACTIVATED's setter.
                        this.paramSQLartrans[46].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 47:
                        this.paramSQLartrans[47].Value = value;
                        break;
                    case 48:
                        // Cases 48 and 49 each apply the floor separately to their own slot.
                        this.paramSQLartrans[48].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 49:
                        this.paramSQLartrans[49].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 50:
                        this.paramSQLartrans[50].Value = value;
                        break;
                    case 51:
                        this.paramSQLartrans[51].Value = value;
                        break;
                    case 52:
                        this.paramSQLartrans[52].Value = value;
                        break;
                    case 53:
                        this.paramSQLartrans[53].Value = value;
                        break;
                    case 54:
                        this.paramSQLartrans[54].Value = value;
                        break;
                    case 55:
                        this.paramSQLartrans[55].Value = value;
                        break;
                    case 56:
                        this.paramSQLartrans[56].Value = value;
                        break;
                    case 57:
                        this.paramSQLartrans[57].Value = value;
                        break;
                    case 58:
                        this.paramSQLartrans[58].Value = value;
                        break;
                    case 59:
                        this.paramSQLartrans[59].Value = value;
                        break;
                    case 60:
                        this.paramSQLartrans[60].Value = value;
                        break;
                    case 61:
                        this.paramSQLartrans[61].Value = value;
                        break;
                    case 62:
                        this.paramSQLartrans[62].Value = value;
                        break;
                    case 63:
                        this.paramSQLartrans[63].Value = value;
                        break;
                    case 64:
                        this.paramSQLartrans[64].Value = value;
                        break;
                    case 65:
                        this.paramSQLartrans[65].Value = value;
                        break;
                    case 66:
                        this.paramSQLartrans[66].Value = value;
                        break;
                    case 67:
                        this.paramSQLartrans[67].Value = value;
                        break;
                    case 68:
                        this.paramSQLartrans[68].Value = value;
                        break;
                    case 69:
                        this.paramSQLartrans[69].Value = value;
                        break;
                    case 70:
                        this.paramSQLartrans[70].Value = value;
                        break;
                    case 71:
                        this.paramSQLartrans[71].Value = value;
                        break;
                    case 72:
                        this.paramSQLartrans[72].Value = value;
                        break;
                    case 73:
                        this.paramSQLartrans[73].Value = value;
                        break;
                    case 74:
                        this.paramSQLartrans[74].Value = value;
                        break;
                    case 75:
                        this.paramSQLartrans[75].Value = value;
                        break;
                    case 76:
                        this.paramSQLartrans[76].Value = value;
                        break;
                    case 77:
                        this.paramSQLartrans[77].Value = value;
                        break;
                    case 78:
                        this.paramSQLartrans[78].Value = value;
                        break;
                    case 79:
                        this.paramSQLartrans[79].Value = value;
                        break;
                    case 80:
                        this.paramSQLartrans[80].Value = value;
                        break;
                    case 81:
                        this.paramSQLartrans[81].Value = value;
                        break;
                    case 82:
                        this.paramSQLartrans[82].Value = value;
                        break;
                    case 83:
                        this.paramSQLartrans[83].Value = value;
                        break;
                    case 84:
                        this.paramSQLartrans[84].Value = value;
                        break;
                    case 85:
                        this.paramSQLartrans[85].Value = value;
                        break;
                    case 86:
                        this.paramSQLartrans[86].Value = value;
                        break;
                    case 87:
                        this.paramSQLartrans[87].Value = value;
                        break;
                    case 88:
                        this.paramSQLartrans[88].Value = value;
                        break;
                    case 89:
                        this.paramSQLartrans[89].Value = value;
                        break;
                    case 90:
                        this.paramSQLartrans[90].Value = value;
                        break;
                    case 91:
                        this.paramSQLartrans[91].Value = value;
                        break;
                    case 92:
                        this.paramSQLartrans[92].Value = value;
                        break;
                    case 93:
                        this.paramSQLartrans[93].Value = value;
                        break;
                    case 94:
                        this.paramSQLartrans[94].Value = value;
                        break;
                    case 95:
                        this.paramSQLartrans[95].Value = value;
                        break;
                    case 96:
                        this.paramSQLartrans[96].Value = value;
                        break;
                    case 97:
                        this.paramSQLartrans[97].Value = value;
                        break;
                    case 98:
                        this.paramSQLartrans[98].Value = value;
                        break;
                    case 99:
                        this.paramSQLartrans[99].Value = value;
                        break;
                    case 100:
                        this.paramSQLartrans[100].Value = value;
                        break;
                    case 101:
                        this.paramSQLartrans[101].Value = value;
                        break;
                    case 102:
                        this.paramSQLartrans[102].Value = value;
                        break;
                    case 103:
                        this.paramSQLartrans[103].Value = value;
                        break;
                    case 104:
                        this.paramSQLartrans[104].Value = value;
                        break;
                    case 105:
                        this.paramSQLartrans[105].Value = value;
                        break;
                    case 106:
                        this.paramSQLartrans[106].Value = value;
                        break;
                    case 107:
                        this.paramSQLartrans[107].Value = value;
                        break;
                    case 108:
                        this.paramSQLartrans[108].Value = value;
                        break;
                    case 109:
                        // Case 109 floors like LAST_RELEASED's setter.
                        this.paramSQLartrans[109].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 110:
                        // Case 110 floors like LAST_MODIFIED's setter.
                        this.paramSQLartrans[110].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 111:
                        this.paramSQLartrans[111].Value = value;
                        break;
                    case 112:
                        this.paramSQLartrans[112].Value = value;
                        break;
                    case 113:
                        this.paramSQLartrans[113].Value = value;
                        break;
                    case 114:
                        this.paramSQLartrans[114].Value = value;
                        break;
                    case 115:
                        this.paramSQLartrans[115].Value = value;
                        break;
                    case 116:
                        this.paramSQLartrans[116].Value = value;
                        break;
                    case 117:
                        this.paramSQLartrans[117].Value = value;
                        break;
                    case 118:
                        this.paramSQLartrans[118].Value = value;
                        break;
                    case 119:
                        this.paramSQLartrans[119].Value = value;
                        break;
                    case 120:
                        this.paramSQLartrans[120].Value = value;
                        break;
                    case 121:
                        this.paramSQLartrans[121].Value = value;
                        break;
                    case 122:
                        this.paramSQLartrans[122].Value = value;
                        break;
                    case 123:
                        this.paramSQLartrans[123].Value = value;
                        break;
                    case 124:
                        this.paramSQLartrans[124].Value = value;
                        break;
                    case 125:
                        this.paramSQLartrans[125].Value = value;
                        break;
                    case 126:
                        // Case 126 floors like ACT_DEL_DATE's setter.
                        this.paramSQLartrans[126].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 127:
                        this.paramSQLartrans[127].Value = value;
                        break;
                    case 128:
                        this.paramSQLartrans[128].Value = value;
                        break;
                    case 129:
                        this.paramSQLartrans[129].Value = value;
                        break;
                    case 130:
                        this.paramSQLartrans[130].Value = value;
                        break;
                    case 131:
                        this.paramSQLartrans[131].Value = value;
                        break;
                    case 132:
                        this.paramSQLartrans[132].Value = value;
                        break;
                    case 133:
                        this.paramSQLartrans[133].Value = value;
                        break;
                    case 134:
                        this.paramSQLartrans[134].Value = value;
                        break;
                    case 135:
                        this.paramSQLartrans[135].Value = value;
                        break;
                    case 136:
                        this.paramSQLartrans[136].Value = value;
                        break;
                    case 137:
                        this.paramSQLartrans[137].Value = value;
                        break;
                    case 138:
                        this.paramSQLartrans[138].Value = value;
                        break;
                    case 139:
                        this.paramSQLartrans[139].Value = value;
                        break;
                    case 140:
                        this.paramSQLartrans[140].Value = value;
                        break;
                    case 141:
                        // Case 141 is the last date case, flooring like SPARE_DATE_1's setter.
                        this.paramSQLartrans[141].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 142:
                        // Case 142 is the last slot; any larger index falls through the switch
                        // with no effect.
                        this.paramSQLartrans[142].Value = value;
                        break;
	                }
	        }
	    }
    }
}
