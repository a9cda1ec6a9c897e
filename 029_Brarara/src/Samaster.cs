/*
 * Wraps one database table as a single-row buffer of 228 SqlParameter objects, one per column,
 * which every read, write and property access goes through. Callers build it on a shared
 * SqlInterface and call Open to get a table handle. They then use Find to load a row into the
 * parameters, the typed properties or the integer indexer to read and change values, and Save or
 * Delete to pass the buffer back. The internal flags _found and _status record whether the last
 * lookup or write succeeded, and Reread and Found depend on them. Two computed columns exist only
 * at the property level and shift the indexer's numbering by two against the parameter array: one
 * joins WAREHOUSE and CODE, and one covers the first 30 characters of DESCRIPTION.
 */
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable members for one table by handing every database action to
    /// SqlInterface, together with the shared parameter array and the table number from Open.
    /// Column values are never copied into separate fields. Each typed property and each indexer
    /// case reads or writes a SqlParameter.Value directly. Whatever SqlInterface places in the
    /// array is therefore at once what the properties return, and whatever a caller assigns is what
    /// the next Save or Delete passes on.
    /// </summary>
    public class Samaster : AbstractTable {
        /// <summary>
        /// Gateway stored by the constructor. Open, Find, Save, Delete, Reread, Unlock, ZeroFile
        /// and the full FileDef all call through it, and Contains and Ordinal read its
        /// NexusFieldNames member. It must therefore be assigned before any of those methods runs,
        /// which the constructor does as its first step.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close, and changed by no other method in this class. The
        /// database methods do not consult it. Calling Find or Save before Open therefore reaches
        /// SqlInterface with whatever _tableNumber holds, which is 0 until Open has run.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last lookup or write reported by Find, Save or Reread, and Found
        /// returns it. Clear, Close, Delete and ZeroFile all reset it to false. After Close or
        /// Delete, Found reports false while the parameters still hold the old row's values,
        /// because neither of those two methods clears them.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Tracks whether the buffer matches a row that SqlInterface last reported success for.
        /// Find, Save and Reread copy _found into it, and Open and the reset methods set it to
        /// false. Reread uses it as the guard that decides whether a database reread is attempted
        /// at all.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It is passed to every table-specific
        /// SqlInterface call and to the Contains and Ordinal lookups. It keeps its default of 0
        /// until Open runs, and Close does not reset it, so a closed object still carries the last
        /// handle it was given.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by the three-argument FileStat. No method in this class assigns it, so unless
        /// other code in the assembly sets this internal field, the reported mode is 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Status code reported through FileStat. Open and ZeroFile set it to 1, a successful Find
        /// sets 3, and Close sets 0. A failed Find, and any Save, Delete or Reread, leaves it as it
        /// was, so it records the furthest point reached rather than the latest result.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The array length must equal the number of columns set up in the constructor, 0 through
        /// 227. Contains and Ordinal add the overlap count to this length, so adding or removing a
        /// column means changing this size, the constructor, Clear, a property and both indexer
        /// switches together.
        /// </summary>
        internal SqlParameter[] paramSQLsamaster = new SqlParameter[228];
        /// <summary>
        /// Empty-date marker that Clear writes into all 24 DateTime parameters. A new or cleared
        /// buffer therefore reads back this date from every date property, rather than
        /// DateTime.MinValue or _sqlMinDate.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound used by every DateTime setter and every date case of the indexer setter. It
        /// equals the smallest value the SqlDbType.DateTime type accepts. Assigning
        /// DateTime.MinValue, or any date up to and including this one, stores this value instead.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name that FileStat reports and CreateDataTable receives. It is the same string that Open
        /// passes as a literal to SqlOpenTable.
        /// </summary>
        internal string _fileName = "samaster";
        /// <summary>
        /// Lists the two indexer positions, 3 and 5, whose values are computed from other columns
        /// (WH_AND_STKCODE and DESC_OVLP) rather than read from a parameter of their own. Contains
        /// and Ordinal read only its length. They add those 2 to the 228 parameters to get the 230
        /// positions they search.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]{3, 5};
        /// <summary>
        /// Stores the shared SqlInterface and creates one SqlParameter per column in a fixed slot
        /// order. Array slot n must hold the column that Clear initialises at slot n and that the
        /// properties and indexer cases read at slot n. Only VarChar parameters get a size; the
        /// Int, Decimal and DateTime parameters are created with no size, precision or scale. The
        /// ref modifier gives access to the caller's variable, but the constructor only reads it.
        /// </summary>
        public Samaster(ref SqlInterface SQLInt) {
            this.SqlInterface = SQLInt;
            // Slot 0 is the only Int parameter. RECNUM's getter converts it with Convert.ToInt32,
            // and the indexer maps position 0 to this slot with no offset.
            paramSQLsamaster[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The size of 5 matches the 5-character slice that WH_AND_STKCODE takes for WAREHOUSE.
            // Changing one without the other moves where the CODE part starts in the combined
            // value.
            paramSQLsamaster[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            // CODE's 25 characters are the second slice of WH_AND_STKCODE, taken from offsets 5 to
            // 29 of the combined 30-character text.
            paramSQLsamaster[2] = new SqlParameter("@CODE", SqlDbType.VarChar, 25);
            // DESCRIPTION holds 60 characters. DESC_OVLP reads and writes only the first 30, which
            // is why its setter pads this column to 60 before splicing.
            paramSQLsamaster[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            // Single-character VarChar columns like this one are read through string getters that
            // trim trailing spaces. A stored single space therefore reads back as an empty string.
            paramSQLsamaster[4] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLsamaster[5] = new SqlParameter("@ASSEMBLY", SqlDbType.VarChar, 1);
            paramSQLsamaster[6] = new SqlParameter("@SERIAL_GROUPING", SqlDbType.VarChar, 1);
            paramSQLsamaster[7] = new SqlParameter("@ALLOC_METHOD", SqlDbType.VarChar, 1);
            // DIMENSIONS is the first Decimal column. Like all of them, Clear resets it to a boxed
            // int 0 and its getter reads it through Convert.ToDecimal.
            paramSQLsamaster[8] = new SqlParameter("@DIMENSIONS", SqlDbType.Decimal);
            paramSQLsamaster[9] = new SqlParameter("@PROD_GROUP", SqlDbType.VarChar, 5);
            paramSQLsamaster[10] = new SqlParameter("@PROD_CLASS", SqlDbType.VarChar, 5);
            paramSQLsamaster[11] = new SqlParameter("@FREIGHT_TYPE", SqlDbType.VarChar, 1);
            paramSQLsamaster[12] = new SqlParameter("@FREIGHT_VALUE", SqlDbType.Decimal);
            paramSQLsamaster[13] = new SqlParameter("@SUBSTITUTE", SqlDbType.VarChar, 25);
            paramSQLsamaster[14] = new SqlParameter("@ALT_STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsamaster[15] = new SqlParameter("@BAR_CODE", SqlDbType.VarChar, 20);
            paramSQLsamaster[16] = new SqlParameter("@TUN", SqlDbType.VarChar, 15);
            paramSQLsamaster[17] = new SqlParameter("@EAN_TUN_PRIM", SqlDbType.VarChar, 1);
            paramSQLsamaster[18] = new SqlParameter("@ALT_UNITS_YN", SqlDbType.VarChar, 1);
            paramSQLsamaster[19] = new SqlParameter("@UNITS", SqlDbType.VarChar, 5);
            paramSQLsamaster[20] = new SqlParameter("@ALT_UNITS", SqlDbType.VarChar, 5);
            paramSQLsamaster[21] = new SqlParameter("@DEFAULT_UNIT", SqlDbType.VarChar, 1);
            paramSQLsamaster[22] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
            paramSQLsamaster[23] = new SqlParameter("@CONV_FORMULA", SqlDbType.VarChar, 20);
            paramSQLsamaster[24] = new SqlParameter("@RND_MAIN_ALT", SqlDbType.VarChar, 1);
            paramSQLsamaster[25] = new SqlParameter("@RND_ALT_MAIN", SqlDbType.VarChar, 1);
            paramSQLsamaster[26] = new SqlParameter("@PURCHASE_VOLUME", SqlDbType.Decimal);
            paramSQLsamaster[27] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
            paramSQLsamaster[28] = new SqlParameter("@ALT_DEC_PLACES", SqlDbType.Decimal);
            paramSQLsamaster[29] = new SqlParameter("@STATUS", SqlDbType.VarChar, 5);
            paramSQLsamaster[30] = new SqlParameter("@QTY_VIA_EXT", SqlDbType.VarChar, 1);
            paramSQLsamaster[31] = new SqlParameter("@PROFILE_UPD", SqlDbType.VarChar, 1);
            paramSQLsamaster[32] = new SqlParameter("@PERM_PROMO", SqlDbType.VarChar, 1);
            paramSQLsamaster[33] = new SqlParameter("@PROMO_STRT_DATE", SqlDbType.DateTime);
            paramSQLsamaster[34] = new SqlParameter("@PROMO_DAYS", SqlDbType.Decimal);
            paramSQLsamaster[35] = new SqlParameter("@BRAND", SqlDbType.VarChar, 5);
            paramSQLsamaster[36] = new SqlParameter("@CUST_CAT1", SqlDbType.VarChar, 5);
            paramSQLsamaster[37] = new SqlParameter("@CUST_CAT2", SqlDbType.VarChar, 5);
            paramSQLsamaster[38] = new SqlParameter("@CUST_CAT3", SqlDbType.VarChar, 5);
            paramSQLsamaster[39] = new SqlParameter("@CUST_CAT4", SqlDbType.VarChar, 5);
            paramSQLsamaster[40] = new SqlParameter("@CUST_CAT5", SqlDbType.VarChar, 5);
            paramSQLsamaster[41] = new SqlParameter("@PREF_SUPPLIER", SqlDbType.VarChar, 10);
            paramSQLsamaster[42] = new SqlParameter("@LOCATION", SqlDbType.VarChar, 15);
            paramSQLsamaster[43] = new SqlParameter("@WEIGHT", SqlDbType.Decimal);
            paramSQLsamaster[44] = new SqlParameter("@VOLUME", SqlDbType.Decimal);
            paramSQLsamaster[45] = new SqlParameter("@BOX_QTY", SqlDbType.Decimal);
            paramSQLsamaster[46] = new SqlParameter("@BOX_DISCOUNT", SqlDbType.Decimal);
            paramSQLsamaster[47] = new SqlParameter("@WGHT_SENSITIVE", SqlDbType.VarChar, 1);
            paramSQLsamaster[48] = new SqlParameter("@COSTING_UNIT", SqlDbType.Decimal);
            paramSQLsamaster[49] = new SqlParameter("@PRICING_UNIT", SqlDbType.Decimal);
            paramSQLsamaster[50] = new SqlParameter("@LEAD_TIME", SqlDbType.Decimal);
            paramSQLsamaster[51] = new SqlParameter("@LATEST_DELIVERY", SqlDbType.DateTime);
            paramSQLsamaster[52] = new SqlParameter("@STOCK_COVER", SqlDbType.Decimal);
            paramSQLsamaster[53] = new SqlParameter("@REORDER_POINT", SqlDbType.Decimal);
            paramSQLsamaster[54] = new SqlParameter("@REORDER_MIN", SqlDbType.Decimal);
            paramSQLsamaster[55] = new SqlParameter("@REORDER_MAX", SqlDbType.Decimal);
            paramSQLsamaster[56] = new SqlParameter("@REORDER_MULT", SqlDbType.Decimal);
            paramSQLsamaster[57] = new SqlParameter("@PROD_POINT", SqlDbType.Decimal);
            paramSQLsamaster[58] = new SqlParameter("@PROD_MIN", SqlDbType.Decimal);
            paramSQLsamaster[59] = new SqlParameter("@PROD_MAX", SqlDbType.Decimal);
            paramSQLsamaster[60] = new SqlParameter("@PROD_MULT", SqlDbType.Decimal);
            paramSQLsamaster[61] = new SqlParameter("@BUILD_TIME", SqlDbType.Decimal);
            paramSQLsamaster[62] = new SqlParameter("@BUILD_ITEMS", SqlDbType.Decimal);
            paramSQLsamaster[63] = new SqlParameter("@BUILD_STD_QTY", SqlDbType.Decimal);
            paramSQLsamaster[64] = new SqlParameter("@BUILD_SPEC", SqlDbType.VarChar, 20);
            paramSQLsamaster[65] = new SqlParameter("@EST_ANNUAL_USE", SqlDbType.Decimal);
            paramSQLsamaster[66] = new SqlParameter("@SALES_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[67] = new SqlParameter("@COST_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[68] = new SqlParameter("@STOCK_REC_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[69] = new SqlParameter("@STD_PR_VAR_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[70] = new SqlParameter("@WH_TFER_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[71] = new SqlParameter("@WH_TFER_OH_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[72] = new SqlParameter("@NON_SA_ASS_DISS", SqlDbType.VarChar, 10);
            paramSQLsamaster[73] = new SqlParameter("@USER_CATEGORY_1", SqlDbType.VarChar, 5);
            paramSQLsamaster[74] = new SqlParameter("@USER_CATEGORY_2", SqlDbType.VarChar, 5);
            paramSQLsamaster[75] = new SqlParameter("@USER_CATEGORY_3", SqlDbType.VarChar, 5);
            paramSQLsamaster[76] = new SqlParameter("@USER_CATEGORY_4", SqlDbType.VarChar, 5);
            paramSQLsamaster[77] = new SqlParameter("@USER_CATEGORY_5", SqlDbType.VarChar, 5);
            paramSQLsamaster[78] = new SqlParameter("@USER_CATEGORY_6", SqlDbType.VarChar, 5);
            paramSQLsamaster[79] = new SqlParameter("@OPENING_STOCK", SqlDbType.Decimal);
            paramSQLsamaster[80] = new SqlParameter("@OP_DAMAGED", SqlDbType.Decimal);
            // PRICE1 to PRICE15 take slots 110 to 124, so PRICEn is slot 109 + n. The matching
            // PREV_PRICEn is slot 160 + n and PRICEn_CHANGE is slot 177 + n. For PRICE7 that gives
            // slots 116, 167 and 184, which the indexer reaches at positions 118, 169 and 186.
            paramSQLsamaster[81] = new SqlParameter("@OP_HELD", SqlDbType.Decimal);
            paramSQLsamaster[82] = new SqlParameter("@OPENING_DATE", SqlDbType.DateTime);
            paramSQLsamaster[83] = new SqlParameter("@STANDARD_COST", SqlDbType.Decimal);
            paramSQLsamaster[84] = new SqlParameter("@AVERAGE_COST", SqlDbType.Decimal);
            paramSQLsamaster[85] = new SqlParameter("@LAST_COST", SqlDbType.Decimal);
            paramSQLsamaster[86] = new SqlParameter("@TENDER_COST", SqlDbType.Decimal);
            paramSQLsamaster[87] = new SqlParameter("@UNASSIGNED_COST", SqlDbType.Decimal);
            paramSQLsamaster[88] = new SqlParameter("@LANDED_FACTOR", SqlDbType.Decimal);
            paramSQLsamaster[89] = new SqlParameter("@ON_HAND", SqlDbType.Decimal);
            paramSQLsamaster[90] = new SqlParameter("@AVAILABLE", SqlDbType.Decimal);
            paramSQLsamaster[91] = new SqlParameter("@BACK_ORDER", SqlDbType.Decimal);
            paramSQLsamaster[92] = new SqlParameter("@DAMAGED", SqlDbType.Decimal);
            paramSQLsamaster[93] = new SqlParameter("@ALLOCATED", SqlDbType.Decimal);
            paramSQLsamaster[94] = new SqlParameter("@FORWARD_QTY", SqlDbType.Decimal);
            paramSQLsamaster[95] = new SqlParameter("@HELD", SqlDbType.Decimal);
            // MARGIN01 to MARGIN15 take slots 125 to 139, so MARGINnn is slot 124 + n. The indexer
            // reaches MARGIN15 at position 141.
            paramSQLsamaster[96] = new SqlParameter("@LAY_BY", SqlDbType.Decimal);
            paramSQLsamaster[97] = new SqlParameter("@RETURNED", SqlDbType.Decimal);
            paramSQLsamaster[98] = new SqlParameter("@PURCHASE_ORDER", SqlDbType.Decimal);
            paramSQLsamaster[99] = new SqlParameter("@REC_NOT_INVOICE", SqlDbType.Decimal);
            paramSQLsamaster[100] = new SqlParameter("@WH_TRANSFER_IN", SqlDbType.Decimal);
            paramSQLsamaster[101] = new SqlParameter("@WH_TRANSFER_OUT", SqlDbType.Decimal);
            paramSQLsamaster[102] = new SqlParameter("@WH_TFER_ALLOC", SqlDbType.Decimal);
            paramSQLsamaster[103] = new SqlParameter("@WORK_ORDERS", SqlDbType.Decimal);
            paramSQLsamaster[104] = new SqlParameter("@IN_PRODUCTION", SqlDbType.Decimal);
            paramSQLsamaster[105] = new SqlParameter("@COMP_REQUIRED", SqlDbType.Decimal);
            paramSQLsamaster[106] = new SqlParameter("@COMP_ALLOCATED", SqlDbType.Decimal);
            paramSQLsamaster[107] = new SqlParameter("@COMP_IN_PROD", SqlDbType.Decimal);
            paramSQLsamaster[108] = new SqlParameter("@IN_TRANSIT_QTY", SqlDbType.Decimal);
            paramSQLsamaster[109] = new SqlParameter("@IN_TRANSIT_COST", SqlDbType.Decimal);
            paramSQLsamaster[110] = new SqlParameter("@PRICE1", SqlDbType.Decimal);
            paramSQLsamaster[111] = new SqlParameter("@PRICE2", SqlDbType.Decimal);
            paramSQLsamaster[112] = new SqlParameter("@PRICE3", SqlDbType.Decimal);
            paramSQLsamaster[113] = new SqlParameter("@PRICE4", SqlDbType.Decimal);
            paramSQLsamaster[114] = new SqlParameter("@PRICE5", SqlDbType.Decimal);
            paramSQLsamaster[115] = new SqlParameter("@PRICE6", SqlDbType.Decimal);
            paramSQLsamaster[116] = new SqlParameter("@PRICE7", SqlDbType.Decimal);
            paramSQLsamaster[117] = new SqlParameter("@PRICE8", SqlDbType.Decimal);
            paramSQLsamaster[118] = new SqlParameter("@PRICE9", SqlDbType.Decimal);
            paramSQLsamaster[119] = new SqlParameter("@PRICE10", SqlDbType.Decimal);
            paramSQLsamaster[120] = new SqlParameter("@PRICE11", SqlDbType.Decimal);
            paramSQLsamaster[121] = new SqlParameter("@PRICE12", SqlDbType.Decimal);
            paramSQLsamaster[122] = new SqlParameter("@PRICE13", SqlDbType.Decimal);
            paramSQLsamaster[123] = new SqlParameter("@PRICE14", SqlDbType.Decimal);
            paramSQLsamaster[124] = new SqlParameter("@PRICE15", SqlDbType.Decimal);
            paramSQLsamaster[125] = new SqlParameter("@MARGIN01", SqlDbType.Decimal);
            paramSQLsamaster[126] = new SqlParameter("@MARGIN02", SqlDbType.Decimal);
            paramSQLsamaster[127] = new SqlParameter("@MARGIN03", SqlDbType.Decimal);
            paramSQLsamaster[128] = new SqlParameter("@MARGIN04", SqlDbType.Decimal);
            paramSQLsamaster[129] = new SqlParameter("@MARGIN05", SqlDbType.Decimal);
            paramSQLsamaster[130] = new SqlParameter("@MARGIN06", SqlDbType.Decimal);
            paramSQLsamaster[131] = new SqlParameter("@MARGIN07", SqlDbType.Decimal);
            paramSQLsamaster[132] = new SqlParameter("@MARGIN08", SqlDbType.Decimal);
            paramSQLsamaster[133] = new SqlParameter("@MARGIN09", SqlDbType.Decimal);
            paramSQLsamaster[134] = new SqlParameter("@MARGIN10", SqlDbType.Decimal);
            paramSQLsamaster[135] = new SqlParameter("@MARGIN11", SqlDbType.Decimal);
            paramSQLsamaster[136] = new SqlParameter("@MARGIN12", SqlDbType.Decimal);
            paramSQLsamaster[137] = new SqlParameter("@MARGIN13", SqlDbType.Decimal);
            paramSQLsamaster[138] = new SqlParameter("@MARGIN14", SqlDbType.Decimal);
            paramSQLsamaster[139] = new SqlParameter("@MARGIN15", SqlDbType.Decimal);
            paramSQLsamaster[140] = new SqlParameter("@LAST_SOLD", SqlDbType.DateTime);
            paramSQLsamaster[141] = new SqlParameter("@MTD_RECEIPTS", SqlDbType.Decimal);
            paramSQLsamaster[142] = new SqlParameter("@MTD_QTY", SqlDbType.Decimal);
            paramSQLsamaster[143] = new SqlParameter("@MTD_VALUE", SqlDbType.Decimal);
            paramSQLsamaster[144] = new SqlParameter("@MTD_COST", SqlDbType.Decimal);
            paramSQLsamaster[145] = new SqlParameter("@MTD_COMP_QTY", SqlDbType.Decimal);
            paramSQLsamaster[146] = new SqlParameter("@MTD_REBATE", SqlDbType.Decimal);
            // Slots 176 to 192 form a run of 17 consecutive DateTime columns. Clear gives each of
            // them _baseDate, and the indexer setter checks positions 178 to 194 against
            // _sqlMinDate.
            paramSQLsamaster[147] = new SqlParameter("@YTD_QTY", SqlDbType.Decimal);
            paramSQLsamaster[148] = new SqlParameter("@YTD_VALUE", SqlDbType.Decimal);
            paramSQLsamaster[149] = new SqlParameter("@YTD_COST", SqlDbType.Decimal);
            paramSQLsamaster[150] = new SqlParameter("@YTD_COMP_QTY", SqlDbType.Decimal);
            paramSQLsamaster[151] = new SqlParameter("@YTD_REBATE", SqlDbType.Decimal);
            paramSQLsamaster[152] = new SqlParameter("@LY_QTY", SqlDbType.Decimal);
            paramSQLsamaster[153] = new SqlParameter("@LY_VALUE", SqlDbType.Decimal);
            paramSQLsamaster[154] = new SqlParameter("@LY_COST", SqlDbType.Decimal);
            paramSQLsamaster[155] = new SqlParameter("@LY_COMP_QTY", SqlDbType.Decimal);
            paramSQLsamaster[156] = new SqlParameter("@UNITS_PER_OUTER", SqlDbType.Decimal);
            paramSQLsamaster[157] = new SqlParameter("@UNITS_PER_LAYER", SqlDbType.Decimal);
            paramSQLsamaster[158] = new SqlParameter("@UNITS_PER_PALLT", SqlDbType.Decimal);
            paramSQLsamaster[159] = new SqlParameter("@PREV_LAST_COST", SqlDbType.Decimal);
            paramSQLsamaster[160] = new SqlParameter("@PREV_STD_COST", SqlDbType.Decimal);
            paramSQLsamaster[161] = new SqlParameter("@PREV_PRICE1", SqlDbType.Decimal);
            paramSQLsamaster[162] = new SqlParameter("@PREV_PRICE2", SqlDbType.Decimal);
            paramSQLsamaster[163] = new SqlParameter("@PREV_PRICE3", SqlDbType.Decimal);
            paramSQLsamaster[164] = new SqlParameter("@PREV_PRICE4", SqlDbType.Decimal);
            paramSQLsamaster[165] = new SqlParameter("@PREV_PRICE5", SqlDbType.Decimal);
            paramSQLsamaster[166] = new SqlParameter("@PREV_PRICE6", SqlDbType.Decimal);
            paramSQLsamaster[167] = new SqlParameter("@PREV_PRICE7", SqlDbType.Decimal);
            paramSQLsamaster[168] = new SqlParameter("@PREV_PRICE8", SqlDbType.Decimal);
            paramSQLsamaster[169] = new SqlParameter("@PREV_PRICE9", SqlDbType.Decimal);
            paramSQLsamaster[170] = new SqlParameter("@PREV_PRICE10", SqlDbType.Decimal);
            paramSQLsamaster[171] = new SqlParameter("@PREV_PRICE11", SqlDbType.Decimal);
            paramSQLsamaster[172] = new SqlParameter("@PREV_PRICE12", SqlDbType.Decimal);
            paramSQLsamaster[173] = new SqlParameter("@PREV_PRICE13", SqlDbType.Decimal);
            paramSQLsamaster[174] = new SqlParameter("@PREV_PRICE14", SqlDbType.Decimal);
            paramSQLsamaster[175] = new SqlParameter("@PREV_PRICE15", SqlDbType.Decimal);
            paramSQLsamaster[176] = new SqlParameter("@LST_COST_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[177] = new SqlParameter("@STD_COST_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[178] = new SqlParameter("@PRICE1_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[179] = new SqlParameter("@PRICE2_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[180] = new SqlParameter("@PRICE3_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[181] = new SqlParameter("@PRICE4_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[182] = new SqlParameter("@PRICE5_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[183] = new SqlParameter("@PRICE6_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[184] = new SqlParameter("@PRICE7_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[185] = new SqlParameter("@PRICE8_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[186] = new SqlParameter("@PRICE9_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[187] = new SqlParameter("@PRICE10_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[188] = new SqlParameter("@PRICE11_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[189] = new SqlParameter("@PRICE12_CHANGE", SqlDbType.DateTime);
            // SPARE_STR is the widest VarChar in the table at 200 characters. SPARE_STR_1 and
            // SPARE_STR_2 just above it are separate 20-character columns, not parts of it.
            paramSQLsamaster[190] = new SqlParameter("@PRICE13_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[191] = new SqlParameter("@PRICE14_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[192] = new SqlParameter("@PRICE15_CHANGE", SqlDbType.DateTime);
            paramSQLsamaster[193] = new SqlParameter("@KEEP_HISTORY", SqlDbType.VarChar, 1);
            paramSQLsamaster[194] = new SqlParameter("@PICTURE_FIELD", SqlDbType.VarChar, 50);
            paramSQLsamaster[195] = new SqlParameter("@PICTURE_WIDTH", SqlDbType.Decimal);
            paramSQLsamaster[196] = new SqlParameter("@PICTURE_HEIGHT", SqlDbType.Decimal);
            paramSQLsamaster[197] = new SqlParameter("@CUST_CATEGORY", SqlDbType.VarChar, 5);
            // Slot 227 is the last entry and fixes the array length at 228. The indexer reaches it
            // at position 229.
            paramSQLsamaster[198] = new SqlParameter("@MAX_QTY_PER_SO", SqlDbType.Decimal);
            paramSQLsamaster[199] = new SqlParameter("@PICTURE_FIELD2", SqlDbType.VarChar, 50);
            paramSQLsamaster[200] = new SqlParameter("@WEB_ENABLED", SqlDbType.VarChar, 1);
            paramSQLsamaster[201] = new SqlParameter("@WEB_CATEGORY", SqlDbType.VarChar, 20);
            paramSQLsamaster[202] = new SqlParameter("@WARRANTY_DAYS", SqlDbType.Decimal);
            paramSQLsamaster[203] = new SqlParameter("@REPAIR_LINK", SqlDbType.VarChar, 25);
            paramSQLsamaster[204] = new SqlParameter("@COST_PAID", SqlDbType.VarChar, 1);
            paramSQLsamaster[205] = new SqlParameter("@CONV_FACT_BASE", SqlDbType.Decimal);
            paramSQLsamaster[206] = new SqlParameter("@REWARDS", SqlDbType.VarChar, 5);
            paramSQLsamaster[207] = new SqlParameter("@CREATION_DATE", SqlDbType.DateTime);
            paramSQLsamaster[208] = new SqlParameter("@COLOUR_REF", SqlDbType.VarChar, 8);
            paramSQLsamaster[209] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsamaster[210] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsamaster[211] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsamaster[212] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsamaster[213] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsamaster[214] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
            paramSQLsamaster[215] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsamaster[216] = new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            paramSQLsamaster[217] = new SqlParameter("@SPARE_STR_1", SqlDbType.VarChar, 20);
            paramSQLsamaster[218] = new SqlParameter("@SPARE_STR_2", SqlDbType.VarChar, 20);
            paramSQLsamaster[219] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 200);
            paramSQLsamaster[220] = new SqlParameter("@LY_REBATE", SqlDbType.Decimal);
            paramSQLsamaster[221] = new SqlParameter("@FUT_RECEIPTS", SqlDbType.Decimal);
            paramSQLsamaster[222] = new SqlParameter("@FUT_QTY", SqlDbType.Decimal);
            paramSQLsamaster[223] = new SqlParameter("@FUT_VALUE", SqlDbType.Decimal);
            paramSQLsamaster[224] = new SqlParameter("@FUT_COST", SqlDbType.Decimal);
            paramSQLsamaster[225] = new SqlParameter("@FUT_COMP_QTY", SqlDbType.Decimal);
            paramSQLsamaster[226] = new SqlParameter("@FUT_REBATE", SqlDbType.Decimal);
            paramSQLsamaster[227] = new SqlParameter("@YEAR_PERIOD", SqlDbType.Decimal);
            // Clear must run before any property is read. A new SqlParameter's Value is null, so
            // the string getters would throw NullReferenceException from ToString.
            // Convert.ToDecimal and Convert.ToInt32 would return 0, and Convert.ToDateTime would
            // return DateTime.MinValue instead of _baseDate.
            Clear();
        }
        /// <summary>
        /// Resets every parameter to its empty value by type: numeric slots get the int 0, VarChar
        /// slots get string.Empty and DateTime slots get _baseDate. It then drops both result
        /// flags. It leaves _tableNumber, _openStatus and _fileIsOpen alone, so a cleared buffer
        /// stays attached to the open table and can be filled through the properties and passed to
        /// Save.
        /// </summary>
        public override void Clear() {
            // RECNUM and every Decimal slot receive a boxed int, not a decimal. The getters
            // convert with Convert.ToInt32 or Convert.ToDecimal, so the value reads back as 0
            // either way, and any later setter call replaces it with the property's own type.
            paramSQLsamaster[0].Value = 0;
            // String slots get string.Empty, not spaces. A cleared WAREHOUSE therefore reads back
            // as empty, while WH_AND_STKCODE pads it to five spaces when joining.
            paramSQLsamaster[1].Value = string.Empty;
            paramSQLsamaster[2].Value = string.Empty;
            paramSQLsamaster[3].Value = string.Empty;
            paramSQLsamaster[4].Value = string.Empty;
            paramSQLsamaster[5].Value = string.Empty;
            paramSQLsamaster[6].Value = string.Empty;
            paramSQLsamaster[7].Value = string.Empty;
            paramSQLsamaster[8].Value = 0;
            paramSQLsamaster[9].Value = string.Empty;
            paramSQLsamaster[10].Value = string.Empty;
            paramSQLsamaster[11].Value = string.Empty;
            paramSQLsamaster[12].Value = 0;
            paramSQLsamaster[13].Value = string.Empty;
            paramSQLsamaster[14].Value = string.Empty;
            paramSQLsamaster[15].Value = string.Empty;
            paramSQLsamaster[16].Value = string.Empty;
            paramSQLsamaster[17].Value = string.Empty;
            paramSQLsamaster[18].Value = string.Empty;
            paramSQLsamaster[19].Value = string.Empty;
            paramSQLsamaster[20].Value = string.Empty;
            paramSQLsamaster[21].Value = string.Empty;
            paramSQLsamaster[22].Value = 0;
            paramSQLsamaster[23].Value = string.Empty;
            paramSQLsamaster[24].Value = string.Empty;
            paramSQLsamaster[25].Value = string.Empty;
            paramSQLsamaster[26].Value = 0;
            paramSQLsamaster[27].Value = 0;
            paramSQLsamaster[28].Value = 0;
            paramSQLsamaster[29].Value = string.Empty;
            paramSQLsamaster[30].Value = string.Empty;
            paramSQLsamaster[31].Value = string.Empty;
            paramSQLsamaster[32].Value = string.Empty;
            // Date slots get _baseDate directly rather than through the PROMO_STRT_DATE setter, so
            // the _sqlMinDate bound is not applied here. _baseDate is later than that bound, so
            // the stored result is the same as it would be through the setter.
            paramSQLsamaster[33].Value = _baseDate;
            paramSQLsamaster[34].Value = 0;
            paramSQLsamaster[35].Value = string.Empty;
            paramSQLsamaster[36].Value = string.Empty;
            paramSQLsamaster[37].Value = string.Empty;
            paramSQLsamaster[38].Value = string.Empty;
            paramSQLsamaster[39].Value = string.Empty;
            paramSQLsamaster[40].Value = string.Empty;
            paramSQLsamaster[41].Value = string.Empty;
            paramSQLsamaster[42].Value = string.Empty;
            paramSQLsamaster[43].Value = 0;
            paramSQLsamaster[44].Value = 0;
            paramSQLsamaster[45].Value = 0;
            paramSQLsamaster[46].Value = 0;
            paramSQLsamaster[47].Value = string.Empty;
            paramSQLsamaster[48].Value = 0;
            paramSQLsamaster[49].Value = 0;
            paramSQLsamaster[50].Value = 0;
            paramSQLsamaster[51].Value = _baseDate;
            paramSQLsamaster[52].Value = 0;
            paramSQLsamaster[53].Value = 0;
            paramSQLsamaster[54].Value = 0;
            paramSQLsamaster[55].Value = 0;
            paramSQLsamaster[56].Value = 0;
            paramSQLsamaster[57].Value = 0;
            paramSQLsamaster[58].Value = 0;
            paramSQLsamaster[59].Value = 0;
            paramSQLsamaster[60].Value = 0;
            paramSQLsamaster[61].Value = 0;
            paramSQLsamaster[62].Value = 0;
            paramSQLsamaster[63].Value = 0;
            paramSQLsamaster[64].Value = string.Empty;
            paramSQLsamaster[65].Value = 0;
            paramSQLsamaster[66].Value = string.Empty;
            paramSQLsamaster[67].Value = string.Empty;
            paramSQLsamaster[68].Value = string.Empty;
            paramSQLsamaster[69].Value = string.Empty;
            paramSQLsamaster[70].Value = string.Empty;
            paramSQLsamaster[71].Value = string.Empty;
            paramSQLsamaster[72].Value = string.Empty;
            paramSQLsamaster[73].Value = string.Empty;
            paramSQLsamaster[74].Value = string.Empty;
            paramSQLsamaster[75].Value = string.Empty;
            paramSQLsamaster[76].Value = string.Empty;
            paramSQLsamaster[77].Value = string.Empty;
            paramSQLsamaster[78].Value = string.Empty;
            paramSQLsamaster[79].Value = 0;
            paramSQLsamaster[80].Value = 0;
            paramSQLsamaster[81].Value = 0;
            paramSQLsamaster[82].Value = _baseDate;
            paramSQLsamaster[83].Value = 0;
            paramSQLsamaster[84].Value = 0;
            paramSQLsamaster[85].Value = 0;
            paramSQLsamaster[86].Value = 0;
            paramSQLsamaster[87].Value = 0;
            paramSQLsamaster[88].Value = 0;
            paramSQLsamaster[89].Value = 0;
            paramSQLsamaster[90].Value = 0;
            paramSQLsamaster[91].Value = 0;
            paramSQLsamaster[92].Value = 0;
            paramSQLsamaster[93].Value = 0;
            paramSQLsamaster[94].Value = 0;
            paramSQLsamaster[95].Value = 0;
            paramSQLsamaster[96].Value = 0;
            paramSQLsamaster[97].Value = 0;
            paramSQLsamaster[98].Value = 0;
            paramSQLsamaster[99].Value = 0;
            paramSQLsamaster[100].Value = 0;
            paramSQLsamaster[101].Value = 0;
            paramSQLsamaster[102].Value = 0;
            paramSQLsamaster[103].Value = 0;
            paramSQLsamaster[104].Value = 0;
            paramSQLsamaster[105].Value = 0;
            paramSQLsamaster[106].Value = 0;
            paramSQLsamaster[107].Value = 0;
            paramSQLsamaster[108].Value = 0;
            paramSQLsamaster[109].Value = 0;
            paramSQLsamaster[110].Value = 0;
            paramSQLsamaster[111].Value = 0;
            paramSQLsamaster[112].Value = 0;
            paramSQLsamaster[113].Value = 0;
            paramSQLsamaster[114].Value = 0;
            paramSQLsamaster[115].Value = 0;
            paramSQLsamaster[116].Value = 0;
            paramSQLsamaster[117].Value = 0;
            paramSQLsamaster[118].Value = 0;
            paramSQLsamaster[119].Value = 0;
            paramSQLsamaster[120].Value = 0;
            paramSQLsamaster[121].Value = 0;
            paramSQLsamaster[122].Value = 0;
            paramSQLsamaster[123].Value = 0;
            paramSQLsamaster[124].Value = 0;
            paramSQLsamaster[125].Value = 0;
            paramSQLsamaster[126].Value = 0;
            paramSQLsamaster[127].Value = 0;
            paramSQLsamaster[128].Value = 0;
            paramSQLsamaster[129].Value = 0;
            paramSQLsamaster[130].Value = 0;
            paramSQLsamaster[131].Value = 0;
            paramSQLsamaster[132].Value = 0;
            paramSQLsamaster[133].Value = 0;
            paramSQLsamaster[134].Value = 0;
            paramSQLsamaster[135].Value = 0;
            paramSQLsamaster[136].Value = 0;
            paramSQLsamaster[137].Value = 0;
            paramSQLsamaster[138].Value = 0;
            paramSQLsamaster[139].Value = 0;
            paramSQLsamaster[140].Value = _baseDate;
            paramSQLsamaster[141].Value = 0;
            paramSQLsamaster[142].Value = 0;
            paramSQLsamaster[143].Value = 0;
            paramSQLsamaster[144].Value = 0;
            paramSQLsamaster[145].Value = 0;
            paramSQLsamaster[146].Value = 0;
            paramSQLsamaster[147].Value = 0;
            paramSQLsamaster[148].Value = 0;
            paramSQLsamaster[149].Value = 0;
            paramSQLsamaster[150].Value = 0;
            paramSQLsamaster[151].Value = 0;
            paramSQLsamaster[152].Value = 0;
            paramSQLsamaster[153].Value = 0;
            paramSQLsamaster[154].Value = 0;
            paramSQLsamaster[155].Value = 0;
            paramSQLsamaster[156].Value = 0;
            paramSQLsamaster[157].Value = 0;
            paramSQLsamaster[158].Value = 0;
            paramSQLsamaster[159].Value = 0;
            paramSQLsamaster[160].Value = 0;
            paramSQLsamaster[161].Value = 0;
            paramSQLsamaster[162].Value = 0;
            paramSQLsamaster[163].Value = 0;
            paramSQLsamaster[164].Value = 0;
            paramSQLsamaster[165].Value = 0;
            paramSQLsamaster[166].Value = 0;
            paramSQLsamaster[167].Value = 0;
            paramSQLsamaster[168].Value = 0;
            paramSQLsamaster[169].Value = 0;
            paramSQLsamaster[170].Value = 0;
            paramSQLsamaster[171].Value = 0;
            paramSQLsamaster[172].Value = 0;
            paramSQLsamaster[173].Value = 0;
            paramSQLsamaster[174].Value = 0;
            paramSQLsamaster[175].Value = 0;
            // The change-date slots are reset together. A date slot added later with no matching
            // line here keeps its initial null Value, which the date getters would turn into
            // DateTime.MinValue instead of _baseDate.
            paramSQLsamaster[176].Value = _baseDate;
            paramSQLsamaster[177].Value = _baseDate;
            paramSQLsamaster[178].Value = _baseDate;
            paramSQLsamaster[179].Value = _baseDate;
            paramSQLsamaster[180].Value = _baseDate;
            paramSQLsamaster[181].Value = _baseDate;
            paramSQLsamaster[182].Value = _baseDate;
            paramSQLsamaster[183].Value = _baseDate;
            paramSQLsamaster[184].Value = _baseDate;
            paramSQLsamaster[185].Value = _baseDate;
            paramSQLsamaster[186].Value = _baseDate;
            paramSQLsamaster[187].Value = _baseDate;
            paramSQLsamaster[188].Value = _baseDate;
            paramSQLsamaster[189].Value = _baseDate;
            paramSQLsamaster[190].Value = _baseDate;
            paramSQLsamaster[191].Value = _baseDate;
            paramSQLsamaster[192].Value = _baseDate;
            paramSQLsamaster[193].Value = string.Empty;
            paramSQLsamaster[194].Value = string.Empty;
            paramSQLsamaster[195].Value = 0;
            paramSQLsamaster[196].Value = 0;
            paramSQLsamaster[197].Value = string.Empty;
            paramSQLsamaster[198].Value = 0;
            paramSQLsamaster[199].Value = string.Empty;
            paramSQLsamaster[200].Value = string.Empty;
            paramSQLsamaster[201].Value = string.Empty;
            paramSQLsamaster[202].Value = 0;
            paramSQLsamaster[203].Value = string.Empty;
            paramSQLsamaster[204].Value = string.Empty;
            paramSQLsamaster[205].Value = 0;
            paramSQLsamaster[206].Value = string.Empty;
            paramSQLsamaster[207].Value = _baseDate;
            paramSQLsamaster[208].Value = string.Empty;
            paramSQLsamaster[209].Value = 0;
            paramSQLsamaster[210].Value = 0;
            paramSQLsamaster[211].Value = 0;
            paramSQLsamaster[212].Value = 0;
            paramSQLsamaster[213].Value = 0;
            paramSQLsamaster[214].Value = 0;
            paramSQLsamaster[215].Value = _baseDate;
            paramSQLsamaster[216].Value = _baseDate;
            paramSQLsamaster[217].Value = string.Empty;
            paramSQLsamaster[218].Value = string.Empty;
            paramSQLsamaster[219].Value = string.Empty;
            paramSQLsamaster[220].Value = 0;
            paramSQLsamaster[221].Value = 0;
            paramSQLsamaster[222].Value = 0;
            paramSQLsamaster[223].Value = 0;
            paramSQLsamaster[224].Value = 0;
            paramSQLsamaster[225].Value = 0;
            paramSQLsamaster[226].Value = 0;
            paramSQLsamaster[227].Value = 0;
            // The flags are reset after the values, so Found reports false for the emptied buffer.
            // Clear makes no SqlInterface call, so it sends nothing to the database and releases
            // nothing held there.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Marks the object closed without calling SqlInterface: the result flags drop, _fileIsOpen
        /// becomes false and _openStatus returns to 0. _tableNumber and the parameter values are
        /// kept, so the properties still return the last row until Clear or another Find replaces
        /// it.
        /// </summary>
        public override void Close() {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Passes the whole parameter array and the table number to SqlDeleteRecord, so which row
        /// is affected depends on what SqlInterface reads from the buffer. On a cleared buffer it
        /// receives RECNUM 0 and empty strings. Afterward only the flags drop; the values stay in
        /// the parameters.
        /// </summary>
        public override void Delete() {
            SqlInterface.SqlDeleteRecord(ref paramSQLsamaster, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each of the six shorter FileDef overloads declares locals for the outputs the caller did
        /// not ask for, starting at 0 or string.Empty, and forwards to the seven-argument version.
        /// All of them report the same statistics and differ only in how many results reach the
        /// caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows) {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // Only CurrentNumberOfRows comes back to the caller. The other six results are written
            // into locals and discarded when this overload returns.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // Returns the current and maximum row counts. Column count, row length and the three
            // fixed answers stay in locals.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // Adds the column count to the two row counts. Row length, flags, version and
            // compression table are discarded.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // Returns all four figures that SqlGetTableStats supplies, and none of the three fixed
            // answers.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // Also returns Flags, which the seven-argument version always sets to 0 for this
            // table.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
            string CompressionTable = string.Empty;
            // Returns everything except CompressionTable, which the full version sets to an empty
            // string anyway.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Fixed answers for Flags, FileVersion and CompressionTable overwrite whatever the caller
        /// passed in. The four size figures come from SqlGetTableStats for the open table, so
        /// calling this before Open asks about table number 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
            // Flags is forced to 0 and FileVersion to 1 before the statistics call, so neither
            // output ever depends on the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // SqlGetTableStats receives the caller's own variables by ref. Any count it does not
            // assign keeps the value the caller passed in, or 0 when a shorter overload supplied
            // the local.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Two-argument form: it supplies a local for the mode and discards it, so only the name
        /// and open status come back.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus) {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports _fileName, _openStatus and _fileMode without contacting the database, so the
        /// result reflects only what this object last recorded. For example, after Open and a
        /// successful Find, OpenStatus comes back as 3; after Close it is 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Looks up a row through SqlGetRecord, passing relativeOperator and index through
        /// unchanged, so their meaning is whatever SqlInterface gives them. The outcome reaches the
        /// caller twice: through the FOUND argument now, and through Found() later.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index) {
            // paramSQLsamaster is passed by ref, so the callee may fill the existing parameters or
            // replace the array itself. Either way, every property and indexer case reads the
            // field afterward and sees whatever row it now holds.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsamaster, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a successful lookup moves _openStatus to 3. A miss leaves it at 1 after Open,
            // or at 3 if an earlier Find succeeded, so callers check FOUND or Found() for the
            // latest result rather than the open status.
            if (_found) {
                _openStatus = 3;
            }
            // FOUND is set last, from _found, so it matches Found() exactly once this method
            // returns.
            FOUND = _found;
        }
        /// <summary>
        /// Must be called before any database method. It asks SqlOpenTable for the table handle
        /// that Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass along.
        /// _openStatus becomes 1, but _found and the parameter values are left as they were.
        /// </summary>
        public override void Open() {
            // The table name here is a literal, separate from _fileName. Both must name the same
            // table for FileStat and CreateDataTable to describe the table actually opened.
            _tableNumber = SqlInterface.SqlOpenTable("samaster");
            _fileIsOpen = true;
            // _status drops so that a Reread right after Open does not contact the database before
            // any row has been found.
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Does nothing for this table. Calling Relate through an AbstractTable reference leaves
        /// the buffer, the flags and the database untouched here.
        /// </summary>
        public override void Relate() {
        }
        /// <summary>
        /// Refreshes the buffer from the database only when _status is true, that is, after a
        /// successful Find, Save or earlier Reread. When _status is false, nothing is sent to
        /// SqlInterface and _status simply takes _found's current value, which is false after
        /// Clear, Close, Delete or ZeroFile.
        /// </summary>
        public override void Reread() {
            if (_status) {
                // SqlReread gets the array by ref like Find does. Whatever it places there
                // replaces the values the properties return, including any edits made since the
                // row was loaded.
                _found = SqlInterface.SqlReread(ref paramSQLsamaster, _tableNumber);
            }
            // Assigning _status from _found after the guard keeps the two flags equal whether or
            // not the reread ran, so Found() and the next Reread's guard agree.
            _status = _found;
        }
        /// <summary>
        /// Sends the whole buffer to SqlPutRecord and records the result in both flags. A failed
        /// save also makes the next Reread skip the database and makes Found() return false. The
        /// parameter values are not cleared afterward, so a caller can inspect or resend the same
        /// buffer.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsamaster, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Passes no table number, so which locks are released is decided entirely inside
        /// SqlInterface. It changes no flag or value in this object.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table through SqlTruncateTable, then returns this object to the state just
        /// after Open: both flags false, _openStatus at 1 and every parameter cleared. No value
        /// from before the truncate can be read back through the properties.
        /// </summary>
        public override void ZeroFile() {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Hands the caller's DataTable and the parameter array to Utilities.AddCurrentRowToTable,
        /// both by ref. It receives the 228 parameters rather than the indexer, so the two computed
        /// positions are not among the values it is given.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt) {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsamaster);
        }
        /// <summary>
        /// Column lookup covers 230 positions, the 228 parameters plus the 2 overlap fields. This
        /// count matches the indexer range 0 to 229.
        /// </summary>
        public bool Contains(string ColumnName) {
            // Requires Open first, because the lookup uses _tableNumber to select names from
            // SqlInterface.NexusFieldNames, and before Open that number is 0. The count argument
            // is computed from the current array and overlap list, so resizing either one updates
            // it without an edit here.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsamaster.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Needs no open table. It passes _fileName and the parameter array, not _tableNumber or
        /// SqlInterface, so it can run straight after construction.
        /// </summary>
        public DataTable CreateDataTable() {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsamaster);
        }
        /// <summary>
        /// Returns the flag set by the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile. It never calls the database itself.
        /// </summary>
        public bool Found() {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale receive only the column name and the parameter array.
        /// That array holds no parameter for WH_AND_STKCODE or DESC_OVLP, so those two names are
        /// outside the set these helpers are given.
        /// </summary>
        public int MaxLength(string ColumnName) {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsamaster);
        }
        /// <summary>
        /// The ordinal returned uses the same 230-position numbering as the indexer, not the
        /// parameter array index. For example, DESCRIPTION is ordinal 4 even though it is parameter
        /// 3.
        /// </summary>
        public int Ordinal(string ColumnName) {
            // Takes the same inputs as Contains, including _tableNumber from Open, so the two
            // agree on which names exist. Use the result with this[int], not as a paramSQLsamaster
            // index.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsamaster.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// The Decimal parameters are created with no precision, so what this reports for them
        /// depends on the SqlParameter objects as they stand when it is called.
        /// </summary>
        public int Precision(string ColumnName) {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsamaster);
        }
        /// <summary>
        /// Reads from the parameter array as Precision does. A name that matches no parameter is
        /// handled inside Utilities.Scale, not here.
        /// </summary>
        public int Scale(string ColumnName) {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsamaster);
        }
        /// <summary>
        /// Exposes the handle from Open so other code can pass it to SqlInterface directly. It is 0
        /// before Open and is not changed by Close.
        /// </summary>
        public int TableNumber() {
            return _tableNumber;
        }
        /// <summary>
        /// RECNUM is the only integer property. Like every property, it reads and writes the
        /// parameter Value directly and does no database work.
        /// </summary>
        public int RECNUM {
            get {
                // Convert.ToInt32 accepts both the int 0 written by Clear and any numeric type
                // stored by a read. It throws InvalidCastException if the value is DBNull.
                return System.Convert.ToInt32(paramSQLsamaster[0].Value);
            }
            set {
                paramSQLsamaster[0].Value = value;
            }
        }
        /// <summary>
        /// String properties return the stored text without trailing spaces. The setter stores the
        /// value exactly as given, with no padding, trimming or length check.
        /// </summary>
        public string WAREHOUSE {
            get {
                // ToString on DBNull gives an empty string, so a null database column reads back
                // as empty. A null Value would throw NullReferenceException instead.
                return paramSQLsamaster[1].Value.ToString().TrimEnd();
            }
            set {
                // Assigning null stores a null Value. After that, this getter and WH_AND_STKCODE's
                // getter both throw NullReferenceException until Clear or a read replaces it.
                paramSQLsamaster[1].Value = value;
            }
        }
        public string CODE {
            get {
                // CODE comes back trimmed, so WH_AND_STKCODE pads it back out to 25 before cutting
                // and joining.
                return paramSQLsamaster[2].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[2].Value = value;
            }
        }
        /// <summary>
        /// Composite key view over two real columns. No parameter backs it, and the indexer repeats
        /// the same logic at position 3.
        /// </summary>
        public string WH_AND_STKCODE {
            get {
                // Pads the trimmed WAREHOUSE to 5 and cuts it at 5, then appends CODE padded to
                // 25. Only the CODE part is trimmed at the end. WAREHOUSE "01" with CODE "AB12"
                // gives "01   AB12". With an empty CODE it gives "01   ", keeping the warehouse
                // padding.
                return WAREHOUSE.PadRight(5).Substring(0, 5) + CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set {
                // Splits the incoming value at fixed offsets. It is padded to 30, characters 0 to
                // 4 become WAREHOUSE and characters 5 to 29 become CODE, and anything past 30 is
                // dropped. The Remove and Insert around the old WAREHOUSE leave only the new five
                // characters after the final Substring, so none of the old value survives. A null
                // value throws from ToString before either column changes.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // CODE is written second, through its own property, and keeps trailing spaces from
                // the padding. Setting "01   AB12" stores WAREHOUSE "01   " and CODE "AB12"
                // followed by 21 spaces. Both getters trim, so they read back "01" and "AB12".
                CODE = CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }
        public string DESCRIPTION {
            get {
                // DESCRIPTION's getter trims, but the setter stores whatever DESC_OVLP builds,
                // including its internal padding, so a spliced description can read back with
                // spaces in the middle.
                return paramSQLsamaster[3].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[3].Value = value;
            }
        }
        /// <summary>
        /// A window onto the first 30 characters of DESCRIPTION rather than a column of its own.
        /// The indexer repeats this logic at position 5.
        /// </summary>
        public string DESC_OVLP {
            get {
                // Pads DESCRIPTION to 60 so the Substring cannot run past the end, then trims the
                // 30-character slice. A 12-character description comes back whole. A 45-character
                // one comes back cut after its 30th character, with the slice's trailing spaces
                // removed.
                return DESCRIPTION.PadRight(60).Substring(0, 30).TrimEnd();
            }
            set {
                // Keeps characters 30 to 59 of the current description and replaces characters 0
                // to 29 with the new value, padded or cut to 30. If characters 30 onward read
                // "PART TWO", setting "NEW" stores "NEW", then 27 spaces, then "PART TWO".
                // Anything beyond character 60 is dropped, so the stored string is always exactly
                // 60 long.
                DESCRIPTION = DESCRIPTION.PadRight(60).Remove(0, 30).Insert(0, value.ToString().PadRight(30).Substring(0, 30)).Substring(0, 60);
            }
        }
        public string TYPE {
            get {
                return paramSQLsamaster[4].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[4].Value = value;
            }
        }
        public string ASSEMBLY {
            get {
                return paramSQLsamaster[5].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[5].Value = value;
            }
        }
        public string SERIAL_GROUPING {
            get {
                return paramSQLsamaster[6].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[6].Value = value;
            }
        }
        public string ALLOC_METHOD {
            get {
                return paramSQLsamaster[7].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[7].Value = value;
            }
        }
        /// <summary>
        /// Decimal getters accept any convertible Value. A double, or a string placed through the
        /// indexer, is converted on each read, and DBNull throws InvalidCastException.
        /// </summary>
        public decimal DIMENSIONS {
            get {
                // The boxed int 0 left by Clear converts to 0m here, so a cleared DIMENSIONS reads
                // as zero without any setter having run.
                return System.Convert.ToDecimal(paramSQLsamaster[8].Value);
            }
            set {
                paramSQLsamaster[8].Value = value;
            }
        }
        public string PROD_GROUP {
            get {
                return paramSQLsamaster[9].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[9].Value = value;
            }
        }
        public string PROD_CLASS {
            get {
                return paramSQLsamaster[10].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[10].Value = value;
            }
        }
        public string FREIGHT_TYPE {
            get {
                return paramSQLsamaster[11].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[11].Value = value;
            }
        }
        public decimal FREIGHT_VALUE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[12].Value);
            }
            set {
                paramSQLsamaster[12].Value = value;
            }
        }
        public string SUBSTITUTE {
            get {
                return paramSQLsamaster[13].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[13].Value = value;
            }
        }
        public string ALT_STOCK_CODE {
            get {
                return paramSQLsamaster[14].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[14].Value = value;
            }
        }
        public string BAR_CODE {
            get {
                return paramSQLsamaster[15].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[15].Value = value;
            }
        }
        public string TUN {
            get {
                return paramSQLsamaster[16].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[16].Value = value;
            }
        }
        public string EAN_TUN_PRIM {
            get {
                return paramSQLsamaster[17].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[17].Value = value;
            }
        }
        public string ALT_UNITS_YN {
            get {
                return paramSQLsamaster[18].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[18].Value = value;
            }
        }
        public string UNITS {
            get {
                return paramSQLsamaster[19].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[19].Value = value;
            }
        }
        public string ALT_UNITS {
            get {
                return paramSQLsamaster[20].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[20].Value = value;
            }
        }
        public string DEFAULT_UNIT {
            get {
                return paramSQLsamaster[21].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[21].Value = value;
            }
        }
        public decimal CONV_FACTOR {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[22].Value);
            }
            set {
                paramSQLsamaster[22].Value = value;
            }
        }
        public string CONV_FORMULA {
            get {
                return paramSQLsamaster[23].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[23].Value = value;
            }
        }
        public string RND_MAIN_ALT {
            get {
                return paramSQLsamaster[24].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[24].Value = value;
            }
        }
        public string RND_ALT_MAIN {
            get {
                return paramSQLsamaster[25].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[25].Value = value;
            }
        }
        public decimal PURCHASE_VOLUME {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[26].Value);
            }
            set {
                paramSQLsamaster[26].Value = value;
            }
        }
        /// <summary>
        /// DECIMAL_PLACES is stored and returned as a decimal like its neighbours. Code that needs
        /// an integer from it has to convert the result itself.
        /// </summary>
        public decimal DECIMAL_PLACES {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[27].Value);
            }
            set {
                paramSQLsamaster[27].Value = value;
            }
        }
        public decimal ALT_DEC_PLACES {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[28].Value);
            }
            set {
                paramSQLsamaster[28].Value = value;
            }
        }
        public string STATUS {
            get {
                return paramSQLsamaster[29].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[29].Value = value;
            }
        }
        public string QTY_VIA_EXT {
            get {
                return paramSQLsamaster[30].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[30].Value = value;
            }
        }
        public string PROFILE_UPD {
            get {
                return paramSQLsamaster[31].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[31].Value = value;
            }
        }
        public string PERM_PROMO {
            get {
                return paramSQLsamaster[32].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[32].Value = value;
            }
        }
        /// <summary>
        /// Date properties read through Convert.ToDateTime and write through a lower bound, so
        /// reading back a value just set can return a different date than the one assigned.
        /// </summary>
        public System.DateTime PROMO_STRT_DATE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[33].Value);
            }
            set {
                // Any DateTime not later than _sqlMinDate, including DateTime.MinValue and
                // default(DateTime), is replaced by _sqlMinDate, and later dates are stored
                // unchanged. Convert.ToDateTime on a DateTime argument returns it as is, so the
                // conversion does no parsing here.
                paramSQLsamaster[33].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal PROMO_DAYS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[34].Value);
            }
            set {
                paramSQLsamaster[34].Value = value;
            }
        }
        public string BRAND {
            get {
                return paramSQLsamaster[35].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[35].Value = value;
            }
        }
        public string CUST_CAT1 {
            get {
                return paramSQLsamaster[36].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[36].Value = value;
            }
        }
        public string CUST_CAT2 {
            get {
                return paramSQLsamaster[37].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[37].Value = value;
            }
        }
        public string CUST_CAT3 {
            get {
                return paramSQLsamaster[38].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[38].Value = value;
            }
        }
        public string CUST_CAT4 {
            get {
                return paramSQLsamaster[39].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[39].Value = value;
            }
        }
        public string CUST_CAT5 {
            get {
                return paramSQLsamaster[40].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[40].Value = value;
            }
        }
        public string PREF_SUPPLIER {
            get {
                return paramSQLsamaster[41].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[41].Value = value;
            }
        }
        public string LOCATION {
            get {
                return paramSQLsamaster[42].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[42].Value = value;
            }
        }
        public decimal WEIGHT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[43].Value);
            }
            set {
                paramSQLsamaster[43].Value = value;
            }
        }
        public decimal VOLUME {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[44].Value);
            }
            set {
                paramSQLsamaster[44].Value = value;
            }
        }
        public decimal BOX_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[45].Value);
            }
            set {
                paramSQLsamaster[45].Value = value;
            }
        }
        public decimal BOX_DISCOUNT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[46].Value);
            }
            set {
                paramSQLsamaster[46].Value = value;
            }
        }
        public string WGHT_SENSITIVE {
            get {
                return paramSQLsamaster[47].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[47].Value = value;
            }
        }
        public decimal COSTING_UNIT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[48].Value);
            }
            set {
                paramSQLsamaster[48].Value = value;
            }
        }
        public decimal PRICING_UNIT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[49].Value);
            }
            set {
                paramSQLsamaster[49].Value = value;
            }
        }
        public decimal LEAD_TIME {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[50].Value);
            }
            set {
                paramSQLsamaster[50].Value = value;
            }
        }
        public System.DateTime LATEST_DELIVERY {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[51].Value);
            }
            set {
                // Assigning default(DateTime) to empty LATEST_DELIVERY stores _sqlMinDate, not the
                // _baseDate that Clear uses. The two ways of emptying the column therefore leave
                // different values.
                paramSQLsamaster[51].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal STOCK_COVER {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[52].Value);
            }
            set {
                paramSQLsamaster[52].Value = value;
            }
        }
        public decimal REORDER_POINT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[53].Value);
            }
            set {
                paramSQLsamaster[53].Value = value;
            }
        }
        public decimal REORDER_MIN {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[54].Value);
            }
            set {
                paramSQLsamaster[54].Value = value;
            }
        }
        public decimal REORDER_MAX {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[55].Value);
            }
            set {
                paramSQLsamaster[55].Value = value;
            }
        }
        public decimal REORDER_MULT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[56].Value);
            }
            set {
                paramSQLsamaster[56].Value = value;
            }
        }
        public decimal PROD_POINT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[57].Value);
            }
            set {
                paramSQLsamaster[57].Value = value;
            }
        }
        public decimal PROD_MIN {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[58].Value);
            }
            set {
                paramSQLsamaster[58].Value = value;
            }
        }
        public decimal PROD_MAX {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[59].Value);
            }
            set {
                paramSQLsamaster[59].Value = value;
            }
        }
        public decimal PROD_MULT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[60].Value);
            }
            set {
                paramSQLsamaster[60].Value = value;
            }
        }
        public decimal BUILD_TIME {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[61].Value);
            }
            set {
                paramSQLsamaster[61].Value = value;
            }
        }
        public decimal BUILD_ITEMS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[62].Value);
            }
            set {
                paramSQLsamaster[62].Value = value;
            }
        }
        public decimal BUILD_STD_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[63].Value);
            }
            set {
                paramSQLsamaster[63].Value = value;
            }
        }
        public string BUILD_SPEC {
            get {
                return paramSQLsamaster[64].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[64].Value = value;
            }
        }
        public decimal EST_ANNUAL_USE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[65].Value);
            }
            set {
                paramSQLsamaster[65].Value = value;
            }
        }
        public string SALES_DISS {
            get {
                return paramSQLsamaster[66].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[66].Value = value;
            }
        }
        public string COST_DISS {
            get {
                return paramSQLsamaster[67].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[67].Value = value;
            }
        }
        public string STOCK_REC_DISS {
            get {
                return paramSQLsamaster[68].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[68].Value = value;
            }
        }
        public string STD_PR_VAR_DISS {
            get {
                return paramSQLsamaster[69].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[69].Value = value;
            }
        }
        public string WH_TFER_DISS {
            get {
                return paramSQLsamaster[70].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[70].Value = value;
            }
        }
        public string WH_TFER_OH_DISS {
            get {
                return paramSQLsamaster[71].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[71].Value = value;
            }
        }
        public string NON_SA_ASS_DISS {
            get {
                return paramSQLsamaster[72].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[72].Value = value;
            }
        }
        public string USER_CATEGORY_1 {
            get {
                return paramSQLsamaster[73].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[73].Value = value;
            }
        }
        public string USER_CATEGORY_2 {
            get {
                return paramSQLsamaster[74].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[74].Value = value;
            }
        }
        public string USER_CATEGORY_3 {
            get {
                return paramSQLsamaster[75].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[75].Value = value;
            }
        }
        public string USER_CATEGORY_4 {
            get {
                return paramSQLsamaster[76].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[76].Value = value;
            }
        }
        public string USER_CATEGORY_5 {
            get {
                return paramSQLsamaster[77].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[77].Value = value;
            }
        }
        public string USER_CATEGORY_6 {
            get {
                return paramSQLsamaster[78].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[78].Value = value;
            }
        }
        public decimal OPENING_STOCK {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[79].Value);
            }
            set {
                paramSQLsamaster[79].Value = value;
            }
        }
        public decimal OP_DAMAGED {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[80].Value);
            }
            set {
                paramSQLsamaster[80].Value = value;
            }
        }
        public decimal OP_HELD {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[81].Value);
            }
            set {
                paramSQLsamaster[81].Value = value;
            }
        }
        public System.DateTime OPENING_DATE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[82].Value);
            }
            set {
                // The comparison is strictly greater than. Assigning exactly _sqlMinDate takes the
                // replacement branch, but the replacement is the same instant, so OPENING_DATE
                // ends up with that value either way.
                paramSQLsamaster[82].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal STANDARD_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[83].Value);
            }
            set {
                paramSQLsamaster[83].Value = value;
            }
        }
        public decimal AVERAGE_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[84].Value);
            }
            set {
                paramSQLsamaster[84].Value = value;
            }
        }
        public decimal LAST_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[85].Value);
            }
            set {
                paramSQLsamaster[85].Value = value;
            }
        }
        public decimal TENDER_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[86].Value);
            }
            set {
                paramSQLsamaster[86].Value = value;
            }
        }
        public decimal UNASSIGNED_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[87].Value);
            }
            set {
                paramSQLsamaster[87].Value = value;
            }
        }
        public decimal LANDED_FACTOR {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[88].Value);
            }
            set {
                paramSQLsamaster[88].Value = value;
            }
        }
        /// <summary>
        /// ON_HAND and the quantity columns after it are plain Decimal properties. No rounding,
        /// sign check or link to other columns is applied, so this class never recomputes AVAILABLE
        /// or any other figure from ON_HAND.
        /// </summary>
        public decimal ON_HAND {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[89].Value);
            }
            set {
                paramSQLsamaster[89].Value = value;
            }
        }
        public decimal AVAILABLE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[90].Value);
            }
            set {
                paramSQLsamaster[90].Value = value;
            }
        }
        public decimal BACK_ORDER {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[91].Value);
            }
            set {
                paramSQLsamaster[91].Value = value;
            }
        }
        public decimal DAMAGED {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[92].Value);
            }
            set {
                paramSQLsamaster[92].Value = value;
            }
        }
        public decimal ALLOCATED {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[93].Value);
            }
            set {
                paramSQLsamaster[93].Value = value;
            }
        }
        public decimal FORWARD_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[94].Value);
            }
            set {
                paramSQLsamaster[94].Value = value;
            }
        }
        public decimal HELD {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[95].Value);
            }
            set {
                paramSQLsamaster[95].Value = value;
            }
        }
        public decimal LAY_BY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[96].Value);
            }
            set {
                paramSQLsamaster[96].Value = value;
            }
        }
        public decimal RETURNED {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[97].Value);
            }
            set {
                paramSQLsamaster[97].Value = value;
            }
        }
        public decimal PURCHASE_ORDER {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[98].Value);
            }
            set {
                paramSQLsamaster[98].Value = value;
            }
        }
        public decimal REC_NOT_INVOICE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[99].Value);
            }
            set {
                // REC_NOT_INVOICE is slot 99 and indexer position 101. Mixing the two numbers
                // reads the column two slots further along.
                paramSQLsamaster[99].Value = value;
            }
        }
        public decimal WH_TRANSFER_IN {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[100].Value);
            }
            set {
                paramSQLsamaster[100].Value = value;
            }
        }
        public decimal WH_TRANSFER_OUT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[101].Value);
            }
            set {
                paramSQLsamaster[101].Value = value;
            }
        }
        public decimal WH_TFER_ALLOC {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[102].Value);
            }
            set {
                paramSQLsamaster[102].Value = value;
            }
        }
        public decimal WORK_ORDERS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[103].Value);
            }
            set {
                paramSQLsamaster[103].Value = value;
            }
        }
        public decimal IN_PRODUCTION {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[104].Value);
            }
            set {
                paramSQLsamaster[104].Value = value;
            }
        }
        public decimal COMP_REQUIRED {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[105].Value);
            }
            set {
                paramSQLsamaster[105].Value = value;
            }
        }
        public decimal COMP_ALLOCATED {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[106].Value);
            }
            set {
                paramSQLsamaster[106].Value = value;
            }
        }
        public decimal COMP_IN_PROD {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[107].Value);
            }
            set {
                paramSQLsamaster[107].Value = value;
            }
        }
        public decimal IN_TRANSIT_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[108].Value);
            }
            set {
                paramSQLsamaster[108].Value = value;
            }
        }
        public decimal IN_TRANSIT_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[109].Value);
            }
            set {
                paramSQLsamaster[109].Value = value;
            }
        }
        /// <summary>
        /// PRICE1 is slot 110 but indexer position 112. From slot 4 onward the two numbering
        /// schemes differ by 2, and mixing them addresses a different column.
        /// </summary>
        public decimal PRICE1 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[110].Value);
            }
            set {
                paramSQLsamaster[110].Value = value;
            }
        }
        public decimal PRICE2 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[111].Value);
            }
            set {
                paramSQLsamaster[111].Value = value;
            }
        }
        public decimal PRICE3 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[112].Value);
            }
            set {
                paramSQLsamaster[112].Value = value;
            }
        }
        public decimal PRICE4 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[113].Value);
            }
            set {
                paramSQLsamaster[113].Value = value;
            }
        }
        public decimal PRICE5 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[114].Value);
            }
            set {
                paramSQLsamaster[114].Value = value;
            }
        }
        public decimal PRICE6 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[115].Value);
            }
            set {
                paramSQLsamaster[115].Value = value;
            }
        }
        public decimal PRICE7 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[116].Value);
            }
            set {
                paramSQLsamaster[116].Value = value;
            }
        }
        public decimal PRICE8 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[117].Value);
            }
            set {
                paramSQLsamaster[117].Value = value;
            }
        }
        public decimal PRICE9 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[118].Value);
            }
            set {
                paramSQLsamaster[118].Value = value;
            }
        }
        public decimal PRICE10 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[119].Value);
            }
            set {
                paramSQLsamaster[119].Value = value;
            }
        }
        public decimal PRICE11 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[120].Value);
            }
            set {
                paramSQLsamaster[120].Value = value;
            }
        }
        public decimal PRICE12 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[121].Value);
            }
            set {
                paramSQLsamaster[121].Value = value;
            }
        }
        public decimal PRICE13 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[122].Value);
            }
            set {
                paramSQLsamaster[122].Value = value;
            }
        }
        public decimal PRICE14 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[123].Value);
            }
            set {
                paramSQLsamaster[123].Value = value;
            }
        }
        public decimal PRICE15 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[124].Value);
            }
            set {
                paramSQLsamaster[124].Value = value;
            }
        }
        /// <summary>
        /// MARGIN01 uses a two-digit suffix while PRICE1 does not, so name lookups through Contains
        /// or Ordinal need the exact spelling of each group.
        /// </summary>
        public decimal MARGIN01 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[125].Value);
            }
            set {
                paramSQLsamaster[125].Value = value;
            }
        }
        public decimal MARGIN02 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[126].Value);
            }
            set {
                paramSQLsamaster[126].Value = value;
            }
        }
        public decimal MARGIN03 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[127].Value);
            }
            set {
                paramSQLsamaster[127].Value = value;
            }
        }
        public decimal MARGIN04 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[128].Value);
            }
            set {
                paramSQLsamaster[128].Value = value;
            }
        }
        public decimal MARGIN05 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[129].Value);
            }
            set {
                paramSQLsamaster[129].Value = value;
            }
        }
        public decimal MARGIN06 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[130].Value);
            }
            set {
                paramSQLsamaster[130].Value = value;
            }
        }
        public decimal MARGIN07 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[131].Value);
            }
            set {
                paramSQLsamaster[131].Value = value;
            }
        }
        public decimal MARGIN08 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[132].Value);
            }
            set {
                paramSQLsamaster[132].Value = value;
            }
        }
        public decimal MARGIN09 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[133].Value);
            }
            set {
                paramSQLsamaster[133].Value = value;
            }
        }
        public decimal MARGIN10 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[134].Value);
            }
            set {
                paramSQLsamaster[134].Value = value;
            }
        }
        public decimal MARGIN11 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[135].Value);
            }
            set {
                paramSQLsamaster[135].Value = value;
            }
        }
        public decimal MARGIN12 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[136].Value);
            }
            set {
                paramSQLsamaster[136].Value = value;
            }
        }
        public decimal MARGIN13 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[137].Value);
            }
            set {
                paramSQLsamaster[137].Value = value;
            }
        }
        public decimal MARGIN14 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[138].Value);
            }
            set {
                paramSQLsamaster[138].Value = value;
            }
        }
        public decimal MARGIN15 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[139].Value);
            }
            set {
                paramSQLsamaster[139].Value = value;
            }
        }
        public System.DateTime LAST_SOLD {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[140].Value);
            }
            set {
                // LAST_SOLD is bounded like the other dates. Its indexer position is 142, which
                // lies between the margin block and the month-to-date figures.
                paramSQLsamaster[140].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public decimal MTD_RECEIPTS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[141].Value);
            }
            set {
                paramSQLsamaster[141].Value = value;
            }
        }
        public decimal MTD_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[142].Value);
            }
            set {
                paramSQLsamaster[142].Value = value;
            }
        }
        public decimal MTD_VALUE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[143].Value);
            }
            set {
                paramSQLsamaster[143].Value = value;
            }
        }
        public decimal MTD_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[144].Value);
            }
            set {
                paramSQLsamaster[144].Value = value;
            }
        }
        public decimal MTD_COMP_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[145].Value);
            }
            set {
                paramSQLsamaster[145].Value = value;
            }
        }
        public decimal MTD_REBATE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[146].Value);
            }
            set {
                paramSQLsamaster[146].Value = value;
            }
        }
        /// <summary>
        /// The MTD, YTD, LY and FUT groups are independent Decimal slots. Nothing in this class
        /// moves or totals one group into another.
        /// </summary>
        public decimal YTD_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[147].Value);
            }
            set {
                paramSQLsamaster[147].Value = value;
            }
        }
        public decimal YTD_VALUE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[148].Value);
            }
            set {
                paramSQLsamaster[148].Value = value;
            }
        }
        public decimal YTD_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[149].Value);
            }
            set {
                paramSQLsamaster[149].Value = value;
            }
        }
        public decimal YTD_COMP_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[150].Value);
            }
            set {
                paramSQLsamaster[150].Value = value;
            }
        }
        public decimal YTD_REBATE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[151].Value);
            }
            set {
                paramSQLsamaster[151].Value = value;
            }
        }
        public decimal LY_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[152].Value);
            }
            set {
                paramSQLsamaster[152].Value = value;
            }
        }
        public decimal LY_VALUE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[153].Value);
            }
            set {
                paramSQLsamaster[153].Value = value;
            }
        }
        public decimal LY_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[154].Value);
            }
            set {
                paramSQLsamaster[154].Value = value;
            }
        }
        public decimal LY_COMP_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[155].Value);
            }
            set {
                paramSQLsamaster[155].Value = value;
            }
        }
        public decimal UNITS_PER_OUTER {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[156].Value);
            }
            set {
                paramSQLsamaster[156].Value = value;
            }
        }
        public decimal UNITS_PER_LAYER {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[157].Value);
            }
            set {
                paramSQLsamaster[157].Value = value;
            }
        }
        /// <summary>
        /// UNITS_PER_PALLT is slot 158 and indexer position 160. The three units-per figures are
        /// independent, and the setters do not check one against another.
        /// </summary>
        public decimal UNITS_PER_PALLT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[158].Value);
            }
            set {
                paramSQLsamaster[158].Value = value;
            }
        }
        public decimal PREV_LAST_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[159].Value);
            }
            set {
                paramSQLsamaster[159].Value = value;
            }
        }
        public decimal PREV_STD_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[160].Value);
            }
            set {
                paramSQLsamaster[160].Value = value;
            }
        }
        /// <summary>
        /// PREV_PRICEn is a separate column from PRICEn. Setting PRICEn does not copy the old price
        /// across or touch PRICEn_CHANGE; any such bookkeeping needs explicit assignments by the
        /// caller.
        /// </summary>
        public decimal PREV_PRICE1 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[161].Value);
            }
            set {
                paramSQLsamaster[161].Value = value;
            }
        }
        public decimal PREV_PRICE2 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[162].Value);
            }
            set {
                paramSQLsamaster[162].Value = value;
            }
        }
        public decimal PREV_PRICE3 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[163].Value);
            }
            set {
                paramSQLsamaster[163].Value = value;
            }
        }
        public decimal PREV_PRICE4 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[164].Value);
            }
            set {
                paramSQLsamaster[164].Value = value;
            }
        }
        public decimal PREV_PRICE5 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[165].Value);
            }
            set {
                paramSQLsamaster[165].Value = value;
            }
        }
        public decimal PREV_PRICE6 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[166].Value);
            }
            set {
                paramSQLsamaster[166].Value = value;
            }
        }
        public decimal PREV_PRICE7 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[167].Value);
            }
            set {
                paramSQLsamaster[167].Value = value;
            }
        }
        public decimal PREV_PRICE8 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[168].Value);
            }
            set {
                paramSQLsamaster[168].Value = value;
            }
        }
        public decimal PREV_PRICE9 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[169].Value);
            }
            set {
                paramSQLsamaster[169].Value = value;
            }
        }
        public decimal PREV_PRICE10 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[170].Value);
            }
            set {
                paramSQLsamaster[170].Value = value;
            }
        }
        public decimal PREV_PRICE11 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[171].Value);
            }
            set {
                paramSQLsamaster[171].Value = value;
            }
        }
        public decimal PREV_PRICE12 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[172].Value);
            }
            set {
                paramSQLsamaster[172].Value = value;
            }
        }
        public decimal PREV_PRICE13 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[173].Value);
            }
            set {
                paramSQLsamaster[173].Value = value;
            }
        }
        public decimal PREV_PRICE14 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[174].Value);
            }
            set {
                paramSQLsamaster[174].Value = value;
            }
        }
        public decimal PREV_PRICE15 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[175].Value);
            }
            set {
                paramSQLsamaster[175].Value = value;
            }
        }
        public System.DateTime LST_COST_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[176].Value);
            }
            set {
                // LST_COST_CHANGE starts the 17-date run. Setting it does not affect LAST_COST or
                // PREV_LAST_COST.
                paramSQLsamaster[176].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime STD_COST_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[177].Value);
            }
            set {
                paramSQLsamaster[177].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE1_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[178].Value);
            }
            set {
                paramSQLsamaster[178].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE2_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[179].Value);
            }
            set {
                paramSQLsamaster[179].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE3_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[180].Value);
            }
            set {
                paramSQLsamaster[180].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE4_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[181].Value);
            }
            set {
                paramSQLsamaster[181].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE5_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[182].Value);
            }
            set {
                paramSQLsamaster[182].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE6_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[183].Value);
            }
            set {
                paramSQLsamaster[183].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE7_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[184].Value);
            }
            set {
                paramSQLsamaster[184].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE8_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[185].Value);
            }
            set {
                paramSQLsamaster[185].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE9_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[186].Value);
            }
            set {
                paramSQLsamaster[186].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE10_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[187].Value);
            }
            set {
                paramSQLsamaster[187].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE11_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[188].Value);
            }
            set {
                paramSQLsamaster[188].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE12_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[189].Value);
            }
            set {
                paramSQLsamaster[189].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE13_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[190].Value);
            }
            set {
                paramSQLsamaster[190].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE14_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[191].Value);
            }
            set {
                paramSQLsamaster[191].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime PRICE15_CHANGE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[192].Value);
            }
            set {
                // PRICE15_CHANGE is the last change date: slot 192, indexer position 194. That is
                // where the indexer setter's bounded cases for this run end.
                paramSQLsamaster[192].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        /// <summary>
        /// The declared size of 1 exists only on the SqlParameter. This setter accepts a longer
        /// string without complaint.
        /// </summary>
        public string KEEP_HISTORY {
            get {
                return paramSQLsamaster[193].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[193].Value = value;
            }
        }
        public string PICTURE_FIELD {
            get {
                return paramSQLsamaster[194].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[194].Value = value;
            }
        }
        public decimal PICTURE_WIDTH {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[195].Value);
            }
            set {
                paramSQLsamaster[195].Value = value;
            }
        }
        public decimal PICTURE_HEIGHT {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[196].Value);
            }
            set {
                paramSQLsamaster[196].Value = value;
            }
        }
        public string CUST_CATEGORY {
            get {
                return paramSQLsamaster[197].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[197].Value = value;
            }
        }
        /// <summary>
        /// MAX_QTY_PER_SO is slot 198 and indexer position 200. This class only stores and returns
        /// it and applies it to no quantity.
        /// </summary>
        public decimal MAX_QTY_PER_SO {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[198].Value);
            }
            set {
                paramSQLsamaster[198].Value = value;
            }
        }
        public string PICTURE_FIELD2 {
            get {
                return paramSQLsamaster[199].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[199].Value = value;
            }
        }
        /// <summary>
        /// WEB_ENABLED is a one-character string. As with the other flags of that width,
        /// comparisons should use the trimmed getter value, because a stored space reads back as
        /// empty.
        /// </summary>
        public string WEB_ENABLED {
            get {
                return paramSQLsamaster[200].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[200].Value = value;
            }
        }
        public string WEB_CATEGORY {
            get {
                return paramSQLsamaster[201].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[201].Value = value;
            }
        }
        /// <summary>
        /// WARRANTY_DAYS is a Decimal like the other counts. Indexer position 204 returns it boxed
        /// as decimal.
        /// </summary>
        public decimal WARRANTY_DAYS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[202].Value);
            }
            set {
                paramSQLsamaster[202].Value = value;
            }
        }
        public string REPAIR_LINK {
            get {
                return paramSQLsamaster[203].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[203].Value = value;
            }
        }
        public string COST_PAID {
            get {
                return paramSQLsamaster[204].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[204].Value = value;
            }
        }
        public decimal CONV_FACT_BASE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[205].Value);
            }
            set {
                paramSQLsamaster[205].Value = value;
            }
        }
        public string REWARDS {
            get {
                return paramSQLsamaster[206].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[206].Value = value;
            }
        }
        public System.DateTime CREATION_DATE {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[207].Value);
            }
            set {
                // CREATION_DATE is bounded like the other dates. A row with an unset creation date
                // holds _sqlMinDate if a setter ran last, or _baseDate if Clear did.
                paramSQLsamaster[207].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public string COLOUR_REF {
            get {
                return paramSQLsamaster[208].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[208].Value = value;
            }
        }
        /// <summary>
        /// EDIT_STATUS is stored as a Decimal. No method in this class reads or changes it as part
        /// of Find, Save or Delete.
        /// </summary>
        public decimal EDIT_STATUS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[209].Value);
            }
            set {
                paramSQLsamaster[209].Value = value;
            }
        }
        public decimal SPARE_NUM_1 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[210].Value);
            }
            set {
                paramSQLsamaster[210].Value = value;
            }
        }
        public decimal SPARE_NUM_2 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[211].Value);
            }
            set {
                paramSQLsamaster[211].Value = value;
            }
        }
        public decimal SPARE_NUM_3 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[212].Value);
            }
            set {
                paramSQLsamaster[212].Value = value;
            }
        }
        public decimal SPARE_NUM_4 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[213].Value);
            }
            set {
                paramSQLsamaster[213].Value = value;
            }
        }
        public decimal SPARE_NUM_5 {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[214].Value);
            }
            set {
                paramSQLsamaster[214].Value = value;
            }
        }
        public System.DateTime SPARE_DATE_1 {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[215].Value);
            }
            set {
                // SPARE_DATE_1 and SPARE_DATE_2 are the last two date slots, 215 and 216. They are
                // also the last bounded cases in the indexer setter, at positions 217 and 218.
                paramSQLsamaster[215].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public System.DateTime SPARE_DATE_2 {
            get {
                return System.Convert.ToDateTime(paramSQLsamaster[216].Value);
            }
            set {
                paramSQLsamaster[216].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        public string SPARE_STR_1 {
            get {
                return paramSQLsamaster[217].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[217].Value = value;
            }
        }
        public string SPARE_STR_2 {
            get {
                return paramSQLsamaster[218].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[218].Value = value;
            }
        }
        /// <summary>
        /// The getter trims trailing spaces only, so leading spaces in the stored text are returned
        /// as they are.
        /// </summary>
        public string SPARE_STR {
            get {
                return paramSQLsamaster[219].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsamaster[219].Value = value;
            }
        }
        public decimal LY_REBATE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[220].Value);
            }
            set {
                paramSQLsamaster[220].Value = value;
            }
        }
        /// <summary>
        /// FUT_RECEIPTS begins the final block of six FUT columns at slots 221 to 226, reached
        /// through indexer positions 223 to 228.
        /// </summary>
        public decimal FUT_RECEIPTS {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[221].Value);
            }
            set {
                paramSQLsamaster[221].Value = value;
            }
        }
        public decimal FUT_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[222].Value);
            }
            set {
                paramSQLsamaster[222].Value = value;
            }
        }
        public decimal FUT_VALUE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[223].Value);
            }
            set {
                paramSQLsamaster[223].Value = value;
            }
        }
        public decimal FUT_COST {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[224].Value);
            }
            set {
                paramSQLsamaster[224].Value = value;
            }
        }
        public decimal FUT_COMP_QTY {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[225].Value);
            }
            set {
                paramSQLsamaster[225].Value = value;
            }
        }
        public decimal FUT_REBATE {
            get {
                return System.Convert.ToDecimal(paramSQLsamaster[226].Value);
            }
            set {
                paramSQLsamaster[226].Value = value;
            }
        }
        public decimal YEAR_PERIOD {
            get {
                // YEAR_PERIOD is read as a Decimal and occupies the final slot. A column appended
                // after it would be slot 228 and indexer position 230.
                return System.Convert.ToDecimal(paramSQLsamaster[227].Value);
            }
            set {
                paramSQLsamaster[227].Value = value;
            }
        }
        /// <summary>
        /// Position-based access for generic code, over 230 positions. Positions 0 to 2 map
        /// straight to slots 0 to 2, position 3 is the WH_AND_STKCODE combination, position 4 is
        /// slot 3, and position 5 is the DESC_OVLP slice. Each position p from 6 upward maps to
        /// slot p minus 2. The getter returns the same converted value as the named property, boxed
        /// as object.
        /// </summary>
        public object this[int index] {
            get {
                {
                    // Worked examples of the offset: position 91 returns slot 89, ON_HAND, and
                    // position 229 returns slot 227, YEAR_PERIOD.
                    switch (index) {
                        case 0:
                            // Position 0 returns a boxed int, not a decimal. A caller that unboxes
                            // every numeric position as decimal fails here with
                            // InvalidCastException.
                            return System.Convert.ToInt32(paramSQLsamaster[0].Value);
                        case 1:
                            return paramSQLsamaster[1].Value.ToString().TrimEnd();
                        case 2:
                            return paramSQLsamaster[2].Value.ToString().TrimEnd();
                        case 3:
                            // Position 3 reads the WAREHOUSE and CODE properties, so it has no
                            // slot of its own and always reflects both columns' current values.
                            return WAREHOUSE.PadRight(5).Substring(0, 5) + CODE.PadRight(25).Substring(0, 25).TrimEnd();
                        case 4:
                            return paramSQLsamaster[3].Value.ToString().TrimEnd();
                        case 5:
                            // Position 5 gives the first 30 characters of DESCRIPTION, trimmed,
                            // while position 4 gives the whole description. Both come from slot 3.
                            return DESCRIPTION.PadRight(60).Substring(0, 30).TrimEnd();
                        case 6:
                            // From here on each case reads slot index minus 2, so position 6 is
                            // TYPE in slot 4.
                            return paramSQLsamaster[4].Value.ToString().TrimEnd();
                        case 7:
                            return paramSQLsamaster[5].Value.ToString().TrimEnd();
                        case 8:
                            return paramSQLsamaster[6].Value.ToString().TrimEnd();
                        case 9:
                            return paramSQLsamaster[7].Value.ToString().TrimEnd();
                        case 10:
                            // Numeric cases return a boxed decimal from Convert.ToDecimal, so
                            // callers can unbox them as decimal even when Clear stored an int.
                            return System.Convert.ToDecimal(paramSQLsamaster[8].Value);
                        case 11:
                            return paramSQLsamaster[9].Value.ToString().TrimEnd();
                        case 12:
                            return paramSQLsamaster[10].Value.ToString().TrimEnd();
                        case 13:
                            return paramSQLsamaster[11].Value.ToString().TrimEnd();
                        case 14:
                            return System.Convert.ToDecimal(paramSQLsamaster[12].Value);
                        case 15:
                            return paramSQLsamaster[13].Value.ToString().TrimEnd();
                        case 16:
                            return paramSQLsamaster[14].Value.ToString().TrimEnd();
                        case 17:
                            return paramSQLsamaster[15].Value.ToString().TrimEnd();
                        case 18:
                            return paramSQLsamaster[16].Value.ToString().TrimEnd();
                        case 19:
                            return paramSQLsamaster[17].Value.ToString().TrimEnd();
                        case 20:
                            return paramSQLsamaster[18].Value.ToString().TrimEnd();
                        case 21:
                            return paramSQLsamaster[19].Value.ToString().TrimEnd();
                        case 22:
                            return paramSQLsamaster[20].Value.ToString().TrimEnd();
                        case 23:
                            return paramSQLsamaster[21].Value.ToString().TrimEnd();
                        case 24:
                            return System.Convert.ToDecimal(paramSQLsamaster[22].Value);
                        case 25:
                            return paramSQLsamaster[23].Value.ToString().TrimEnd();
                        case 26:
                            return paramSQLsamaster[24].Value.ToString().TrimEnd();
                        case 27:
                            return paramSQLsamaster[25].Value.ToString().TrimEnd();
                        case 28:
                            return System.Convert.ToDecimal(paramSQLsamaster[26].Value);
                        case 29:
                            return System.Convert.ToDecimal(paramSQLsamaster[27].Value);
                        case 30:
                            return System.Convert.ToDecimal(paramSQLsamaster[28].Value);
                        case 31:
                            return paramSQLsamaster[29].Value.ToString().TrimEnd();
                        case 32:
                            return paramSQLsamaster[30].Value.ToString().TrimEnd();
                        case 33:
                            return paramSQLsamaster[31].Value.ToString().TrimEnd();
                        case 34:
                            return paramSQLsamaster[32].Value.ToString().TrimEnd();
                        case 35:
                            // Date positions return the stored value converted to DateTime. The
                            // _sqlMinDate bound applies only on writes, not here.
                            return System.Convert.ToDateTime(paramSQLsamaster[33].Value);
                        case 36:
                            return System.Convert.ToDecimal(paramSQLsamaster[34].Value);
                        case 37:
                            return paramSQLsamaster[35].Value.ToString().TrimEnd();
                        case 38:
                            return paramSQLsamaster[36].Value.ToString().TrimEnd();
                        case 39:
                            return paramSQLsamaster[37].Value.ToString().TrimEnd();
                        case 40:
                            return paramSQLsamaster[38].Value.ToString().TrimEnd();
                        case 41:
                            return paramSQLsamaster[39].Value.ToString().TrimEnd();
                        case 42:
                            return paramSQLsamaster[40].Value.ToString().TrimEnd();
                        case 43:
                            return paramSQLsamaster[41].Value.ToString().TrimEnd();
                        case 44:
                            return paramSQLsamaster[42].Value.ToString().TrimEnd();
                        case 45:
                            return System.Convert.ToDecimal(paramSQLsamaster[43].Value);
                        case 46:
                            return System.Convert.ToDecimal(paramSQLsamaster[44].Value);
                        case 47:
                            return System.Convert.ToDecimal(paramSQLsamaster[45].Value);
                        case 48:
                            return System.Convert.ToDecimal(paramSQLsamaster[46].Value);
                        case 49:
                            return paramSQLsamaster[47].Value.ToString().TrimEnd();
                        case 50:
                            return System.Convert.ToDecimal(paramSQLsamaster[48].Value);
                        case 51:
                            return System.Convert.ToDecimal(paramSQLsamaster[49].Value);
                        case 52:
                            return System.Convert.ToDecimal(paramSQLsamaster[50].Value);
                        case 53:
                            return System.Convert.ToDateTime(paramSQLsamaster[51].Value);
                        case 54:
                            return System.Convert.ToDecimal(paramSQLsamaster[52].Value);
                        case 55:
                            return System.Convert.ToDecimal(paramSQLsamaster[53].Value);
                        case 56:
                            return System.Convert.ToDecimal(paramSQLsamaster[54].Value);
                        case 57:
                            return System.Convert.ToDecimal(paramSQLsamaster[55].Value);
                        case 58:
                            return System.Convert.ToDecimal(paramSQLsamaster[56].Value);
                        case 59:
                            return System.Convert.ToDecimal(paramSQLsamaster[57].Value);
                        case 60:
                            return System.Convert.ToDecimal(paramSQLsamaster[58].Value);
                        case 61:
                            return System.Convert.ToDecimal(paramSQLsamaster[59].Value);
                        case 62:
                            return System.Convert.ToDecimal(paramSQLsamaster[60].Value);
                        case 63:
                            return System.Convert.ToDecimal(paramSQLsamaster[61].Value);
                        case 64:
                            return System.Convert.ToDecimal(paramSQLsamaster[62].Value);
                        case 65:
                            return System.Convert.ToDecimal(paramSQLsamaster[63].Value);
                        case 66:
                            return paramSQLsamaster[64].Value.ToString().TrimEnd();
                        case 67:
                            return System.Convert.ToDecimal(paramSQLsamaster[65].Value);
                        case 68:
                            return paramSQLsamaster[66].Value.ToString().TrimEnd();
                        case 69:
                            return paramSQLsamaster[67].Value.ToString().TrimEnd();
                        case 70:
                            return paramSQLsamaster[68].Value.ToString().TrimEnd();
                        case 71:
                            return paramSQLsamaster[69].Value.ToString().TrimEnd();
                        case 72:
                            return paramSQLsamaster[70].Value.ToString().TrimEnd();
                        case 73:
                            return paramSQLsamaster[71].Value.ToString().TrimEnd();
                        case 74:
                            return paramSQLsamaster[72].Value.ToString().TrimEnd();
                        case 75:
                            return paramSQLsamaster[73].Value.ToString().TrimEnd();
                        case 76:
                            return paramSQLsamaster[74].Value.ToString().TrimEnd();
                        case 77:
                            return paramSQLsamaster[75].Value.ToString().TrimEnd();
                        case 78:
                            return paramSQLsamaster[76].Value.ToString().TrimEnd();
                        case 79:
                            return paramSQLsamaster[77].Value.ToString().TrimEnd();
                        case 80:
                            return paramSQLsamaster[78].Value.ToString().TrimEnd();
                        case 81:
                            return System.Convert.ToDecimal(paramSQLsamaster[79].Value);
                        case 82:
                            return System.Convert.ToDecimal(paramSQLsamaster[80].Value);
                        case 83:
                            return System.Convert.ToDecimal(paramSQLsamaster[81].Value);
                        case 84:
                            return System.Convert.ToDateTime(paramSQLsamaster[82].Value);
                        case 85:
                            return System.Convert.ToDecimal(paramSQLsamaster[83].Value);
                        case 86:
                            return System.Convert.ToDecimal(paramSQLsamaster[84].Value);
                        case 87:
                            return System.Convert.ToDecimal(paramSQLsamaster[85].Value);
                        case 88:
                            return System.Convert.ToDecimal(paramSQLsamaster[86].Value);
                        case 89:
                            return System.Convert.ToDecimal(paramSQLsamaster[87].Value);
                        case 90:
                            return System.Convert.ToDecimal(paramSQLsamaster[88].Value);
                        case 91:
                            return System.Convert.ToDecimal(paramSQLsamaster[89].Value);
                        case 92:
                            return System.Convert.ToDecimal(paramSQLsamaster[90].Value);
                        case 93:
                            return System.Convert.ToDecimal(paramSQLsamaster[91].Value);
                        case 94:
                            return System.Convert.ToDecimal(paramSQLsamaster[92].Value);
                        case 95:
                            return System.Convert.ToDecimal(paramSQLsamaster[93].Value);
                        case 96:
                            return System.Convert.ToDecimal(paramSQLsamaster[94].Value);
                        case 97:
                            return System.Convert.ToDecimal(paramSQLsamaster[95].Value);
                        case 98:
                            return System.Convert.ToDecimal(paramSQLsamaster[96].Value);
                        case 99:
                            return System.Convert.ToDecimal(paramSQLsamaster[97].Value);
                        case 100:
                            return System.Convert.ToDecimal(paramSQLsamaster[98].Value);
                        case 101:
                            return System.Convert.ToDecimal(paramSQLsamaster[99].Value);
                        case 102:
                            return System.Convert.ToDecimal(paramSQLsamaster[100].Value);
                        case 103:
                            return System.Convert.ToDecimal(paramSQLsamaster[101].Value);
                        case 104:
                            return System.Convert.ToDecimal(paramSQLsamaster[102].Value);
                        case 105:
                            return System.Convert.ToDecimal(paramSQLsamaster[103].Value);
                        case 106:
                            return System.Convert.ToDecimal(paramSQLsamaster[104].Value);
                        case 107:
                            return System.Convert.ToDecimal(paramSQLsamaster[105].Value);
                        case 108:
                            return System.Convert.ToDecimal(paramSQLsamaster[106].Value);
                        case 109:
                            return System.Convert.ToDecimal(paramSQLsamaster[107].Value);
                        case 110:
                            return System.Convert.ToDecimal(paramSQLsamaster[108].Value);
                        case 111:
                            return System.Convert.ToDecimal(paramSQLsamaster[109].Value);
                        case 112:
                            return System.Convert.ToDecimal(paramSQLsamaster[110].Value);
                        case 113:
                            return System.Convert.ToDecimal(paramSQLsamaster[111].Value);
                        case 114:
                            return System.Convert.ToDecimal(paramSQLsamaster[112].Value);
                        case 115:
                            return System.Convert.ToDecimal(paramSQLsamaster[113].Value);
                        case 116:
                            return System.Convert.ToDecimal(paramSQLsamaster[114].Value);
                        case 117:
                            return System.Convert.ToDecimal(paramSQLsamaster[115].Value);
                        case 118:
                            return System.Convert.ToDecimal(paramSQLsamaster[116].Value);
                        case 119:
                            return System.Convert.ToDecimal(paramSQLsamaster[117].Value);
                        case 120:
                            return System.Convert.ToDecimal(paramSQLsamaster[118].Value);
                        case 121:
                            return System.Convert.ToDecimal(paramSQLsamaster[119].Value);
                        case 122:
                            return System.Convert.ToDecimal(paramSQLsamaster[120].Value);
                        case 123:
                            return System.Convert.ToDecimal(paramSQLsamaster[121].Value);
                        case 124:
                            return System.Convert.ToDecimal(paramSQLsamaster[122].Value);
                        case 125:
                            return System.Convert.ToDecimal(paramSQLsamaster[123].Value);
                        case 126:
                            return System.Convert.ToDecimal(paramSQLsamaster[124].Value);
                        case 127:
                            return System.Convert.ToDecimal(paramSQLsamaster[125].Value);
                        case 128:
                            return System.Convert.ToDecimal(paramSQLsamaster[126].Value);
                        case 129:
                            return System.Convert.ToDecimal(paramSQLsamaster[127].Value);
                        case 130:
                            return System.Convert.ToDecimal(paramSQLsamaster[128].Value);
                        case 131:
                            return System.Convert.ToDecimal(paramSQLsamaster[129].Value);
                        case 132:
                            return System.Convert.ToDecimal(paramSQLsamaster[130].Value);
                        case 133:
                            return System.Convert.ToDecimal(paramSQLsamaster[131].Value);
                        case 134:
                            return System.Convert.ToDecimal(paramSQLsamaster[132].Value);
                        case 135:
                            return System.Convert.ToDecimal(paramSQLsamaster[133].Value);
                        case 136:
                            return System.Convert.ToDecimal(paramSQLsamaster[134].Value);
                        case 137:
                            return System.Convert.ToDecimal(paramSQLsamaster[135].Value);
                        case 138:
                            return System.Convert.ToDecimal(paramSQLsamaster[136].Value);
                        case 139:
                            return System.Convert.ToDecimal(paramSQLsamaster[137].Value);
                        case 140:
                            return System.Convert.ToDecimal(paramSQLsamaster[138].Value);
                        case 141:
                            return System.Convert.ToDecimal(paramSQLsamaster[139].Value);
                        case 142:
                            return System.Convert.ToDateTime(paramSQLsamaster[140].Value);
                        case 143:
                            return System.Convert.ToDecimal(paramSQLsamaster[141].Value);
                        case 144:
                            return System.Convert.ToDecimal(paramSQLsamaster[142].Value);
                        case 145:
                            return System.Convert.ToDecimal(paramSQLsamaster[143].Value);
                        case 146:
                            return System.Convert.ToDecimal(paramSQLsamaster[144].Value);
                        case 147:
                            return System.Convert.ToDecimal(paramSQLsamaster[145].Value);
                        case 148:
                            return System.Convert.ToDecimal(paramSQLsamaster[146].Value);
                        case 149:
                            return System.Convert.ToDecimal(paramSQLsamaster[147].Value);
                        case 150:
                            return System.Convert.ToDecimal(paramSQLsamaster[148].Value);
                        case 151:
                            return System.Convert.ToDecimal(paramSQLsamaster[149].Value);
                        case 152:
                            return System.Convert.ToDecimal(paramSQLsamaster[150].Value);
                        case 153:
                            return System.Convert.ToDecimal(paramSQLsamaster[151].Value);
                        case 154:
                            return System.Convert.ToDecimal(paramSQLsamaster[152].Value);
                        case 155:
                            return System.Convert.ToDecimal(paramSQLsamaster[153].Value);
                        case 156:
                            return System.Convert.ToDecimal(paramSQLsamaster[154].Value);
                        case 157:
                            return System.Convert.ToDecimal(paramSQLsamaster[155].Value);
                        case 158:
                            return System.Convert.ToDecimal(paramSQLsamaster[156].Value);
                        case 159:
                            return System.Convert.ToDecimal(paramSQLsamaster[157].Value);
                        case 160:
                            return System.Convert.ToDecimal(paramSQLsamaster[158].Value);
                        case 161:
                            return System.Convert.ToDecimal(paramSQLsamaster[159].Value);
                        case 162:
                            return System.Convert.ToDecimal(paramSQLsamaster[160].Value);
                        case 163:
                            return System.Convert.ToDecimal(paramSQLsamaster[161].Value);
                        case 164:
                            return System.Convert.ToDecimal(paramSQLsamaster[162].Value);
                        case 165:
                            return System.Convert.ToDecimal(paramSQLsamaster[163].Value);
                        case 166:
                            return System.Convert.ToDecimal(paramSQLsamaster[164].Value);
                        case 167:
                            return System.Convert.ToDecimal(paramSQLsamaster[165].Value);
                        case 168:
                            return System.Convert.ToDecimal(paramSQLsamaster[166].Value);
                        case 169:
                            return System.Convert.ToDecimal(paramSQLsamaster[167].Value);
                        case 170:
                            return System.Convert.ToDecimal(paramSQLsamaster[168].Value);
                        case 171:
                            return System.Convert.ToDecimal(paramSQLsamaster[169].Value);
                        case 172:
                            return System.Convert.ToDecimal(paramSQLsamaster[170].Value);
                        case 173:
                            return System.Convert.ToDecimal(paramSQLsamaster[171].Value);
                        case 174:
                            return System.Convert.ToDecimal(paramSQLsamaster[172].Value);
                        case 175:
                            return System.Convert.ToDecimal(paramSQLsamaster[173].Value);
                        case 176:
                            return System.Convert.ToDecimal(paramSQLsamaster[174].Value);
                        case 177:
                            return System.Convert.ToDecimal(paramSQLsamaster[175].Value);
                        case 178:
                            // Positions 178 to 194 return the 17 change dates in slot order, 176
                            // to 192.
                            return System.Convert.ToDateTime(paramSQLsamaster[176].Value);
                        case 179:
                            return System.Convert.ToDateTime(paramSQLsamaster[177].Value);
                        case 180:
                            return System.Convert.ToDateTime(paramSQLsamaster[178].Value);
                        case 181:
                            return System.Convert.ToDateTime(paramSQLsamaster[179].Value);
                        case 182:
                            return System.Convert.ToDateTime(paramSQLsamaster[180].Value);
                        case 183:
                            return System.Convert.ToDateTime(paramSQLsamaster[181].Value);
                        case 184:
                            return System.Convert.ToDateTime(paramSQLsamaster[182].Value);
                        case 185:
                            return System.Convert.ToDateTime(paramSQLsamaster[183].Value);
                        case 186:
                            return System.Convert.ToDateTime(paramSQLsamaster[184].Value);
                        case 187:
                            return System.Convert.ToDateTime(paramSQLsamaster[185].Value);
                        case 188:
                            return System.Convert.ToDateTime(paramSQLsamaster[186].Value);
                        case 189:
                            return System.Convert.ToDateTime(paramSQLsamaster[187].Value);
                        case 190:
                            return System.Convert.ToDateTime(paramSQLsamaster[188].Value);
                        case 191:
                            return System.Convert.ToDateTime(paramSQLsamaster[189].Value);
                        case 192:
                            return System.Convert.ToDateTime(paramSQLsamaster[190].Value);
                        case 193:
                            return System.Convert.ToDateTime(paramSQLsamaster[191].Value);
                        case 194:
                            return System.Convert.ToDateTime(paramSQLsamaster[192].Value);
                        case 195:
                            // Position 195 returns to strings after the date run. The returned
                            // type changes from case to case, so generic callers should test the
                            // object's type rather than assume one type per range.
                            return paramSQLsamaster[193].Value.ToString().TrimEnd();
                        case 196:
                            return paramSQLsamaster[194].Value.ToString().TrimEnd();
                        case 197:
                            return System.Convert.ToDecimal(paramSQLsamaster[195].Value);
                        case 198:
                            return System.Convert.ToDecimal(paramSQLsamaster[196].Value);
                        case 199:
                            return paramSQLsamaster[197].Value.ToString().TrimEnd();
                        case 200:
                            return System.Convert.ToDecimal(paramSQLsamaster[198].Value);
                        case 201:
                            return paramSQLsamaster[199].Value.ToString().TrimEnd();
                        case 202:
                            return paramSQLsamaster[200].Value.ToString().TrimEnd();
                        case 203:
                            return paramSQLsamaster[201].Value.ToString().TrimEnd();
                        case 204:
                            return System.Convert.ToDecimal(paramSQLsamaster[202].Value);
                        case 205:
                            return paramSQLsamaster[203].Value.ToString().TrimEnd();
                        case 206:
                            return paramSQLsamaster[204].Value.ToString().TrimEnd();
                        case 207:
                            return System.Convert.ToDecimal(paramSQLsamaster[205].Value);
                        case 208:
                            return paramSQLsamaster[206].Value.ToString().TrimEnd();
                        case 209:
                            return System.Convert.ToDateTime(paramSQLsamaster[207].Value);
                        case 210:
                            return paramSQLsamaster[208].Value.ToString().TrimEnd();
                        case 211:
                            return System.Convert.ToDecimal(paramSQLsamaster[209].Value);
                        case 212:
                            return System.Convert.ToDecimal(paramSQLsamaster[210].Value);
                        case 213:
                            return System.Convert.ToDecimal(paramSQLsamaster[211].Value);
                        case 214:
                            return System.Convert.ToDecimal(paramSQLsamaster[212].Value);
                        case 215:
                            return System.Convert.ToDecimal(paramSQLsamaster[213].Value);
                        case 216:
                            return System.Convert.ToDecimal(paramSQLsamaster[214].Value);
                        case 217:
                            return System.Convert.ToDateTime(paramSQLsamaster[215].Value);
                        case 218:
                            return System.Convert.ToDateTime(paramSQLsamaster[216].Value);
                        case 219:
                            return paramSQLsamaster[217].Value.ToString().TrimEnd();
                        case 220:
                            return paramSQLsamaster[218].Value.ToString().TrimEnd();
                        case 221:
                            return paramSQLsamaster[219].Value.ToString().TrimEnd();
                        case 222:
                            return System.Convert.ToDecimal(paramSQLsamaster[220].Value);
                        case 223:
                            return System.Convert.ToDecimal(paramSQLsamaster[221].Value);
                        case 224:
                            return System.Convert.ToDecimal(paramSQLsamaster[222].Value);
                        case 225:
                            return System.Convert.ToDecimal(paramSQLsamaster[223].Value);
                        case 226:
                            return System.Convert.ToDecimal(paramSQLsamaster[224].Value);
                        case 227:
                            return System.Convert.ToDecimal(paramSQLsamaster[225].Value);
                        case 228:
                            return System.Convert.ToDecimal(paramSQLsamaster[226].Value);
                        case 229:
                            // Position 229 is the highest valid position, matching 228 parameters
                            // plus the two computed positions.
                            return System.Convert.ToDecimal(paramSQLsamaster[227].Value);
                        // Any position outside 0 to 229 returns an empty string instead of
                        // throwing.
                        default:
                            // Because the fallback is a string, casting an out-of-range result to
                            // decimal or DateTime throws InvalidCastException from that cast, not
                            // from this indexer.
                            return string.Empty;
                    }
                }
            }
            // The setter follows the getter's position map but stores the object as given for most
            // positions, with no type conversion. Assigning a string to a numeric position puts
            // that string into a Decimal parameter, and the named getter converts it on each read.
            set {
                {
                    // These cases must stay aligned with the getter's. A position mapped to one
                    // slot here and another there would write one column and read a different one.
                    switch (index) {
                        case 0:
                            // Position 0 accepts any object. RECNUM's getter later converts it
                            // with Convert.ToInt32, so a decimal 5.6 assigned here reads back as 6
                            // after rounding.
                            paramSQLsamaster[0].Value = value;
                            break;
                        case 1:
                            paramSQLsamaster[1].Value = value;
                            break;
                        case 2:
                            paramSQLsamaster[2].Value = value;
                            break;
                        case 3:
                            // Position 3 splits value.ToString() the same way the WH_AND_STKCODE
                            // setter does, so a non-string object is turned into text first. A
                            // null value throws NullReferenceException before WAREHOUSE changes.
                            WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                            // CODE takes characters 5 to 29 of the padded text. For the int
                            // 1234567 the text is "1234567", so WAREHOUSE gets "12345" and CODE
                            // gets "67" padded to 25.
                            CODE = CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                            break;
                        case 4:
                            paramSQLsamaster[3].Value = value;
                            break;
                        case 5:
                            // Position 5 replaces only the first 30 characters of DESCRIPTION and
                            // keeps characters 30 to 59, the same splice as the DESC_OVLP setter.
                            DESCRIPTION = DESCRIPTION.PadRight(60).Remove(0, 30).Insert(0, value.ToString().PadRight(30).Substring(0, 30)).Substring(0, 60);
                            break;
                        case 6:
                            // Plain cases copy the object into Value. Assigning null stores null,
                            // which the matching string getter then cannot call ToString on.
                            paramSQLsamaster[4].Value = value;
                            break;
                        case 7:
                            paramSQLsamaster[5].Value = value;
                            break;
                        case 8:
                            paramSQLsamaster[6].Value = value;
                            break;
                        case 9:
                            paramSQLsamaster[7].Value = value;
                            break;
                        case 10:
                            // Position 10 writes DIMENSIONS. A value such as the string "2.5" is
                            // stored as a string and parsed by Convert.ToDecimal on each read,
                            // using the current culture.
                            paramSQLsamaster[8].Value = value;
                            break;
                        case 11:
                            paramSQLsamaster[9].Value = value;
                            break;
                        case 12:
                            paramSQLsamaster[10].Value = value;
                            break;
                        case 13:
                            paramSQLsamaster[11].Value = value;
                            break;
                        case 14:
                            paramSQLsamaster[12].Value = value;
                            break;
                        case 15:
                            paramSQLsamaster[13].Value = value;
                            break;
                        case 16:
                            paramSQLsamaster[14].Value = value;
                            break;
                        case 17:
                            paramSQLsamaster[15].Value = value;
                            break;
                        case 18:
                            paramSQLsamaster[16].Value = value;
                            break;
                        case 19:
                            paramSQLsamaster[17].Value = value;
                            break;
                        case 20:
                            paramSQLsamaster[18].Value = value;
                            break;
                        case 21:
                            paramSQLsamaster[19].Value = value;
                            break;
                        case 22:
                            paramSQLsamaster[20].Value = value;
                            break;
                        case 23:
                            paramSQLsamaster[21].Value = value;
                            break;
                        case 24:
                            paramSQLsamaster[22].Value = value;
                            break;
                        case 25:
                            paramSQLsamaster[23].Value = value;
                            break;
                        case 26:
                            paramSQLsamaster[24].Value = value;
                            break;
                        case 27:
                            paramSQLsamaster[25].Value = value;
                            break;
                        case 28:
                            paramSQLsamaster[26].Value = value;
                            break;
                        case 29:
                            paramSQLsamaster[27].Value = value;
                            break;
                        case 30:
                            paramSQLsamaster[28].Value = value;
                            break;
                        case 31:
                            paramSQLsamaster[29].Value = value;
                            break;
                        case 32:
                            paramSQLsamaster[30].Value = value;
                            break;
                        case 33:
                            paramSQLsamaster[31].Value = value;
                            break;
                        case 34:
                            paramSQLsamaster[32].Value = value;
                            break;
                        case 35:
                            // Date positions convert value with Convert.ToDateTime only to compare
                            // it. A null becomes DateTime.MinValue and therefore stores
                            // _sqlMinDate. A later date stores the original object, so a parsable
                            // string stays a string in the parameter.
                            paramSQLsamaster[33].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 36:
                            paramSQLsamaster[34].Value = value;
                            break;
                        case 37:
                            paramSQLsamaster[35].Value = value;
                            break;
                        case 38:
                            paramSQLsamaster[36].Value = value;
                            break;
                        case 39:
                            paramSQLsamaster[37].Value = value;
                            break;
                        case 40:
                            paramSQLsamaster[38].Value = value;
                            break;
                        case 41:
                            paramSQLsamaster[39].Value = value;
                            break;
                        case 42:
                            paramSQLsamaster[40].Value = value;
                            break;
                        case 43:
                            paramSQLsamaster[41].Value = value;
                            break;
                        case 44:
                            paramSQLsamaster[42].Value = value;
                            break;
                        case 45:
                            paramSQLsamaster[43].Value = value;
                            break;
                        case 46:
                            paramSQLsamaster[44].Value = value;
                            break;
                        case 47:
                            paramSQLsamaster[45].Value = value;
                            break;
                        case 48:
                            paramSQLsamaster[46].Value = value;
                            break;
                        case 49:
                            paramSQLsamaster[47].Value = value;
                            break;
                        case 50:
                            paramSQLsamaster[48].Value = value;
                            break;
                        case 51:
                            paramSQLsamaster[49].Value = value;
                            break;
                        case 52:
                            paramSQLsamaster[50].Value = value;
                            break;
                        case 53:
                            // A value that Convert.ToDateTime cannot handle throws before anything
                            // is assigned, leaving LATEST_DELIVERY unchanged. A decimal throws
                            // InvalidCastException, and unparsable text throws FormatException.
                            paramSQLsamaster[51].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 54:
                            paramSQLsamaster[52].Value = value;
                            break;
                        case 55:
                            paramSQLsamaster[53].Value = value;
                            break;
                        case 56:
                            paramSQLsamaster[54].Value = value;
                            break;
                        case 57:
                            paramSQLsamaster[55].Value = value;
                            break;
                        case 58:
                            paramSQLsamaster[56].Value = value;
                            break;
                        case 59:
                            paramSQLsamaster[57].Value = value;
                            break;
                        case 60:
                            paramSQLsamaster[58].Value = value;
                            break;
                        case 61:
                            paramSQLsamaster[59].Value = value;
                            break;
                        case 62:
                            paramSQLsamaster[60].Value = value;
                            break;
                        case 63:
                            paramSQLsamaster[61].Value = value;
                            break;
                        case 64:
                            paramSQLsamaster[62].Value = value;
                            break;
                        case 65:
                            paramSQLsamaster[63].Value = value;
                            break;
                        case 66:
                            paramSQLsamaster[64].Value = value;
                            break;
                        case 67:
                            paramSQLsamaster[65].Value = value;
                            break;
                        case 68:
                            paramSQLsamaster[66].Value = value;
                            break;
                        case 69:
                            paramSQLsamaster[67].Value = value;
                            break;
                        case 70:
                            paramSQLsamaster[68].Value = value;
                            break;
                        case 71:
                            paramSQLsamaster[69].Value = value;
                            break;
                        case 72:
                            paramSQLsamaster[70].Value = value;
                            break;
                        case 73:
                            paramSQLsamaster[71].Value = value;
                            break;
                        case 74:
                            paramSQLsamaster[72].Value = value;
                            break;
                        case 75:
                            paramSQLsamaster[73].Value = value;
                            break;
                        case 76:
                            paramSQLsamaster[74].Value = value;
                            break;
                        case 77:
                            paramSQLsamaster[75].Value = value;
                            break;
                        case 78:
                            paramSQLsamaster[76].Value = value;
                            break;
                        case 79:
                            paramSQLsamaster[77].Value = value;
                            break;
                        case 80:
                            paramSQLsamaster[78].Value = value;
                            break;
                        case 81:
                            paramSQLsamaster[79].Value = value;
                            break;
                        case 82:
                            paramSQLsamaster[80].Value = value;
                            break;
                        case 83:
                            paramSQLsamaster[81].Value = value;
                            break;
                        case 84:
                            // Strings are parsed with the current culture during the comparison,
                            // so the same text can be accepted or throw FormatException depending
                            // on the thread's culture.
                            paramSQLsamaster[82].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 85:
                            paramSQLsamaster[83].Value = value;
                            break;
                        case 86:
                            paramSQLsamaster[84].Value = value;
                            break;
                        case 87:
                            paramSQLsamaster[85].Value = value;
                            break;
                        case 88:
                            paramSQLsamaster[86].Value = value;
                            break;
                        case 89:
                            paramSQLsamaster[87].Value = value;
                            break;
                        case 90:
                            paramSQLsamaster[88].Value = value;
                            break;
                        case 91:
                            paramSQLsamaster[89].Value = value;
                            break;
                        case 92:
                            paramSQLsamaster[90].Value = value;
                            break;
                        case 93:
                            paramSQLsamaster[91].Value = value;
                            break;
                        case 94:
                            paramSQLsamaster[92].Value = value;
                            break;
                        case 95:
                            paramSQLsamaster[93].Value = value;
                            break;
                        case 96:
                            paramSQLsamaster[94].Value = value;
                            break;
                        case 97:
                            paramSQLsamaster[95].Value = value;
                            break;
                        case 98:
                            paramSQLsamaster[96].Value = value;
                            break;
                        case 99:
                            paramSQLsamaster[97].Value = value;
                            break;
                        case 100:
                            paramSQLsamaster[98].Value = value;
                            break;
                        case 101:
                            paramSQLsamaster[99].Value = value;
                            break;
                        case 102:
                            paramSQLsamaster[100].Value = value;
                            break;
                        case 103:
                            paramSQLsamaster[101].Value = value;
                            break;
                        case 104:
                            paramSQLsamaster[102].Value = value;
                            break;
                        case 105:
                            paramSQLsamaster[103].Value = value;
                            break;
                        case 106:
                            paramSQLsamaster[104].Value = value;
                            break;
                        case 107:
                            paramSQLsamaster[105].Value = value;
                            break;
                        case 108:
                            paramSQLsamaster[106].Value = value;
                            break;
                        case 109:
                            paramSQLsamaster[107].Value = value;
                            break;
                        case 110:
                            paramSQLsamaster[108].Value = value;
                            break;
                        case 111:
                            paramSQLsamaster[109].Value = value;
                            break;
                        case 112:
                            paramSQLsamaster[110].Value = value;
                            break;
                        case 113:
                            paramSQLsamaster[111].Value = value;
                            break;
                        case 114:
                            paramSQLsamaster[112].Value = value;
                            break;
                        case 115:
                            paramSQLsamaster[113].Value = value;
                            break;
                        case 116:
                            paramSQLsamaster[114].Value = value;
                            break;
                        case 117:
                            paramSQLsamaster[115].Value = value;
                            break;
                        case 118:
                            paramSQLsamaster[116].Value = value;
                            break;
                        case 119:
                            paramSQLsamaster[117].Value = value;
                            break;
                        case 120:
                            paramSQLsamaster[118].Value = value;
                            break;
                        case 121:
                            paramSQLsamaster[119].Value = value;
                            break;
                        case 122:
                            paramSQLsamaster[120].Value = value;
                            break;
                        case 123:
                            paramSQLsamaster[121].Value = value;
                            break;
                        case 124:
                            paramSQLsamaster[122].Value = value;
                            break;
                        case 125:
                            paramSQLsamaster[123].Value = value;
                            break;
                        case 126:
                            paramSQLsamaster[124].Value = value;
                            break;
                        case 127:
                            paramSQLsamaster[125].Value = value;
                            break;
                        case 128:
                            paramSQLsamaster[126].Value = value;
                            break;
                        case 129:
                            paramSQLsamaster[127].Value = value;
                            break;
                        case 130:
                            paramSQLsamaster[128].Value = value;
                            break;
                        case 131:
                            paramSQLsamaster[129].Value = value;
                            break;
                        case 132:
                            paramSQLsamaster[130].Value = value;
                            break;
                        case 133:
                            paramSQLsamaster[131].Value = value;
                            break;
                        case 134:
                            paramSQLsamaster[132].Value = value;
                            break;
                        case 135:
                            paramSQLsamaster[133].Value = value;
                            break;
                        case 136:
                            paramSQLsamaster[134].Value = value;
                            break;
                        case 137:
                            paramSQLsamaster[135].Value = value;
                            break;
                        case 138:
                            paramSQLsamaster[136].Value = value;
                            break;
                        case 139:
                            paramSQLsamaster[137].Value = value;
                            break;
                        case 140:
                            paramSQLsamaster[138].Value = value;
                            break;
                        case 141:
                            paramSQLsamaster[139].Value = value;
                            break;
                        case 142:
                            // Because the stored object can differ from the compared one, reading
                            // position 142 right after assigning a date string returns a DateTime:
                            // the getter converts the string again on every read.
                            paramSQLsamaster[140].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 143:
                            paramSQLsamaster[141].Value = value;
                            break;
                        case 144:
                            paramSQLsamaster[142].Value = value;
                            break;
                        case 145:
                            paramSQLsamaster[143].Value = value;
                            break;
                        case 146:
                            paramSQLsamaster[144].Value = value;
                            break;
                        case 147:
                            paramSQLsamaster[145].Value = value;
                            break;
                        case 148:
                            paramSQLsamaster[146].Value = value;
                            break;
                        case 149:
                            paramSQLsamaster[147].Value = value;
                            break;
                        case 150:
                            paramSQLsamaster[148].Value = value;
                            break;
                        case 151:
                            paramSQLsamaster[149].Value = value;
                            break;
                        case 152:
                            paramSQLsamaster[150].Value = value;
                            break;
                        case 153:
                            paramSQLsamaster[151].Value = value;
                            break;
                        case 154:
                            paramSQLsamaster[152].Value = value;
                            break;
                        case 155:
                            paramSQLsamaster[153].Value = value;
                            break;
                        case 156:
                            paramSQLsamaster[154].Value = value;
                            break;
                        case 157:
                            paramSQLsamaster[155].Value = value;
                            break;
                        case 158:
                            paramSQLsamaster[156].Value = value;
                            break;
                        case 159:
                            paramSQLsamaster[157].Value = value;
                            break;
                        case 160:
                            paramSQLsamaster[158].Value = value;
                            break;
                        case 161:
                            paramSQLsamaster[159].Value = value;
                            break;
                        case 162:
                            paramSQLsamaster[160].Value = value;
                            break;
                        case 163:
                            paramSQLsamaster[161].Value = value;
                            break;
                        case 164:
                            paramSQLsamaster[162].Value = value;
                            break;
                        case 165:
                            paramSQLsamaster[163].Value = value;
                            break;
                        case 166:
                            paramSQLsamaster[164].Value = value;
                            break;
                        case 167:
                            paramSQLsamaster[165].Value = value;
                            break;
                        case 168:
                            paramSQLsamaster[166].Value = value;
                            break;
                        case 169:
                            paramSQLsamaster[167].Value = value;
                            break;
                        case 170:
                            paramSQLsamaster[168].Value = value;
                            break;
                        case 171:
                            paramSQLsamaster[169].Value = value;
                            break;
                        case 172:
                            paramSQLsamaster[170].Value = value;
                            break;
                        case 173:
                            paramSQLsamaster[171].Value = value;
                            break;
                        case 174:
                            paramSQLsamaster[172].Value = value;
                            break;
                        case 175:
                            paramSQLsamaster[173].Value = value;
                            break;
                        case 176:
                            paramSQLsamaster[174].Value = value;
                            break;
                        case 177:
                            paramSQLsamaster[175].Value = value;
                            break;
                        case 178:
                            // Positions 178 to 194 write the 17 change dates in slot order 176 to
                            // 192, each with the same bound.
                            paramSQLsamaster[176].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 179:
                            paramSQLsamaster[177].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 180:
                            paramSQLsamaster[178].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 181:
                            paramSQLsamaster[179].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 182:
                            paramSQLsamaster[180].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 183:
                            paramSQLsamaster[181].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 184:
                            paramSQLsamaster[182].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 185:
                            paramSQLsamaster[183].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 186:
                            paramSQLsamaster[184].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 187:
                            paramSQLsamaster[185].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 188:
                            paramSQLsamaster[186].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 189:
                            paramSQLsamaster[187].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 190:
                            paramSQLsamaster[188].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 191:
                            paramSQLsamaster[189].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 192:
                            paramSQLsamaster[190].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 193:
                            paramSQLsamaster[191].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 194:
                            paramSQLsamaster[192].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 195:
                            // Position 195 leaves the date run. From here, strings and numbers are
                            // again stored with no bound and no conversion.
                            paramSQLsamaster[193].Value = value;
                            break;
                        case 196:
                            paramSQLsamaster[194].Value = value;
                            break;
                        case 197:
                            paramSQLsamaster[195].Value = value;
                            break;
                        case 198:
                            paramSQLsamaster[196].Value = value;
                            break;
                        case 199:
                            paramSQLsamaster[197].Value = value;
                            break;
                        case 200:
                            paramSQLsamaster[198].Value = value;
                            break;
                        case 201:
                            paramSQLsamaster[199].Value = value;
                            break;
                        case 202:
                            paramSQLsamaster[200].Value = value;
                            break;
                        case 203:
                            paramSQLsamaster[201].Value = value;
                            break;
                        case 204:
                            paramSQLsamaster[202].Value = value;
                            break;
                        case 205:
                            paramSQLsamaster[203].Value = value;
                            break;
                        case 206:
                            paramSQLsamaster[204].Value = value;
                            break;
                        case 207:
                            paramSQLsamaster[205].Value = value;
                            break;
                        case 208:
                            paramSQLsamaster[206].Value = value;
                            break;
                        case 209:
                            // Position 209 is CREATION_DATE, the only bounded case between the
                            // change dates and the spare dates.
                            paramSQLsamaster[207].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 210:
                            paramSQLsamaster[208].Value = value;
                            break;
                        case 211:
                            paramSQLsamaster[209].Value = value;
                            break;
                        case 212:
                            paramSQLsamaster[210].Value = value;
                            break;
                        case 213:
                            paramSQLsamaster[211].Value = value;
                            break;
                        case 214:
                            paramSQLsamaster[212].Value = value;
                            break;
                        case 215:
                            paramSQLsamaster[213].Value = value;
                            break;
                        case 216:
                            paramSQLsamaster[214].Value = value;
                            break;
                        case 217:
                            // Positions 217 and 218, the spare dates, are the last cases with a
                            // bound. Every later position stores the value as given.
                            paramSQLsamaster[215].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 218:
                            paramSQLsamaster[216].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        case 219:
                            paramSQLsamaster[217].Value = value;
                            break;
                        case 220:
                            paramSQLsamaster[218].Value = value;
                            break;
                        case 221:
                            paramSQLsamaster[219].Value = value;
                            break;
                        case 222:
                            paramSQLsamaster[220].Value = value;
                            break;
                        case 223:
                            paramSQLsamaster[221].Value = value;
                            break;
                        case 224:
                            paramSQLsamaster[222].Value = value;
                            break;
                        case 225:
                            paramSQLsamaster[223].Value = value;
                            break;
                        case 226:
                            paramSQLsamaster[224].Value = value;
                            break;
                        case 227:
                            paramSQLsamaster[225].Value = value;
                            break;
                        case 228:
                            paramSQLsamaster[226].Value = value;
                            break;
                        case 229:
                            // Position 229 writes YEAR_PERIOD in slot 227, so the setter's cases
                            // cover the same 230 positions as the getter's.
                            paramSQLsamaster[227].Value = value;
                            // Positions outside 0 to 229 are ignored without any error.
                            break;
                    }
                }
            }
        }
    }
}
