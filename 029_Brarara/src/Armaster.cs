/*
 * Keeps one row of the armaster table in memory as an array of 236 SqlParameter objects and moves
 * that row between callers and the database through a shared SqlInterface object. Open gets a
 * table number from SqlInterface. The later Find, Save, Reread, Delete, ZeroFile and FileDef
 * calls, and the name lookups in Contains and Ordinal, all pass that number, so Open has to run
 * first. Named properties and an integer indexer read and write the parameter Values by fixed
 * position. Reads trim text, and writes replace any date not later than _sqlMinDate with
 * _sqlMinDate. The _found and _status flags hold the outcome of the last database call, and Reread
 * checks _status before it goes to the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
    /// <summary>
    /// Each instance owns its own parameter array, so two Armaster objects hold separate current
    /// rows even when they were built with the same SqlInterface reference. The overrides carry out
    /// the AbstractTable operations on that array. Most of them forward to a single SqlInterface
    /// method and then adjust the flags. Relate is the one override with an empty body.
    /// </summary>
    public class Armaster : AbstractTable
    {

        /// <summary>
        /// Set once in the constructor from the caller's object. Every database operation in this
        /// class goes through it, and so do the field-name lookups in Contains and Ordinal, which
        /// read its NexusFieldNames member. It therefore has to be non-null before any of those
        /// methods run.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Helper created per instance. AddCurrentRowToTable, Contains, CreateDataTable, MaxLength,
        /// Ordinal, Precision and Scale delegate to it. The ones that need the row hand it the
        /// parameter array by ref, so it sees the same buffer that the properties write.
        /// </summary>
        internal Utilities Utilities = new Utilities();



        /// <summary>
        /// This is the current row: slot n holds column n, and the constructor fills all 236 slots,
        /// indexes 0 through 235. The properties, the indexer, Clear and every SqlInterface call
        /// address columns by these positions. Inserting or reordering a column therefore means
        /// renumbering the constructor, Clear, the property and both indexer cases together.
        /// </summary>
        internal SqlParameter[] paramSQLarmaster = new SqlParameter[236];
        /// <summary>
        /// Open sets this true and Close sets it false. No method in this class reads it, so Find,
        /// Save, Delete and the rest do not check it before calling SqlInterface.
        /// </summary>
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Holds the boolean result of the last Find, Save or Reread, and Found() returns it.
        /// Clear, Close, Delete and ZeroFile put it back to false.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Acts as the gate for Reread. Find, Save and Reread each copy _found into it, so it is
        /// true only after one of those calls returned true. Open, Clear, Close, Delete and
        /// ZeroFile set it false.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Holds the handle returned by SqlOpenTable in Open. Until Open runs it keeps the int
        /// default of 0, and 0 is then the table number that the other calls pass to SqlInterface.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// The three-argument FileStat reports this value. Nothing in this class assigns it, so it
        /// keeps whatever value other code in the assembly gives it, and 0 by default.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// This class sets three values: 0 in Close, 1 in Open and ZeroFile, and 3 after a Find
        /// that returned true. Before any of those calls it holds the int default of 0. FileStat
        /// hands the current value back to callers without asking the database.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Clear places this date in every DateTime slot. Clear writes it straight into Value and
        /// so skips the setter clamp. It is later than _sqlMinDate, so the clamp would have left it
        /// unchanged anyway.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// This is the lowest value the SQL Server datetime type accepts. Each date setter tests it
        /// with a strict greater-than. A value one day after it is kept as is. _sqlMinDate itself
        /// and DateTime.MinValue both fail the test and are replaced by this value, which for
        /// _sqlMinDate gives the same date.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat returns this name, and CreateDataTable uses it as the DataTable name. Open does
        /// not read it; it passes its own literal to SqlOpenTable, so changing this field alone
        /// does not change which table Open opens.
        /// </summary>
        internal string _fileName = "armaster";

        // the follwoing field is used to identify fields with "overlapping" names
        // such fields' values would, otherwise, be confused as duplications
        //  overlapping fields, e.g. x and ^.x should be given only on this data table, not on all instances
        internal int[] overlapFieldNumbers = { };

        /// <summary>
        /// Stores the given SqlInterface reference. The ref modifier would let the constructor
        /// replace the caller's variable, but the body only reads it. The parameters are built in
        /// column order, each with a name and an SqlDbType, plus a maximum size for VarChar. The
        /// closing Clear then gives every slot a non-null Value, which the text getters need
        /// because they call ToString on Value.
        /// </summary>
        public Armaster(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Slot 0 holds RECNUM as an Int with no size. Apart from it, the Int columns are
            // PROFILE_DAYS at 218 and the eight EST_DELIVERY slots at 220 to 227. Every other
            // numeric column is Decimal.
            paramSQLarmaster[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // Each VarChar parameter gets an explicit maximum size, here 10. Utilities.MaxLength
            // receives this array, so the sizes written here are the information available to it.
            // The property setters do not compare values against these sizes.
            paramSQLarmaster[1] = new SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[2] = new SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            // CENTRAL_DEBTOR and CENTRAL_BRANCH at 3 and 4 have the same sizes as CODE and BRANCH
            // at 1 and 2, 10 and 5 characters.
            paramSQLarmaster[3] = new SqlParameter("@CENTRAL_DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[4] = new SqlParameter("@CENTRAL_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[5] = new SqlParameter("@SALES_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[6] = new SqlParameter("@NAME", System.Data.SqlDbType.VarChar, 35);
            paramSQLarmaster[7] = new SqlParameter("@LEGAL_ENTITY", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[8] = new SqlParameter("@LINK_CREDITOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[9] = new SqlParameter("@ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[10] = new SqlParameter("@ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[11] = new SqlParameter("@ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[12] = new SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[13] = new SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[14] = new SqlParameter("@COUNTRY", System.Data.SqlDbType.VarChar, 20);
            // The delivery block runs from 15 to 21: DEL_NAME at size 35, then three address
            // lines, suburb, post code and country with the same sizes as NAME and the address
            // fields at 6 and 9 to 14.
            paramSQLarmaster[15] = new SqlParameter("@DEL_NAME", System.Data.SqlDbType.VarChar, 35);
            paramSQLarmaster[16] = new SqlParameter("@DEL_ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[17] = new SqlParameter("@DEL_ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[18] = new SqlParameter("@DEL_ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[19] = new SqlParameter("@DEL_SUBURB", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[20] = new SqlParameter("@DEL_POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[21] = new SqlParameter("@DEL_COUNTRY", System.Data.SqlDbType.VarChar, 20);
            // Contact details come in two sets of six slots, 22 to 27 and 28 to 33. Each field in
            // the second set sits six slots after its partner in the first: CONTACT1 at 22 pairs
            // with CONTACT2 at 28, and EMAIL1 at 27 with EMAIL2 at 33.
            paramSQLarmaster[22] = new SqlParameter("@CONTACT1", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[23] = new SqlParameter("@POSITION1", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[24] = new SqlParameter("@PHONE", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[25] = new SqlParameter("@SECOND_PHONE1", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[26] = new SqlParameter("@FAX_NO", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[27] = new SqlParameter("@EMAIL1", System.Data.SqlDbType.VarChar, 50);
            paramSQLarmaster[28] = new SqlParameter("@CONTACT2", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[29] = new SqlParameter("@POSITION2", System.Data.SqlDbType.VarChar, 30);
            paramSQLarmaster[30] = new SqlParameter("@PHONE2", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[31] = new SqlParameter("@SECOND_PHONE2", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[32] = new SqlParameter("@FAX_NO2", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[33] = new SqlParameter("@EMAIL2", System.Data.SqlDbType.VarChar, 50);
            paramSQLarmaster[34] = new SqlParameter("@PASSWORD", System.Data.SqlDbType.VarChar, 10);
            // TAX_STATE1 to TAX_STATE6 fill 35 to 40, so TAX_STATEn is slot 34 + n. TAX_EXEMPTION1
            // to 6 follow at 41 to 46, which makes TAX_EXEMPTIONn slot 40 + n.
            paramSQLarmaster[35] = new SqlParameter("@TAX_STATE1", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[36] = new SqlParameter("@TAX_STATE2", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[37] = new SqlParameter("@TAX_STATE3", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[38] = new SqlParameter("@TAX_STATE4", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[39] = new SqlParameter("@TAX_STATE5", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[40] = new SqlParameter("@TAX_STATE6", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[41] = new SqlParameter("@TAX_EXEMPTION1", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[42] = new SqlParameter("@TAX_EXEMPTION2", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[43] = new SqlParameter("@TAX_EXEMPTION3", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[44] = new SqlParameter("@TAX_EXEMPTION4", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[45] = new SqlParameter("@TAX_EXEMPTION5", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[46] = new SqlParameter("@TAX_EXEMPTION6", System.Data.SqlDbType.VarChar, 15);
            paramSQLarmaster[47] = new SqlParameter("@TAX_DEL_STATE", System.Data.SqlDbType.VarChar, 5);
            // REGISTRATION1 to REGISTRATION6 take 48 to 53, so REGISTRATIONn is slot 47 + n. All
            // six are declared with size 20.
            paramSQLarmaster[48] = new SqlParameter("@REGISTRATION1", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[49] = new SqlParameter("@REGISTRATION2", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[50] = new SqlParameter("@REGISTRATION3", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[51] = new SqlParameter("@REGISTRATION4", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[52] = new SqlParameter("@REGISTRATION5", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[53] = new SqlParameter("@REGISTRATION6", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[54] = new SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[55] = new SqlParameter("@BANK_BRANCH", System.Data.SqlDbType.VarChar, 15);
            // This slot and the three that follow, 56 to 59, are single-character columns of size
            // 1. Clear sets them to the empty string, not to a space.
            paramSQLarmaster[56] = new SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[57] = new SqlParameter("@CUSTOMER_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[58] = new SqlParameter("@PREF_DELIV1", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[59] = new SqlParameter("@PREF_DELIV2", System.Data.SqlDbType.VarChar, 1);
            // TERMS is the first Decimal column. The Decimal parameters here are created without a
            // precision or scale, so those SqlParameter properties stay at their default of 0 when
            // Precision and Scale look them up.
            paramSQLarmaster[60] = new SqlParameter("@TERMS", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[61] = new SqlParameter("@CREDIT_LIMIT", System.Data.SqlDbType.Decimal);
            // FOLLOW_UP is the first DateTime column. The date slots are 62, 101, 110, 111, 126,
            // 230 and 231, and only these seven have clamping setters, both in the named
            // properties and in the indexer.
            paramSQLarmaster[62] = new SqlParameter("@FOLLOW_UP", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[63] = new SqlParameter("@AGEING_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[64] = new SqlParameter("@RE_AGE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[65] = new SqlParameter("@DISCOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[66] = new SqlParameter("@PRICE_CODE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[67] = new SqlParameter("@DEPARTMENT", System.Data.SqlDbType.VarChar, 10);
            paramSQLarmaster[68] = new SqlParameter("@CARRIER", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[69] = new SqlParameter("@COMMENT1", System.Data.SqlDbType.VarChar, 25);
            paramSQLarmaster[70] = new SqlParameter("@COMMENT2", System.Data.SqlDbType.VarChar, 25);
            paramSQLarmaster[71] = new SqlParameter("@DELIVERY_RUN", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[72] = new SqlParameter("@DROP_SEQUENCE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[73] = new SqlParameter("@NOTES1", System.Data.SqlDbType.VarChar, 65);
            paramSQLarmaster[74] = new SqlParameter("@NOTES2", System.Data.SqlDbType.VarChar, 65);
            paramSQLarmaster[75] = new SqlParameter("@NOTES3", System.Data.SqlDbType.VarChar, 65);
            // USER_CATEGORY_1 to USER_CATEGORY_6 occupy 76 to 81, so USER_CATEGORY_n is slot 75 +
            // n, each declared with size 5.
            paramSQLarmaster[76] = new SqlParameter("@USER_CATEGORY_1", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[77] = new SqlParameter("@USER_CATEGORY_2", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[78] = new SqlParameter("@USER_CATEGORY_3", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[79] = new SqlParameter("@USER_CATEGORY_4", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[80] = new SqlParameter("@USER_CATEGORY_5", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[81] = new SqlParameter("@USER_CATEGORY_6", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[82] = new SqlParameter("@WEB_ENABLED", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[83] = new SqlParameter("@PAYMENT_PROFILE", System.Data.SqlDbType.VarChar, 13);
            paramSQLarmaster[84] = new SqlParameter("@EXCHANGE_CODE", System.Data.SqlDbType.VarChar, 3);
            paramSQLarmaster[85] = new SqlParameter("@EXCHANGE_TYPE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[86] = new SqlParameter("@SALESMAN", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[87] = new SqlParameter("@EXPORT_DEBTOR", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[88] = new SqlParameter("@TRADING_TERMS", System.Data.SqlDbType.VarChar, 2);
            paramSQLarmaster[89] = new SqlParameter("@RATING", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[90] = new SqlParameter("@CHARGE_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[91] = new SqlParameter("@MIN_TRANS_VALUE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[92] = new SqlParameter("@RATE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[93] = new SqlParameter("@FACTOR_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[94] = new SqlParameter("@FREIGHT_FACTOR", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[95] = new SqlParameter("@DISPLAY_ORDER", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[96] = new SqlParameter("@CREATION_ORDER", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[97] = new SqlParameter("@DEF_STK_ENT_MOD", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[98] = new SqlParameter("@TAKES_BO", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[99] = new SqlParameter("@SUBSTITUTE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[100] = new SqlParameter("@ALLOW_PARTIAL", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[101] = new SqlParameter("@DATE_CREATED", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[102] = new SqlParameter("@REWARDS_APPLY", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[103] = new SqlParameter("@HOLD", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[104] = new SqlParameter("@PRINT_STATEMENT", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[105] = new SqlParameter("@STAT_MSG_NUM", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[106] = new SqlParameter("@INV_PRT_RATING", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[107] = new SqlParameter("@INV_PRT_BALANCE", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[108] = new SqlParameter("@CUST_ORDER", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[109] = new SqlParameter("@CUST_CATEGORY", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[110] = new SqlParameter("@LAST_PAID", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[111] = new SqlParameter("@LAST_INVOICED", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[112] = new SqlParameter("@LAST_SO_INV_NO", System.Data.SqlDbType.VarChar, 10);
            // Slots 113 to 125 are an unbroken run of Decimal columns. BFWD_DATE at 126 is the
            // only date between them and the next Decimal run, 127 to 142.
            paramSQLarmaster[113] = new SqlParameter("@UNPRINTED_INV", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[114] = new SqlParameter("@UNRELEASED_ORD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[115] = new SqlParameter("@TOTAL_DUE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[116] = new SqlParameter("@CURRENT", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[117] = new SqlParameter("@OVER30", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[118] = new SqlParameter("@OVER60", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[119] = new SqlParameter("@OVER90", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[120] = new SqlParameter("@OVER120", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[121] = new SqlParameter("@FUTURE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[122] = new SqlParameter("@DEFERRED", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[123] = new SqlParameter("@RETENTION", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[124] = new SqlParameter("@IN_DISPUTE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[125] = new SqlParameter("@BFWD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[126] = new SqlParameter("@BFWD_DATE", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[127] = new SqlParameter("@LAST_PAYMENT", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[128] = new SqlParameter("@DEFRD_TO_CURR", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[129] = new SqlParameter("@SALES_MTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[130] = new SqlParameter("@SALES_YTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[131] = new SqlParameter("@SALES_LY", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[132] = new SqlParameter("@SALES_FUTURE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[133] = new SqlParameter("@COST_MTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[134] = new SqlParameter("@COST_YTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[135] = new SqlParameter("@COST_LY", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[136] = new SqlParameter("@COST_FUTURE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[137] = new SqlParameter("@REBATE_MTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[138] = new SqlParameter("@REBATE_YTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[139] = new SqlParameter("@REBATE_FUTURE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[140] = new SqlParameter("@FACTOR_MTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[141] = new SqlParameter("@FACTOR_YTD", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[142] = new SqlParameter("@FACTOR_FUTURE", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[143] = new SqlParameter("@FUEL_LEVY", System.Data.SqlDbType.VarChar, 1);
            paramSQLarmaster[144] = new SqlParameter("@CUST_TERRITORY", System.Data.SqlDbType.VarChar, 5);
            // SALES01 to SALES26 occupy the 26 slots 145 to 170 in order, so SALESnn sits at 144 +
            // nn. For example, SALES10 is slot 154.
            paramSQLarmaster[145] = new SqlParameter("@SALES01", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[146] = new SqlParameter("@SALES02", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[147] = new SqlParameter("@SALES03", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[148] = new SqlParameter("@SALES04", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[149] = new SqlParameter("@SALES05", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[150] = new SqlParameter("@SALES06", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[151] = new SqlParameter("@SALES07", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[152] = new SqlParameter("@SALES08", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[153] = new SqlParameter("@SALES09", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[154] = new SqlParameter("@SALES10", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[155] = new SqlParameter("@SALES11", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[156] = new SqlParameter("@SALES12", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[157] = new SqlParameter("@SALES13", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[158] = new SqlParameter("@SALES14", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[159] = new SqlParameter("@SALES15", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[160] = new SqlParameter("@SALES16", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[161] = new SqlParameter("@SALES17", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[162] = new SqlParameter("@SALES18", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[163] = new SqlParameter("@SALES19", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[164] = new SqlParameter("@SALES20", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[165] = new SqlParameter("@SALES21", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[166] = new SqlParameter("@SALES22", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[167] = new SqlParameter("@SALES23", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[168] = new SqlParameter("@SALES24", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[169] = new SqlParameter("@SALES25", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[170] = new SqlParameter("@SALES26", System.Data.SqlDbType.Decimal);
            // COST01 to COST26 follow at 171 to 196, so COSTnn is slot 170 + nn. For example,
            // COST26 is slot 196.
            paramSQLarmaster[171] = new SqlParameter("@COST01", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[172] = new SqlParameter("@COST02", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[173] = new SqlParameter("@COST03", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[174] = new SqlParameter("@COST04", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[175] = new SqlParameter("@COST05", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[176] = new SqlParameter("@COST06", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[177] = new SqlParameter("@COST07", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[178] = new SqlParameter("@COST08", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[179] = new SqlParameter("@COST09", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[180] = new SqlParameter("@COST10", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[181] = new SqlParameter("@COST11", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[182] = new SqlParameter("@COST12", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[183] = new SqlParameter("@COST13", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[184] = new SqlParameter("@COST14", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[185] = new SqlParameter("@COST15", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[186] = new SqlParameter("@COST16", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[187] = new SqlParameter("@COST17", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[188] = new SqlParameter("@COST18", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[189] = new SqlParameter("@COST19", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[190] = new SqlParameter("@COST20", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[191] = new SqlParameter("@COST21", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[192] = new SqlParameter("@COST22", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[193] = new SqlParameter("@COST23", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[194] = new SqlParameter("@COST24", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[195] = new SqlParameter("@COST25", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[196] = new SqlParameter("@COST26", System.Data.SqlDbType.Decimal);
            // DELIVERY_RUN1 to DELIVERY_RUN7 take slots 197 to 203, so DELIVERY_RUNn is slot 196 +
            // n. They are separate from the single DELIVERY_RUN at 71.
            paramSQLarmaster[197] = new SqlParameter("@DELIVERY_RUN1", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[198] = new SqlParameter("@DELIVERY_RUN2", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[199] = new SqlParameter("@DELIVERY_RUN3", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[200] = new SqlParameter("@DELIVERY_RUN4", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[201] = new SqlParameter("@DELIVERY_RUN5", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[202] = new SqlParameter("@DELIVERY_RUN6", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[203] = new SqlParameter("@DELIVERY_RUN7", System.Data.SqlDbType.VarChar, 5);
            // DROP_SEQUENCE1 to DROP_SEQUENCE7 take 204 to 210, so DROP_SEQUENCEn is slot 203 + n.
            // They are separate from DROP_SEQUENCE at 72.
            paramSQLarmaster[204] = new SqlParameter("@DROP_SEQUENCE1", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[205] = new SqlParameter("@DROP_SEQUENCE2", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[206] = new SqlParameter("@DROP_SEQUENCE3", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[207] = new SqlParameter("@DROP_SEQUENCE4", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[208] = new SqlParameter("@DROP_SEQUENCE5", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[209] = new SqlParameter("@DROP_SEQUENCE6", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[210] = new SqlParameter("@DROP_SEQUENCE7", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[211] = new SqlParameter("@DEFAULT_BANK", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[212] = new SqlParameter("@ACTIVE", System.Data.SqlDbType.VarChar, 1);
            // STATUS is a 5-character text column stored like any other column. It is unrelated to
            // the _status flag field.
            paramSQLarmaster[213] = new SqlParameter("@STATUS", System.Data.SqlDbType.VarChar, 5);
            paramSQLarmaster[214] = new SqlParameter("@BPAY_REF", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[215] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[216] = new SqlParameter("@EUC", System.Data.SqlDbType.VarChar, 3);
            paramSQLarmaster[217] = new SqlParameter("@REWARDS", System.Data.SqlDbType.VarChar, 1);
            // PROFILE_DAYS is Int, not Decimal, so its property and its indexer case read it with
            // Convert.ToInt32.
            paramSQLarmaster[218] = new SqlParameter("@PROFILE_DAYS", System.Data.SqlDbType.Int);
            paramSQLarmaster[219] = new SqlParameter("@LOG_CR_NOTES", System.Data.SqlDbType.VarChar, 1);
            // EST_DELIVERY and EST_DELIVERY1 to EST_DELIVERY7 are eight Int slots, 220 through
            // 227, so EST_DELIVERYn is slot 220 + n.
            paramSQLarmaster[220] = new SqlParameter("@EST_DELIVERY", System.Data.SqlDbType.Int);
            paramSQLarmaster[221] = new SqlParameter("@EST_DELIVERY1", System.Data.SqlDbType.Int);
            paramSQLarmaster[222] = new SqlParameter("@EST_DELIVERY2", System.Data.SqlDbType.Int);
            paramSQLarmaster[223] = new SqlParameter("@EST_DELIVERY3", System.Data.SqlDbType.Int);
            paramSQLarmaster[224] = new SqlParameter("@EST_DELIVERY4", System.Data.SqlDbType.Int);
            paramSQLarmaster[225] = new SqlParameter("@EST_DELIVERY5", System.Data.SqlDbType.Int);
            paramSQLarmaster[226] = new SqlParameter("@EST_DELIVERY6", System.Data.SqlDbType.Int);
            paramSQLarmaster[227] = new SqlParameter("@EST_DELIVERY7", System.Data.SqlDbType.Int);
            // The spare columns fill 228 to 234: two Decimal, two DateTime and three VarChar.
            // SPARE_STR has size 51, while the two numbered text spares have size 20.
            paramSQLarmaster[228] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[229] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLarmaster[230] = new SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[231] = new SqlParameter("@SPARE_DATE_2", System.Data.SqlDbType.DateTime);
            paramSQLarmaster[232] = new SqlParameter("@SPARE_STR_1", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[233] = new SqlParameter("@SPARE_STR_2", System.Data.SqlDbType.VarChar, 20);
            paramSQLarmaster[234] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 51);
            // Slot 235 is the last one. The array was created with 236 elements, so this
            // assignment fills it exactly, and an index of 236 here would throw
            // IndexOutOfRangeException.
            paramSQLarmaster[235] = new SqlParameter("@REWARDS_POINTS", System.Data.SqlDbType.Decimal);
            // Gives every slot a default value and resets both flags, so the properties can be
            // read straight after construction.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to an empty row without touching the database. It writes 0 into RECNUM
        /// and into every Int and Decimal slot, the empty string into every text slot and _baseDate
        /// into every date slot, then resets _found and _status. It leaves _tableNumber,
        /// _openStatus and _fileIsOpen alone, so an open table stays open.
        /// </summary>
        public override void Clear()
        {
            // A boxed int 0 goes into RECNUM. The same boxed int is used later for the Decimal
            // slots, so until a value is assigned those Values are Int32 objects. The decimal
            // getters turn them into 0m through Convert.ToDecimal, but code that reads Value
            // directly sees an int.
            paramSQLarmaster[0].Value = 0;
            // Slots 1 to 59 are all text columns and are cleared in one run. Empty strings, not
            // null, let the text getters call ToString and TrimEnd, so CODE reads back as the
            // empty string after Clear.
            paramSQLarmaster[1].Value = string.Empty;
            paramSQLarmaster[2].Value = string.Empty;
            paramSQLarmaster[3].Value = string.Empty;
            paramSQLarmaster[4].Value = string.Empty;
            paramSQLarmaster[5].Value = string.Empty;
            paramSQLarmaster[6].Value = string.Empty;
            paramSQLarmaster[7].Value = string.Empty;
            paramSQLarmaster[8].Value = string.Empty;
            paramSQLarmaster[9].Value = string.Empty;
            paramSQLarmaster[10].Value = string.Empty;
            paramSQLarmaster[11].Value = string.Empty;
            paramSQLarmaster[12].Value = string.Empty;
            paramSQLarmaster[13].Value = string.Empty;
            paramSQLarmaster[14].Value = string.Empty;
            paramSQLarmaster[15].Value = string.Empty;
            paramSQLarmaster[16].Value = string.Empty;
            paramSQLarmaster[17].Value = string.Empty;
            paramSQLarmaster[18].Value = string.Empty;
            paramSQLarmaster[19].Value = string.Empty;
            paramSQLarmaster[20].Value = string.Empty;
            paramSQLarmaster[21].Value = string.Empty;
            paramSQLarmaster[22].Value = string.Empty;
            paramSQLarmaster[23].Value = string.Empty;
            paramSQLarmaster[24].Value = string.Empty;
            paramSQLarmaster[25].Value = string.Empty;
            paramSQLarmaster[26].Value = string.Empty;
            paramSQLarmaster[27].Value = string.Empty;
            paramSQLarmaster[28].Value = string.Empty;
            paramSQLarmaster[29].Value = string.Empty;
            paramSQLarmaster[30].Value = string.Empty;
            paramSQLarmaster[31].Value = string.Empty;
            paramSQLarmaster[32].Value = string.Empty;
            paramSQLarmaster[33].Value = string.Empty;
            paramSQLarmaster[34].Value = string.Empty;
            paramSQLarmaster[35].Value = string.Empty;
            paramSQLarmaster[36].Value = string.Empty;
            paramSQLarmaster[37].Value = string.Empty;
            paramSQLarmaster[38].Value = string.Empty;
            paramSQLarmaster[39].Value = string.Empty;
            paramSQLarmaster[40].Value = string.Empty;
            paramSQLarmaster[41].Value = string.Empty;
            paramSQLarmaster[42].Value = string.Empty;
            paramSQLarmaster[43].Value = string.Empty;
            paramSQLarmaster[44].Value = string.Empty;
            paramSQLarmaster[45].Value = string.Empty;
            paramSQLarmaster[46].Value = string.Empty;
            paramSQLarmaster[47].Value = string.Empty;
            paramSQLarmaster[48].Value = string.Empty;
            paramSQLarmaster[49].Value = string.Empty;
            paramSQLarmaster[50].Value = string.Empty;
            paramSQLarmaster[51].Value = string.Empty;
            paramSQLarmaster[52].Value = string.Empty;
            paramSQLarmaster[53].Value = string.Empty;
            paramSQLarmaster[54].Value = string.Empty;
            paramSQLarmaster[55].Value = string.Empty;
            paramSQLarmaster[56].Value = string.Empty;
            paramSQLarmaster[57].Value = string.Empty;
            paramSQLarmaster[58].Value = string.Empty;
            paramSQLarmaster[59].Value = string.Empty;
            // Slots 60 to 66 mix types: 60, 61, 63, 65 and 66 are Decimal and take 0, 62 is the
            // date FOLLOW_UP and 64 is the text RE_AGE.
            paramSQLarmaster[60].Value = 0;
            paramSQLarmaster[61].Value = 0;
            // _baseDate goes straight into the FOLLOW_UP slot, so after Clear FOLLOW_UP reads back
            // as _baseDate, not as _sqlMinDate.
            paramSQLarmaster[62].Value = _baseDate;
            paramSQLarmaster[63].Value = 0;
            paramSQLarmaster[64].Value = string.Empty;
            paramSQLarmaster[65].Value = 0;
            paramSQLarmaster[66].Value = 0;
            paramSQLarmaster[67].Value = string.Empty;
            paramSQLarmaster[68].Value = string.Empty;
            paramSQLarmaster[69].Value = string.Empty;
            paramSQLarmaster[70].Value = string.Empty;
            paramSQLarmaster[71].Value = string.Empty;
            paramSQLarmaster[72].Value = 0;
            paramSQLarmaster[73].Value = string.Empty;
            paramSQLarmaster[74].Value = string.Empty;
            paramSQLarmaster[75].Value = string.Empty;
            paramSQLarmaster[76].Value = string.Empty;
            paramSQLarmaster[77].Value = string.Empty;
            paramSQLarmaster[78].Value = string.Empty;
            paramSQLarmaster[79].Value = string.Empty;
            paramSQLarmaster[80].Value = string.Empty;
            paramSQLarmaster[81].Value = string.Empty;
            paramSQLarmaster[82].Value = string.Empty;
            paramSQLarmaster[83].Value = string.Empty;
            paramSQLarmaster[84].Value = string.Empty;
            paramSQLarmaster[85].Value = 0;
            paramSQLarmaster[86].Value = string.Empty;
            paramSQLarmaster[87].Value = string.Empty;
            paramSQLarmaster[88].Value = string.Empty;
            paramSQLarmaster[89].Value = string.Empty;
            paramSQLarmaster[90].Value = string.Empty;
            paramSQLarmaster[91].Value = 0;
            paramSQLarmaster[92].Value = 0;
            paramSQLarmaster[93].Value = string.Empty;
            paramSQLarmaster[94].Value = 0;
            paramSQLarmaster[95].Value = string.Empty;
            paramSQLarmaster[96].Value = string.Empty;
            paramSQLarmaster[97].Value = string.Empty;
            paramSQLarmaster[98].Value = string.Empty;
            paramSQLarmaster[99].Value = string.Empty;
            paramSQLarmaster[100].Value = string.Empty;
            // A cleared row also carries _baseDate as DATE_CREATED. A Save after Clear and a few
            // assignments therefore passes _baseDate to SqlPutRecord for every date the caller did
            // not set.
            paramSQLarmaster[101].Value = _baseDate;
            paramSQLarmaster[102].Value = string.Empty;
            paramSQLarmaster[103].Value = string.Empty;
            paramSQLarmaster[104].Value = string.Empty;
            paramSQLarmaster[105].Value = string.Empty;
            paramSQLarmaster[106].Value = string.Empty;
            paramSQLarmaster[107].Value = string.Empty;
            paramSQLarmaster[108].Value = string.Empty;
            paramSQLarmaster[109].Value = string.Empty;
            // LAST_PAID and LAST_INVOICED are reset the same way. The setter clamp plays no part
            // here, because Clear assigns Value directly.
            paramSQLarmaster[110].Value = _baseDate;
            paramSQLarmaster[111].Value = _baseDate;
            paramSQLarmaster[112].Value = string.Empty;
            // This starts the Decimal run 113 to 125, all reset to 0. BFWD_DATE at 126 is the one
            // date before the next run, 127 to 142.
            paramSQLarmaster[113].Value = 0;
            paramSQLarmaster[114].Value = 0;
            paramSQLarmaster[115].Value = 0;
            paramSQLarmaster[116].Value = 0;
            paramSQLarmaster[117].Value = 0;
            paramSQLarmaster[118].Value = 0;
            paramSQLarmaster[119].Value = 0;
            paramSQLarmaster[120].Value = 0;
            paramSQLarmaster[121].Value = 0;
            paramSQLarmaster[122].Value = 0;
            paramSQLarmaster[123].Value = 0;
            paramSQLarmaster[124].Value = 0;
            paramSQLarmaster[125].Value = 0;
            paramSQLarmaster[126].Value = _baseDate;
            paramSQLarmaster[127].Value = 0;
            paramSQLarmaster[128].Value = 0;
            paramSQLarmaster[129].Value = 0;
            paramSQLarmaster[130].Value = 0;
            paramSQLarmaster[131].Value = 0;
            paramSQLarmaster[132].Value = 0;
            paramSQLarmaster[133].Value = 0;
            paramSQLarmaster[134].Value = 0;
            paramSQLarmaster[135].Value = 0;
            paramSQLarmaster[136].Value = 0;
            paramSQLarmaster[137].Value = 0;
            paramSQLarmaster[138].Value = 0;
            paramSQLarmaster[139].Value = 0;
            paramSQLarmaster[140].Value = 0;
            paramSQLarmaster[141].Value = 0;
            paramSQLarmaster[142].Value = 0;
            // 143 and 144 are the only text slots between the Decimal runs that end at 142 and
            // start again at 145.
            paramSQLarmaster[143].Value = string.Empty;
            paramSQLarmaster[144].Value = string.Empty;
            // The 26 SALES slots and then the 26 COST slots are reset to 0 in index order, 145
            // through 196, with no gap.
            paramSQLarmaster[145].Value = 0;
            paramSQLarmaster[146].Value = 0;
            paramSQLarmaster[147].Value = 0;
            paramSQLarmaster[148].Value = 0;
            paramSQLarmaster[149].Value = 0;
            paramSQLarmaster[150].Value = 0;
            paramSQLarmaster[151].Value = 0;
            paramSQLarmaster[152].Value = 0;
            paramSQLarmaster[153].Value = 0;
            paramSQLarmaster[154].Value = 0;
            paramSQLarmaster[155].Value = 0;
            paramSQLarmaster[156].Value = 0;
            paramSQLarmaster[157].Value = 0;
            paramSQLarmaster[158].Value = 0;
            paramSQLarmaster[159].Value = 0;
            paramSQLarmaster[160].Value = 0;
            paramSQLarmaster[161].Value = 0;
            paramSQLarmaster[162].Value = 0;
            paramSQLarmaster[163].Value = 0;
            paramSQLarmaster[164].Value = 0;
            paramSQLarmaster[165].Value = 0;
            paramSQLarmaster[166].Value = 0;
            paramSQLarmaster[167].Value = 0;
            paramSQLarmaster[168].Value = 0;
            paramSQLarmaster[169].Value = 0;
            paramSQLarmaster[170].Value = 0;
            paramSQLarmaster[171].Value = 0;
            paramSQLarmaster[172].Value = 0;
            paramSQLarmaster[173].Value = 0;
            paramSQLarmaster[174].Value = 0;
            paramSQLarmaster[175].Value = 0;
            paramSQLarmaster[176].Value = 0;
            paramSQLarmaster[177].Value = 0;
            paramSQLarmaster[178].Value = 0;
            paramSQLarmaster[179].Value = 0;
            paramSQLarmaster[180].Value = 0;
            paramSQLarmaster[181].Value = 0;
            paramSQLarmaster[182].Value = 0;
            paramSQLarmaster[183].Value = 0;
            paramSQLarmaster[184].Value = 0;
            paramSQLarmaster[185].Value = 0;
            paramSQLarmaster[186].Value = 0;
            paramSQLarmaster[187].Value = 0;
            paramSQLarmaster[188].Value = 0;
            paramSQLarmaster[189].Value = 0;
            paramSQLarmaster[190].Value = 0;
            paramSQLarmaster[191].Value = 0;
            paramSQLarmaster[192].Value = 0;
            paramSQLarmaster[193].Value = 0;
            paramSQLarmaster[194].Value = 0;
            paramSQLarmaster[195].Value = 0;
            paramSQLarmaster[196].Value = 0;
            // The seven DELIVERY_RUN slots at 197 to 203 become empty strings, and the seven
            // DROP_SEQUENCE slots at 204 to 210 become 0.
            paramSQLarmaster[197].Value = string.Empty;
            paramSQLarmaster[198].Value = string.Empty;
            paramSQLarmaster[199].Value = string.Empty;
            paramSQLarmaster[200].Value = string.Empty;
            paramSQLarmaster[201].Value = string.Empty;
            paramSQLarmaster[202].Value = string.Empty;
            paramSQLarmaster[203].Value = string.Empty;
            paramSQLarmaster[204].Value = 0;
            paramSQLarmaster[205].Value = 0;
            paramSQLarmaster[206].Value = 0;
            paramSQLarmaster[207].Value = 0;
            paramSQLarmaster[208].Value = 0;
            paramSQLarmaster[209].Value = 0;
            paramSQLarmaster[210].Value = 0;
            paramSQLarmaster[211].Value = string.Empty;
            paramSQLarmaster[212].Value = string.Empty;
            paramSQLarmaster[213].Value = string.Empty;
            paramSQLarmaster[214].Value = string.Empty;
            paramSQLarmaster[215].Value = 0;
            paramSQLarmaster[216].Value = string.Empty;
            paramSQLarmaster[217].Value = string.Empty;
            // PROFILE_DAYS and the eight EST_DELIVERY slots are Int parameters. The 0 written here
            // is already an int, so Convert.ToInt32 in their getters returns it unchanged.
            paramSQLarmaster[218].Value = 0;
            paramSQLarmaster[219].Value = string.Empty;
            paramSQLarmaster[220].Value = 0;
            paramSQLarmaster[221].Value = 0;
            paramSQLarmaster[222].Value = 0;
            paramSQLarmaster[223].Value = 0;
            paramSQLarmaster[224].Value = 0;
            paramSQLarmaster[225].Value = 0;
            paramSQLarmaster[226].Value = 0;
            paramSQLarmaster[227].Value = 0;
            paramSQLarmaster[228].Value = 0;
            paramSQLarmaster[229].Value = 0;
            // The two spare dates also take _baseDate, the same as every other date slot.
            paramSQLarmaster[230].Value = _baseDate;
            paramSQLarmaster[231].Value = _baseDate;
            paramSQLarmaster[232].Value = string.Empty;
            paramSQLarmaster[233].Value = string.Empty;
            paramSQLarmaster[234].Value = string.Empty;
            paramSQLarmaster[235].Value = 0;
            // With the flags cleared, a Reread straight after Clear makes no database call, and
            // Found() returns false until the next Find, Save or Reread that succeeds.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Marks the object closed by resetting both flags and setting _openStatus to 0. It makes
        /// no SqlInterface call, keeps _tableNumber and leaves the buffer as it was, so the
        /// properties still return the last row.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and the table number to SqlDeleteRecord. The slot values at that
        /// moment, normally the ones loaded by the last Find, are what that call receives.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref this.paramSQLarmaster, _tableNumber);
            // The flags drop to false whatever SqlDeleteRecord does, since nothing from that call
            // is read here. The buffer keeps the deleted row's values, so a later Save would pass
            // the same values to SqlPutRecord.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares locals for the outputs its caller did not ask for
        /// and forwards to the seven-argument form, so every figure comes from one place. Only
        /// CurrentNumberOfRows gets back to this caller; the other results end up in locals that
        /// are thrown away.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Returns the current and maximum row counts. Column count, row length, flags, version and
        /// compression table stay local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Adds the column count to the two row counts. Row length and the three fixed values are
        /// filled in locally and dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Returns the four figures that come from SqlGetTableStats and keeps only the three fixed
        /// answers local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// FileVersion starts at 1 here and at 0 in the shorter overloads. The seven-argument form
        /// overwrites it with 1 in every case, so the starting value makes no difference to the
        /// result.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 1;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Only the compression table is local in this six-output form. The caller still gets back
        /// the fixed FileVersion of 1 and Flags of 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable get fixed values, 0, 1 and the empty string,
        /// whatever the caller passed in. The four size figures come from SqlGetTableStats for the
        /// current table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The four figures are passed by ref, so whatever SqlGetTableStats leaves in them
            // becomes the caller's result. The ref arguments of each shorter overload pass through
            // to here unchanged.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// FileMode is a local that is thrown away, so this caller gets only the file name and the
        /// open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached state and makes no database call: the _fileName field, the _openStatus
        /// last set by Open, Find, Close or ZeroFile, and _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Asks SqlGetRecord for a row using relativeOperator and index, and leaves their meaning
        /// to SqlInterface. The buffer is passed by ref with its current values, so SqlGetRecord
        /// works on the same parameters that the properties read and write.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarmaster, _tableNumber, relativeOperator, index);
            // Copying the result into _status is what lets a later Reread go to the database. A
            // failed Find leaves _status false, and Reread then makes no call.
            _status = _found;
            if (_found)
            {
                // Only a successful Find moves _openStatus to 3. A failed one leaves the previous
                // value, for example 1 after Open.
                _openStatus = 3;
            }
            // The same result goes back through the FOUND argument, so callers get the same answer
            // there and from Found().
            FOUND = _found;
        }

        /// <summary>
        /// Gets a table number from SqlOpenTable and marks the object open with _openStatus 1. Open
        /// neither clears the buffer nor resets _found, so the values and the Found() result from
        /// before the call are still there afterwards.
        /// </summary>
        public override void Open()
        {
            // Calling Open again replaces _tableNumber with a new result from SqlOpenTable. The
            // later calls then use that number.
            _tableNumber = SqlInterface.SqlOpenTable("armaster");
            _fileIsOpen = true;
            // _status goes false so that a Reread straight after Open makes no database call, even
            // if an earlier Find had succeeded.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty override. Calling it has no effect on the buffer, the flags or the database.
        /// </summary>
        public override void Relate()
        {

        }

        /// <summary>
        /// Reloads the buffer from the database only when _status shows that the last Find, Save or
        /// Reread succeeded. After a Find that returned true, Reread calls SqlReread and stores its
        /// result. After Delete or a failed Find, _status is false, so no call is made, and _status
        /// takes the existing _found, which is false in both cases.
        /// </summary>
        public override void Reread()
        {

            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLarmaster, _tableNumber);
            }
            // This runs on both paths, so a failed SqlReread also turns _status false and blocks
            // further Rereads until a Find or Save succeeds again.
            _status = _found;
        }

        /// <summary>
        /// Passes the buffer to SqlPutRecord and uses its boolean result as both _found and
        /// _status. After a successful Save, Found() is true and Reread may go to the database,
        /// even if no Find came first.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarmaster, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Forwards to SqlUnlock without a table number or the buffer, and changes no flags or slot
        /// values.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable and then puts the object in the same state as
        /// straight after Open: both flags false, _openStatus 1 and an empty buffer. _tableNumber
        /// is kept, so the table can be used again without another Open.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clear runs last, so the buffer no longer holds a row from the table that was just
            // emptied. A later Save therefore starts from default values.
            Clear();
        }


        /// <summary>
        /// Passes a DataTable and the buffer to Utilities so the current slot values can be added
        /// as a row. dt is passed by ref, so the helper may also replace the caller's table object.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt){
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarmaster);
        }
        public bool Contains(String ColumnName)
        {
            // Looks the name up through SqlInterface.NexusFieldNames for this table number, with a
            // field count of 236 taken from the array length plus the empty overlap list. The
            // parameter names in the buffer are not passed to this lookup.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarmaster.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Builds the table from _fileName and the buffer, so its name is the value of _fileName,
        /// armaster unless that field is changed.
        /// </summary>
        public DataTable CreateDataTable()
        {
            // Create a new DataTable.
            return Utilities.CreateDataTable(_fileName, ref paramSQLarmaster);
        }
        /// <summary>
        /// Returns the cached flag without a database call, so it reflects the last Find, Save,
        /// Reread or reset, not the current table contents.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Unlike Contains and Ordinal, MaxLength, Precision and Scale look the column up in the
        /// parameter array, not through NexusFieldNames. They do not depend on _tableNumber.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLarmaster);
        }
        /// <summary>
        /// Uses the same NexusFieldNames list, table number and count of 236 as Contains, so both
        /// answer from the same source.
        /// </summary>
        public int Ordinal(String ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarmaster.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Reads from the Decimal parameters, which this class creates without setting a precision.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLarmaster);
        }
        /// <summary>
        /// Scale is also never set on these parameters in this class, so it keeps the SqlParameter
        /// default.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLarmaster);
        }
        /// <summary>
        /// Exposes the handle from Open, which is 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }


        /// <summary>
        /// Reads slot 0 with Convert.ToInt32 and returns 0 after Clear. A value set through this
        /// property is stored as a boxed int.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLarmaster[0].Value); }
            set { paramSQLarmaster[0].Value = value; }
        }
        /// <summary>
        /// The text properties share one pattern. The setter stores the string as given, with no
        /// trimming, padding or check against the declared size, and the getter trims trailing
        /// whitespace. Setting "AB  " stores "AB  " and reads back as "AB". The getter calls
        /// ToString on Value, so it depends on the non-null value that Clear and the constructor
        /// provide.
        /// </summary>
        public string CODE
        {
            get { return paramSQLarmaster[1].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[1].Value = value; }
        }
        public string BRANCH
        {
            get { return paramSQLarmaster[2].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[2].Value = value; }
        }
        public string CENTRAL_DEBTOR
        {
            get { return paramSQLarmaster[3].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[3].Value = value; }
        }
        public string CENTRAL_BRANCH
        {
            get { return paramSQLarmaster[4].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[4].Value = value; }
        }
        public string SALES_BRANCH
        {
            get { return paramSQLarmaster[5].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[5].Value = value; }
        }
        /// <summary>
        /// NAME is declared with size 35, but the setter does not enforce that: a 40-character name
        /// is stored whole in the parameter.
        /// </summary>
        public string NAME
        {
            get { return paramSQLarmaster[6].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[6].Value = value; }
        }
        public string LEGAL_ENTITY
        {
            get { return paramSQLarmaster[7].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[7].Value = value; }
        }
        public string LINK_CREDITOR
        {
            get { return paramSQLarmaster[8].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[8].Value = value; }
        }
        public string ADDRESS1
        {
            get { return paramSQLarmaster[9].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[9].Value = value; }
        }
        public string ADDRESS2
        {
            get { return paramSQLarmaster[10].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[10].Value = value; }
        }
        public string ADDRESS3
        {
            get { return paramSQLarmaster[11].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[11].Value = value; }
        }
        public string SUBURB
        {
            get { return paramSQLarmaster[12].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[12].Value = value; }
        }
        public string POST_CODE
        {
            get { return paramSQLarmaster[13].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[13].Value = value; }
        }
        public string COUNTRY
        {
            get { return paramSQLarmaster[14].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[14].Value = value; }
        }
        /// <summary>
        /// DEL_NAME at 15 is a separate slot from NAME at 6. Writing one leaves the other
        /// unchanged.
        /// </summary>
        public string DEL_NAME
        {
            get { return paramSQLarmaster[15].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[15].Value = value; }
        }
        public string DEL_ADDRESS1
        {
            get { return paramSQLarmaster[16].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[16].Value = value; }
        }
        public string DEL_ADDRESS2
        {
            get { return paramSQLarmaster[17].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[17].Value = value; }
        }
        public string DEL_ADDRESS3
        {
            get { return paramSQLarmaster[18].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[18].Value = value; }
        }
        public string DEL_SUBURB
        {
            get { return paramSQLarmaster[19].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[19].Value = value; }
        }
        public string DEL_POST_CODE
        {
            get { return paramSQLarmaster[20].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[20].Value = value; }
        }
        public string DEL_COUNTRY
        {
            get { return paramSQLarmaster[21].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[21].Value = value; }
        }
        public string CONTACT1
        {
            get { return paramSQLarmaster[22].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[22].Value = value; }
        }
        public string POSITION1
        {
            get { return paramSQLarmaster[23].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[23].Value = value; }
        }
        public string PHONE
        {
            get { return paramSQLarmaster[24].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[24].Value = value; }
        }
        public string SECOND_PHONE1
        {
            get { return paramSQLarmaster[25].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[25].Value = value; }
        }
        public string FAX_NO
        {
            get { return paramSQLarmaster[26].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[26].Value = value; }
        }
        public string EMAIL1
        {
            get { return paramSQLarmaster[27].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[27].Value = value; }
        }
        /// <summary>
        /// CONTACT2 reads slot 28, six positions after CONTACT1 at 22, the same offset as every
        /// pair in the two contact sets.
        /// </summary>
        public string CONTACT2
        {
            get { return paramSQLarmaster[28].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[28].Value = value; }
        }
        public string POSITION2
        {
            get { return paramSQLarmaster[29].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[29].Value = value; }
        }
        public string PHONE2
        {
            get { return paramSQLarmaster[30].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[30].Value = value; }
        }
        public string SECOND_PHONE2
        {
            get { return paramSQLarmaster[31].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[31].Value = value; }
        }
        public string FAX_NO2
        {
            get { return paramSQLarmaster[32].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[32].Value = value; }
        }
        public string EMAIL2
        {
            get { return paramSQLarmaster[33].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[33].Value = value; }
        }
        public string PASSWORD
        {
            get { return paramSQLarmaster[34].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[34].Value = value; }
        }
        /// <summary>
        /// TAX_STATEn reads slot 34 + n, so TAX_STATE1 is 35 and TAX_STATE6 is 40.
        /// </summary>
        public string TAX_STATE1
        {
            get { return paramSQLarmaster[35].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[35].Value = value; }
        }
        public string TAX_STATE2
        {
            get { return paramSQLarmaster[36].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[36].Value = value; }
        }
        public string TAX_STATE3
        {
            get { return paramSQLarmaster[37].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[37].Value = value; }
        }
        public string TAX_STATE4
        {
            get { return paramSQLarmaster[38].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[38].Value = value; }
        }
        public string TAX_STATE5
        {
            get { return paramSQLarmaster[39].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[39].Value = value; }
        }
        public string TAX_STATE6
        {
            get { return paramSQLarmaster[40].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[40].Value = value; }
        }
        /// <summary>
        /// TAX_EXEMPTIONn reads slot 40 + n, so TAX_EXEMPTION1 is 41 and TAX_EXEMPTION6 is 46.
        /// </summary>
        public string TAX_EXEMPTION1
        {
            get { return paramSQLarmaster[41].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[41].Value = value; }
        }
        public string TAX_EXEMPTION2
        {
            get { return paramSQLarmaster[42].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[42].Value = value; }
        }
        public string TAX_EXEMPTION3
        {
            get { return paramSQLarmaster[43].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[43].Value = value; }
        }
        public string TAX_EXEMPTION4
        {
            get { return paramSQLarmaster[44].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[44].Value = value; }
        }
        public string TAX_EXEMPTION5
        {
            get { return paramSQLarmaster[45].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[45].Value = value; }
        }
        public string TAX_EXEMPTION6
        {
            get { return paramSQLarmaster[46].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[46].Value = value; }
        }
        public string TAX_DEL_STATE
        {
            get { return paramSQLarmaster[47].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[47].Value = value; }
        }
        /// <summary>
        /// REGISTRATIONn reads slot 47 + n, so REGISTRATION1 is 48 and REGISTRATION6 is 53.
        /// </summary>
        public string REGISTRATION1
        {
            get { return paramSQLarmaster[48].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[48].Value = value; }
        }
        public string REGISTRATION2
        {
            get { return paramSQLarmaster[49].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[49].Value = value; }
        }
        public string REGISTRATION3
        {
            get { return paramSQLarmaster[50].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[50].Value = value; }
        }
        public string REGISTRATION4
        {
            get { return paramSQLarmaster[51].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[51].Value = value; }
        }
        public string REGISTRATION5
        {
            get { return paramSQLarmaster[52].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[52].Value = value; }
        }
        public string REGISTRATION6
        {
            get { return paramSQLarmaster[53].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[53].Value = value; }
        }
        public string BANK
        {
            get { return paramSQLarmaster[54].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[54].Value = value; }
        }
        public string BANK_BRANCH
        {
            get { return paramSQLarmaster[55].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[55].Value = value; }
        }
        public string TYPE
        {
            get { return paramSQLarmaster[56].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[56].Value = value; }
        }
        public string CUSTOMER_TYPE
        {
            get { return paramSQLarmaster[57].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[57].Value = value; }
        }
        public string PREF_DELIV1
        {
            get { return paramSQLarmaster[58].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[58].Value = value; }
        }
        public string PREF_DELIV2
        {
            get { return paramSQLarmaster[59].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[59].Value = value; }
        }
        /// <summary>
        /// The decimal properties read with Convert.ToDecimal, which accepts the boxed int 0 left
        /// by Clear as well as a stored decimal. The setter stores the decimal as given. After
        /// Clear TERMS reads 0m, and after it is set to 30.5m it reads 30.5m.
        /// </summary>
        public decimal TERMS
        {
            get { return Convert.ToDecimal(paramSQLarmaster[60].Value); }
            set { paramSQLarmaster[60].Value = value; }
        }
        public decimal CREDIT_LIMIT
        {
            get { return Convert.ToDecimal(paramSQLarmaster[61].Value); }
            set { paramSQLarmaster[61].Value = value; }
        }
        /// <summary>
        /// The date properties read with Convert.ToDateTime and clamp on write. Setting
        /// DateTime.MinValue stores _sqlMinDate. Setting _sqlMinDate itself also stores
        /// _sqlMinDate, since the test is strictly greater. Setting _sqlMinDate.AddDays(1) stores
        /// that value unchanged.
        /// </summary>
        public DateTime FOLLOW_UP
        {
            get { return Convert.ToDateTime(paramSQLarmaster[62].Value); }
            // Convert.ToDateTime of a DateTime returns the same value, so this is a plain date
            // comparison. The replacement keeps the parameter within the range of the
            // SqlDbType.DateTime type.
            set { paramSQLarmaster[62].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public decimal AGEING_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[63].Value); }
            set { paramSQLarmaster[63].Value = value; }
        }
        public string RE_AGE
        {
            get { return paramSQLarmaster[64].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[64].Value = value; }
        }
        public decimal DISCOUNT
        {
            get { return Convert.ToDecimal(paramSQLarmaster[65].Value); }
            set { paramSQLarmaster[65].Value = value; }
        }
        public decimal PRICE_CODE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[66].Value); }
            set { paramSQLarmaster[66].Value = value; }
        }
        public string DEPARTMENT
        {
            get { return paramSQLarmaster[67].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[67].Value = value; }
        }
        public string CARRIER
        {
            get { return paramSQLarmaster[68].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[68].Value = value; }
        }
        public string COMMENT1
        {
            get { return paramSQLarmaster[69].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[69].Value = value; }
        }
        public string COMMENT2
        {
            get { return paramSQLarmaster[70].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[70].Value = value; }
        }
        public string DELIVERY_RUN
        {
            get { return paramSQLarmaster[71].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[71].Value = value; }
        }
        public decimal DROP_SEQUENCE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[72].Value); }
            set { paramSQLarmaster[72].Value = value; }
        }
        public string NOTES1
        {
            get { return paramSQLarmaster[73].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[73].Value = value; }
        }
        public string NOTES2
        {
            get { return paramSQLarmaster[74].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[74].Value = value; }
        }
        public string NOTES3
        {
            get { return paramSQLarmaster[75].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[75].Value = value; }
        }
        /// <summary>
        /// USER_CATEGORY_n reads slot 75 + n, so USER_CATEGORY_1 is 76 and USER_CATEGORY_6 is 81.
        /// </summary>
        public string USER_CATEGORY_1
        {
            get { return paramSQLarmaster[76].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[76].Value = value; }
        }
        public string USER_CATEGORY_2
        {
            get { return paramSQLarmaster[77].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[77].Value = value; }
        }
        public string USER_CATEGORY_3
        {
            get { return paramSQLarmaster[78].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[78].Value = value; }
        }
        public string USER_CATEGORY_4
        {
            get { return paramSQLarmaster[79].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[79].Value = value; }
        }
        public string USER_CATEGORY_5
        {
            get { return paramSQLarmaster[80].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[80].Value = value; }
        }
        public string USER_CATEGORY_6
        {
            get { return paramSQLarmaster[81].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[81].Value = value; }
        }
        public string WEB_ENABLED
        {
            get { return paramSQLarmaster[82].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[82].Value = value; }
        }
        public string PAYMENT_PROFILE
        {
            get { return paramSQLarmaster[83].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[83].Value = value; }
        }
        public string EXCHANGE_CODE
        {
            get { return paramSQLarmaster[84].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[84].Value = value; }
        }
        public decimal EXCHANGE_TYPE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[85].Value); }
            set { paramSQLarmaster[85].Value = value; }
        }
        public string SALESMAN
        {
            get { return paramSQLarmaster[86].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[86].Value = value; }
        }
        public string EXPORT_DEBTOR
        {
            get { return paramSQLarmaster[87].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[87].Value = value; }
        }
        public string TRADING_TERMS
        {
            get { return paramSQLarmaster[88].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[88].Value = value; }
        }
        public string RATING
        {
            get { return paramSQLarmaster[89].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[89].Value = value; }
        }
        public string CHARGE_TYPE
        {
            get { return paramSQLarmaster[90].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[90].Value = value; }
        }
        public decimal MIN_TRANS_VALUE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[91].Value); }
            set { paramSQLarmaster[91].Value = value; }
        }
        public decimal RATE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[92].Value); }
            set { paramSQLarmaster[92].Value = value; }
        }
        public string FACTOR_TYPE
        {
            get { return paramSQLarmaster[93].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[93].Value = value; }
        }
        public decimal FREIGHT_FACTOR
        {
            get { return Convert.ToDecimal(paramSQLarmaster[94].Value); }
            set { paramSQLarmaster[94].Value = value; }
        }
        public string DISPLAY_ORDER
        {
            get { return paramSQLarmaster[95].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[95].Value = value; }
        }
        public string CREATION_ORDER
        {
            get { return paramSQLarmaster[96].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[96].Value = value; }
        }
        public string DEF_STK_ENT_MOD
        {
            get { return paramSQLarmaster[97].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[97].Value = value; }
        }
        public string TAKES_BO
        {
            get { return paramSQLarmaster[98].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[98].Value = value; }
        }
        public string SUBSTITUTE
        {
            get { return paramSQLarmaster[99].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[99].Value = value; }
        }
        public string ALLOW_PARTIAL
        {
            get { return paramSQLarmaster[100].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[100].Value = value; }
        }
        /// <summary>
        /// Reading a cleared DATE_CREATED and writing it back stores _baseDate again, because
        /// _baseDate is later than _sqlMinDate and passes the clamp.
        /// </summary>
        public DateTime DATE_CREATED
        {
            get { return Convert.ToDateTime(paramSQLarmaster[101].Value); }
            set { paramSQLarmaster[101].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public string REWARDS_APPLY
        {
            get { return paramSQLarmaster[102].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[102].Value = value; }
        }
        public string HOLD
        {
            get { return paramSQLarmaster[103].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[103].Value = value; }
        }
        public string PRINT_STATEMENT
        {
            get { return paramSQLarmaster[104].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[104].Value = value; }
        }
        public string STAT_MSG_NUM
        {
            get { return paramSQLarmaster[105].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[105].Value = value; }
        }
        public string INV_PRT_RATING
        {
            get { return paramSQLarmaster[106].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[106].Value = value; }
        }
        public string INV_PRT_BALANCE
        {
            get { return paramSQLarmaster[107].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[107].Value = value; }
        }
        public string CUST_ORDER
        {
            get { return paramSQLarmaster[108].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[108].Value = value; }
        }
        public string CUST_CATEGORY
        {
            get { return paramSQLarmaster[109].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[109].Value = value; }
        }
        /// <summary>
        /// The time of day counts in the comparison. A value on the same day as _sqlMinDate but one
        /// hour later is greater than it and is kept unchanged.
        /// </summary>
        public DateTime LAST_PAID
        {
            get { return Convert.ToDateTime(paramSQLarmaster[110].Value); }
            set { paramSQLarmaster[110].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public DateTime LAST_INVOICED
        {
            get { return Convert.ToDateTime(paramSQLarmaster[111].Value); }
            set { paramSQLarmaster[111].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public string LAST_SO_INV_NO
        {
            get { return paramSQLarmaster[112].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[112].Value = value; }
        }
        public decimal UNPRINTED_INV
        {
            get { return Convert.ToDecimal(paramSQLarmaster[113].Value); }
            set { paramSQLarmaster[113].Value = value; }
        }
        public decimal UNRELEASED_ORD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[114].Value); }
            set { paramSQLarmaster[114].Value = value; }
        }
        public decimal TOTAL_DUE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[115].Value); }
            set { paramSQLarmaster[115].Value = value; }
        }
        public decimal CURRENT
        {
            get { return Convert.ToDecimal(paramSQLarmaster[116].Value); }
            set { paramSQLarmaster[116].Value = value; }
        }
        public decimal OVER30
        {
            get { return Convert.ToDecimal(paramSQLarmaster[117].Value); }
            set { paramSQLarmaster[117].Value = value; }
        }
        public decimal OVER60
        {
            get { return Convert.ToDecimal(paramSQLarmaster[118].Value); }
            set { paramSQLarmaster[118].Value = value; }
        }
        public decimal OVER90
        {
            get { return Convert.ToDecimal(paramSQLarmaster[119].Value); }
            set { paramSQLarmaster[119].Value = value; }
        }
        public decimal OVER120
        {
            get { return Convert.ToDecimal(paramSQLarmaster[120].Value); }
            set { paramSQLarmaster[120].Value = value; }
        }
        public decimal FUTURE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[121].Value); }
            set { paramSQLarmaster[121].Value = value; }
        }
        public decimal DEFERRED
        {
            get { return Convert.ToDecimal(paramSQLarmaster[122].Value); }
            set { paramSQLarmaster[122].Value = value; }
        }
        public decimal RETENTION
        {
            get { return Convert.ToDecimal(paramSQLarmaster[123].Value); }
            set { paramSQLarmaster[123].Value = value; }
        }
        public decimal IN_DISPUTE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[124].Value); }
            set { paramSQLarmaster[124].Value = value; }
        }
        public decimal BFWD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[125].Value); }
            set { paramSQLarmaster[125].Value = value; }
        }
        /// <summary>
        /// Like the other date setters, assigning default(DateTime) stores _sqlMinDate. An unset
        /// date passed through this property still ends up within the datetime range.
        /// </summary>
        public DateTime BFWD_DATE
        {
            get { return Convert.ToDateTime(paramSQLarmaster[126].Value); }
            set { paramSQLarmaster[126].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public decimal LAST_PAYMENT
        {
            get { return Convert.ToDecimal(paramSQLarmaster[127].Value); }
            set { paramSQLarmaster[127].Value = value; }
        }
        public decimal DEFRD_TO_CURR
        {
            get { return Convert.ToDecimal(paramSQLarmaster[128].Value); }
            set { paramSQLarmaster[128].Value = value; }
        }
        public decimal SALES_MTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[129].Value); }
            set { paramSQLarmaster[129].Value = value; }
        }
        public decimal SALES_YTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[130].Value); }
            set { paramSQLarmaster[130].Value = value; }
        }
        public decimal SALES_LY
        {
            get { return Convert.ToDecimal(paramSQLarmaster[131].Value); }
            set { paramSQLarmaster[131].Value = value; }
        }
        public decimal SALES_FUTURE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[132].Value); }
            set { paramSQLarmaster[132].Value = value; }
        }
        public decimal COST_MTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[133].Value); }
            set { paramSQLarmaster[133].Value = value; }
        }
        public decimal COST_YTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[134].Value); }
            set { paramSQLarmaster[134].Value = value; }
        }
        public decimal COST_LY
        {
            get { return Convert.ToDecimal(paramSQLarmaster[135].Value); }
            set { paramSQLarmaster[135].Value = value; }
        }
        public decimal COST_FUTURE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[136].Value); }
            set { paramSQLarmaster[136].Value = value; }
        }
        public decimal REBATE_MTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[137].Value); }
            set { paramSQLarmaster[137].Value = value; }
        }
        public decimal REBATE_YTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[138].Value); }
            set { paramSQLarmaster[138].Value = value; }
        }
        public decimal REBATE_FUTURE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[139].Value); }
            set { paramSQLarmaster[139].Value = value; }
        }
        public decimal FACTOR_MTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[140].Value); }
            set { paramSQLarmaster[140].Value = value; }
        }
        public decimal FACTOR_YTD
        {
            get { return Convert.ToDecimal(paramSQLarmaster[141].Value); }
            set { paramSQLarmaster[141].Value = value; }
        }
        public decimal FACTOR_FUTURE
        {
            get { return Convert.ToDecimal(paramSQLarmaster[142].Value); }
            set { paramSQLarmaster[142].Value = value; }
        }
        public string FUEL_LEVY
        {
            get { return paramSQLarmaster[143].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[143].Value = value; }
        }
        public string CUST_TERRITORY
        {
            get { return paramSQLarmaster[144].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[144].Value = value; }
        }
        /// <summary>
        /// This is the first of 26 Decimal properties mapped one to one onto slots 145 to 170. No
        /// SALES value is derived from another one, or from SALES_MTD or SALES_YTD, anywhere in
        /// this class.
        /// </summary>
        public decimal SALES01
        {
            get { return Convert.ToDecimal(paramSQLarmaster[145].Value); }
            set { paramSQLarmaster[145].Value = value; }
        }
        public decimal SALES02
        {
            get { return Convert.ToDecimal(paramSQLarmaster[146].Value); }
            set { paramSQLarmaster[146].Value = value; }
        }
        public decimal SALES03
        {
            get { return Convert.ToDecimal(paramSQLarmaster[147].Value); }
            set { paramSQLarmaster[147].Value = value; }
        }
        public decimal SALES04
        {
            get { return Convert.ToDecimal(paramSQLarmaster[148].Value); }
            set { paramSQLarmaster[148].Value = value; }
        }
        public decimal SALES05
        {
            get { return Convert.ToDecimal(paramSQLarmaster[149].Value); }
            set { paramSQLarmaster[149].Value = value; }
        }
        public decimal SALES06
        {
            get { return Convert.ToDecimal(paramSQLarmaster[150].Value); }
            set { paramSQLarmaster[150].Value = value; }
        }
        public decimal SALES07
        {
            get { return Convert.ToDecimal(paramSQLarmaster[151].Value); }
            set { paramSQLarmaster[151].Value = value; }
        }
        public decimal SALES08
        {
            get { return Convert.ToDecimal(paramSQLarmaster[152].Value); }
            set { paramSQLarmaster[152].Value = value; }
        }
        public decimal SALES09
        {
            get { return Convert.ToDecimal(paramSQLarmaster[153].Value); }
            set { paramSQLarmaster[153].Value = value; }
        }
        public decimal SALES10
        {
            get { return Convert.ToDecimal(paramSQLarmaster[154].Value); }
            set { paramSQLarmaster[154].Value = value; }
        }
        public decimal SALES11
        {
            get { return Convert.ToDecimal(paramSQLarmaster[155].Value); }
            set { paramSQLarmaster[155].Value = value; }
        }
        public decimal SALES12
        {
            get { return Convert.ToDecimal(paramSQLarmaster[156].Value); }
            set { paramSQLarmaster[156].Value = value; }
        }
        public decimal SALES13
        {
            get { return Convert.ToDecimal(paramSQLarmaster[157].Value); }
            set { paramSQLarmaster[157].Value = value; }
        }
        public decimal SALES14
        {
            get { return Convert.ToDecimal(paramSQLarmaster[158].Value); }
            set { paramSQLarmaster[158].Value = value; }
        }
        public decimal SALES15
        {
            get { return Convert.ToDecimal(paramSQLarmaster[159].Value); }
            set { paramSQLarmaster[159].Value = value; }
        }
        public decimal SALES16
        {
            get { return Convert.ToDecimal(paramSQLarmaster[160].Value); }
            set { paramSQLarmaster[160].Value = value; }
        }
        public decimal SALES17
        {
            get { return Convert.ToDecimal(paramSQLarmaster[161].Value); }
            set { paramSQLarmaster[161].Value = value; }
        }
        public decimal SALES18
        {
            get { return Convert.ToDecimal(paramSQLarmaster[162].Value); }
            set { paramSQLarmaster[162].Value = value; }
        }
        public decimal SALES19
        {
            get { return Convert.ToDecimal(paramSQLarmaster[163].Value); }
            set { paramSQLarmaster[163].Value = value; }
        }
        public decimal SALES20
        {
            get { return Convert.ToDecimal(paramSQLarmaster[164].Value); }
            set { paramSQLarmaster[164].Value = value; }
        }
        public decimal SALES21
        {
            get { return Convert.ToDecimal(paramSQLarmaster[165].Value); }
            set { paramSQLarmaster[165].Value = value; }
        }
        public decimal SALES22
        {
            get { return Convert.ToDecimal(paramSQLarmaster[166].Value); }
            set { paramSQLarmaster[166].Value = value; }
        }
        public decimal SALES23
        {
            get { return Convert.ToDecimal(paramSQLarmaster[167].Value); }
            set { paramSQLarmaster[167].Value = value; }
        }
        public decimal SALES24
        {
            get { return Convert.ToDecimal(paramSQLarmaster[168].Value); }
            set { paramSQLarmaster[168].Value = value; }
        }
        public decimal SALES25
        {
            get { return Convert.ToDecimal(paramSQLarmaster[169].Value); }
            set { paramSQLarmaster[169].Value = value; }
        }
        public decimal SALES26
        {
            get { return Convert.ToDecimal(paramSQLarmaster[170].Value); }
            set { paramSQLarmaster[170].Value = value; }
        }
        /// <summary>
        /// Renumbering any COST slot means changing five places: its constructor line, its Clear
        /// line, this property and both indexer cases.
        /// </summary>
        public decimal COST01
        {
            get { return Convert.ToDecimal(paramSQLarmaster[171].Value); }
            set { paramSQLarmaster[171].Value = value; }
        }
        public decimal COST02
        {
            get { return Convert.ToDecimal(paramSQLarmaster[172].Value); }
            set { paramSQLarmaster[172].Value = value; }
        }
        public decimal COST03
        {
            get { return Convert.ToDecimal(paramSQLarmaster[173].Value); }
            set { paramSQLarmaster[173].Value = value; }
        }
        public decimal COST04
        {
            get { return Convert.ToDecimal(paramSQLarmaster[174].Value); }
            set { paramSQLarmaster[174].Value = value; }
        }
        public decimal COST05
        {
            get { return Convert.ToDecimal(paramSQLarmaster[175].Value); }
            set { paramSQLarmaster[175].Value = value; }
        }
        public decimal COST06
        {
            get { return Convert.ToDecimal(paramSQLarmaster[176].Value); }
            set { paramSQLarmaster[176].Value = value; }
        }
        public decimal COST07
        {
            get { return Convert.ToDecimal(paramSQLarmaster[177].Value); }
            set { paramSQLarmaster[177].Value = value; }
        }
        public decimal COST08
        {
            get { return Convert.ToDecimal(paramSQLarmaster[178].Value); }
            set { paramSQLarmaster[178].Value = value; }
        }
        public decimal COST09
        {
            get { return Convert.ToDecimal(paramSQLarmaster[179].Value); }
            set { paramSQLarmaster[179].Value = value; }
        }
        public decimal COST10
        {
            get { return Convert.ToDecimal(paramSQLarmaster[180].Value); }
            set { paramSQLarmaster[180].Value = value; }
        }
        public decimal COST11
        {
            get { return Convert.ToDecimal(paramSQLarmaster[181].Value); }
            set { paramSQLarmaster[181].Value = value; }
        }
        public decimal COST12
        {
            get { return Convert.ToDecimal(paramSQLarmaster[182].Value); }
            set { paramSQLarmaster[182].Value = value; }
        }
        public decimal COST13
        {
            get { return Convert.ToDecimal(paramSQLarmaster[183].Value); }
            set { paramSQLarmaster[183].Value = value; }
        }
        public decimal COST14
        {
            get { return Convert.ToDecimal(paramSQLarmaster[184].Value); }
            set { paramSQLarmaster[184].Value = value; }
        }
        public decimal COST15
        {
            get { return Convert.ToDecimal(paramSQLarmaster[185].Value); }
            set { paramSQLarmaster[185].Value = value; }
        }
        public decimal COST16
        {
            get { return Convert.ToDecimal(paramSQLarmaster[186].Value); }
            set { paramSQLarmaster[186].Value = value; }
        }
        public decimal COST17
        {
            get { return Convert.ToDecimal(paramSQLarmaster[187].Value); }
            set { paramSQLarmaster[187].Value = value; }
        }
        public decimal COST18
        {
            get { return Convert.ToDecimal(paramSQLarmaster[188].Value); }
            set { paramSQLarmaster[188].Value = value; }
        }
        public decimal COST19
        {
            get { return Convert.ToDecimal(paramSQLarmaster[189].Value); }
            set { paramSQLarmaster[189].Value = value; }
        }
        public decimal COST20
        {
            get { return Convert.ToDecimal(paramSQLarmaster[190].Value); }
            set { paramSQLarmaster[190].Value = value; }
        }
        public decimal COST21
        {
            get { return Convert.ToDecimal(paramSQLarmaster[191].Value); }
            set { paramSQLarmaster[191].Value = value; }
        }
        public decimal COST22
        {
            get { return Convert.ToDecimal(paramSQLarmaster[192].Value); }
            set { paramSQLarmaster[192].Value = value; }
        }
        public decimal COST23
        {
            get { return Convert.ToDecimal(paramSQLarmaster[193].Value); }
            set { paramSQLarmaster[193].Value = value; }
        }
        public decimal COST24
        {
            get { return Convert.ToDecimal(paramSQLarmaster[194].Value); }
            set { paramSQLarmaster[194].Value = value; }
        }
        public decimal COST25
        {
            get { return Convert.ToDecimal(paramSQLarmaster[195].Value); }
            set { paramSQLarmaster[195].Value = value; }
        }
        public decimal COST26
        {
            get { return Convert.ToDecimal(paramSQLarmaster[196].Value); }
            set { paramSQLarmaster[196].Value = value; }
        }
        /// <summary>
        /// DELIVERY_RUNn reads slot 196 + n. DELIVERY_RUN1 at 197 has the same size, 5, as
        /// DELIVERY_RUN at 71, but they are separate slots, so writing one leaves the other
        /// unchanged.
        /// </summary>
        public string DELIVERY_RUN1
        {
            get { return paramSQLarmaster[197].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[197].Value = value; }
        }
        public string DELIVERY_RUN2
        {
            get { return paramSQLarmaster[198].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[198].Value = value; }
        }
        public string DELIVERY_RUN3
        {
            get { return paramSQLarmaster[199].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[199].Value = value; }
        }
        public string DELIVERY_RUN4
        {
            get { return paramSQLarmaster[200].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[200].Value = value; }
        }
        public string DELIVERY_RUN5
        {
            get { return paramSQLarmaster[201].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[201].Value = value; }
        }
        public string DELIVERY_RUN6
        {
            get { return paramSQLarmaster[202].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[202].Value = value; }
        }
        public string DELIVERY_RUN7
        {
            get { return paramSQLarmaster[203].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[203].Value = value; }
        }
        /// <summary>
        /// DROP_SEQUENCEn reads slot 203 + n, so DROP_SEQUENCE1 is 204. It is kept apart from
        /// DROP_SEQUENCE at 72.
        /// </summary>
        public decimal DROP_SEQUENCE1
        {
            get { return Convert.ToDecimal(paramSQLarmaster[204].Value); }
            set { paramSQLarmaster[204].Value = value; }
        }
        public decimal DROP_SEQUENCE2
        {
            get { return Convert.ToDecimal(paramSQLarmaster[205].Value); }
            set { paramSQLarmaster[205].Value = value; }
        }
        public decimal DROP_SEQUENCE3
        {
            get { return Convert.ToDecimal(paramSQLarmaster[206].Value); }
            set { paramSQLarmaster[206].Value = value; }
        }
        public decimal DROP_SEQUENCE4
        {
            get { return Convert.ToDecimal(paramSQLarmaster[207].Value); }
            set { paramSQLarmaster[207].Value = value; }
        }
        public decimal DROP_SEQUENCE5
        {
            get { return Convert.ToDecimal(paramSQLarmaster[208].Value); }
            set { paramSQLarmaster[208].Value = value; }
        }
        public decimal DROP_SEQUENCE6
        {
            get { return Convert.ToDecimal(paramSQLarmaster[209].Value); }
            set { paramSQLarmaster[209].Value = value; }
        }
        public decimal DROP_SEQUENCE7
        {
            get { return Convert.ToDecimal(paramSQLarmaster[210].Value); }
            set { paramSQLarmaster[210].Value = value; }
        }
        public string DEFAULT_BANK
        {
            get { return paramSQLarmaster[211].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[211].Value = value; }
        }
        public string ACTIVE
        {
            get { return paramSQLarmaster[212].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[212].Value = value; }
        }
        /// <summary>
        /// This is the column value at slot 213, 5 characters of text. It has no link to the
        /// _status flag that Reread checks; no property exposes that flag.
        /// </summary>
        public string STATUS
        {
            get { return paramSQLarmaster[213].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[213].Value = value; }
        }
        public string BPAY_REF
        {
            get { return paramSQLarmaster[214].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[214].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLarmaster[215].Value); }
            set { paramSQLarmaster[215].Value = value; }
        }
        public string EUC
        {
            get { return paramSQLarmaster[216].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[216].Value = value; }
        }
        public string REWARDS
        {
            get { return paramSQLarmaster[217].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[217].Value = value; }
        }
        /// <summary>
        /// The Int columns read with Convert.ToInt32. If the indexer stored a decimal here, 7m
        /// reads as 7 and 7.5m as 8, because Convert.ToInt32 rounds halves to the even integer,
        /// while 6.5m reads as 6.
        /// </summary>
        public int PROFILE_DAYS
        {
            get { return Convert.ToInt32(paramSQLarmaster[218].Value); }
            set { paramSQLarmaster[218].Value = value; }
        }
        public string LOG_CR_NOTES
        {
            get { return paramSQLarmaster[219].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[219].Value = value; }
        }
        /// <summary>
        /// The int properties take and return int, so their setters always store a boxed int,
        /// unlike the object-typed indexer. EST_DELIVERYn reads slot 220 + n.
        /// </summary>
        public int EST_DELIVERY
        {
            get { return Convert.ToInt32(paramSQLarmaster[220].Value); }
            set { paramSQLarmaster[220].Value = value; }
        }
        public int EST_DELIVERY1
        {
            get { return Convert.ToInt32(paramSQLarmaster[221].Value); }
            set { paramSQLarmaster[221].Value = value; }
        }
        public int EST_DELIVERY2
        {
            get { return Convert.ToInt32(paramSQLarmaster[222].Value); }
            set { paramSQLarmaster[222].Value = value; }
        }
        public int EST_DELIVERY3
        {
            get { return Convert.ToInt32(paramSQLarmaster[223].Value); }
            set { paramSQLarmaster[223].Value = value; }
        }
        public int EST_DELIVERY4
        {
            get { return Convert.ToInt32(paramSQLarmaster[224].Value); }
            set { paramSQLarmaster[224].Value = value; }
        }
        public int EST_DELIVERY5
        {
            get { return Convert.ToInt32(paramSQLarmaster[225].Value); }
            set { paramSQLarmaster[225].Value = value; }
        }
        public int EST_DELIVERY6
        {
            get { return Convert.ToInt32(paramSQLarmaster[226].Value); }
            set { paramSQLarmaster[226].Value = value; }
        }
        public int EST_DELIVERY7
        {
            get { return Convert.ToInt32(paramSQLarmaster[227].Value); }
            set { paramSQLarmaster[227].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLarmaster[228].Value); }
            set { paramSQLarmaster[228].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLarmaster[229].Value); }
            set { paramSQLarmaster[229].Value = value; }
        }
        /// <summary>
        /// Clamps like the named date columns, and Clear resets it to _baseDate like every other
        /// date slot.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLarmaster[230].Value); }
            set { paramSQLarmaster[230].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public DateTime SPARE_DATE_2
        {
            get { return Convert.ToDateTime(paramSQLarmaster[231].Value); }
            set { paramSQLarmaster[231].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }
        public string SPARE_STR_1
        {
            get { return paramSQLarmaster[232].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[232].Value = value; }
        }
        public string SPARE_STR_2
        {
            get { return paramSQLarmaster[233].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[233].Value = value; }
        }
        /// <summary>
        /// SPARE_STR is declared with size 51, unlike SPARE_STR_1 and SPARE_STR_2 at size 20, so
        /// values are not interchangeable between them without regard to length.
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLarmaster[234].Value.ToString().TrimEnd(); }
            set { paramSQLarmaster[234].Value = value; }
        }
        /// <summary>
        /// Reads the last slot, 235, which is also the highest index either indexer accessor
        /// handles.
        /// </summary>
        public decimal REWARDS_POINTS
        {
            get { return Convert.ToDecimal(paramSQLarmaster[235].Value); }
            set { paramSQLarmaster[235].Value = value; }
        }

        /// <summary>
        /// Gives access to the same 236 slots by position, for code that walks columns by number.
        /// Reads return a boxed value of the column's own type, converted and trimmed exactly as by
        /// the named property. Writes apply the date clamp only to the seven date slots. Both
        /// accessors map index n straight to paramSQLarmaster[n].
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    // Case 0 returns a boxed int. Unboxing it with (decimal) throws
                    // InvalidCastException, so callers need (int) or a Convert method.
                    case 0: { return Convert.ToInt32(paramSQLarmaster[0].Value); }
                    // The text cases return trimmed strings: a stored "X    " comes back as "X".
                    case 1: { return paramSQLarmaster[1].Value.ToString().TrimEnd(); }
                    case 2: { return paramSQLarmaster[2].Value.ToString().TrimEnd(); }
                    case 3: { return paramSQLarmaster[3].Value.ToString().TrimEnd(); }
                    case 4: { return paramSQLarmaster[4].Value.ToString().TrimEnd(); }
                    case 5: { return paramSQLarmaster[5].Value.ToString().TrimEnd(); }
                    case 6: { return paramSQLarmaster[6].Value.ToString().TrimEnd(); }
                    case 7: { return paramSQLarmaster[7].Value.ToString().TrimEnd(); }
                    case 8: { return paramSQLarmaster[8].Value.ToString().TrimEnd(); }
                    case 9: { return paramSQLarmaster[9].Value.ToString().TrimEnd(); }
                    case 10: { return paramSQLarmaster[10].Value.ToString().TrimEnd(); }
                    case 11: { return paramSQLarmaster[11].Value.ToString().TrimEnd(); }
                    case 12: { return paramSQLarmaster[12].Value.ToString().TrimEnd(); }
                    case 13: { return paramSQLarmaster[13].Value.ToString().TrimEnd(); }
                    case 14: { return paramSQLarmaster[14].Value.ToString().TrimEnd(); }
                    case 15: { return paramSQLarmaster[15].Value.ToString().TrimEnd(); }
                    case 16: { return paramSQLarmaster[16].Value.ToString().TrimEnd(); }
                    case 17: { return paramSQLarmaster[17].Value.ToString().TrimEnd(); }
                    case 18: { return paramSQLarmaster[18].Value.ToString().TrimEnd(); }
                    case 19: { return paramSQLarmaster[19].Value.ToString().TrimEnd(); }
                    case 20: { return paramSQLarmaster[20].Value.ToString().TrimEnd(); }
                    case 21: { return paramSQLarmaster[21].Value.ToString().TrimEnd(); }
                    case 22: { return paramSQLarmaster[22].Value.ToString().TrimEnd(); }
                    case 23: { return paramSQLarmaster[23].Value.ToString().TrimEnd(); }
                    case 24: { return paramSQLarmaster[24].Value.ToString().TrimEnd(); }
                    case 25: { return paramSQLarmaster[25].Value.ToString().TrimEnd(); }
                    case 26: { return paramSQLarmaster[26].Value.ToString().TrimEnd(); }
                    case 27: { return paramSQLarmaster[27].Value.ToString().TrimEnd(); }
                    case 28: { return paramSQLarmaster[28].Value.ToString().TrimEnd(); }
                    case 29: { return paramSQLarmaster[29].Value.ToString().TrimEnd(); }
                    case 30: { return paramSQLarmaster[30].Value.ToString().TrimEnd(); }
                    case 31: { return paramSQLarmaster[31].Value.ToString().TrimEnd(); }
                    case 32: { return paramSQLarmaster[32].Value.ToString().TrimEnd(); }
                    case 33: { return paramSQLarmaster[33].Value.ToString().TrimEnd(); }
                    case 34: { return paramSQLarmaster[34].Value.ToString().TrimEnd(); }
                    case 35: { return paramSQLarmaster[35].Value.ToString().TrimEnd(); }
                    case 36: { return paramSQLarmaster[36].Value.ToString().TrimEnd(); }
                    case 37: { return paramSQLarmaster[37].Value.ToString().TrimEnd(); }
                    case 38: { return paramSQLarmaster[38].Value.ToString().TrimEnd(); }
                    case 39: { return paramSQLarmaster[39].Value.ToString().TrimEnd(); }
                    case 40: { return paramSQLarmaster[40].Value.ToString().TrimEnd(); }
                    case 41: { return paramSQLarmaster[41].Value.ToString().TrimEnd(); }
                    case 42: { return paramSQLarmaster[42].Value.ToString().TrimEnd(); }
                    case 43: { return paramSQLarmaster[43].Value.ToString().TrimEnd(); }
                    case 44: { return paramSQLarmaster[44].Value.ToString().TrimEnd(); }
                    case 45: { return paramSQLarmaster[45].Value.ToString().TrimEnd(); }
                    case 46: { return paramSQLarmaster[46].Value.ToString().TrimEnd(); }
                    case 47: { return paramSQLarmaster[47].Value.ToString().TrimEnd(); }
                    case 48: { return paramSQLarmaster[48].Value.ToString().TrimEnd(); }
                    case 49: { return paramSQLarmaster[49].Value.ToString().TrimEnd(); }
                    case 50: { return paramSQLarmaster[50].Value.ToString().TrimEnd(); }
                    case 51: { return paramSQLarmaster[51].Value.ToString().TrimEnd(); }
                    case 52: { return paramSQLarmaster[52].Value.ToString().TrimEnd(); }
                    case 53: { return paramSQLarmaster[53].Value.ToString().TrimEnd(); }
                    case 54: { return paramSQLarmaster[54].Value.ToString().TrimEnd(); }
                    case 55: { return paramSQLarmaster[55].Value.ToString().TrimEnd(); }
                    case 56: { return paramSQLarmaster[56].Value.ToString().TrimEnd(); }
                    case 57: { return paramSQLarmaster[57].Value.ToString().TrimEnd(); }
                    case 58: { return paramSQLarmaster[58].Value.ToString().TrimEnd(); }
                    case 59: { return paramSQLarmaster[59].Value.ToString().TrimEnd(); }
                    // The decimal cases return boxed decimals. A cleared slot therefore reads as
                    // 0m, not as the int 0 that Clear stored.
                    case 60: { return Convert.ToDecimal(paramSQLarmaster[60].Value); }
                    case 61: { return Convert.ToDecimal(paramSQLarmaster[61].Value); }
                    // The date cases return boxed DateTime values. A cleared slot yields
                    // _baseDate.
                    case 62: { return Convert.ToDateTime(paramSQLarmaster[62].Value); }
                    case 63: { return Convert.ToDecimal(paramSQLarmaster[63].Value); }
                    case 64: { return paramSQLarmaster[64].Value.ToString().TrimEnd(); }
                    case 65: { return Convert.ToDecimal(paramSQLarmaster[65].Value); }
                    case 66: { return Convert.ToDecimal(paramSQLarmaster[66].Value); }
                    case 67: { return paramSQLarmaster[67].Value.ToString().TrimEnd(); }
                    case 68: { return paramSQLarmaster[68].Value.ToString().TrimEnd(); }
                    case 69: { return paramSQLarmaster[69].Value.ToString().TrimEnd(); }
                    case 70: { return paramSQLarmaster[70].Value.ToString().TrimEnd(); }
                    case 71: { return paramSQLarmaster[71].Value.ToString().TrimEnd(); }
                    case 72: { return Convert.ToDecimal(paramSQLarmaster[72].Value); }
                    case 73: { return paramSQLarmaster[73].Value.ToString().TrimEnd(); }
                    case 74: { return paramSQLarmaster[74].Value.ToString().TrimEnd(); }
                    case 75: { return paramSQLarmaster[75].Value.ToString().TrimEnd(); }
                    case 76: { return paramSQLarmaster[76].Value.ToString().TrimEnd(); }
                    case 77: { return paramSQLarmaster[77].Value.ToString().TrimEnd(); }
                    case 78: { return paramSQLarmaster[78].Value.ToString().TrimEnd(); }
                    case 79: { return paramSQLarmaster[79].Value.ToString().TrimEnd(); }
                    case 80: { return paramSQLarmaster[80].Value.ToString().TrimEnd(); }
                    case 81: { return paramSQLarmaster[81].Value.ToString().TrimEnd(); }
                    case 82: { return paramSQLarmaster[82].Value.ToString().TrimEnd(); }
                    case 83: { return paramSQLarmaster[83].Value.ToString().TrimEnd(); }
                    case 84: { return paramSQLarmaster[84].Value.ToString().TrimEnd(); }
                    case 85: { return Convert.ToDecimal(paramSQLarmaster[85].Value); }
                    case 86: { return paramSQLarmaster[86].Value.ToString().TrimEnd(); }
                    case 87: { return paramSQLarmaster[87].Value.ToString().TrimEnd(); }
                    case 88: { return paramSQLarmaster[88].Value.ToString().TrimEnd(); }
                    case 89: { return paramSQLarmaster[89].Value.ToString().TrimEnd(); }
                    case 90: { return paramSQLarmaster[90].Value.ToString().TrimEnd(); }
                    case 91: { return Convert.ToDecimal(paramSQLarmaster[91].Value); }
                    case 92: { return Convert.ToDecimal(paramSQLarmaster[92].Value); }
                    case 93: { return paramSQLarmaster[93].Value.ToString().TrimEnd(); }
                    case 94: { return Convert.ToDecimal(paramSQLarmaster[94].Value); }
                    case 95: { return paramSQLarmaster[95].Value.ToString().TrimEnd(); }
                    case 96: { return paramSQLarmaster[96].Value.ToString().TrimEnd(); }
                    case 97: { return paramSQLarmaster[97].Value.ToString().TrimEnd(); }
                    case 98: { return paramSQLarmaster[98].Value.ToString().TrimEnd(); }
                    case 99: { return paramSQLarmaster[99].Value.ToString().TrimEnd(); }
                    case 100: { return paramSQLarmaster[100].Value.ToString().TrimEnd(); }
                    case 101: { return Convert.ToDateTime(paramSQLarmaster[101].Value); }
                    case 102: { return paramSQLarmaster[102].Value.ToString().TrimEnd(); }
                    case 103: { return paramSQLarmaster[103].Value.ToString().TrimEnd(); }
                    case 104: { return paramSQLarmaster[104].Value.ToString().TrimEnd(); }
                    case 105: { return paramSQLarmaster[105].Value.ToString().TrimEnd(); }
                    case 106: { return paramSQLarmaster[106].Value.ToString().TrimEnd(); }
                    case 107: { return paramSQLarmaster[107].Value.ToString().TrimEnd(); }
                    case 108: { return paramSQLarmaster[108].Value.ToString().TrimEnd(); }
                    case 109: { return paramSQLarmaster[109].Value.ToString().TrimEnd(); }
                    case 110: { return Convert.ToDateTime(paramSQLarmaster[110].Value); }
                    case 111: { return Convert.ToDateTime(paramSQLarmaster[111].Value); }
                    case 112: { return paramSQLarmaster[112].Value.ToString().TrimEnd(); }
                    case 113: { return Convert.ToDecimal(paramSQLarmaster[113].Value); }
                    case 114: { return Convert.ToDecimal(paramSQLarmaster[114].Value); }
                    case 115: { return Convert.ToDecimal(paramSQLarmaster[115].Value); }
                    case 116: { return Convert.ToDecimal(paramSQLarmaster[116].Value); }
                    case 117: { return Convert.ToDecimal(paramSQLarmaster[117].Value); }
                    case 118: { return Convert.ToDecimal(paramSQLarmaster[118].Value); }
                    case 119: { return Convert.ToDecimal(paramSQLarmaster[119].Value); }
                    case 120: { return Convert.ToDecimal(paramSQLarmaster[120].Value); }
                    case 121: { return Convert.ToDecimal(paramSQLarmaster[121].Value); }
                    case 122: { return Convert.ToDecimal(paramSQLarmaster[122].Value); }
                    case 123: { return Convert.ToDecimal(paramSQLarmaster[123].Value); }
                    case 124: { return Convert.ToDecimal(paramSQLarmaster[124].Value); }
                    case 125: { return Convert.ToDecimal(paramSQLarmaster[125].Value); }
                    case 126: { return Convert.ToDateTime(paramSQLarmaster[126].Value); }
                    case 127: { return Convert.ToDecimal(paramSQLarmaster[127].Value); }
                    case 128: { return Convert.ToDecimal(paramSQLarmaster[128].Value); }
                    case 129: { return Convert.ToDecimal(paramSQLarmaster[129].Value); }
                    case 130: { return Convert.ToDecimal(paramSQLarmaster[130].Value); }
                    case 131: { return Convert.ToDecimal(paramSQLarmaster[131].Value); }
                    case 132: { return Convert.ToDecimal(paramSQLarmaster[132].Value); }
                    case 133: { return Convert.ToDecimal(paramSQLarmaster[133].Value); }
                    case 134: { return Convert.ToDecimal(paramSQLarmaster[134].Value); }
                    case 135: { return Convert.ToDecimal(paramSQLarmaster[135].Value); }
                    case 136: { return Convert.ToDecimal(paramSQLarmaster[136].Value); }
                    case 137: { return Convert.ToDecimal(paramSQLarmaster[137].Value); }
                    case 138: { return Convert.ToDecimal(paramSQLarmaster[138].Value); }
                    case 139: { return Convert.ToDecimal(paramSQLarmaster[139].Value); }
                    case 140: { return Convert.ToDecimal(paramSQLarmaster[140].Value); }
                    case 141: { return Convert.ToDecimal(paramSQLarmaster[141].Value); }
                    case 142: { return Convert.ToDecimal(paramSQLarmaster[142].Value); }
                    case 143: { return paramSQLarmaster[143].Value.ToString().TrimEnd(); }
                    case 144: { return paramSQLarmaster[144].Value.ToString().TrimEnd(); }
                    case 145: { return Convert.ToDecimal(paramSQLarmaster[145].Value); }
                    case 146: { return Convert.ToDecimal(paramSQLarmaster[146].Value); }
                    case 147: { return Convert.ToDecimal(paramSQLarmaster[147].Value); }
                    case 148: { return Convert.ToDecimal(paramSQLarmaster[148].Value); }
                    case 149: { return Convert.ToDecimal(paramSQLarmaster[149].Value); }
                    case 150: { return Convert.ToDecimal(paramSQLarmaster[150].Value); }
                    case 151: { return Convert.ToDecimal(paramSQLarmaster[151].Value); }
                    case 152: { return Convert.ToDecimal(paramSQLarmaster[152].Value); }
                    case 153: { return Convert.ToDecimal(paramSQLarmaster[153].Value); }
                    case 154: { return Convert.ToDecimal(paramSQLarmaster[154].Value); }
                    case 155: { return Convert.ToDecimal(paramSQLarmaster[155].Value); }
                    case 156: { return Convert.ToDecimal(paramSQLarmaster[156].Value); }
                    case 157: { return Convert.ToDecimal(paramSQLarmaster[157].Value); }
                    case 158: { return Convert.ToDecimal(paramSQLarmaster[158].Value); }
                    case 159: { return Convert.ToDecimal(paramSQLarmaster[159].Value); }
                    case 160: { return Convert.ToDecimal(paramSQLarmaster[160].Value); }
                    case 161: { return Convert.ToDecimal(paramSQLarmaster[161].Value); }
                    case 162: { return Convert.ToDecimal(paramSQLarmaster[162].Value); }
                    case 163: { return Convert.ToDecimal(paramSQLarmaster[163].Value); }
                    case 164: { return Convert.ToDecimal(paramSQLarmaster[164].Value); }
                    case 165: { return Convert.ToDecimal(paramSQLarmaster[165].Value); }
                    case 166: { return Convert.ToDecimal(paramSQLarmaster[166].Value); }
                    case 167: { return Convert.ToDecimal(paramSQLarmaster[167].Value); }
                    case 168: { return Convert.ToDecimal(paramSQLarmaster[168].Value); }
                    case 169: { return Convert.ToDecimal(paramSQLarmaster[169].Value); }
                    case 170: { return Convert.ToDecimal(paramSQLarmaster[170].Value); }
                    case 171: { return Convert.ToDecimal(paramSQLarmaster[171].Value); }
                    case 172: { return Convert.ToDecimal(paramSQLarmaster[172].Value); }
                    case 173: { return Convert.ToDecimal(paramSQLarmaster[173].Value); }
                    case 174: { return Convert.ToDecimal(paramSQLarmaster[174].Value); }
                    case 175: { return Convert.ToDecimal(paramSQLarmaster[175].Value); }
                    case 176: { return Convert.ToDecimal(paramSQLarmaster[176].Value); }
                    case 177: { return Convert.ToDecimal(paramSQLarmaster[177].Value); }
                    case 178: { return Convert.ToDecimal(paramSQLarmaster[178].Value); }
                    case 179: { return Convert.ToDecimal(paramSQLarmaster[179].Value); }
                    case 180: { return Convert.ToDecimal(paramSQLarmaster[180].Value); }
                    case 181: { return Convert.ToDecimal(paramSQLarmaster[181].Value); }
                    case 182: { return Convert.ToDecimal(paramSQLarmaster[182].Value); }
                    case 183: { return Convert.ToDecimal(paramSQLarmaster[183].Value); }
                    case 184: { return Convert.ToDecimal(paramSQLarmaster[184].Value); }
                    case 185: { return Convert.ToDecimal(paramSQLarmaster[185].Value); }
                    case 186: { return Convert.ToDecimal(paramSQLarmaster[186].Value); }
                    case 187: { return Convert.ToDecimal(paramSQLarmaster[187].Value); }
                    case 188: { return Convert.ToDecimal(paramSQLarmaster[188].Value); }
                    case 189: { return Convert.ToDecimal(paramSQLarmaster[189].Value); }
                    case 190: { return Convert.ToDecimal(paramSQLarmaster[190].Value); }
                    case 191: { return Convert.ToDecimal(paramSQLarmaster[191].Value); }
                    case 192: { return Convert.ToDecimal(paramSQLarmaster[192].Value); }
                    case 193: { return Convert.ToDecimal(paramSQLarmaster[193].Value); }
                    case 194: { return Convert.ToDecimal(paramSQLarmaster[194].Value); }
                    case 195: { return Convert.ToDecimal(paramSQLarmaster[195].Value); }
                    case 196: { return Convert.ToDecimal(paramSQLarmaster[196].Value); }
                    case 197: { return paramSQLarmaster[197].Value.ToString().TrimEnd(); }
                    case 198: { return paramSQLarmaster[198].Value.ToString().TrimEnd(); }
                    case 199: { return paramSQLarmaster[199].Value.ToString().TrimEnd(); }
                    case 200: { return paramSQLarmaster[200].Value.ToString().TrimEnd(); }
                    case 201: { return paramSQLarmaster[201].Value.ToString().TrimEnd(); }
                    case 202: { return paramSQLarmaster[202].Value.ToString().TrimEnd(); }
                    case 203: { return paramSQLarmaster[203].Value.ToString().TrimEnd(); }
                    case 204: { return Convert.ToDecimal(paramSQLarmaster[204].Value); }
                    case 205: { return Convert.ToDecimal(paramSQLarmaster[205].Value); }
                    case 206: { return Convert.ToDecimal(paramSQLarmaster[206].Value); }
                    case 207: { return Convert.ToDecimal(paramSQLarmaster[207].Value); }
                    case 208: { return Convert.ToDecimal(paramSQLarmaster[208].Value); }
                    case 209: { return Convert.ToDecimal(paramSQLarmaster[209].Value); }
                    case 210: { return Convert.ToDecimal(paramSQLarmaster[210].Value); }
                    case 211: { return paramSQLarmaster[211].Value.ToString().TrimEnd(); }
                    case 212: { return paramSQLarmaster[212].Value.ToString().TrimEnd(); }
                    case 213: { return paramSQLarmaster[213].Value.ToString().TrimEnd(); }
                    case 214: { return paramSQLarmaster[214].Value.ToString().TrimEnd(); }
                    case 215: { return Convert.ToDecimal(paramSQLarmaster[215].Value); }
                    case 216: { return paramSQLarmaster[216].Value.ToString().TrimEnd(); }
                    case 217: { return paramSQLarmaster[217].Value.ToString().TrimEnd(); }
                    // Apart from 0, the cases that return a boxed int are 218 and 220 to 227.
                    case 218: { return Convert.ToInt32(paramSQLarmaster[218].Value); }
                    case 219: { return paramSQLarmaster[219].Value.ToString().TrimEnd(); }
                    case 220: { return Convert.ToInt32(paramSQLarmaster[220].Value); }
                    case 221: { return Convert.ToInt32(paramSQLarmaster[221].Value); }
                    case 222: { return Convert.ToInt32(paramSQLarmaster[222].Value); }
                    case 223: { return Convert.ToInt32(paramSQLarmaster[223].Value); }
                    case 224: { return Convert.ToInt32(paramSQLarmaster[224].Value); }
                    case 225: { return Convert.ToInt32(paramSQLarmaster[225].Value); }
                    case 226: { return Convert.ToInt32(paramSQLarmaster[226].Value); }
                    case 227: { return Convert.ToInt32(paramSQLarmaster[227].Value); }
                    case 228: { return Convert.ToDecimal(paramSQLarmaster[228].Value); }
                    case 229: { return Convert.ToDecimal(paramSQLarmaster[229].Value); }
                    case 230: { return Convert.ToDateTime(paramSQLarmaster[230].Value); }
                    case 231: { return Convert.ToDateTime(paramSQLarmaster[231].Value); }
                    case 232: { return paramSQLarmaster[232].Value.ToString().TrimEnd(); }
                    case 233: { return paramSQLarmaster[233].Value.ToString().TrimEnd(); }
                    case 234: { return paramSQLarmaster[234].Value.ToString().TrimEnd(); }
                    case 235: { return Convert.ToDecimal(paramSQLarmaster[235].Value); }
                    // Any index outside 0 to 235, negatives included, lands here and gets the
                    // empty string instead of an exception.
                    default: { return string.Empty; }
                }
            }
            // Stores the object as given, with no type conversion, no trimming and no size check,
            // so the slot's Value takes whatever type the caller supplies. For example, this[60] =
            // "12.5" stores a string. TERMS later reads it through Convert.ToDecimal, which parses
            // it using the current culture.
            set
            {
                switch (index)
                {
                    // Case 0 puts the caller's object into RECNUM unchanged. A string such as "5"
                    // still reads back as 5 through Convert.ToInt32.
                    case 0: { paramSQLarmaster[0].Value = value; break; }
                    // A null stored in a text slot through this accessor makes the later read call
                    // ToString on null, which throws NullReferenceException. Clear puts a non-null
                    // value back.
                    case 1: { paramSQLarmaster[1].Value = value; break; }
                    case 2: { paramSQLarmaster[2].Value = value; break; }
                    case 3: { paramSQLarmaster[3].Value = value; break; }
                    case 4: { paramSQLarmaster[4].Value = value; break; }
                    case 5: { paramSQLarmaster[5].Value = value; break; }
                    case 6: { paramSQLarmaster[6].Value = value; break; }
                    case 7: { paramSQLarmaster[7].Value = value; break; }
                    case 8: { paramSQLarmaster[8].Value = value; break; }
                    case 9: { paramSQLarmaster[9].Value = value; break; }
                    case 10: { paramSQLarmaster[10].Value = value; break; }
                    case 11: { paramSQLarmaster[11].Value = value; break; }
                    case 12: { paramSQLarmaster[12].Value = value; break; }
                    case 13: { paramSQLarmaster[13].Value = value; break; }
                    case 14: { paramSQLarmaster[14].Value = value; break; }
                    case 15: { paramSQLarmaster[15].Value = value; break; }
                    case 16: { paramSQLarmaster[16].Value = value; break; }
                    case 17: { paramSQLarmaster[17].Value = value; break; }
                    case 18: { paramSQLarmaster[18].Value = value; break; }
                    case 19: { paramSQLarmaster[19].Value = value; break; }
                    case 20: { paramSQLarmaster[20].Value = value; break; }
                    case 21: { paramSQLarmaster[21].Value = value; break; }
                    case 22: { paramSQLarmaster[22].Value = value; break; }
                    case 23: { paramSQLarmaster[23].Value = value; break; }
                    case 24: { paramSQLarmaster[24].Value = value; break; }
                    case 25: { paramSQLarmaster[25].Value = value; break; }
                    case 26: { paramSQLarmaster[26].Value = value; break; }
                    case 27: { paramSQLarmaster[27].Value = value; break; }
                    case 28: { paramSQLarmaster[28].Value = value; break; }
                    case 29: { paramSQLarmaster[29].Value = value; break; }
                    case 30: { paramSQLarmaster[30].Value = value; break; }
                    case 31: { paramSQLarmaster[31].Value = value; break; }
                    case 32: { paramSQLarmaster[32].Value = value; break; }
                    case 33: { paramSQLarmaster[33].Value = value; break; }
                    case 34: { paramSQLarmaster[34].Value = value; break; }
                    case 35: { paramSQLarmaster[35].Value = value; break; }
                    case 36: { paramSQLarmaster[36].Value = value; break; }
                    case 37: { paramSQLarmaster[37].Value = value; break; }
                    case 38: { paramSQLarmaster[38].Value = value; break; }
                    case 39: { paramSQLarmaster[39].Value = value; break; }
                    case 40: { paramSQLarmaster[40].Value = value; break; }
                    case 41: { paramSQLarmaster[41].Value = value; break; }
                    case 42: { paramSQLarmaster[42].Value = value; break; }
                    case 43: { paramSQLarmaster[43].Value = value; break; }
                    case 44: { paramSQLarmaster[44].Value = value; break; }
                    case 45: { paramSQLarmaster[45].Value = value; break; }
                    case 46: { paramSQLarmaster[46].Value = value; break; }
                    case 47: { paramSQLarmaster[47].Value = value; break; }
                    case 48: { paramSQLarmaster[48].Value = value; break; }
                    case 49: { paramSQLarmaster[49].Value = value; break; }
                    case 50: { paramSQLarmaster[50].Value = value; break; }
                    case 51: { paramSQLarmaster[51].Value = value; break; }
                    case 52: { paramSQLarmaster[52].Value = value; break; }
                    case 53: { paramSQLarmaster[53].Value = value; break; }
                    case 54: { paramSQLarmaster[54].Value = value; break; }
                    case 55: { paramSQLarmaster[55].Value = value; break; }
                    case 56: { paramSQLarmaster[56].Value = value; break; }
                    case 57: { paramSQLarmaster[57].Value = value; break; }
                    case 58: { paramSQLarmaster[58].Value = value; break; }
                    case 59: { paramSQLarmaster[59].Value = value; break; }
                    case 60: { paramSQLarmaster[60].Value = value; break; }
                    case 61: { paramSQLarmaster[61].Value = value; break; }
                    // The clamp tests Convert.ToDateTime(value) but stores the original object
                    // when it passes, so a date given as a string stays a string in Value. Only
                    // values not later than _sqlMinDate are replaced, and then by the DateTime
                    // itself. A null converts to DateTime.MinValue and is stored as _sqlMinDate.
                    case 62: { paramSQLarmaster[62].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 63: { paramSQLarmaster[63].Value = value; break; }
                    case 64: { paramSQLarmaster[64].Value = value; break; }
                    case 65: { paramSQLarmaster[65].Value = value; break; }
                    case 66: { paramSQLarmaster[66].Value = value; break; }
                    case 67: { paramSQLarmaster[67].Value = value; break; }
                    case 68: { paramSQLarmaster[68].Value = value; break; }
                    case 69: { paramSQLarmaster[69].Value = value; break; }
                    case 70: { paramSQLarmaster[70].Value = value; break; }
                    case 71: { paramSQLarmaster[71].Value = value; break; }
                    case 72: { paramSQLarmaster[72].Value = value; break; }
                    case 73: { paramSQLarmaster[73].Value = value; break; }
                    case 74: { paramSQLarmaster[74].Value = value; break; }
                    case 75: { paramSQLarmaster[75].Value = value; break; }
                    case 76: { paramSQLarmaster[76].Value = value; break; }
                    case 77: { paramSQLarmaster[77].Value = value; break; }
                    case 78: { paramSQLarmaster[78].Value = value; break; }
                    case 79: { paramSQLarmaster[79].Value = value; break; }
                    case 80: { paramSQLarmaster[80].Value = value; break; }
                    case 81: { paramSQLarmaster[81].Value = value; break; }
                    case 82: { paramSQLarmaster[82].Value = value; break; }
                    case 83: { paramSQLarmaster[83].Value = value; break; }
                    case 84: { paramSQLarmaster[84].Value = value; break; }
                    case 85: { paramSQLarmaster[85].Value = value; break; }
                    case 86: { paramSQLarmaster[86].Value = value; break; }
                    case 87: { paramSQLarmaster[87].Value = value; break; }
                    case 88: { paramSQLarmaster[88].Value = value; break; }
                    case 89: { paramSQLarmaster[89].Value = value; break; }
                    case 90: { paramSQLarmaster[90].Value = value; break; }
                    case 91: { paramSQLarmaster[91].Value = value; break; }
                    case 92: { paramSQLarmaster[92].Value = value; break; }
                    case 93: { paramSQLarmaster[93].Value = value; break; }
                    case 94: { paramSQLarmaster[94].Value = value; break; }
                    case 95: { paramSQLarmaster[95].Value = value; break; }
                    case 96: { paramSQLarmaster[96].Value = value; break; }
                    case 97: { paramSQLarmaster[97].Value = value; break; }
                    case 98: { paramSQLarmaster[98].Value = value; break; }
                    case 99: { paramSQLarmaster[99].Value = value; break; }
                    case 100: { paramSQLarmaster[100].Value = value; break; }
                    // Slot 101 uses the same rule. It is the second of the seven clamped cases;
                    // 110, 111, 126, 230 and 231 follow.
                    case 101: { paramSQLarmaster[101].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 102: { paramSQLarmaster[102].Value = value; break; }
                    case 103: { paramSQLarmaster[103].Value = value; break; }
                    case 104: { paramSQLarmaster[104].Value = value; break; }
                    case 105: { paramSQLarmaster[105].Value = value; break; }
                    case 106: { paramSQLarmaster[106].Value = value; break; }
                    case 107: { paramSQLarmaster[107].Value = value; break; }
                    case 108: { paramSQLarmaster[108].Value = value; break; }
                    case 109: { paramSQLarmaster[109].Value = value; break; }
                    case 110: { paramSQLarmaster[110].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 111: { paramSQLarmaster[111].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 112: { paramSQLarmaster[112].Value = value; break; }
                    case 113: { paramSQLarmaster[113].Value = value; break; }
                    case 114: { paramSQLarmaster[114].Value = value; break; }
                    case 115: { paramSQLarmaster[115].Value = value; break; }
                    case 116: { paramSQLarmaster[116].Value = value; break; }
                    case 117: { paramSQLarmaster[117].Value = value; break; }
                    case 118: { paramSQLarmaster[118].Value = value; break; }
                    case 119: { paramSQLarmaster[119].Value = value; break; }
                    case 120: { paramSQLarmaster[120].Value = value; break; }
                    case 121: { paramSQLarmaster[121].Value = value; break; }
                    case 122: { paramSQLarmaster[122].Value = value; break; }
                    case 123: { paramSQLarmaster[123].Value = value; break; }
                    case 124: { paramSQLarmaster[124].Value = value; break; }
                    case 125: { paramSQLarmaster[125].Value = value; break; }
                    case 126: { paramSQLarmaster[126].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 127: { paramSQLarmaster[127].Value = value; break; }
                    case 128: { paramSQLarmaster[128].Value = value; break; }
                    case 129: { paramSQLarmaster[129].Value = value; break; }
                    case 130: { paramSQLarmaster[130].Value = value; break; }
                    case 131: { paramSQLarmaster[131].Value = value; break; }
                    case 132: { paramSQLarmaster[132].Value = value; break; }
                    case 133: { paramSQLarmaster[133].Value = value; break; }
                    case 134: { paramSQLarmaster[134].Value = value; break; }
                    case 135: { paramSQLarmaster[135].Value = value; break; }
                    case 136: { paramSQLarmaster[136].Value = value; break; }
                    case 137: { paramSQLarmaster[137].Value = value; break; }
                    case 138: { paramSQLarmaster[138].Value = value; break; }
                    case 139: { paramSQLarmaster[139].Value = value; break; }
                    case 140: { paramSQLarmaster[140].Value = value; break; }
                    case 141: { paramSQLarmaster[141].Value = value; break; }
                    case 142: { paramSQLarmaster[142].Value = value; break; }
                    case 143: { paramSQLarmaster[143].Value = value; break; }
                    case 144: { paramSQLarmaster[144].Value = value; break; }
                    case 145: { paramSQLarmaster[145].Value = value; break; }
                    case 146: { paramSQLarmaster[146].Value = value; break; }
                    case 147: { paramSQLarmaster[147].Value = value; break; }
                    case 148: { paramSQLarmaster[148].Value = value; break; }
                    case 149: { paramSQLarmaster[149].Value = value; break; }
                    case 150: { paramSQLarmaster[150].Value = value; break; }
                    case 151: { paramSQLarmaster[151].Value = value; break; }
                    case 152: { paramSQLarmaster[152].Value = value; break; }
                    case 153: { paramSQLarmaster[153].Value = value; break; }
                    case 154: { paramSQLarmaster[154].Value = value; break; }
                    case 155: { paramSQLarmaster[155].Value = value; break; }
                    case 156: { paramSQLarmaster[156].Value = value; break; }
                    case 157: { paramSQLarmaster[157].Value = value; break; }
                    case 158: { paramSQLarmaster[158].Value = value; break; }
                    case 159: { paramSQLarmaster[159].Value = value; break; }
                    case 160: { paramSQLarmaster[160].Value = value; break; }
                    case 161: { paramSQLarmaster[161].Value = value; break; }
                    case 162: { paramSQLarmaster[162].Value = value; break; }
                    case 163: { paramSQLarmaster[163].Value = value; break; }
                    case 164: { paramSQLarmaster[164].Value = value; break; }
                    case 165: { paramSQLarmaster[165].Value = value; break; }
                    case 166: { paramSQLarmaster[166].Value = value; break; }
                    case 167: { paramSQLarmaster[167].Value = value; break; }
                    case 168: { paramSQLarmaster[168].Value = value; break; }
                    case 169: { paramSQLarmaster[169].Value = value; break; }
                    case 170: { paramSQLarmaster[170].Value = value; break; }
                    case 171: { paramSQLarmaster[171].Value = value; break; }
                    case 172: { paramSQLarmaster[172].Value = value; break; }
                    case 173: { paramSQLarmaster[173].Value = value; break; }
                    case 174: { paramSQLarmaster[174].Value = value; break; }
                    case 175: { paramSQLarmaster[175].Value = value; break; }
                    case 176: { paramSQLarmaster[176].Value = value; break; }
                    case 177: { paramSQLarmaster[177].Value = value; break; }
                    case 178: { paramSQLarmaster[178].Value = value; break; }
                    case 179: { paramSQLarmaster[179].Value = value; break; }
                    case 180: { paramSQLarmaster[180].Value = value; break; }
                    case 181: { paramSQLarmaster[181].Value = value; break; }
                    case 182: { paramSQLarmaster[182].Value = value; break; }
                    case 183: { paramSQLarmaster[183].Value = value; break; }
                    case 184: { paramSQLarmaster[184].Value = value; break; }
                    case 185: { paramSQLarmaster[185].Value = value; break; }
                    case 186: { paramSQLarmaster[186].Value = value; break; }
                    case 187: { paramSQLarmaster[187].Value = value; break; }
                    case 188: { paramSQLarmaster[188].Value = value; break; }
                    case 189: { paramSQLarmaster[189].Value = value; break; }
                    case 190: { paramSQLarmaster[190].Value = value; break; }
                    case 191: { paramSQLarmaster[191].Value = value; break; }
                    case 192: { paramSQLarmaster[192].Value = value; break; }
                    case 193: { paramSQLarmaster[193].Value = value; break; }
                    case 194: { paramSQLarmaster[194].Value = value; break; }
                    case 195: { paramSQLarmaster[195].Value = value; break; }
                    case 196: { paramSQLarmaster[196].Value = value; break; }
                    case 197: { paramSQLarmaster[197].Value = value; break; }
                    case 198: { paramSQLarmaster[198].Value = value; break; }
                    case 199: { paramSQLarmaster[199].Value = value; break; }
                    case 200: { paramSQLarmaster[200].Value = value; break; }
                    case 201: { paramSQLarmaster[201].Value = value; break; }
                    case 202: { paramSQLarmaster[202].Value = value; break; }
                    case 203: { paramSQLarmaster[203].Value = value; break; }
                    case 204: { paramSQLarmaster[204].Value = value; break; }
                    case 205: { paramSQLarmaster[205].Value = value; break; }
                    case 206: { paramSQLarmaster[206].Value = value; break; }
                    case 207: { paramSQLarmaster[207].Value = value; break; }
                    case 208: { paramSQLarmaster[208].Value = value; break; }
                    case 209: { paramSQLarmaster[209].Value = value; break; }
                    case 210: { paramSQLarmaster[210].Value = value; break; }
                    case 211: { paramSQLarmaster[211].Value = value; break; }
                    case 212: { paramSQLarmaster[212].Value = value; break; }
                    case 213: { paramSQLarmaster[213].Value = value; break; }
                    case 214: { paramSQLarmaster[214].Value = value; break; }
                    case 215: { paramSQLarmaster[215].Value = value; break; }
                    case 216: { paramSQLarmaster[216].Value = value; break; }
                    case 217: { paramSQLarmaster[217].Value = value; break; }
                    // Unlike the int property, this case accepts a decimal, a string or any other
                    // object for an Int slot and leaves the conversion to the read side.
                    case 218: { paramSQLarmaster[218].Value = value; break; }
                    case 219: { paramSQLarmaster[219].Value = value; break; }
                    case 220: { paramSQLarmaster[220].Value = value; break; }
                    case 221: { paramSQLarmaster[221].Value = value; break; }
                    case 222: { paramSQLarmaster[222].Value = value; break; }
                    case 223: { paramSQLarmaster[223].Value = value; break; }
                    case 224: { paramSQLarmaster[224].Value = value; break; }
                    case 225: { paramSQLarmaster[225].Value = value; break; }
                    case 226: { paramSQLarmaster[226].Value = value; break; }
                    case 227: { paramSQLarmaster[227].Value = value; break; }
                    case 228: { paramSQLarmaster[228].Value = value; break; }
                    case 229: { paramSQLarmaster[229].Value = value; break; }
                    // The spare dates at 230 and 231 are the last clamped cases.
                    case 230: { paramSQLarmaster[230].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 231: { paramSQLarmaster[231].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break; }
                    case 232: { paramSQLarmaster[232].Value = value; break; }
                    case 233: { paramSQLarmaster[233].Value = value; break; }
                    case 234: { paramSQLarmaster[234].Value = value; break; }
                    // This is the last handled index. The switch has no default case, so assigning
                    // to an index outside 0 to 235 changes no slot and raises no exception.
                    case 235: { paramSQLarmaster[235].Value = value; break; }

                }
            }
        }
    }
}
