/*
 * Builds a Syscont instance, deriving from AbstractTable, that holds the SqlInterface passed in
 * and one typed SqlClient parameter for each of 215 named values. The parameters sit in
 * paramSQLsyscont in a fixed order, with RECNUM at index 0 and S8 at index 214. The constructor
 * fills each slot exactly once. Beside them the class keeps two reference dates, a lower-case name
 * string, its own Utilities object and an empty field-number array. Construction ends with a call
 * to Clear, made only after the interface is stored and every parameter exists.
 */
using System;

namespace Brarara
{
    public partial class Syscont : AbstractTable
    {
        #region Constructor
        /// <summary>
        /// Each Syscont gets its own Utilities object. Field initializers like this one run before
        /// the constructor body, so it already exists when the body starts.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The length 215 must match the constructor, which assigns indices 0 through 214 once
        /// each. Adding a value without raising this length makes the new assignment throw
        /// IndexOutOfRangeException during construction. The array is per instance and internal, so
        /// other code in the assembly works with these same parameter objects. A SqlParameter can
        /// belong to only one command's parameter collection at a time. Adding it to a second
        /// collection while it is still in the first throws ArgumentException.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsyscont = new System.Data.SqlClient.SqlParameter[215];
        /// <summary>
        /// Holds midnight on 1900-01-01, the date SQL Server's datetime type counts as day zero.
        /// Convert.ToDateTime parses this text under the current culture's rules each time an
        /// instance is created. Because the text carries no offset, the result has
        /// DateTimeKind.Unspecified.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Holds 1753-01-01, the earliest value SQL Server's datetime type can store. The DateTime
        /// parameters below use that type. SqlClient rejects an earlier value with an overflow
        /// error when it is sent, so DateTime.MinValue, in year 1, cannot pass through them
        /// unchanged.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Lower-case string matching the class name, set by an initializer so every instance
        /// starts with the same value.
        /// </summary>
        internal string _fileName = "syscont";
        /// <summary>
        /// A zero-length array rather than null. A loop over it runs no times, and reading Length
        /// gives 0 without a null check.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Takes the SqlInterface by reference but only reads it and never assigns the argument, so
        /// the caller's variable is left as it was. The body runs in a fixed order: store the
        /// interface, create all 215 parameters, then call Clear. Clear therefore finds the
        /// instance fully built.
        /// </summary>
        public Syscont(ref SqlInterface SQLInt)
        {
            // Stored first, so the instance already holds its database interface before the
            // parameters are made and before Clear runs.
            SqlInterface = SQLInt;
            // RECNUM is the only Int parameter; every other slot is VarChar, Decimal or DateTime.
            // A slot's number is its position in this run of assignments, counting from zero at
            // this one. Each assignment below is one index higher than the one before, so
            // reordering these lines changes which index holds which name.
            paramSQLsyscont[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // For VarChar parameters the third argument is Size, a length in characters. SqlClient
            // cuts an input string longer than Size down to that length when sending it. With Size
            // 40, a 45-character value for COMPANY loses its last 5 characters.
            paramSQLsyscont[1] = new System.Data.SqlClient.SqlParameter("@COMPANY", System.Data.SqlDbType.VarChar, 40);
            // ADDRESS, SUBURB, POST_CODE and PHONE at indices 2 to 5 each have their own size (30,
            // 15, 10 and 15). Check the matching line before assuming a length.
            paramSQLsyscont[2] = new System.Data.SqlClient.SqlParameter("@ADDRESS", System.Data.SqlDbType.VarChar, 30);
            paramSQLsyscont[3] = new System.Data.SqlClient.SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[4] = new System.Data.SqlClient.SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[5] = new System.Data.SqlClient.SqlParameter("@PHONE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[6] = new System.Data.SqlClient.SqlParameter("@DEFAULT_BRANCH", System.Data.SqlDbType.VarChar, 5);
            // Decimal parameters are created from a name and a type only. No size, precision or
            // scale is passed to the constructor here.
            paramSQLsyscont[7] = new System.Data.SqlClient.SqlParameter("@NU", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[8] = new System.Data.SqlClient.SqlParameter("@FLX_DIR", System.Data.SqlDbType.VarChar, 40);
            paramSQLsyscont[9] = new System.Data.SqlClient.SqlParameter("@SHELL_NAME", System.Data.SqlDbType.VarChar, 40);
            paramSQLsyscont[10] = new System.Data.SqlClient.SqlParameter("@BF_EXT", System.Data.SqlDbType.VarChar, 10);
            // First of 15 DateTime parameters, at indices 11, 73, 104, 105, 173, 174 and 188 to
            // 196. All of them carry the datetime range that begins at the value held in
            // _sqlMinDate.
            paramSQLsyscont[11] = new System.Data.SqlClient.SqlParameter("@LAST_CHK_FSIZE", System.Data.SqlDbType.DateTime);
            // MODULE_LOCKOUT allows 60 characters, one of the longer VarChar sizes in the array;
            // only DR_INV_MESS at 99 matches it, and RL3_1 and S1 to S8 exceed it.
            paramSQLsyscont[12] = new System.Data.SqlClient.SqlParameter("@MODULE_LOCKOUT", System.Data.SqlDbType.VarChar, 60);
            // EPOCH has Size 2, so a value of three or more characters is sent as its first two.
            paramSQLsyscont[13] = new System.Data.SqlClient.SqlParameter("@EPOCH", System.Data.SqlDbType.VarChar, 2);
            paramSQLsyscont[14] = new System.Data.SqlClient.SqlParameter("@PERIODS", System.Data.SqlDbType.Decimal);
            // Thirteen period names fill indices 15 to 27, each VarChar 10, so PERIOD_NAME_n sits
            // at index 14 + n. For example, PERIOD_NAME_1 is at 15 and PERIOD_NAME_13 is at 14 +
            // 13 = 27.
            paramSQLsyscont[15] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_1", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[16] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_2", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[17] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_3", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[18] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_4", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[19] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_5", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[20] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_6", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[21] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_7", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[22] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_8", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[23] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_9", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[24] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_10", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[25] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_11", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[26] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_12", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[27] = new System.Data.SqlClient.SqlParameter("@PERIOD_NAME_13", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[28] = new System.Data.SqlClient.SqlParameter("@START_AUDIT", System.Data.SqlDbType.Decimal);
            // SYSTEM_WIDE_NOS is a one-character VarChar. Any longer string sent through it keeps
            // only its first character.
            paramSQLsyscont[29] = new System.Data.SqlClient.SqlParameter("@SYSTEM_WIDE_NOS", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[30] = new System.Data.SqlClient.SqlParameter("@COUNTRY", System.Data.SqlDbType.VarChar, 3);
            // Indices 31 to 57 hold 27 one-character VarChar flags whose names end in _INSTALL,
            // from GL_INSTALL through S2_INSTALL. With Size 1, a string such as "YES" is sent as
            // "Y".
            paramSQLsyscont[31] = new System.Data.SqlClient.SqlParameter("@GL_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[32] = new System.Data.SqlClient.SqlParameter("@CB_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[33] = new System.Data.SqlClient.SqlParameter("@DR_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[34] = new System.Data.SqlClient.SqlParameter("@CR_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[35] = new System.Data.SqlClient.SqlParameter("@SA_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[36] = new System.Data.SqlClient.SqlParameter("@SO_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[37] = new System.Data.SqlClient.SqlParameter("@PO_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[38] = new System.Data.SqlClient.SqlParameter("@JC_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[39] = new System.Data.SqlClient.SqlParameter("@PR_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[40] = new System.Data.SqlClient.SqlParameter("@FA_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[41] = new System.Data.SqlClient.SqlParameter("@CD_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[42] = new System.Data.SqlClient.SqlParameter("@PC_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[43] = new System.Data.SqlClient.SqlParameter("@NR_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[44] = new System.Data.SqlClient.SqlParameter("@BT_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[45] = new System.Data.SqlClient.SqlParameter("@ML_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[46] = new System.Data.SqlClient.SqlParameter("@EI_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[47] = new System.Data.SqlClient.SqlParameter("@SM_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[48] = new System.Data.SqlClient.SqlParameter("@CM_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[49] = new System.Data.SqlClient.SqlParameter("@RM_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[50] = new System.Data.SqlClient.SqlParameter("@BA_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[51] = new System.Data.SqlClient.SqlParameter("@FE_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[52] = new System.Data.SqlClient.SqlParameter("@SQ_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[53] = new System.Data.SqlClient.SqlParameter("@EQ_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[54] = new System.Data.SqlClient.SqlParameter("@EL_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[55] = new System.Data.SqlClient.SqlParameter("@ES_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[56] = new System.Data.SqlClient.SqlParameter("@S1_INSTALL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[57] = new System.Data.SqlClient.SqlParameter("@S2_INSTALL", System.Data.SqlDbType.VarChar, 1);
            // Indices 58 to 74 carry the GL_ prefix. They hold numeric values as Decimal, switches
            // as VarChar 1, GL_DEBIT and GL_CREDIT as VarChar 15, one DateTime at 73, and GL_SPARE
            // at 74.
            paramSQLsyscont[58] = new System.Data.SqlClient.SqlParameter("@GL_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[59] = new System.Data.SqlClient.SqlParameter("@GL_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[60] = new System.Data.SqlClient.SqlParameter("@GL_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[61] = new System.Data.SqlClient.SqlParameter("@GL_DEBIT", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[62] = new System.Data.SqlClient.SqlParameter("@GL_CREDIT", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[63] = new System.Data.SqlClient.SqlParameter("@GL_LOOPS", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[64] = new System.Data.SqlClient.SqlParameter("@GL_LAST_POSTED", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[65] = new System.Data.SqlClient.SqlParameter("@GL_LAST_CALC", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[66] = new System.Data.SqlClient.SqlParameter("@GL_LAST_AUDITED", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[67] = new System.Data.SqlClient.SqlParameter("@GL_MULTI", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[68] = new System.Data.SqlClient.SqlParameter("@GL_CONSOLIDATE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[69] = new System.Data.SqlClient.SqlParameter("@GL_CON_METHOD", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[70] = new System.Data.SqlClient.SqlParameter("@GL_ONE_SIDED", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[71] = new System.Data.SqlClient.SqlParameter("@GL_SUPPRESS", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[72] = new System.Data.SqlClient.SqlParameter("@GL_PRIOR_PERIOD", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[73] = new System.Data.SqlClient.SqlParameter("@GL_COMMIT_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[74] = new System.Data.SqlClient.SqlParameter("@GL_SPARE", System.Data.SqlDbType.VarChar, 15);
            // The later prefixed runs end in a VarChar 15 name ending in _SPARE: CB_ at 75 to 80,
            // DR_ at 81 to 106, CR_ at 107 to 115, PO_ at 155 to 160, JC_ at 161 to 166, PR_ at
            // 167 to 172, FA_ at 173 to 178, CD_ at 179 to 180, and PC_ at 183 to 185.
            paramSQLsyscont[75] = new System.Data.SqlClient.SqlParameter("@CB_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[76] = new System.Data.SqlClient.SqlParameter("@CB_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[77] = new System.Data.SqlClient.SqlParameter("@CB_INTERFACE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[78] = new System.Data.SqlClient.SqlParameter("@CB_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[79] = new System.Data.SqlClient.SqlParameter("@CB_HOLD_CHEQUES", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[80] = new System.Data.SqlClient.SqlParameter("@CB_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[81] = new System.Data.SqlClient.SqlParameter("@DR_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[82] = new System.Data.SqlClient.SqlParameter("@DR_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[83] = new System.Data.SqlClient.SqlParameter("@DR_INTERFACE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[84] = new System.Data.SqlClient.SqlParameter("@DR_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[85] = new System.Data.SqlClient.SqlParameter("@DR_ALLOW_FUTURE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[86] = new System.Data.SqlClient.SqlParameter("@DR_ALLOW_DEFERD", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[87] = new System.Data.SqlClient.SqlParameter("@DR_ALLOCATE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[88] = new System.Data.SqlClient.SqlParameter("@DR_PRINT_NAME", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[89] = new System.Data.SqlClient.SqlParameter("@DR_DIRECT", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[90] = new System.Data.SqlClient.SqlParameter("@DR_PRINT", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[91] = new System.Data.SqlClient.SqlParameter("@DR_UPD_SUMMARY", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[92] = new System.Data.SqlClient.SqlParameter("@DR_TAX_OPT_DEF", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[93] = new System.Data.SqlClient.SqlParameter("@DR_STMNT_ORDER", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[94] = new System.Data.SqlClient.SqlParameter("@DR_DISS_TOTAL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[95] = new System.Data.SqlClient.SqlParameter("@DR_30_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[96] = new System.Data.SqlClient.SqlParameter("@DR_60_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[97] = new System.Data.SqlClient.SqlParameter("@DR_90_PERCENT", System.Data.SqlDbType.Decimal);
            // DR_LAST_UPDATE is Decimal, while DR_LAST_7_AGE and DR_LAST_14_AGE at 104 and 105 are
            // DateTime. A name containing LAST does not tell which type the slot takes.
            paramSQLsyscont[98] = new System.Data.SqlClient.SqlParameter("@DR_LAST_UPDATE", System.Data.SqlDbType.Decimal);
            // DR_INV_MESS accepts up to 60 characters. A longer string is cut to 60 when sent.
            paramSQLsyscont[99] = new System.Data.SqlClient.SqlParameter("@DR_INV_MESS", System.Data.SqlDbType.VarChar, 60);
            paramSQLsyscont[100] = new System.Data.SqlClient.SqlParameter("@DR_INV_ROUND", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[101] = new System.Data.SqlClient.SqlParameter("@DR_INV_RND_HOW", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[102] = new System.Data.SqlClient.SqlParameter("@DR_TAX_ROUND", System.Data.SqlDbType.VarChar, 1);
            // AUTO_SHOW_EX sits inside the DR_ run at index 103, though its name has no DR_
            // prefix. A slot's index cannot be worked out from prefixes alone; count the
            // assignments.
            paramSQLsyscont[103] = new System.Data.SqlClient.SqlParameter("@AUTO_SHOW_EX", System.Data.SqlDbType.VarChar, 6);
            paramSQLsyscont[104] = new System.Data.SqlClient.SqlParameter("@DR_LAST_7_AGE", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[105] = new System.Data.SqlClient.SqlParameter("@DR_LAST_14_AGE", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[106] = new System.Data.SqlClient.SqlParameter("@DR_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[107] = new System.Data.SqlClient.SqlParameter("@CR_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[108] = new System.Data.SqlClient.SqlParameter("@CR_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[109] = new System.Data.SqlClient.SqlParameter("@CR_INTERFACE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[110] = new System.Data.SqlClient.SqlParameter("@CR_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[111] = new System.Data.SqlClient.SqlParameter("@CR_ALLOW_FUTURE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[112] = new System.Data.SqlClient.SqlParameter("@CR_DISS_TOTAL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[113] = new System.Data.SqlClient.SqlParameter("@CR_HOLD", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[114] = new System.Data.SqlClient.SqlParameter("@CR_PRINT_NAME", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[115] = new System.Data.SqlClient.SqlParameter("@CR_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[116] = new System.Data.SqlClient.SqlParameter("@SA_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[117] = new System.Data.SqlClient.SqlParameter("@SA_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[118] = new System.Data.SqlClient.SqlParameter("@SO_PROD_GROUP", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[119] = new System.Data.SqlClient.SqlParameter("@SO_COST", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[120] = new System.Data.SqlClient.SqlParameter("@SO_NEGATIVE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[121] = new System.Data.SqlClient.SqlParameter("@SA_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[122] = new System.Data.SqlClient.SqlParameter("@SA_ALT_SUP", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[123] = new System.Data.SqlClient.SqlParameter("@SA_MARG_PRICE", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[124] = new System.Data.SqlClient.SqlParameter("@SO_PRICES", System.Data.SqlDbType.Decimal);
            // Fifteen price descriptions fill indices 125 to 139, each VarChar 10, so
            // SO_PRICE_DESCn is at index 124 + n. For example, SO_PRICE_DESC1 is at 125 and
            // SO_PRICE_DESC15 is at 124 + 15 = 139.
            paramSQLsyscont[125] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC1", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[126] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC2", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[127] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC3", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[128] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC4", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[129] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC5", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[130] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC6", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[131] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC7", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[132] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC8", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[133] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC9", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[134] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC10", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[135] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC11", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[136] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC12", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[137] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC13", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[138] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC14", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscont[139] = new System.Data.SqlClient.SqlParameter("@SO_PRICE_DESC15", System.Data.SqlDbType.VarChar, 10);
            // SO_MULTI_WHSE and SO_ALLOC_STOCK are single-character switches. SO_WH_HISTORY, next
            // at 142, is Decimal.
            paramSQLsyscont[140] = new System.Data.SqlClient.SqlParameter("@SO_MULTI_WHSE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[141] = new System.Data.SqlClient.SqlParameter("@SO_ALLOC_STOCK", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[142] = new System.Data.SqlClient.SqlParameter("@SO_WH_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[143] = new System.Data.SqlClient.SqlParameter("@SA_SPARE", System.Data.SqlDbType.VarChar, 15);
            // SA_ and SO_ names interleave from 116 to 154. SA_SPARE at 143 is followed by more
            // SO_ slots, and SO_SPARE at 154 closes that stretch.
            paramSQLsyscont[144] = new System.Data.SqlClient.SqlParameter("@SO_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[145] = new System.Data.SqlClient.SqlParameter("@SO_PRINT_NAME", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[146] = new System.Data.SqlClient.SqlParameter("@SO_PICK", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[147] = new System.Data.SqlClient.SqlParameter("@SO_DIRECT", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[148] = new System.Data.SqlClient.SqlParameter("@SO_SUPPRESS", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[149] = new System.Data.SqlClient.SqlParameter("@SO_INVOICE_PRN", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[150] = new System.Data.SqlClient.SqlParameter("@SO_NO_VALUE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[151] = new System.Data.SqlClient.SqlParameter("@SO_BACK_ORDER", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[152] = new System.Data.SqlClient.SqlParameter("@SO_SHOW_REL", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[153] = new System.Data.SqlClient.SqlParameter("@SO_PICK_COMMENT", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[154] = new System.Data.SqlClient.SqlParameter("@SO_SPARE", System.Data.SqlDbType.VarChar, 15);
            // The PO_ run from 155 to 160 holds one Decimal, four one-character switches and
            // PO_SPARE.
            paramSQLsyscont[155] = new System.Data.SqlClient.SqlParameter("@PO_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[156] = new System.Data.SqlClient.SqlParameter("@PO_INTERFACE_CR", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[157] = new System.Data.SqlClient.SqlParameter("@PO_ALLOCATE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[158] = new System.Data.SqlClient.SqlParameter("@PO_PRINT_NAME", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[159] = new System.Data.SqlClient.SqlParameter("@PO_COST", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[160] = new System.Data.SqlClient.SqlParameter("@PO_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[161] = new System.Data.SqlClient.SqlParameter("@JC_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[162] = new System.Data.SqlClient.SqlParameter("@JC_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[163] = new System.Data.SqlClient.SqlParameter("@JC_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[164] = new System.Data.SqlClient.SqlParameter("@JC_INTERFACE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[165] = new System.Data.SqlClient.SqlParameter("@JC_ALLOCATE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[166] = new System.Data.SqlClient.SqlParameter("@JC_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[167] = new System.Data.SqlClient.SqlParameter("@PR_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[168] = new System.Data.SqlClient.SqlParameter("@PR_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[169] = new System.Data.SqlClient.SqlParameter("@PR_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[170] = new System.Data.SqlClient.SqlParameter("@PR_INTERFACE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[171] = new System.Data.SqlClient.SqlParameter("@PR_GCNAME", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[172] = new System.Data.SqlClient.SqlParameter("@PR_SPARE", System.Data.SqlDbType.VarChar, 15);
            // FA_YEAR_START and FA_YEAR_END are the only DateTime pair in the FA_ run. Both fall
            // under the datetime lower bound held in _sqlMinDate.
            paramSQLsyscont[173] = new System.Data.SqlClient.SqlParameter("@FA_YEAR_START", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[174] = new System.Data.SqlClient.SqlParameter("@FA_YEAR_END", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[175] = new System.Data.SqlClient.SqlParameter("@FA_INTERFACE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[176] = new System.Data.SqlClient.SqlParameter("@FA_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[177] = new System.Data.SqlClient.SqlParameter("@FA_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[178] = new System.Data.SqlClient.SqlParameter("@FA_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[179] = new System.Data.SqlClient.SqlParameter("@CD_HISTORY", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[180] = new System.Data.SqlClient.SqlParameter("@CD_SPARE", System.Data.SqlDbType.VarChar, 15);
            // GR_SPARE and PS_SPARE, at 181 and 182, stand alone; no other parameter shares either
            // prefix.
            paramSQLsyscont[181] = new System.Data.SqlClient.SqlParameter("@GR_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[182] = new System.Data.SqlClient.SqlParameter("@PS_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[183] = new System.Data.SqlClient.SqlParameter("@PC_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[184] = new System.Data.SqlClient.SqlParameter("@PC_FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[185] = new System.Data.SqlClient.SqlParameter("@PC_SPARE", System.Data.SqlDbType.VarChar, 15);
            // S1_SPARE and S2_SPARE, at 186 and 187, are separate names from @S1 and @S2 at 207
            // and 208 and from the _INSTALL flags at 56 and 57.
            paramSQLsyscont[186] = new System.Data.SqlClient.SqlParameter("@S1_SPARE", System.Data.SqlDbType.VarChar, 15);
            paramSQLsyscont[187] = new System.Data.SqlClient.SqlParameter("@S2_SPARE", System.Data.SqlDbType.VarChar, 15);
            // Nine DateTime slots run in a row, so SPARE_DATE_n is at index 187 + n. For example,
            // SPARE_DATE_1 is at 188 and SPARE_DATE_9 is at 187 + 9 = 196.
            paramSQLsyscont[188] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[189] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_2", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[190] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_3", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[191] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_4", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[192] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_5", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[193] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_6", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[194] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_7", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[195] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_8", System.Data.SqlDbType.DateTime);
            paramSQLsyscont[196] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_9", System.Data.SqlDbType.DateTime);
            // Types and sizes vary within the RL2_ and RL3_ prefixes at 197 to 203. RL2_1 is
            // VarChar 25, RL2_2 is VarChar 1, RL2_4 is VarChar 3, and RL2_3 and RL2_5 are Decimal.
            // RL3_1 is VarChar 52 and RL3_2 is Decimal. Read each line rather than inferring type
            // from the name.
            paramSQLsyscont[197] = new System.Data.SqlClient.SqlParameter("@RL2_1", System.Data.SqlDbType.VarChar, 25);
            paramSQLsyscont[198] = new System.Data.SqlClient.SqlParameter("@RL2_2", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscont[199] = new System.Data.SqlClient.SqlParameter("@RL2_3", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[200] = new System.Data.SqlClient.SqlParameter("@RL2_4", System.Data.SqlDbType.VarChar, 3);
            paramSQLsyscont[201] = new System.Data.SqlClient.SqlParameter("@RL2_5", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[202] = new System.Data.SqlClient.SqlParameter("@RL3_1", System.Data.SqlDbType.VarChar, 52);
            paramSQLsyscont[203] = new System.Data.SqlClient.SqlParameter("@RL3_2", System.Data.SqlDbType.Decimal);
            // The REG_ run at 204 to 206 has two Decimals followed by one single-character
            // VarChar.
            paramSQLsyscont[204] = new System.Data.SqlClient.SqlParameter("@REG_LEVEL", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[205] = new System.Data.SqlClient.SqlParameter("@REG_EXCH_RATE", System.Data.SqlDbType.Decimal);
            paramSQLsyscont[206] = new System.Data.SqlClient.SqlParameter("@REG_UPG_EXPIRED", System.Data.SqlDbType.VarChar, 1);
            // Eight VarChar 80 slots close the array, so S n sits at index 206 + n. S1 is at 207
            // and S8 is at 214, the last index a 215-element array allows. A ninth entry would
            // need the array length raised first.
            paramSQLsyscont[207] = new System.Data.SqlClient.SqlParameter("@S1", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[208] = new System.Data.SqlClient.SqlParameter("@S2", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[209] = new System.Data.SqlClient.SqlParameter("@S3", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[210] = new System.Data.SqlClient.SqlParameter("@S4", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[211] = new System.Data.SqlClient.SqlParameter("@S5", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[212] = new System.Data.SqlClient.SqlParameter("@S6", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[213] = new System.Data.SqlClient.SqlParameter("@S7", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyscont[214] = new System.Data.SqlClient.SqlParameter("@S8", System.Data.SqlDbType.VarChar, 80);
            // Runs last, after SqlInterface is stored and all 215 slots are filled. Anything Clear
            // reaches on this instance therefore already exists. Called any earlier, it would find
            // null entries in paramSQLsyscont.
            Clear();
        }

        #endregion Constructor
    }
}
