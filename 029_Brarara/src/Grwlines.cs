/*
 * Holds one row of the "grwlines" table as a fixed array of 255 SqlParameter objects, one per
 * column, and exposes each column as a typed property and through an integer indexer. The
 * constructor builds the parameters in column order and then calls Clear, so every Value starts as
 * either 0 or string.Empty. Record-level operations (Open, Find, Save, Delete, Reread, ZeroFile,
 * FileDef) pass the whole array, or just the table number, to the shared SqlInterface and store
 * its boolean results in _found and _status. Open must run before the others, because it is the
 * only place _tableNumber is assigned. Until then every SqlInterface call receives the int default
 * of 0. Metadata helpers at the end hand the same array to a per-instance Utilities object.
 */
using System;
using System.Linq;
using System.Data;
using Brarara;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Derives from AbstractTable and overrides its record operations. An instance holds one
    /// current record at a time: the parameter array is the record buffer. Find, Save and Reread
    /// pass that array by ref, so the callee may refill its Values or replace the array itself, and
    /// the next property read sees whatever is there afterwards. Because properties and indexer
    /// read the same array, a value written through one is immediately visible through the other.
    /// </summary>
    public class Grwlines : AbstractTable
    {
        /// <summary>
        /// Copied from the constructor's ref argument and used for every database call in this
        /// class, so one SqlInterface object can serve many table wrappers. If it were null, each
        /// method that calls through it would throw NullReferenceException; Clear, Close, FileStat
        /// and the property accessors do not touch it and would still work.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Created per instance. It receives the parameter array for the DataTable and
        /// column-metadata helpers near the end of the class (AddCurrentRowToTable,
        /// CreateDataTable, MaxLength, Precision, Scale) and for the name lookups Contains and
        /// Ordinal.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The array index is the column ordinal: the constructor fills indices 0 to 254, the
        /// indexer switches on the same numbers, and each property reads one fixed slot. Inserting
        /// a column means shifting every later index in the constructor, Clear, the properties and
        /// both indexer switches together, and growing the array. Its Length of 255 is also the
        /// column count passed to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLgrwlines = new SqlParameter[255];
        /// <summary>
        /// Open sets this to true and Close sets it back to false; the other methods leave it
        /// unchanged.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the most recent Find, Save or Reread call, as returned by SqlInterface.
        /// Found() reports it. Clear, Close, Delete and ZeroFile reset it to false. Open does not
        /// touch it, so a true value from before Open survives the call.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Copied from _found after Find, Save and Reread. Reread checks it before calling
        /// SqlInterface, so it decides whether a reread is attempted at all. Open, Close, Clear,
        /// Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlInterface.SqlOpenTable in Open and passed back on every later
        /// table call, including Contains and Ordinal. Before Open it is 0, and that 0 is what
        /// those calls receive.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported through the three-argument FileStat. It starts at the int default of 0, and no
        /// method in this class assigns it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Progresses 0 at construction, 1 after Open or ZeroFile, 3 after a Find that returns
        /// true, and back to 0 after Close. A failed Find leaves the previous value in place, so
        /// after Open and one unsuccessful Find it is still 1. FileStat reports it unchanged.
        /// </summary>
        internal int _openStatus;
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and used as the table name given to Utilities.CreateDataTable. Open
        /// passes its own "grwlines" literal to SqlOpenTable instead of this field, so renaming the
        /// table means changing both places.
        /// </summary>
        internal string _fileName = "grwlines";
        /// <summary>
        /// An empty array; only its Length is used. Contains and Ordinal add that Length to the
        /// parameter count, giving 255 + 0 = 255 columns for the name lookups.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Only the reference to the SqlInterface is copied, so reassigning the caller's variable
        /// after construction does not affect this instance. Every parameter is created before
        /// Clear runs, and Clear assigns a Value to each index from 0 to 254, so no property getter
        /// meets an unset Value on a fresh object.
        /// </summary>
        public Grwlines(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            // Index 0 is the only Int parameter. Its RECNUM property and indexer case 0 convert
            // with Convert.ToInt32, while every other numeric column is Decimal.
            this.paramSQLgrwlines[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // Decimal parameters here are declared without precision or scale, so SqlParameter
            // reports 0 for both until something assigns them. Those are the values the Precision
            // and Scale helpers below receive with the array.
            this.paramSQLgrwlines[1] = new SqlParameter("@REPORT_NO", SqlDbType.Decimal);
            this.paramSQLgrwlines[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            // VarChar sizes in the fixed header are TYPE 2, SUPRESS_FLAG 1, the branch fields 5,
            // the account fields 15, TEXT 60, IGNORE_VAR 15, IGNORE_COND 2, IGNORE_VALUE 15 and
            // CLR_PRT_BUFFER 1. MaxLength hands these parameters to Utilities, and the sizes are
            // declared only here.
            this.paramSQLgrwlines[3] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
            this.paramSQLgrwlines[4] = new SqlParameter("@SUPRESS_FLAG", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[5] = new SqlParameter("@FROM_BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLgrwlines[6] = new SqlParameter("@FROM_ACCOUNT", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[7] = new SqlParameter("@TO_BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLgrwlines[8] = new SqlParameter("@TO_ACCOUNT", SqlDbType.VarChar, 15);
            // A string longer than the declared Size can still be assigned through the TEXT
            // property, because nothing in this class checks the length. The Size only matters
            // once the parameter is passed to ADO.NET, where SqlParameter limits variable-length
            // input to Size characters, so 70 characters would be sent as 60.
            this.paramSQLgrwlines[9] = new SqlParameter("@TEXT", SqlDbType.VarChar, 60);
            this.paramSQLgrwlines[10] = new SqlParameter("@IGNORE_VAR", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[11] = new SqlParameter("@IGNORE_COND", SqlDbType.VarChar, 2);
            this.paramSQLgrwlines[12] = new SqlParameter("@IGNORE_VALUE", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[13] = new SqlParameter("@CLR_PRT_BUFFER", SqlDbType.VarChar, 1);
            // TEMPLATE_LINE and DO_AGAIN_LINE (indices 14 and 15) close the fixed header of
            // sixteen parameters. The repeating sets start right after them at index 16.
            this.paramSQLgrwlines[14] = new SqlParameter("@TEMPLATE_LINE", SqlDbType.Decimal);
            this.paramSQLgrwlines[15] = new SqlParameter("@DO_AGAIN_LINE", SqlDbType.Decimal);
            // Set 01 occupies indices 16 to 24. Each of the 26 sets has the same nine members in
            // the same order: COL Decimal, VAR VarChar 15, SRC VarChar 1, TYPE VarChar 1, FILE
            // Decimal, IVN Decimal, REVERSE VarChar 1, CLR_ACC VarChar 1, ACM Decimal. Set n
            // therefore starts at 16 + 9 × (n − 1).
            this.paramSQLgrwlines[16] = new SqlParameter("@OUTPUT_COL01", SqlDbType.Decimal);
            this.paramSQLgrwlines[17] = new SqlParameter("@OUTPUT_VAR01", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[18] = new SqlParameter("@OUTPUT_SRC01", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[19] = new SqlParameter("@OUTPUT_TYPE01", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[20] = new SqlParameter("@OUTPUT_FILE01", SqlDbType.Decimal);
            this.paramSQLgrwlines[21] = new SqlParameter("@OUTPUT_IVN01", SqlDbType.Decimal);
            this.paramSQLgrwlines[22] = new SqlParameter("@REVERSE_01", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[23] = new SqlParameter("@CLR_ACC_01", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[24] = new SqlParameter("@OUTPUT_ACM01", SqlDbType.Decimal);
            // Set 02 starts at 16 + 9 × 1 = 25 and ends at 33. The two-digit suffix in each
            // parameter name must match the set number, or name-based lookups through Utilities
            // would resolve to a different slot than the property of the same name.
            this.paramSQLgrwlines[25] = new SqlParameter("@OUTPUT_COL02", SqlDbType.Decimal);
            this.paramSQLgrwlines[26] = new SqlParameter("@OUTPUT_VAR02", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[27] = new SqlParameter("@OUTPUT_SRC02", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[28] = new SqlParameter("@OUTPUT_TYPE02", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[29] = new SqlParameter("@OUTPUT_FILE02", SqlDbType.Decimal);
            this.paramSQLgrwlines[30] = new SqlParameter("@OUTPUT_IVN02", SqlDbType.Decimal);
            this.paramSQLgrwlines[31] = new SqlParameter("@REVERSE_02", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[32] = new SqlParameter("@CLR_ACC_02", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[33] = new SqlParameter("@OUTPUT_ACM02", SqlDbType.Decimal);
            // Set 03 spans indices 34 to 42 (16 + 9 × 2 = 34). Its Decimal members sit at offsets
            // 0, 4, 5 and 8 within the set: 34, 38, 39 and 42.
            this.paramSQLgrwlines[34] = new SqlParameter("@OUTPUT_COL03", SqlDbType.Decimal);
            this.paramSQLgrwlines[35] = new SqlParameter("@OUTPUT_VAR03", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[36] = new SqlParameter("@OUTPUT_SRC03", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[37] = new SqlParameter("@OUTPUT_TYPE03", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[38] = new SqlParameter("@OUTPUT_FILE03", SqlDbType.Decimal);
            this.paramSQLgrwlines[39] = new SqlParameter("@OUTPUT_IVN03", SqlDbType.Decimal);
            this.paramSQLgrwlines[40] = new SqlParameter("@REVERSE_03", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[41] = new SqlParameter("@CLR_ACC_03", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[42] = new SqlParameter("@OUTPUT_ACM03", SqlDbType.Decimal);
            // Set 04 starts at 16 + 9 × 3 = 43. Its VarChar 15 member OUTPUT_VAR04 is at 44, and
            // the four one-character flags are at 45, 46, 49 and 50.
            this.paramSQLgrwlines[43] = new SqlParameter("@OUTPUT_COL04", SqlDbType.Decimal);
            this.paramSQLgrwlines[44] = new SqlParameter("@OUTPUT_VAR04", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[45] = new SqlParameter("@OUTPUT_SRC04", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[46] = new SqlParameter("@OUTPUT_TYPE04", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[47] = new SqlParameter("@OUTPUT_FILE04", SqlDbType.Decimal);
            this.paramSQLgrwlines[48] = new SqlParameter("@OUTPUT_IVN04", SqlDbType.Decimal);
            this.paramSQLgrwlines[49] = new SqlParameter("@REVERSE_04", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[50] = new SqlParameter("@CLR_ACC_04", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[51] = new SqlParameter("@OUTPUT_ACM04", SqlDbType.Decimal);
            // Set 05 covers indices 52 to 60 (16 + 36 = 52). Its last member OUTPUT_ACM05 at 60 is
            // immediately followed by set 06's first member at 61.
            this.paramSQLgrwlines[52] = new SqlParameter("@OUTPUT_COL05", SqlDbType.Decimal);
            this.paramSQLgrwlines[53] = new SqlParameter("@OUTPUT_VAR05", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[54] = new SqlParameter("@OUTPUT_SRC05", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[55] = new SqlParameter("@OUTPUT_TYPE05", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[56] = new SqlParameter("@OUTPUT_FILE05", SqlDbType.Decimal);
            this.paramSQLgrwlines[57] = new SqlParameter("@OUTPUT_IVN05", SqlDbType.Decimal);
            this.paramSQLgrwlines[58] = new SqlParameter("@REVERSE_05", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[59] = new SqlParameter("@CLR_ACC_05", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[60] = new SqlParameter("@OUTPUT_ACM05", SqlDbType.Decimal);
            // Set 06 starts at 16 + 9 × 5 = 61 and ends at 69. Types follow the same nine-member
            // pattern as set 01, which Clear relies on when it assigns 0 or string.Empty by
            // position.
            this.paramSQLgrwlines[61] = new SqlParameter("@OUTPUT_COL06", SqlDbType.Decimal);
            this.paramSQLgrwlines[62] = new SqlParameter("@OUTPUT_VAR06", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[63] = new SqlParameter("@OUTPUT_SRC06", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[64] = new SqlParameter("@OUTPUT_TYPE06", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[65] = new SqlParameter("@OUTPUT_FILE06", SqlDbType.Decimal);
            this.paramSQLgrwlines[66] = new SqlParameter("@OUTPUT_IVN06", SqlDbType.Decimal);
            this.paramSQLgrwlines[67] = new SqlParameter("@REVERSE_06", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[68] = new SqlParameter("@CLR_ACC_06", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[69] = new SqlParameter("@OUTPUT_ACM06", SqlDbType.Decimal);
            // Set 07 spans 70 to 78 (16 + 54 = 70). REVERSE_07 and CLR_ACC_07 are at offsets 6 and
            // 7: indices 76 and 77.
            this.paramSQLgrwlines[70] = new SqlParameter("@OUTPUT_COL07", SqlDbType.Decimal);
            this.paramSQLgrwlines[71] = new SqlParameter("@OUTPUT_VAR07", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[72] = new SqlParameter("@OUTPUT_SRC07", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[73] = new SqlParameter("@OUTPUT_TYPE07", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[74] = new SqlParameter("@OUTPUT_FILE07", SqlDbType.Decimal);
            this.paramSQLgrwlines[75] = new SqlParameter("@OUTPUT_IVN07", SqlDbType.Decimal);
            this.paramSQLgrwlines[76] = new SqlParameter("@REVERSE_07", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[77] = new SqlParameter("@CLR_ACC_07", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[78] = new SqlParameter("@OUTPUT_ACM07", SqlDbType.Decimal);
            // Set 08 starts at 16 + 9 × 7 = 79. OUTPUT_FILE08 and OUTPUT_IVN08 are at 83 and 84,
            // offsets 4 and 5 of the set.
            this.paramSQLgrwlines[79] = new SqlParameter("@OUTPUT_COL08", SqlDbType.Decimal);
            this.paramSQLgrwlines[80] = new SqlParameter("@OUTPUT_VAR08", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[81] = new SqlParameter("@OUTPUT_SRC08", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[82] = new SqlParameter("@OUTPUT_TYPE08", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[83] = new SqlParameter("@OUTPUT_FILE08", SqlDbType.Decimal);
            this.paramSQLgrwlines[84] = new SqlParameter("@OUTPUT_IVN08", SqlDbType.Decimal);
            this.paramSQLgrwlines[85] = new SqlParameter("@REVERSE_08", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[86] = new SqlParameter("@CLR_ACC_08", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[87] = new SqlParameter("@OUTPUT_ACM08", SqlDbType.Decimal);
            // Set 09 occupies 88 to 96 (16 + 72 = 88). The indexer getter returns a decimal for
            // 88, 92, 93 and 96 and a trimmed string for the other five.
            this.paramSQLgrwlines[88] = new SqlParameter("@OUTPUT_COL09", SqlDbType.Decimal);
            this.paramSQLgrwlines[89] = new SqlParameter("@OUTPUT_VAR09", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[90] = new SqlParameter("@OUTPUT_SRC09", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[91] = new SqlParameter("@OUTPUT_TYPE09", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[92] = new SqlParameter("@OUTPUT_FILE09", SqlDbType.Decimal);
            this.paramSQLgrwlines[93] = new SqlParameter("@OUTPUT_IVN09", SqlDbType.Decimal);
            this.paramSQLgrwlines[94] = new SqlParameter("@REVERSE_09", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[95] = new SqlParameter("@CLR_ACC_09", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[96] = new SqlParameter("@OUTPUT_ACM09", SqlDbType.Decimal);
            // Set 10 starts at 16 + 81 = 97 and ends at 105. From this set on the indices reach
            // three digits, and OUTPUT_TYPE10 lands exactly on index 100.
            this.paramSQLgrwlines[97] = new SqlParameter("@OUTPUT_COL10", SqlDbType.Decimal);
            this.paramSQLgrwlines[98] = new SqlParameter("@OUTPUT_VAR10", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[99] = new SqlParameter("@OUTPUT_SRC10", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[100] = new SqlParameter("@OUTPUT_TYPE10", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[101] = new SqlParameter("@OUTPUT_FILE10", SqlDbType.Decimal);
            this.paramSQLgrwlines[102] = new SqlParameter("@OUTPUT_IVN10", SqlDbType.Decimal);
            this.paramSQLgrwlines[103] = new SqlParameter("@REVERSE_10", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[104] = new SqlParameter("@CLR_ACC_10", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[105] = new SqlParameter("@OUTPUT_ACM10", SqlDbType.Decimal);
            // Set 11 spans 106 to 114 (16 + 9 × 10 = 106). Its one VarChar 15 member is
            // OUTPUT_VAR11 at 107.
            this.paramSQLgrwlines[106] = new SqlParameter("@OUTPUT_COL11", SqlDbType.Decimal);
            this.paramSQLgrwlines[107] = new SqlParameter("@OUTPUT_VAR11", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[108] = new SqlParameter("@OUTPUT_SRC11", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[109] = new SqlParameter("@OUTPUT_TYPE11", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[110] = new SqlParameter("@OUTPUT_FILE11", SqlDbType.Decimal);
            this.paramSQLgrwlines[111] = new SqlParameter("@OUTPUT_IVN11", SqlDbType.Decimal);
            this.paramSQLgrwlines[112] = new SqlParameter("@REVERSE_11", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[113] = new SqlParameter("@CLR_ACC_11", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[114] = new SqlParameter("@OUTPUT_ACM11", SqlDbType.Decimal);
            // Set 12 starts at 16 + 99 = 115 and ends at 123, with OUTPUT_ACM12 at the last
            // offset, 8.
            this.paramSQLgrwlines[115] = new SqlParameter("@OUTPUT_COL12", SqlDbType.Decimal);
            this.paramSQLgrwlines[116] = new SqlParameter("@OUTPUT_VAR12", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[117] = new SqlParameter("@OUTPUT_SRC12", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[118] = new SqlParameter("@OUTPUT_TYPE12", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[119] = new SqlParameter("@OUTPUT_FILE12", SqlDbType.Decimal);
            this.paramSQLgrwlines[120] = new SqlParameter("@OUTPUT_IVN12", SqlDbType.Decimal);
            this.paramSQLgrwlines[121] = new SqlParameter("@REVERSE_12", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[122] = new SqlParameter("@CLR_ACC_12", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[123] = new SqlParameter("@OUTPUT_ACM12", SqlDbType.Decimal);
            // Set 13 covers 124 to 132 (16 + 108 = 124). This is the midpoint of the 26 sets:
            // thirteen sets times nine parameters reaches index 16 + 117 − 1 = 132.
            this.paramSQLgrwlines[124] = new SqlParameter("@OUTPUT_COL13", SqlDbType.Decimal);
            this.paramSQLgrwlines[125] = new SqlParameter("@OUTPUT_VAR13", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[126] = new SqlParameter("@OUTPUT_SRC13", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[127] = new SqlParameter("@OUTPUT_TYPE13", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[128] = new SqlParameter("@OUTPUT_FILE13", SqlDbType.Decimal);
            this.paramSQLgrwlines[129] = new SqlParameter("@OUTPUT_IVN13", SqlDbType.Decimal);
            this.paramSQLgrwlines[130] = new SqlParameter("@REVERSE_13", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[131] = new SqlParameter("@CLR_ACC_13", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[132] = new SqlParameter("@OUTPUT_ACM13", SqlDbType.Decimal);
            // Set 14 starts at 16 + 9 × 13 = 133. Its single-character members are at 135, 136,
            // 139 and 140.
            this.paramSQLgrwlines[133] = new SqlParameter("@OUTPUT_COL14", SqlDbType.Decimal);
            this.paramSQLgrwlines[134] = new SqlParameter("@OUTPUT_VAR14", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[135] = new SqlParameter("@OUTPUT_SRC14", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[136] = new SqlParameter("@OUTPUT_TYPE14", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[137] = new SqlParameter("@OUTPUT_FILE14", SqlDbType.Decimal);
            this.paramSQLgrwlines[138] = new SqlParameter("@OUTPUT_IVN14", SqlDbType.Decimal);
            this.paramSQLgrwlines[139] = new SqlParameter("@REVERSE_14", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[140] = new SqlParameter("@CLR_ACC_14", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[141] = new SqlParameter("@OUTPUT_ACM14", SqlDbType.Decimal);
            // Set 15 spans 142 to 150 (16 + 126 = 142). OUTPUT_FILE15 at 146 and OUTPUT_IVN15 at
            // 147 are Decimal like the set's first and last members.
            this.paramSQLgrwlines[142] = new SqlParameter("@OUTPUT_COL15", SqlDbType.Decimal);
            this.paramSQLgrwlines[143] = new SqlParameter("@OUTPUT_VAR15", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[144] = new SqlParameter("@OUTPUT_SRC15", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[145] = new SqlParameter("@OUTPUT_TYPE15", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[146] = new SqlParameter("@OUTPUT_FILE15", SqlDbType.Decimal);
            this.paramSQLgrwlines[147] = new SqlParameter("@OUTPUT_IVN15", SqlDbType.Decimal);
            this.paramSQLgrwlines[148] = new SqlParameter("@REVERSE_15", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[149] = new SqlParameter("@CLR_ACC_15", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[150] = new SqlParameter("@OUTPUT_ACM15", SqlDbType.Decimal);
            // Set 16 starts at 16 + 135 = 151 and ends at 159. The same order of nine types
            // repeats without exception through set 26.
            this.paramSQLgrwlines[151] = new SqlParameter("@OUTPUT_COL16", SqlDbType.Decimal);
            this.paramSQLgrwlines[152] = new SqlParameter("@OUTPUT_VAR16", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[153] = new SqlParameter("@OUTPUT_SRC16", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[154] = new SqlParameter("@OUTPUT_TYPE16", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[155] = new SqlParameter("@OUTPUT_FILE16", SqlDbType.Decimal);
            this.paramSQLgrwlines[156] = new SqlParameter("@OUTPUT_IVN16", SqlDbType.Decimal);
            this.paramSQLgrwlines[157] = new SqlParameter("@REVERSE_16", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[158] = new SqlParameter("@CLR_ACC_16", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[159] = new SqlParameter("@OUTPUT_ACM16", SqlDbType.Decimal);
            // Set 17 covers 160 to 168 (16 + 9 × 16 = 160). REVERSE_17 is at 166 and CLR_ACC_17 at
            // 167.
            this.paramSQLgrwlines[160] = new SqlParameter("@OUTPUT_COL17", SqlDbType.Decimal);
            this.paramSQLgrwlines[161] = new SqlParameter("@OUTPUT_VAR17", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[162] = new SqlParameter("@OUTPUT_SRC17", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[163] = new SqlParameter("@OUTPUT_TYPE17", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[164] = new SqlParameter("@OUTPUT_FILE17", SqlDbType.Decimal);
            this.paramSQLgrwlines[165] = new SqlParameter("@OUTPUT_IVN17", SqlDbType.Decimal);
            this.paramSQLgrwlines[166] = new SqlParameter("@REVERSE_17", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[167] = new SqlParameter("@CLR_ACC_17", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[168] = new SqlParameter("@OUTPUT_ACM17", SqlDbType.Decimal);
            // Set 18 starts at 16 + 153 = 169. Its last member OUTPUT_ACM18 is at 169 + 8 = 177.
            this.paramSQLgrwlines[169] = new SqlParameter("@OUTPUT_COL18", SqlDbType.Decimal);
            this.paramSQLgrwlines[170] = new SqlParameter("@OUTPUT_VAR18", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[171] = new SqlParameter("@OUTPUT_SRC18", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[172] = new SqlParameter("@OUTPUT_TYPE18", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[173] = new SqlParameter("@OUTPUT_FILE18", SqlDbType.Decimal);
            this.paramSQLgrwlines[174] = new SqlParameter("@OUTPUT_IVN18", SqlDbType.Decimal);
            this.paramSQLgrwlines[175] = new SqlParameter("@REVERSE_18", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[176] = new SqlParameter("@CLR_ACC_18", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[177] = new SqlParameter("@OUTPUT_ACM18", SqlDbType.Decimal);
            // Set 19 spans 178 to 186 (16 + 162 = 178). OUTPUT_VAR19 at 179 is its only VarChar 15
            // member.
            this.paramSQLgrwlines[178] = new SqlParameter("@OUTPUT_COL19", SqlDbType.Decimal);
            this.paramSQLgrwlines[179] = new SqlParameter("@OUTPUT_VAR19", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[180] = new SqlParameter("@OUTPUT_SRC19", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[181] = new SqlParameter("@OUTPUT_TYPE19", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[182] = new SqlParameter("@OUTPUT_FILE19", SqlDbType.Decimal);
            this.paramSQLgrwlines[183] = new SqlParameter("@OUTPUT_IVN19", SqlDbType.Decimal);
            this.paramSQLgrwlines[184] = new SqlParameter("@REVERSE_19", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[185] = new SqlParameter("@CLR_ACC_19", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[186] = new SqlParameter("@OUTPUT_ACM19", SqlDbType.Decimal);
            // Set 20 starts at 16 + 9 × 19 = 187 and ends at 195. OUTPUT_TYPE20 is at offset 3,
            // index 190.
            this.paramSQLgrwlines[187] = new SqlParameter("@OUTPUT_COL20", SqlDbType.Decimal);
            this.paramSQLgrwlines[188] = new SqlParameter("@OUTPUT_VAR20", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[189] = new SqlParameter("@OUTPUT_SRC20", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[190] = new SqlParameter("@OUTPUT_TYPE20", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[191] = new SqlParameter("@OUTPUT_FILE20", SqlDbType.Decimal);
            this.paramSQLgrwlines[192] = new SqlParameter("@OUTPUT_IVN20", SqlDbType.Decimal);
            this.paramSQLgrwlines[193] = new SqlParameter("@REVERSE_20", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[194] = new SqlParameter("@CLR_ACC_20", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[195] = new SqlParameter("@OUTPUT_ACM20", SqlDbType.Decimal);
            // Set 21 covers 196 to 204 (16 + 180 = 196). OUTPUT_FILE21 falls on index 200.
            this.paramSQLgrwlines[196] = new SqlParameter("@OUTPUT_COL21", SqlDbType.Decimal);
            this.paramSQLgrwlines[197] = new SqlParameter("@OUTPUT_VAR21", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[198] = new SqlParameter("@OUTPUT_SRC21", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[199] = new SqlParameter("@OUTPUT_TYPE21", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[200] = new SqlParameter("@OUTPUT_FILE21", SqlDbType.Decimal);
            this.paramSQLgrwlines[201] = new SqlParameter("@OUTPUT_IVN21", SqlDbType.Decimal);
            this.paramSQLgrwlines[202] = new SqlParameter("@REVERSE_21", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[203] = new SqlParameter("@CLR_ACC_21", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[204] = new SqlParameter("@OUTPUT_ACM21", SqlDbType.Decimal);
            // Set 22 starts at 16 + 189 = 205. Its Decimal members are at 205, 209, 210 and 213.
            this.paramSQLgrwlines[205] = new SqlParameter("@OUTPUT_COL22", SqlDbType.Decimal);
            this.paramSQLgrwlines[206] = new SqlParameter("@OUTPUT_VAR22", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[207] = new SqlParameter("@OUTPUT_SRC22", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[208] = new SqlParameter("@OUTPUT_TYPE22", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[209] = new SqlParameter("@OUTPUT_FILE22", SqlDbType.Decimal);
            this.paramSQLgrwlines[210] = new SqlParameter("@OUTPUT_IVN22", SqlDbType.Decimal);
            this.paramSQLgrwlines[211] = new SqlParameter("@REVERSE_22", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[212] = new SqlParameter("@CLR_ACC_22", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[213] = new SqlParameter("@OUTPUT_ACM22", SqlDbType.Decimal);
            // Set 23 spans 214 to 222 (16 + 9 × 22 = 214). The single-character members are at
            // 216, 217, 220 and 221.
            this.paramSQLgrwlines[214] = new SqlParameter("@OUTPUT_COL23", SqlDbType.Decimal);
            this.paramSQLgrwlines[215] = new SqlParameter("@OUTPUT_VAR23", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[216] = new SqlParameter("@OUTPUT_SRC23", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[217] = new SqlParameter("@OUTPUT_TYPE23", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[218] = new SqlParameter("@OUTPUT_FILE23", SqlDbType.Decimal);
            this.paramSQLgrwlines[219] = new SqlParameter("@OUTPUT_IVN23", SqlDbType.Decimal);
            this.paramSQLgrwlines[220] = new SqlParameter("@REVERSE_23", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[221] = new SqlParameter("@CLR_ACC_23", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[222] = new SqlParameter("@OUTPUT_ACM23", SqlDbType.Decimal);
            // Set 24 starts at 16 + 207 = 223 and ends at 231, with OUTPUT_ACM24 at 231.
            this.paramSQLgrwlines[223] = new SqlParameter("@OUTPUT_COL24", SqlDbType.Decimal);
            this.paramSQLgrwlines[224] = new SqlParameter("@OUTPUT_VAR24", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[225] = new SqlParameter("@OUTPUT_SRC24", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[226] = new SqlParameter("@OUTPUT_TYPE24", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[227] = new SqlParameter("@OUTPUT_FILE24", SqlDbType.Decimal);
            this.paramSQLgrwlines[228] = new SqlParameter("@OUTPUT_IVN24", SqlDbType.Decimal);
            this.paramSQLgrwlines[229] = new SqlParameter("@REVERSE_24", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[230] = new SqlParameter("@CLR_ACC_24", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[231] = new SqlParameter("@OUTPUT_ACM24", SqlDbType.Decimal);
            // Set 25 covers 232 to 240 (16 + 216 = 232). OUTPUT_VAR25 is at 233.
            this.paramSQLgrwlines[232] = new SqlParameter("@OUTPUT_COL25", SqlDbType.Decimal);
            this.paramSQLgrwlines[233] = new SqlParameter("@OUTPUT_VAR25", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[234] = new SqlParameter("@OUTPUT_SRC25", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[235] = new SqlParameter("@OUTPUT_TYPE25", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[236] = new SqlParameter("@OUTPUT_FILE25", SqlDbType.Decimal);
            this.paramSQLgrwlines[237] = new SqlParameter("@OUTPUT_IVN25", SqlDbType.Decimal);
            this.paramSQLgrwlines[238] = new SqlParameter("@REVERSE_25", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[239] = new SqlParameter("@CLR_ACC_25", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[240] = new SqlParameter("@OUTPUT_ACM25", SqlDbType.Decimal);
            // Set 26, the last, starts at 16 + 9 × 25 = 241 and ends at 249. That gives 26 × 9 =
            // 234 repeating parameters after the 16 header parameters, 250 in total before the
            // trailing columns.
            this.paramSQLgrwlines[241] = new SqlParameter("@OUTPUT_COL26", SqlDbType.Decimal);
            this.paramSQLgrwlines[242] = new SqlParameter("@OUTPUT_VAR26", SqlDbType.VarChar, 15);
            this.paramSQLgrwlines[243] = new SqlParameter("@OUTPUT_SRC26", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[244] = new SqlParameter("@OUTPUT_TYPE26", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[245] = new SqlParameter("@OUTPUT_FILE26", SqlDbType.Decimal);
            this.paramSQLgrwlines[246] = new SqlParameter("@OUTPUT_IVN26", SqlDbType.Decimal);
            this.paramSQLgrwlines[247] = new SqlParameter("@REVERSE_26", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[248] = new SqlParameter("@CLR_ACC_26", SqlDbType.VarChar, 1);
            this.paramSQLgrwlines[249] = new SqlParameter("@OUTPUT_ACM26", SqlDbType.Decimal);
            // Indices 250 to 254 are the trailing columns after the repeating sets: LINE_NO_TMP,
            // TABLE_VERSION (VarChar 2), EDIT_STATUS, SPARE_NUM_1 and SPARE_STR. Index 254 is the
            // last slot of the 255-element array, so any new column needs a larger array.
            this.paramSQLgrwlines[250] = new SqlParameter("@LINE_NO_TMP", SqlDbType.Decimal);
            this.paramSQLgrwlines[251] = new SqlParameter("@TABLE_VERSION", SqlDbType.VarChar, 2);
            this.paramSQLgrwlines[252] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            this.paramSQLgrwlines[253] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            // SPARE_STR has the largest declared size in the table, 109 characters.
            this.paramSQLgrwlines[254] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 109);
            // Must come after all parameters are created, because Clear assigns Value on every
            // index and would throw NullReferenceException on a slot that was still null.
            this.Clear();
        }

        /// <summary>
        /// Resets the current record in place: the same SqlParameter objects are kept and only
        /// their Values change, so names, types and sizes set in the constructor survive. Every Int
        /// or Decimal slot gets 0 and every VarChar slot gets string.Empty. As a result, on a
        /// cleared record each numeric getter returns 0 and each string getter returns "".
        /// </summary>
        public override void Clear()
        {
            // The boxed int 0 stored here and in the Decimal slots converts cleanly:
            // Convert.ToInt32(0) is 0 for RECNUM, and Convert.ToDecimal(0) is 0m for the Decimal
            // columns.
            this.paramSQLgrwlines[0].Value = 0;
            this.paramSQLgrwlines[1].Value = 0;
            this.paramSQLgrwlines[2].Value = 0;
            // string.Empty rather than null keeps the string getters working, because they call
            // ToString on Value and a null Value would throw NullReferenceException.
            this.paramSQLgrwlines[3].Value = string.Empty;
            this.paramSQLgrwlines[4].Value = string.Empty;
            this.paramSQLgrwlines[5].Value = string.Empty;
            this.paramSQLgrwlines[6].Value = string.Empty;
            this.paramSQLgrwlines[7].Value = string.Empty;
            this.paramSQLgrwlines[8].Value = string.Empty;
            this.paramSQLgrwlines[9].Value = string.Empty;
            this.paramSQLgrwlines[10].Value = string.Empty;
            this.paramSQLgrwlines[11].Value = string.Empty;
            this.paramSQLgrwlines[12].Value = string.Empty;
            this.paramSQLgrwlines[13].Value = string.Empty;
            // TEMPLATE_LINE and DO_AGAIN_LINE, the last two header columns, reset to 0 before the
            // repeating sets begin at index 16.
            this.paramSQLgrwlines[14].Value = 0;
            this.paramSQLgrwlines[15].Value = 0;
            // Set 01 (16 to 24) resets in the pattern 0, "", "", "", 0, 0, "", "", 0. Each later
            // set repeats it at 16 + 9 × (n − 1), matching the types the constructor declared for
            // those offsets.
            this.paramSQLgrwlines[16].Value = 0;
            this.paramSQLgrwlines[17].Value = string.Empty;
            this.paramSQLgrwlines[18].Value = string.Empty;
            this.paramSQLgrwlines[19].Value = string.Empty;
            this.paramSQLgrwlines[20].Value = 0;
            this.paramSQLgrwlines[21].Value = 0;
            this.paramSQLgrwlines[22].Value = string.Empty;
            this.paramSQLgrwlines[23].Value = string.Empty;
            this.paramSQLgrwlines[24].Value = 0;
            // Set 02 starts at index 25. COL, FILE, IVN and ACM get 0, and the other five members
            // get string.Empty.
            this.paramSQLgrwlines[25].Value = 0;
            this.paramSQLgrwlines[26].Value = string.Empty;
            this.paramSQLgrwlines[27].Value = string.Empty;
            this.paramSQLgrwlines[28].Value = string.Empty;
            this.paramSQLgrwlines[29].Value = 0;
            this.paramSQLgrwlines[30].Value = 0;
            this.paramSQLgrwlines[31].Value = string.Empty;
            this.paramSQLgrwlines[32].Value = string.Empty;
            this.paramSQLgrwlines[33].Value = 0;
            this.paramSQLgrwlines[34].Value = 0;
            this.paramSQLgrwlines[35].Value = string.Empty;
            this.paramSQLgrwlines[36].Value = string.Empty;
            this.paramSQLgrwlines[37].Value = string.Empty;
            this.paramSQLgrwlines[38].Value = 0;
            this.paramSQLgrwlines[39].Value = 0;
            this.paramSQLgrwlines[40].Value = string.Empty;
            this.paramSQLgrwlines[41].Value = string.Empty;
            this.paramSQLgrwlines[42].Value = 0;
            this.paramSQLgrwlines[43].Value = 0;
            this.paramSQLgrwlines[44].Value = string.Empty;
            this.paramSQLgrwlines[45].Value = string.Empty;
            this.paramSQLgrwlines[46].Value = string.Empty;
            this.paramSQLgrwlines[47].Value = 0;
            this.paramSQLgrwlines[48].Value = 0;
            this.paramSQLgrwlines[49].Value = string.Empty;
            this.paramSQLgrwlines[50].Value = string.Empty;
            this.paramSQLgrwlines[51].Value = 0;
            // Set 05 resets from index 52. The pattern holds unchanged, so an edit to one set's
            // types must be mirrored in every set here.
            this.paramSQLgrwlines[52].Value = 0;
            this.paramSQLgrwlines[53].Value = string.Empty;
            this.paramSQLgrwlines[54].Value = string.Empty;
            this.paramSQLgrwlines[55].Value = string.Empty;
            this.paramSQLgrwlines[56].Value = 0;
            this.paramSQLgrwlines[57].Value = 0;
            this.paramSQLgrwlines[58].Value = string.Empty;
            this.paramSQLgrwlines[59].Value = string.Empty;
            this.paramSQLgrwlines[60].Value = 0;
            this.paramSQLgrwlines[61].Value = 0;
            this.paramSQLgrwlines[62].Value = string.Empty;
            this.paramSQLgrwlines[63].Value = string.Empty;
            this.paramSQLgrwlines[64].Value = string.Empty;
            this.paramSQLgrwlines[65].Value = 0;
            this.paramSQLgrwlines[66].Value = 0;
            this.paramSQLgrwlines[67].Value = string.Empty;
            this.paramSQLgrwlines[68].Value = string.Empty;
            this.paramSQLgrwlines[69].Value = 0;
            this.paramSQLgrwlines[70].Value = 0;
            this.paramSQLgrwlines[71].Value = string.Empty;
            this.paramSQLgrwlines[72].Value = string.Empty;
            this.paramSQLgrwlines[73].Value = string.Empty;
            this.paramSQLgrwlines[74].Value = 0;
            this.paramSQLgrwlines[75].Value = 0;
            this.paramSQLgrwlines[76].Value = string.Empty;
            this.paramSQLgrwlines[77].Value = string.Empty;
            this.paramSQLgrwlines[78].Value = 0;
            this.paramSQLgrwlines[79].Value = 0;
            this.paramSQLgrwlines[80].Value = string.Empty;
            this.paramSQLgrwlines[81].Value = string.Empty;
            this.paramSQLgrwlines[82].Value = string.Empty;
            this.paramSQLgrwlines[83].Value = 0;
            this.paramSQLgrwlines[84].Value = 0;
            this.paramSQLgrwlines[85].Value = string.Empty;
            this.paramSQLgrwlines[86].Value = string.Empty;
            this.paramSQLgrwlines[87].Value = 0;
            // Set 09 resets from index 88, following the same nine-value pattern.
            this.paramSQLgrwlines[88].Value = 0;
            this.paramSQLgrwlines[89].Value = string.Empty;
            this.paramSQLgrwlines[90].Value = string.Empty;
            this.paramSQLgrwlines[91].Value = string.Empty;
            this.paramSQLgrwlines[92].Value = 0;
            this.paramSQLgrwlines[93].Value = 0;
            this.paramSQLgrwlines[94].Value = string.Empty;
            this.paramSQLgrwlines[95].Value = string.Empty;
            this.paramSQLgrwlines[96].Value = 0;
            this.paramSQLgrwlines[97].Value = 0;
            this.paramSQLgrwlines[98].Value = string.Empty;
            this.paramSQLgrwlines[99].Value = string.Empty;
            this.paramSQLgrwlines[100].Value = string.Empty;
            this.paramSQLgrwlines[101].Value = 0;
            this.paramSQLgrwlines[102].Value = 0;
            this.paramSQLgrwlines[103].Value = string.Empty;
            this.paramSQLgrwlines[104].Value = string.Empty;
            this.paramSQLgrwlines[105].Value = 0;
            this.paramSQLgrwlines[106].Value = 0;
            this.paramSQLgrwlines[107].Value = string.Empty;
            this.paramSQLgrwlines[108].Value = string.Empty;
            this.paramSQLgrwlines[109].Value = string.Empty;
            this.paramSQLgrwlines[110].Value = 0;
            this.paramSQLgrwlines[111].Value = 0;
            this.paramSQLgrwlines[112].Value = string.Empty;
            this.paramSQLgrwlines[113].Value = string.Empty;
            this.paramSQLgrwlines[114].Value = 0;
            // Set 12 resets from index 115 to 123.
            this.paramSQLgrwlines[115].Value = 0;
            this.paramSQLgrwlines[116].Value = string.Empty;
            this.paramSQLgrwlines[117].Value = string.Empty;
            this.paramSQLgrwlines[118].Value = string.Empty;
            this.paramSQLgrwlines[119].Value = 0;
            this.paramSQLgrwlines[120].Value = 0;
            this.paramSQLgrwlines[121].Value = string.Empty;
            this.paramSQLgrwlines[122].Value = string.Empty;
            this.paramSQLgrwlines[123].Value = 0;
            this.paramSQLgrwlines[124].Value = 0;
            this.paramSQLgrwlines[125].Value = string.Empty;
            this.paramSQLgrwlines[126].Value = string.Empty;
            this.paramSQLgrwlines[127].Value = string.Empty;
            this.paramSQLgrwlines[128].Value = 0;
            this.paramSQLgrwlines[129].Value = 0;
            this.paramSQLgrwlines[130].Value = string.Empty;
            this.paramSQLgrwlines[131].Value = string.Empty;
            this.paramSQLgrwlines[132].Value = 0;
            this.paramSQLgrwlines[133].Value = 0;
            this.paramSQLgrwlines[134].Value = string.Empty;
            this.paramSQLgrwlines[135].Value = string.Empty;
            this.paramSQLgrwlines[136].Value = string.Empty;
            this.paramSQLgrwlines[137].Value = 0;
            this.paramSQLgrwlines[138].Value = 0;
            this.paramSQLgrwlines[139].Value = string.Empty;
            this.paramSQLgrwlines[140].Value = string.Empty;
            this.paramSQLgrwlines[141].Value = 0;
            this.paramSQLgrwlines[142].Value = 0;
            this.paramSQLgrwlines[143].Value = string.Empty;
            this.paramSQLgrwlines[144].Value = string.Empty;
            this.paramSQLgrwlines[145].Value = string.Empty;
            this.paramSQLgrwlines[146].Value = 0;
            this.paramSQLgrwlines[147].Value = 0;
            this.paramSQLgrwlines[148].Value = string.Empty;
            this.paramSQLgrwlines[149].Value = string.Empty;
            this.paramSQLgrwlines[150].Value = 0;
            // Set 16 resets from index 151.
            this.paramSQLgrwlines[151].Value = 0;
            this.paramSQLgrwlines[152].Value = string.Empty;
            this.paramSQLgrwlines[153].Value = string.Empty;
            this.paramSQLgrwlines[154].Value = string.Empty;
            this.paramSQLgrwlines[155].Value = 0;
            this.paramSQLgrwlines[156].Value = 0;
            this.paramSQLgrwlines[157].Value = string.Empty;
            this.paramSQLgrwlines[158].Value = string.Empty;
            this.paramSQLgrwlines[159].Value = 0;
            this.paramSQLgrwlines[160].Value = 0;
            this.paramSQLgrwlines[161].Value = string.Empty;
            this.paramSQLgrwlines[162].Value = string.Empty;
            this.paramSQLgrwlines[163].Value = string.Empty;
            this.paramSQLgrwlines[164].Value = 0;
            this.paramSQLgrwlines[165].Value = 0;
            this.paramSQLgrwlines[166].Value = string.Empty;
            this.paramSQLgrwlines[167].Value = string.Empty;
            this.paramSQLgrwlines[168].Value = 0;
            this.paramSQLgrwlines[169].Value = 0;
            this.paramSQLgrwlines[170].Value = string.Empty;
            this.paramSQLgrwlines[171].Value = string.Empty;
            this.paramSQLgrwlines[172].Value = string.Empty;
            this.paramSQLgrwlines[173].Value = 0;
            this.paramSQLgrwlines[174].Value = 0;
            this.paramSQLgrwlines[175].Value = string.Empty;
            this.paramSQLgrwlines[176].Value = string.Empty;
            this.paramSQLgrwlines[177].Value = 0;
            this.paramSQLgrwlines[178].Value = 0;
            this.paramSQLgrwlines[179].Value = string.Empty;
            this.paramSQLgrwlines[180].Value = string.Empty;
            this.paramSQLgrwlines[181].Value = string.Empty;
            this.paramSQLgrwlines[182].Value = 0;
            this.paramSQLgrwlines[183].Value = 0;
            this.paramSQLgrwlines[184].Value = string.Empty;
            this.paramSQLgrwlines[185].Value = string.Empty;
            this.paramSQLgrwlines[186].Value = 0;
            // Set 20 resets from index 187 to 195.
            this.paramSQLgrwlines[187].Value = 0;
            this.paramSQLgrwlines[188].Value = string.Empty;
            this.paramSQLgrwlines[189].Value = string.Empty;
            this.paramSQLgrwlines[190].Value = string.Empty;
            this.paramSQLgrwlines[191].Value = 0;
            this.paramSQLgrwlines[192].Value = 0;
            this.paramSQLgrwlines[193].Value = string.Empty;
            this.paramSQLgrwlines[194].Value = string.Empty;
            this.paramSQLgrwlines[195].Value = 0;
            this.paramSQLgrwlines[196].Value = 0;
            this.paramSQLgrwlines[197].Value = string.Empty;
            this.paramSQLgrwlines[198].Value = string.Empty;
            this.paramSQLgrwlines[199].Value = string.Empty;
            this.paramSQLgrwlines[200].Value = 0;
            this.paramSQLgrwlines[201].Value = 0;
            this.paramSQLgrwlines[202].Value = string.Empty;
            this.paramSQLgrwlines[203].Value = string.Empty;
            this.paramSQLgrwlines[204].Value = 0;
            this.paramSQLgrwlines[205].Value = 0;
            this.paramSQLgrwlines[206].Value = string.Empty;
            this.paramSQLgrwlines[207].Value = string.Empty;
            this.paramSQLgrwlines[208].Value = string.Empty;
            this.paramSQLgrwlines[209].Value = 0;
            this.paramSQLgrwlines[210].Value = 0;
            this.paramSQLgrwlines[211].Value = string.Empty;
            this.paramSQLgrwlines[212].Value = string.Empty;
            this.paramSQLgrwlines[213].Value = 0;
            this.paramSQLgrwlines[214].Value = 0;
            this.paramSQLgrwlines[215].Value = string.Empty;
            this.paramSQLgrwlines[216].Value = string.Empty;
            this.paramSQLgrwlines[217].Value = string.Empty;
            this.paramSQLgrwlines[218].Value = 0;
            this.paramSQLgrwlines[219].Value = 0;
            this.paramSQLgrwlines[220].Value = string.Empty;
            this.paramSQLgrwlines[221].Value = string.Empty;
            this.paramSQLgrwlines[222].Value = 0;
            // Set 24 resets from index 223.
            this.paramSQLgrwlines[223].Value = 0;
            this.paramSQLgrwlines[224].Value = string.Empty;
            this.paramSQLgrwlines[225].Value = string.Empty;
            this.paramSQLgrwlines[226].Value = string.Empty;
            this.paramSQLgrwlines[227].Value = 0;
            this.paramSQLgrwlines[228].Value = 0;
            this.paramSQLgrwlines[229].Value = string.Empty;
            this.paramSQLgrwlines[230].Value = string.Empty;
            this.paramSQLgrwlines[231].Value = 0;
            this.paramSQLgrwlines[232].Value = 0;
            this.paramSQLgrwlines[233].Value = string.Empty;
            this.paramSQLgrwlines[234].Value = string.Empty;
            this.paramSQLgrwlines[235].Value = string.Empty;
            this.paramSQLgrwlines[236].Value = 0;
            this.paramSQLgrwlines[237].Value = 0;
            this.paramSQLgrwlines[238].Value = string.Empty;
            this.paramSQLgrwlines[239].Value = string.Empty;
            this.paramSQLgrwlines[240].Value = 0;
            // Set 26 resets indices 241 to 249, completing the 234 repeating slots.
            this.paramSQLgrwlines[241].Value = 0;
            this.paramSQLgrwlines[242].Value = string.Empty;
            this.paramSQLgrwlines[243].Value = string.Empty;
            this.paramSQLgrwlines[244].Value = string.Empty;
            this.paramSQLgrwlines[245].Value = 0;
            this.paramSQLgrwlines[246].Value = 0;
            this.paramSQLgrwlines[247].Value = string.Empty;
            this.paramSQLgrwlines[248].Value = string.Empty;
            this.paramSQLgrwlines[249].Value = 0;
            // The trailing columns reset as 0, "", 0, 0, "" for indices 250 to 254, in line with
            // their Decimal, VarChar, Decimal, Decimal, VarChar declarations.
            this.paramSQLgrwlines[250].Value = 0;
            this.paramSQLgrwlines[251].Value = string.Empty;
            this.paramSQLgrwlines[252].Value = 0;
            this.paramSQLgrwlines[253].Value = 0;
            this.paramSQLgrwlines[254].Value = string.Empty;
            // Clearing the buffer also drops the found state, so Found() returns false and Reread
            // will not contact SqlInterface until a Find or Save succeeds.
            _status = false;
            _found = false;
            return;
        }

        /// <summary>
        /// The only int-typed column. The getter runs Convert.ToInt32 over whatever object is
        /// stored. If a decimal was stored through the indexer, it rounds half to even: 2.5m reads
        /// back as 2 and 3.5m as 4.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(this.paramSQLgrwlines[0].Value); }
            set { this.paramSQLgrwlines[0].Value = value; }
        }

        /// <summary>
        /// Decimal getters convert with Convert.ToDecimal, so a Value stored as a boxed int or
        /// double also reads back as decimal. If the Value is DBNull.Value, Convert.ToDecimal
        /// throws InvalidCastException.
        /// </summary>
        public decimal REPORT_NO
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[1].Value); }
            set { this.paramSQLgrwlines[1].Value = value; }
        }

        public decimal LINE_NO
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[2].Value); }
            set { this.paramSQLgrwlines[2].Value = value; }
        }

        /// <summary>
        /// String getters call ToString on the stored Value and then strip trailing whitespace
        /// only. A stored "A " reads back as "A", while leading spaces are kept. The setter stores
        /// the value unchanged, so the untrimmed text is what goes back to SqlInterface.
        /// </summary>
        public string TYPE
        {
            get { return this.paramSQLgrwlines[3].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[3].Value = value; }
        }

        /// <summary>
        /// Assigning null through this or any other string setter stores null, and the next read
        /// then throws NullReferenceException inside ToString. Assign string.Empty to blank a
        /// column instead.
        /// </summary>
        public string SUPRESS_FLAG
        {
            get { return this.paramSQLgrwlines[4].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[4].Value = value; }
        }

        public string FROM_BRANCH
        {
            get { return this.paramSQLgrwlines[5].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[5].Value = value; }
        }

        /// <summary>
        /// The setter does not check length. A 20-character account number stays in memory at full
        /// length even though the parameter was declared with Size 15, and the getter returns all
        /// 20 characters.
        /// </summary>
        public string FROM_ACCOUNT
        {
            get { return this.paramSQLgrwlines[6].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[6].Value = value; }
        }

        public string TO_BRANCH
        {
            get { return this.paramSQLgrwlines[7].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[7].Value = value; }
        }

        public string TO_ACCOUNT
        {
            get { return this.paramSQLgrwlines[8].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[8].Value = value; }
        }

        /// <summary>
        /// TEXT reads index 9. A Value of DBNull.Value would read back as "", because DBNull's
        /// ToString returns an empty string.
        /// </summary>
        public string TEXT
        {
            get { return this.paramSQLgrwlines[9].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[9].Value = value; }
        }

        public string IGNORE_VAR
        {
            get { return this.paramSQLgrwlines[10].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[10].Value = value; }
        }

        public string IGNORE_COND
        {
            get { return this.paramSQLgrwlines[11].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[11].Value = value; }
        }

        public string IGNORE_VALUE
        {
            get { return this.paramSQLgrwlines[12].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[12].Value = value; }
        }

        public string CLR_PRT_BUFFER
        {
            get { return this.paramSQLgrwlines[13].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[13].Value = value; }
        }

        /// <summary>
        /// TEMPLATE_LINE and DO_AGAIN_LINE read indices 14 and 15 with Convert.ToDecimal, the same
        /// conversion the indexer uses for cases 14 and 15.
        /// </summary>
        public decimal TEMPLATE_LINE
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[14].Value); }
            set { this.paramSQLgrwlines[14].Value = value; }
        }

        public decimal DO_AGAIN_LINE
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[15].Value); }
            set { this.paramSQLgrwlines[15].Value = value; }
        }

        /// <summary>
        /// First property of set 01, reading index 16. Property k of set n reads index 16 + 9 × (n
        /// − 1) + k, counting k from 0 in the order COL, VAR, SRC, TYPE, FILE, IVN, REVERSE,
        /// CLR_ACC, ACM. For example, OUTPUT_IVN01 reads 16 + 5 = 21.
        /// </summary>
        public decimal OUTPUT_COL01
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[16].Value); }
            set { this.paramSQLgrwlines[16].Value = value; }
        }

        /// <summary>
        /// The VAR member of each set is the only string in the set declared with Size 15. The
        /// other four string members of a set were declared with Size 1.
        /// </summary>
        public string OUTPUT_VAR01
        {
            get { return this.paramSQLgrwlines[17].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[17].Value = value; }
        }

        public string OUTPUT_SRC01
        {
            get { return this.paramSQLgrwlines[18].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[18].Value = value; }
        }

        public string OUTPUT_TYPE01
        {
            get { return this.paramSQLgrwlines[19].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[19].Value = value; }
        }

        /// <summary>
        /// FILE and IVN are adjacent Decimal members at offsets 4 and 5 of each set: indices 20 and
        /// 21 for set 01.
        /// </summary>
        public decimal OUTPUT_FILE01
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[20].Value); }
            set { this.paramSQLgrwlines[20].Value = value; }
        }

        public decimal OUTPUT_IVN01
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[21].Value); }
            set { this.paramSQLgrwlines[21].Value = value; }
        }

        /// <summary>
        /// REVERSE and CLR_ACC hold one-character strings by declaration, but the getter returns
        /// whatever was stored, trimmed at the end. A stored "Y" reads back as "Y", and a stored "
        /// " reads back as "".
        /// </summary>
        public string REVERSE_01
        {
            get { return this.paramSQLgrwlines[22].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[22].Value = value; }
        }

        public string CLR_ACC_01
        {
            get { return this.paramSQLgrwlines[23].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[23].Value = value; }
        }

        /// <summary>
        /// ACM is the last member of a set, at offset 8. For set 01 that is index 24, and the next
        /// set's COL begins at 25.
        /// </summary>
        public decimal OUTPUT_ACM01
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[24].Value); }
            set { this.paramSQLgrwlines[24].Value = value; }
        }

        /// <summary>
        /// Set 02's properties read indices 25 to 33. OUTPUT_COL02 reads 16 + 9 × 1 = 25.
        /// </summary>
        public decimal OUTPUT_COL02
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[25].Value); }
            set { this.paramSQLgrwlines[25].Value = value; }
        }

        public string OUTPUT_VAR02
        {
            get { return this.paramSQLgrwlines[26].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[26].Value = value; }
        }

        public string OUTPUT_SRC02
        {
            get { return this.paramSQLgrwlines[27].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[27].Value = value; }
        }

        public string OUTPUT_TYPE02
        {
            get { return this.paramSQLgrwlines[28].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[28].Value = value; }
        }

        public decimal OUTPUT_FILE02
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[29].Value); }
            set { this.paramSQLgrwlines[29].Value = value; }
        }

        public decimal OUTPUT_IVN02
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[30].Value); }
            set { this.paramSQLgrwlines[30].Value = value; }
        }

        public string REVERSE_02
        {
            get { return this.paramSQLgrwlines[31].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[31].Value = value; }
        }

        public string CLR_ACC_02
        {
            get { return this.paramSQLgrwlines[32].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[32].Value = value; }
        }

        public decimal OUTPUT_ACM02
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[33].Value); }
            set { this.paramSQLgrwlines[33].Value = value; }
        }

        /// <summary>
        /// Set 03's properties read 34 to 42. OUTPUT_ACM03 is at 34 + 8 = 42.
        /// </summary>
        public decimal OUTPUT_COL03
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[34].Value); }
            set { this.paramSQLgrwlines[34].Value = value; }
        }

        public string OUTPUT_VAR03
        {
            get { return this.paramSQLgrwlines[35].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[35].Value = value; }
        }

        public string OUTPUT_SRC03
        {
            get { return this.paramSQLgrwlines[36].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[36].Value = value; }
        }

        public string OUTPUT_TYPE03
        {
            get { return this.paramSQLgrwlines[37].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[37].Value = value; }
        }

        public decimal OUTPUT_FILE03
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[38].Value); }
            set { this.paramSQLgrwlines[38].Value = value; }
        }

        public decimal OUTPUT_IVN03
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[39].Value); }
            set { this.paramSQLgrwlines[39].Value = value; }
        }

        public string REVERSE_03
        {
            get { return this.paramSQLgrwlines[40].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[40].Value = value; }
        }

        public string CLR_ACC_03
        {
            get { return this.paramSQLgrwlines[41].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[41].Value = value; }
        }

        public decimal OUTPUT_ACM03
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[42].Value); }
            set { this.paramSQLgrwlines[42].Value = value; }
        }

        /// <summary>
        /// Set 04's properties read 43 to 51. OUTPUT_SRC04 is at 43 + 2 = 45.
        /// </summary>
        public decimal OUTPUT_COL04
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[43].Value); }
            set { this.paramSQLgrwlines[43].Value = value; }
        }

        public string OUTPUT_VAR04
        {
            get { return this.paramSQLgrwlines[44].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[44].Value = value; }
        }

        public string OUTPUT_SRC04
        {
            get { return this.paramSQLgrwlines[45].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[45].Value = value; }
        }

        public string OUTPUT_TYPE04
        {
            get { return this.paramSQLgrwlines[46].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[46].Value = value; }
        }

        public decimal OUTPUT_FILE04
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[47].Value); }
            set { this.paramSQLgrwlines[47].Value = value; }
        }

        public decimal OUTPUT_IVN04
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[48].Value); }
            set { this.paramSQLgrwlines[48].Value = value; }
        }

        public string REVERSE_04
        {
            get { return this.paramSQLgrwlines[49].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[49].Value = value; }
        }

        public string CLR_ACC_04
        {
            get { return this.paramSQLgrwlines[50].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[50].Value = value; }
        }

        public decimal OUTPUT_ACM04
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[51].Value); }
            set { this.paramSQLgrwlines[51].Value = value; }
        }

        /// <summary>
        /// Set 05's properties read 52 to 60. OUTPUT_TYPE05 is at 52 + 3 = 55.
        /// </summary>
        public decimal OUTPUT_COL05
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[52].Value); }
            set { this.paramSQLgrwlines[52].Value = value; }
        }

        public string OUTPUT_VAR05
        {
            get { return this.paramSQLgrwlines[53].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[53].Value = value; }
        }

        public string OUTPUT_SRC05
        {
            get { return this.paramSQLgrwlines[54].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[54].Value = value; }
        }

        public string OUTPUT_TYPE05
        {
            get { return this.paramSQLgrwlines[55].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[55].Value = value; }
        }

        public decimal OUTPUT_FILE05
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[56].Value); }
            set { this.paramSQLgrwlines[56].Value = value; }
        }

        public decimal OUTPUT_IVN05
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[57].Value); }
            set { this.paramSQLgrwlines[57].Value = value; }
        }

        public string REVERSE_05
        {
            get { return this.paramSQLgrwlines[58].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[58].Value = value; }
        }

        public string CLR_ACC_05
        {
            get { return this.paramSQLgrwlines[59].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[59].Value = value; }
        }

        public decimal OUTPUT_ACM05
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[60].Value); }
            set { this.paramSQLgrwlines[60].Value = value; }
        }

        /// <summary>
        /// Set 06's properties read 61 to 69. OUTPUT_FILE06 is at 61 + 4 = 65.
        /// </summary>
        public decimal OUTPUT_COL06
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[61].Value); }
            set { this.paramSQLgrwlines[61].Value = value; }
        }

        public string OUTPUT_VAR06
        {
            get { return this.paramSQLgrwlines[62].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[62].Value = value; }
        }

        public string OUTPUT_SRC06
        {
            get { return this.paramSQLgrwlines[63].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[63].Value = value; }
        }

        public string OUTPUT_TYPE06
        {
            get { return this.paramSQLgrwlines[64].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[64].Value = value; }
        }

        public decimal OUTPUT_FILE06
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[65].Value); }
            set { this.paramSQLgrwlines[65].Value = value; }
        }

        public decimal OUTPUT_IVN06
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[66].Value); }
            set { this.paramSQLgrwlines[66].Value = value; }
        }

        public string REVERSE_06
        {
            get { return this.paramSQLgrwlines[67].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[67].Value = value; }
        }

        public string CLR_ACC_06
        {
            get { return this.paramSQLgrwlines[68].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[68].Value = value; }
        }

        public decimal OUTPUT_ACM06
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[69].Value); }
            set { this.paramSQLgrwlines[69].Value = value; }
        }

        /// <summary>
        /// Set 07's properties read 70 to 78. REVERSE_07 is at 70 + 6 = 76.
        /// </summary>
        public decimal OUTPUT_COL07
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[70].Value); }
            set { this.paramSQLgrwlines[70].Value = value; }
        }

        public string OUTPUT_VAR07
        {
            get { return this.paramSQLgrwlines[71].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[71].Value = value; }
        }

        public string OUTPUT_SRC07
        {
            get { return this.paramSQLgrwlines[72].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[72].Value = value; }
        }

        public string OUTPUT_TYPE07
        {
            get { return this.paramSQLgrwlines[73].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[73].Value = value; }
        }

        public decimal OUTPUT_FILE07
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[74].Value); }
            set { this.paramSQLgrwlines[74].Value = value; }
        }

        public decimal OUTPUT_IVN07
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[75].Value); }
            set { this.paramSQLgrwlines[75].Value = value; }
        }

        public string REVERSE_07
        {
            get { return this.paramSQLgrwlines[76].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[76].Value = value; }
        }

        public string CLR_ACC_07
        {
            get { return this.paramSQLgrwlines[77].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[77].Value = value; }
        }

        public decimal OUTPUT_ACM07
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[78].Value); }
            set { this.paramSQLgrwlines[78].Value = value; }
        }

        /// <summary>
        /// Set 08's properties read 79 to 87. CLR_ACC_08 is at 79 + 7 = 86.
        /// </summary>
        public decimal OUTPUT_COL08
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[79].Value); }
            set { this.paramSQLgrwlines[79].Value = value; }
        }

        public string OUTPUT_VAR08
        {
            get { return this.paramSQLgrwlines[80].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[80].Value = value; }
        }

        public string OUTPUT_SRC08
        {
            get { return this.paramSQLgrwlines[81].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[81].Value = value; }
        }

        public string OUTPUT_TYPE08
        {
            get { return this.paramSQLgrwlines[82].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[82].Value = value; }
        }

        public decimal OUTPUT_FILE08
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[83].Value); }
            set { this.paramSQLgrwlines[83].Value = value; }
        }

        public decimal OUTPUT_IVN08
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[84].Value); }
            set { this.paramSQLgrwlines[84].Value = value; }
        }

        public string REVERSE_08
        {
            get { return this.paramSQLgrwlines[85].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[85].Value = value; }
        }

        public string CLR_ACC_08
        {
            get { return this.paramSQLgrwlines[86].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[86].Value = value; }
        }

        public decimal OUTPUT_ACM08
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[87].Value); }
            set { this.paramSQLgrwlines[87].Value = value; }
        }

        /// <summary>
        /// Set 09's properties read 88 to 96. OUTPUT_IVN09 is at 88 + 5 = 93.
        /// </summary>
        public decimal OUTPUT_COL09
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[88].Value); }
            set { this.paramSQLgrwlines[88].Value = value; }
        }

        public string OUTPUT_VAR09
        {
            get { return this.paramSQLgrwlines[89].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[89].Value = value; }
        }

        public string OUTPUT_SRC09
        {
            get { return this.paramSQLgrwlines[90].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[90].Value = value; }
        }

        public string OUTPUT_TYPE09
        {
            get { return this.paramSQLgrwlines[91].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[91].Value = value; }
        }

        public decimal OUTPUT_FILE09
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[92].Value); }
            set { this.paramSQLgrwlines[92].Value = value; }
        }

        public decimal OUTPUT_IVN09
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[93].Value); }
            set { this.paramSQLgrwlines[93].Value = value; }
        }

        public string REVERSE_09
        {
            get { return this.paramSQLgrwlines[94].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[94].Value = value; }
        }

        public string CLR_ACC_09
        {
            get { return this.paramSQLgrwlines[95].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[95].Value = value; }
        }

        public decimal OUTPUT_ACM09
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[96].Value); }
            set { this.paramSQLgrwlines[96].Value = value; }
        }

        /// <summary>
        /// Set 10's properties read 97 to 105. OUTPUT_VAR10 is at 98, and OUTPUT_TYPE10 at 100.
        /// </summary>
        public decimal OUTPUT_COL10
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[97].Value); }
            set { this.paramSQLgrwlines[97].Value = value; }
        }

        public string OUTPUT_VAR10
        {
            get { return this.paramSQLgrwlines[98].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[98].Value = value; }
        }

        public string OUTPUT_SRC10
        {
            get { return this.paramSQLgrwlines[99].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[99].Value = value; }
        }

        public string OUTPUT_TYPE10
        {
            get { return this.paramSQLgrwlines[100].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[100].Value = value; }
        }

        public decimal OUTPUT_FILE10
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[101].Value); }
            set { this.paramSQLgrwlines[101].Value = value; }
        }

        public decimal OUTPUT_IVN10
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[102].Value); }
            set { this.paramSQLgrwlines[102].Value = value; }
        }

        public string REVERSE_10
        {
            get { return this.paramSQLgrwlines[103].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[103].Value = value; }
        }

        public string CLR_ACC_10
        {
            get { return this.paramSQLgrwlines[104].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[104].Value = value; }
        }

        public decimal OUTPUT_ACM10
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[105].Value); }
            set { this.paramSQLgrwlines[105].Value = value; }
        }

        /// <summary>
        /// Set 11's properties read 106 to 114. OUTPUT_ACM11 is at 106 + 8 = 114.
        /// </summary>
        public decimal OUTPUT_COL11
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[106].Value); }
            set { this.paramSQLgrwlines[106].Value = value; }
        }

        public string OUTPUT_VAR11
        {
            get { return this.paramSQLgrwlines[107].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[107].Value = value; }
        }

        public string OUTPUT_SRC11
        {
            get { return this.paramSQLgrwlines[108].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[108].Value = value; }
        }

        public string OUTPUT_TYPE11
        {
            get { return this.paramSQLgrwlines[109].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[109].Value = value; }
        }

        public decimal OUTPUT_FILE11
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[110].Value); }
            set { this.paramSQLgrwlines[110].Value = value; }
        }

        public decimal OUTPUT_IVN11
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[111].Value); }
            set { this.paramSQLgrwlines[111].Value = value; }
        }

        public string REVERSE_11
        {
            get { return this.paramSQLgrwlines[112].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[112].Value = value; }
        }

        public string CLR_ACC_11
        {
            get { return this.paramSQLgrwlines[113].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[113].Value = value; }
        }

        public decimal OUTPUT_ACM11
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[114].Value); }
            set { this.paramSQLgrwlines[114].Value = value; }
        }

        /// <summary>
        /// Set 12's properties read 115 to 123. OUTPUT_SRC12 is at 117.
        /// </summary>
        public decimal OUTPUT_COL12
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[115].Value); }
            set { this.paramSQLgrwlines[115].Value = value; }
        }

        public string OUTPUT_VAR12
        {
            get { return this.paramSQLgrwlines[116].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[116].Value = value; }
        }

        public string OUTPUT_SRC12
        {
            get { return this.paramSQLgrwlines[117].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[117].Value = value; }
        }

        public string OUTPUT_TYPE12
        {
            get { return this.paramSQLgrwlines[118].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[118].Value = value; }
        }

        public decimal OUTPUT_FILE12
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[119].Value); }
            set { this.paramSQLgrwlines[119].Value = value; }
        }

        public decimal OUTPUT_IVN12
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[120].Value); }
            set { this.paramSQLgrwlines[120].Value = value; }
        }

        public string REVERSE_12
        {
            get { return this.paramSQLgrwlines[121].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[121].Value = value; }
        }

        public string CLR_ACC_12
        {
            get { return this.paramSQLgrwlines[122].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[122].Value = value; }
        }

        public decimal OUTPUT_ACM12
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[123].Value); }
            set { this.paramSQLgrwlines[123].Value = value; }
        }

        /// <summary>
        /// Set 13's properties read 124 to 132. OUTPUT_FILE13 is at 128.
        /// </summary>
        public decimal OUTPUT_COL13
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[124].Value); }
            set { this.paramSQLgrwlines[124].Value = value; }
        }

        public string OUTPUT_VAR13
        {
            get { return this.paramSQLgrwlines[125].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[125].Value = value; }
        }

        public string OUTPUT_SRC13
        {
            get { return this.paramSQLgrwlines[126].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[126].Value = value; }
        }

        public string OUTPUT_TYPE13
        {
            get { return this.paramSQLgrwlines[127].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[127].Value = value; }
        }

        public decimal OUTPUT_FILE13
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[128].Value); }
            set { this.paramSQLgrwlines[128].Value = value; }
        }

        public decimal OUTPUT_IVN13
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[129].Value); }
            set { this.paramSQLgrwlines[129].Value = value; }
        }

        public string REVERSE_13
        {
            get { return this.paramSQLgrwlines[130].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[130].Value = value; }
        }

        public string CLR_ACC_13
        {
            get { return this.paramSQLgrwlines[131].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[131].Value = value; }
        }

        public decimal OUTPUT_ACM13
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[132].Value); }
            set { this.paramSQLgrwlines[132].Value = value; }
        }

        /// <summary>
        /// Set 14's properties read 133 to 141. REVERSE_14 is at 139.
        /// </summary>
        public decimal OUTPUT_COL14
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[133].Value); }
            set { this.paramSQLgrwlines[133].Value = value; }
        }

        public string OUTPUT_VAR14
        {
            get { return this.paramSQLgrwlines[134].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[134].Value = value; }
        }

        public string OUTPUT_SRC14
        {
            get { return this.paramSQLgrwlines[135].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[135].Value = value; }
        }

        public string OUTPUT_TYPE14
        {
            get { return this.paramSQLgrwlines[136].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[136].Value = value; }
        }

        public decimal OUTPUT_FILE14
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[137].Value); }
            set { this.paramSQLgrwlines[137].Value = value; }
        }

        public decimal OUTPUT_IVN14
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[138].Value); }
            set { this.paramSQLgrwlines[138].Value = value; }
        }

        public string REVERSE_14
        {
            get { return this.paramSQLgrwlines[139].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[139].Value = value; }
        }

        public string CLR_ACC_14
        {
            get { return this.paramSQLgrwlines[140].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[140].Value = value; }
        }

        public decimal OUTPUT_ACM14
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[141].Value); }
            set { this.paramSQLgrwlines[141].Value = value; }
        }

        /// <summary>
        /// Set 15's properties read 142 to 150. OUTPUT_ACM15 is at 150.
        /// </summary>
        public decimal OUTPUT_COL15
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[142].Value); }
            set { this.paramSQLgrwlines[142].Value = value; }
        }

        public string OUTPUT_VAR15
        {
            get { return this.paramSQLgrwlines[143].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[143].Value = value; }
        }

        public string OUTPUT_SRC15
        {
            get { return this.paramSQLgrwlines[144].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[144].Value = value; }
        }

        public string OUTPUT_TYPE15
        {
            get { return this.paramSQLgrwlines[145].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[145].Value = value; }
        }

        public decimal OUTPUT_FILE15
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[146].Value); }
            set { this.paramSQLgrwlines[146].Value = value; }
        }

        public decimal OUTPUT_IVN15
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[147].Value); }
            set { this.paramSQLgrwlines[147].Value = value; }
        }

        public string REVERSE_15
        {
            get { return this.paramSQLgrwlines[148].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[148].Value = value; }
        }

        public string CLR_ACC_15
        {
            get { return this.paramSQLgrwlines[149].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[149].Value = value; }
        }

        public decimal OUTPUT_ACM15
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[150].Value); }
            set { this.paramSQLgrwlines[150].Value = value; }
        }

        /// <summary>
        /// Set 16's properties read 151 to 159. OUTPUT_IVN16 is at 156.
        /// </summary>
        public decimal OUTPUT_COL16
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[151].Value); }
            set { this.paramSQLgrwlines[151].Value = value; }
        }

        public string OUTPUT_VAR16
        {
            get { return this.paramSQLgrwlines[152].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[152].Value = value; }
        }

        public string OUTPUT_SRC16
        {
            get { return this.paramSQLgrwlines[153].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[153].Value = value; }
        }

        public string OUTPUT_TYPE16
        {
            get { return this.paramSQLgrwlines[154].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[154].Value = value; }
        }

        public decimal OUTPUT_FILE16
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[155].Value); }
            set { this.paramSQLgrwlines[155].Value = value; }
        }

        public decimal OUTPUT_IVN16
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[156].Value); }
            set { this.paramSQLgrwlines[156].Value = value; }
        }

        public string REVERSE_16
        {
            get { return this.paramSQLgrwlines[157].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[157].Value = value; }
        }

        public string CLR_ACC_16
        {
            get { return this.paramSQLgrwlines[158].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[158].Value = value; }
        }

        public decimal OUTPUT_ACM16
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[159].Value); }
            set { this.paramSQLgrwlines[159].Value = value; }
        }

        /// <summary>
        /// Set 17's properties read 160 to 168. CLR_ACC_17 is at 167.
        /// </summary>
        public decimal OUTPUT_COL17
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[160].Value); }
            set { this.paramSQLgrwlines[160].Value = value; }
        }

        public string OUTPUT_VAR17
        {
            get { return this.paramSQLgrwlines[161].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[161].Value = value; }
        }

        public string OUTPUT_SRC17
        {
            get { return this.paramSQLgrwlines[162].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[162].Value = value; }
        }

        public string OUTPUT_TYPE17
        {
            get { return this.paramSQLgrwlines[163].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[163].Value = value; }
        }

        public decimal OUTPUT_FILE17
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[164].Value); }
            set { this.paramSQLgrwlines[164].Value = value; }
        }

        public decimal OUTPUT_IVN17
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[165].Value); }
            set { this.paramSQLgrwlines[165].Value = value; }
        }

        public string REVERSE_17
        {
            get { return this.paramSQLgrwlines[166].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[166].Value = value; }
        }

        public string CLR_ACC_17
        {
            get { return this.paramSQLgrwlines[167].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[167].Value = value; }
        }

        public decimal OUTPUT_ACM17
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[168].Value); }
            set { this.paramSQLgrwlines[168].Value = value; }
        }

        /// <summary>
        /// Set 18's properties read 169 to 177. OUTPUT_TYPE18 is at 172.
        /// </summary>
        public decimal OUTPUT_COL18
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[169].Value); }
            set { this.paramSQLgrwlines[169].Value = value; }
        }

        public string OUTPUT_VAR18
        {
            get { return this.paramSQLgrwlines[170].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[170].Value = value; }
        }

        public string OUTPUT_SRC18
        {
            get { return this.paramSQLgrwlines[171].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[171].Value = value; }
        }

        public string OUTPUT_TYPE18
        {
            get { return this.paramSQLgrwlines[172].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[172].Value = value; }
        }

        public decimal OUTPUT_FILE18
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[173].Value); }
            set { this.paramSQLgrwlines[173].Value = value; }
        }

        public decimal OUTPUT_IVN18
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[174].Value); }
            set { this.paramSQLgrwlines[174].Value = value; }
        }

        public string REVERSE_18
        {
            get { return this.paramSQLgrwlines[175].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[175].Value = value; }
        }

        public string CLR_ACC_18
        {
            get { return this.paramSQLgrwlines[176].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[176].Value = value; }
        }

        public decimal OUTPUT_ACM18
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[177].Value); }
            set { this.paramSQLgrwlines[177].Value = value; }
        }

        /// <summary>
        /// Set 19's properties read 178 to 186. OUTPUT_VAR19 is at 179.
        /// </summary>
        public decimal OUTPUT_COL19
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[178].Value); }
            set { this.paramSQLgrwlines[178].Value = value; }
        }

        public string OUTPUT_VAR19
        {
            get { return this.paramSQLgrwlines[179].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[179].Value = value; }
        }

        public string OUTPUT_SRC19
        {
            get { return this.paramSQLgrwlines[180].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[180].Value = value; }
        }

        public string OUTPUT_TYPE19
        {
            get { return this.paramSQLgrwlines[181].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[181].Value = value; }
        }

        public decimal OUTPUT_FILE19
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[182].Value); }
            set { this.paramSQLgrwlines[182].Value = value; }
        }

        public decimal OUTPUT_IVN19
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[183].Value); }
            set { this.paramSQLgrwlines[183].Value = value; }
        }

        public string REVERSE_19
        {
            get { return this.paramSQLgrwlines[184].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[184].Value = value; }
        }

        public string CLR_ACC_19
        {
            get { return this.paramSQLgrwlines[185].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[185].Value = value; }
        }

        public decimal OUTPUT_ACM19
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[186].Value); }
            set { this.paramSQLgrwlines[186].Value = value; }
        }

        /// <summary>
        /// Set 20's properties read 187 to 195. OUTPUT_FILE20 is at 191.
        /// </summary>
        public decimal OUTPUT_COL20
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[187].Value); }
            set { this.paramSQLgrwlines[187].Value = value; }
        }

        public string OUTPUT_VAR20
        {
            get { return this.paramSQLgrwlines[188].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[188].Value = value; }
        }

        public string OUTPUT_SRC20
        {
            get { return this.paramSQLgrwlines[189].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[189].Value = value; }
        }

        public string OUTPUT_TYPE20
        {
            get { return this.paramSQLgrwlines[190].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[190].Value = value; }
        }

        public decimal OUTPUT_FILE20
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[191].Value); }
            set { this.paramSQLgrwlines[191].Value = value; }
        }

        public decimal OUTPUT_IVN20
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[192].Value); }
            set { this.paramSQLgrwlines[192].Value = value; }
        }

        public string REVERSE_20
        {
            get { return this.paramSQLgrwlines[193].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[193].Value = value; }
        }

        public string CLR_ACC_20
        {
            get { return this.paramSQLgrwlines[194].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[194].Value = value; }
        }

        public decimal OUTPUT_ACM20
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[195].Value); }
            set { this.paramSQLgrwlines[195].Value = value; }
        }

        /// <summary>
        /// Set 21's properties read 196 to 204. REVERSE_21 is at 202.
        /// </summary>
        public decimal OUTPUT_COL21
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[196].Value); }
            set { this.paramSQLgrwlines[196].Value = value; }
        }

        public string OUTPUT_VAR21
        {
            get { return this.paramSQLgrwlines[197].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[197].Value = value; }
        }

        public string OUTPUT_SRC21
        {
            get { return this.paramSQLgrwlines[198].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[198].Value = value; }
        }

        public string OUTPUT_TYPE21
        {
            get { return this.paramSQLgrwlines[199].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[199].Value = value; }
        }

        public decimal OUTPUT_FILE21
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[200].Value); }
            set { this.paramSQLgrwlines[200].Value = value; }
        }

        public decimal OUTPUT_IVN21
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[201].Value); }
            set { this.paramSQLgrwlines[201].Value = value; }
        }

        public string REVERSE_21
        {
            get { return this.paramSQLgrwlines[202].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[202].Value = value; }
        }

        public string CLR_ACC_21
        {
            get { return this.paramSQLgrwlines[203].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[203].Value = value; }
        }

        public decimal OUTPUT_ACM21
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[204].Value); }
            set { this.paramSQLgrwlines[204].Value = value; }
        }

        /// <summary>
        /// Set 22's properties read 205 to 213. OUTPUT_ACM22 is at 213.
        /// </summary>
        public decimal OUTPUT_COL22
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[205].Value); }
            set { this.paramSQLgrwlines[205].Value = value; }
        }

        public string OUTPUT_VAR22
        {
            get { return this.paramSQLgrwlines[206].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[206].Value = value; }
        }

        public string OUTPUT_SRC22
        {
            get { return this.paramSQLgrwlines[207].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[207].Value = value; }
        }

        public string OUTPUT_TYPE22
        {
            get { return this.paramSQLgrwlines[208].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[208].Value = value; }
        }

        public decimal OUTPUT_FILE22
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[209].Value); }
            set { this.paramSQLgrwlines[209].Value = value; }
        }

        public decimal OUTPUT_IVN22
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[210].Value); }
            set { this.paramSQLgrwlines[210].Value = value; }
        }

        public string REVERSE_22
        {
            get { return this.paramSQLgrwlines[211].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[211].Value = value; }
        }

        public string CLR_ACC_22
        {
            get { return this.paramSQLgrwlines[212].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[212].Value = value; }
        }

        public decimal OUTPUT_ACM22
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[213].Value); }
            set { this.paramSQLgrwlines[213].Value = value; }
        }

        /// <summary>
        /// Set 23's properties read 214 to 222. OUTPUT_SRC23 is at 216.
        /// </summary>
        public decimal OUTPUT_COL23
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[214].Value); }
            set { this.paramSQLgrwlines[214].Value = value; }
        }

        public string OUTPUT_VAR23
        {
            get { return this.paramSQLgrwlines[215].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[215].Value = value; }
        }

        public string OUTPUT_SRC23
        {
            get { return this.paramSQLgrwlines[216].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[216].Value = value; }
        }

        public string OUTPUT_TYPE23
        {
            get { return this.paramSQLgrwlines[217].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[217].Value = value; }
        }

        public decimal OUTPUT_FILE23
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[218].Value); }
            set { this.paramSQLgrwlines[218].Value = value; }
        }

        public decimal OUTPUT_IVN23
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[219].Value); }
            set { this.paramSQLgrwlines[219].Value = value; }
        }

        public string REVERSE_23
        {
            get { return this.paramSQLgrwlines[220].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[220].Value = value; }
        }

        public string CLR_ACC_23
        {
            get { return this.paramSQLgrwlines[221].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[221].Value = value; }
        }

        public decimal OUTPUT_ACM23
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[222].Value); }
            set { this.paramSQLgrwlines[222].Value = value; }
        }

        /// <summary>
        /// Set 24's properties read 223 to 231. OUTPUT_IVN24 is at 228.
        /// </summary>
        public decimal OUTPUT_COL24
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[223].Value); }
            set { this.paramSQLgrwlines[223].Value = value; }
        }

        public string OUTPUT_VAR24
        {
            get { return this.paramSQLgrwlines[224].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[224].Value = value; }
        }

        public string OUTPUT_SRC24
        {
            get { return this.paramSQLgrwlines[225].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[225].Value = value; }
        }

        public string OUTPUT_TYPE24
        {
            get { return this.paramSQLgrwlines[226].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[226].Value = value; }
        }

        public decimal OUTPUT_FILE24
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[227].Value); }
            set { this.paramSQLgrwlines[227].Value = value; }
        }

        public decimal OUTPUT_IVN24
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[228].Value); }
            set { this.paramSQLgrwlines[228].Value = value; }
        }

        public string REVERSE_24
        {
            get { return this.paramSQLgrwlines[229].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[229].Value = value; }
        }

        public string CLR_ACC_24
        {
            get { return this.paramSQLgrwlines[230].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[230].Value = value; }
        }

        public decimal OUTPUT_ACM24
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[231].Value); }
            set { this.paramSQLgrwlines[231].Value = value; }
        }

        /// <summary>
        /// Set 25's properties read 232 to 240. CLR_ACC_25 is at 239.
        /// </summary>
        public decimal OUTPUT_COL25
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[232].Value); }
            set { this.paramSQLgrwlines[232].Value = value; }
        }

        public string OUTPUT_VAR25
        {
            get { return this.paramSQLgrwlines[233].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[233].Value = value; }
        }

        public string OUTPUT_SRC25
        {
            get { return this.paramSQLgrwlines[234].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[234].Value = value; }
        }

        public string OUTPUT_TYPE25
        {
            get { return this.paramSQLgrwlines[235].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[235].Value = value; }
        }

        public decimal OUTPUT_FILE25
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[236].Value); }
            set { this.paramSQLgrwlines[236].Value = value; }
        }

        public decimal OUTPUT_IVN25
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[237].Value); }
            set { this.paramSQLgrwlines[237].Value = value; }
        }

        public string REVERSE_25
        {
            get { return this.paramSQLgrwlines[238].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[238].Value = value; }
        }

        public string CLR_ACC_25
        {
            get { return this.paramSQLgrwlines[239].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[239].Value = value; }
        }

        public decimal OUTPUT_ACM25
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[240].Value); }
            set { this.paramSQLgrwlines[240].Value = value; }
        }

        /// <summary>
        /// Set 26's properties read 241 to 249. OUTPUT_ACM26 at 249 is the last repeating slot, 16
        /// + 9 × 25 + 8 = 249.
        /// </summary>
        public decimal OUTPUT_COL26
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[241].Value); }
            set { this.paramSQLgrwlines[241].Value = value; }
        }

        public string OUTPUT_VAR26
        {
            get { return this.paramSQLgrwlines[242].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[242].Value = value; }
        }

        public string OUTPUT_SRC26
        {
            get { return this.paramSQLgrwlines[243].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[243].Value = value; }
        }

        public string OUTPUT_TYPE26
        {
            get { return this.paramSQLgrwlines[244].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[244].Value = value; }
        }

        public decimal OUTPUT_FILE26
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[245].Value); }
            set { this.paramSQLgrwlines[245].Value = value; }
        }

        public decimal OUTPUT_IVN26
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[246].Value); }
            set { this.paramSQLgrwlines[246].Value = value; }
        }

        public string REVERSE_26
        {
            get { return this.paramSQLgrwlines[247].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[247].Value = value; }
        }

        public string CLR_ACC_26
        {
            get { return this.paramSQLgrwlines[248].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[248].Value = value; }
        }

        public decimal OUTPUT_ACM26
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[249].Value); }
            set { this.paramSQLgrwlines[249].Value = value; }
        }

        /// <summary>
        /// LINE_NO_TMP reads index 250, the first slot after the 26 sets. It is stored
        /// independently of LINE_NO at index 2, and nothing in this class copies one to the other.
        /// </summary>
        public decimal LINE_NO_TMP
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[250].Value); }
            set { this.paramSQLgrwlines[250].Value = value; }
        }

        /// <summary>
        /// TABLE_VERSION reads index 251 as a trimmed string. FileDef reports FileVersion as the
        /// constant 1 and does not consult this column.
        /// </summary>
        public string TABLE_VERSION
        {
            get { return this.paramSQLgrwlines[251].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[251].Value = value; }
        }

        /// <summary>
        /// EDIT_STATUS reads index 252 and, like the other Decimal columns, returns 0 on a cleared
        /// record.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[252].Value); }
            set { this.paramSQLgrwlines[252].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(this.paramSQLgrwlines[253].Value); }
            set { this.paramSQLgrwlines[253].Value = value; }
        }

        /// <summary>
        /// SPARE_STR reads index 254, the final array slot.
        /// </summary>
        public string SPARE_STR
        {
            get { return this.paramSQLgrwlines[254].Value.ToString().TrimEnd(); }
            set { this.paramSQLgrwlines[254].Value = value; }
        }

        /// <summary>
        /// Gives ordinal access to the same parameter array. For every index from 0 to 254, the
        /// getter applies the same conversion as the matching property, so this[16] and
        /// OUTPUT_COL01 return equal values, but boxed as object. Callers must unbox to the
        /// matching type: (decimal)this[1] works, while (int)this[1] throws InvalidCastException.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case number is the array index it reads, and its conversion must agree with
                // the type declared in the constructor. Case 0 uses Convert.ToInt32, the Decimal
                // columns use Convert.ToDecimal, and the VarChar columns use ToString().TrimEnd().
                switch (index)
                {
                    // RECNUM comes back as a boxed int, unlike every other numeric case, which
                    // returns a boxed decimal.
                    case 0: { return Convert.ToInt32(this.paramSQLgrwlines[0].Value); }
                    case 1: { return Convert.ToDecimal(this.paramSQLgrwlines[1].Value); }
                    case 2: { return Convert.ToDecimal(this.paramSQLgrwlines[2].Value); }
                    // String cases trim trailing whitespace, just as the properties do, so "AB "
                    // comes back as "AB".
                    case 3: { return this.paramSQLgrwlines[3].Value.ToString().TrimEnd(); }
                    case 4: { return this.paramSQLgrwlines[4].Value.ToString().TrimEnd(); }
                    case 5: { return this.paramSQLgrwlines[5].Value.ToString().TrimEnd(); }
                    case 6: { return this.paramSQLgrwlines[6].Value.ToString().TrimEnd(); }
                    case 7: { return this.paramSQLgrwlines[7].Value.ToString().TrimEnd(); }
                    case 8: { return this.paramSQLgrwlines[8].Value.ToString().TrimEnd(); }
                    case 9: { return this.paramSQLgrwlines[9].Value.ToString().TrimEnd(); }
                    case 10: { return this.paramSQLgrwlines[10].Value.ToString().TrimEnd(); }
                    case 11: { return this.paramSQLgrwlines[11].Value.ToString().TrimEnd(); }
                    case 12: { return this.paramSQLgrwlines[12].Value.ToString().TrimEnd(); }
                    case 13: { return this.paramSQLgrwlines[13].Value.ToString().TrimEnd(); }
                    case 14: { return Convert.ToDecimal(this.paramSQLgrwlines[14].Value); }
                    case 15: { return Convert.ToDecimal(this.paramSQLgrwlines[15].Value); }
                    // Case 16 starts the repeating sets. Within set n, cases 16 + 9 × (n − 1) + 0,
                    // 4, 5 and 8 return decimals, and the other five offsets return trimmed
                    // strings.
                    case 16: { return Convert.ToDecimal(this.paramSQLgrwlines[16].Value); }
                    case 17: { return this.paramSQLgrwlines[17].Value.ToString().TrimEnd(); }
                    case 18: { return this.paramSQLgrwlines[18].Value.ToString().TrimEnd(); }
                    case 19: { return this.paramSQLgrwlines[19].Value.ToString().TrimEnd(); }
                    case 20: { return Convert.ToDecimal(this.paramSQLgrwlines[20].Value); }
                    case 21: { return Convert.ToDecimal(this.paramSQLgrwlines[21].Value); }
                    case 22: { return this.paramSQLgrwlines[22].Value.ToString().TrimEnd(); }
                    case 23: { return this.paramSQLgrwlines[23].Value.ToString().TrimEnd(); }
                    case 24: { return Convert.ToDecimal(this.paramSQLgrwlines[24].Value); }
                    case 25: { return Convert.ToDecimal(this.paramSQLgrwlines[25].Value); }
                    case 26: { return this.paramSQLgrwlines[26].Value.ToString().TrimEnd(); }
                    case 27: { return this.paramSQLgrwlines[27].Value.ToString().TrimEnd(); }
                    case 28: { return this.paramSQLgrwlines[28].Value.ToString().TrimEnd(); }
                    case 29: { return Convert.ToDecimal(this.paramSQLgrwlines[29].Value); }
                    case 30: { return Convert.ToDecimal(this.paramSQLgrwlines[30].Value); }
                    case 31: { return this.paramSQLgrwlines[31].Value.ToString().TrimEnd(); }
                    case 32: { return this.paramSQLgrwlines[32].Value.ToString().TrimEnd(); }
                    case 33: { return Convert.ToDecimal(this.paramSQLgrwlines[33].Value); }
                    case 34: { return Convert.ToDecimal(this.paramSQLgrwlines[34].Value); }
                    case 35: { return this.paramSQLgrwlines[35].Value.ToString().TrimEnd(); }
                    case 36: { return this.paramSQLgrwlines[36].Value.ToString().TrimEnd(); }
                    case 37: { return this.paramSQLgrwlines[37].Value.ToString().TrimEnd(); }
                    case 38: { return Convert.ToDecimal(this.paramSQLgrwlines[38].Value); }
                    case 39: { return Convert.ToDecimal(this.paramSQLgrwlines[39].Value); }
                    case 40: { return this.paramSQLgrwlines[40].Value.ToString().TrimEnd(); }
                    case 41: { return this.paramSQLgrwlines[41].Value.ToString().TrimEnd(); }
                    case 42: { return Convert.ToDecimal(this.paramSQLgrwlines[42].Value); }
                    case 43: { return Convert.ToDecimal(this.paramSQLgrwlines[43].Value); }
                    case 44: { return this.paramSQLgrwlines[44].Value.ToString().TrimEnd(); }
                    case 45: { return this.paramSQLgrwlines[45].Value.ToString().TrimEnd(); }
                    case 46: { return this.paramSQLgrwlines[46].Value.ToString().TrimEnd(); }
                    case 47: { return Convert.ToDecimal(this.paramSQLgrwlines[47].Value); }
                    case 48: { return Convert.ToDecimal(this.paramSQLgrwlines[48].Value); }
                    case 49: { return this.paramSQLgrwlines[49].Value.ToString().TrimEnd(); }
                    case 50: { return this.paramSQLgrwlines[50].Value.ToString().TrimEnd(); }
                    case 51: { return Convert.ToDecimal(this.paramSQLgrwlines[51].Value); }
                    case 52: { return Convert.ToDecimal(this.paramSQLgrwlines[52].Value); }
                    case 53: { return this.paramSQLgrwlines[53].Value.ToString().TrimEnd(); }
                    case 54: { return this.paramSQLgrwlines[54].Value.ToString().TrimEnd(); }
                    case 55: { return this.paramSQLgrwlines[55].Value.ToString().TrimEnd(); }
                    case 56: { return Convert.ToDecimal(this.paramSQLgrwlines[56].Value); }
                    case 57: { return Convert.ToDecimal(this.paramSQLgrwlines[57].Value); }
                    case 58: { return this.paramSQLgrwlines[58].Value.ToString().TrimEnd(); }
                    case 59: { return this.paramSQLgrwlines[59].Value.ToString().TrimEnd(); }
                    case 60: { return Convert.ToDecimal(this.paramSQLgrwlines[60].Value); }
                    case 61: { return Convert.ToDecimal(this.paramSQLgrwlines[61].Value); }
                    case 62: { return this.paramSQLgrwlines[62].Value.ToString().TrimEnd(); }
                    case 63: { return this.paramSQLgrwlines[63].Value.ToString().TrimEnd(); }
                    case 64: { return this.paramSQLgrwlines[64].Value.ToString().TrimEnd(); }
                    case 65: { return Convert.ToDecimal(this.paramSQLgrwlines[65].Value); }
                    case 66: { return Convert.ToDecimal(this.paramSQLgrwlines[66].Value); }
                    case 67: { return this.paramSQLgrwlines[67].Value.ToString().TrimEnd(); }
                    case 68: { return this.paramSQLgrwlines[68].Value.ToString().TrimEnd(); }
                    case 69: { return Convert.ToDecimal(this.paramSQLgrwlines[69].Value); }
                    case 70: { return Convert.ToDecimal(this.paramSQLgrwlines[70].Value); }
                    case 71: { return this.paramSQLgrwlines[71].Value.ToString().TrimEnd(); }
                    case 72: { return this.paramSQLgrwlines[72].Value.ToString().TrimEnd(); }
                    case 73: { return this.paramSQLgrwlines[73].Value.ToString().TrimEnd(); }
                    case 74: { return Convert.ToDecimal(this.paramSQLgrwlines[74].Value); }
                    case 75: { return Convert.ToDecimal(this.paramSQLgrwlines[75].Value); }
                    case 76: { return this.paramSQLgrwlines[76].Value.ToString().TrimEnd(); }
                    case 77: { return this.paramSQLgrwlines[77].Value.ToString().TrimEnd(); }
                    case 78: { return Convert.ToDecimal(this.paramSQLgrwlines[78].Value); }
                    case 79: { return Convert.ToDecimal(this.paramSQLgrwlines[79].Value); }
                    case 80: { return this.paramSQLgrwlines[80].Value.ToString().TrimEnd(); }
                    case 81: { return this.paramSQLgrwlines[81].Value.ToString().TrimEnd(); }
                    case 82: { return this.paramSQLgrwlines[82].Value.ToString().TrimEnd(); }
                    case 83: { return Convert.ToDecimal(this.paramSQLgrwlines[83].Value); }
                    case 84: { return Convert.ToDecimal(this.paramSQLgrwlines[84].Value); }
                    case 85: { return this.paramSQLgrwlines[85].Value.ToString().TrimEnd(); }
                    case 86: { return this.paramSQLgrwlines[86].Value.ToString().TrimEnd(); }
                    case 87: { return Convert.ToDecimal(this.paramSQLgrwlines[87].Value); }
                    case 88: { return Convert.ToDecimal(this.paramSQLgrwlines[88].Value); }
                    case 89: { return this.paramSQLgrwlines[89].Value.ToString().TrimEnd(); }
                    case 90: { return this.paramSQLgrwlines[90].Value.ToString().TrimEnd(); }
                    case 91: { return this.paramSQLgrwlines[91].Value.ToString().TrimEnd(); }
                    case 92: { return Convert.ToDecimal(this.paramSQLgrwlines[92].Value); }
                    case 93: { return Convert.ToDecimal(this.paramSQLgrwlines[93].Value); }
                    case 94: { return this.paramSQLgrwlines[94].Value.ToString().TrimEnd(); }
                    case 95: { return this.paramSQLgrwlines[95].Value.ToString().TrimEnd(); }
                    case 96: { return Convert.ToDecimal(this.paramSQLgrwlines[96].Value); }
                    case 97: { return Convert.ToDecimal(this.paramSQLgrwlines[97].Value); }
                    case 98: { return this.paramSQLgrwlines[98].Value.ToString().TrimEnd(); }
                    case 99: { return this.paramSQLgrwlines[99].Value.ToString().TrimEnd(); }
                    // Case 100 is OUTPUT_TYPE10, offset 3 of set 10 (97 + 3), so it returns a
                    // string.
                    case 100: { return this.paramSQLgrwlines[100].Value.ToString().TrimEnd(); }
                    case 101: { return Convert.ToDecimal(this.paramSQLgrwlines[101].Value); }
                    case 102: { return Convert.ToDecimal(this.paramSQLgrwlines[102].Value); }
                    case 103: { return this.paramSQLgrwlines[103].Value.ToString().TrimEnd(); }
                    case 104: { return this.paramSQLgrwlines[104].Value.ToString().TrimEnd(); }
                    case 105: { return Convert.ToDecimal(this.paramSQLgrwlines[105].Value); }
                    case 106: { return Convert.ToDecimal(this.paramSQLgrwlines[106].Value); }
                    case 107: { return this.paramSQLgrwlines[107].Value.ToString().TrimEnd(); }
                    case 108: { return this.paramSQLgrwlines[108].Value.ToString().TrimEnd(); }
                    case 109: { return this.paramSQLgrwlines[109].Value.ToString().TrimEnd(); }
                    case 110: { return Convert.ToDecimal(this.paramSQLgrwlines[110].Value); }
                    case 111: { return Convert.ToDecimal(this.paramSQLgrwlines[111].Value); }
                    case 112: { return this.paramSQLgrwlines[112].Value.ToString().TrimEnd(); }
                    case 113: { return this.paramSQLgrwlines[113].Value.ToString().TrimEnd(); }
                    case 114: { return Convert.ToDecimal(this.paramSQLgrwlines[114].Value); }
                    case 115: { return Convert.ToDecimal(this.paramSQLgrwlines[115].Value); }
                    case 116: { return this.paramSQLgrwlines[116].Value.ToString().TrimEnd(); }
                    case 117: { return this.paramSQLgrwlines[117].Value.ToString().TrimEnd(); }
                    case 118: { return this.paramSQLgrwlines[118].Value.ToString().TrimEnd(); }
                    case 119: { return Convert.ToDecimal(this.paramSQLgrwlines[119].Value); }
                    case 120: { return Convert.ToDecimal(this.paramSQLgrwlines[120].Value); }
                    case 121: { return this.paramSQLgrwlines[121].Value.ToString().TrimEnd(); }
                    case 122: { return this.paramSQLgrwlines[122].Value.ToString().TrimEnd(); }
                    case 123: { return Convert.ToDecimal(this.paramSQLgrwlines[123].Value); }
                    case 124: { return Convert.ToDecimal(this.paramSQLgrwlines[124].Value); }
                    case 125: { return this.paramSQLgrwlines[125].Value.ToString().TrimEnd(); }
                    case 126: { return this.paramSQLgrwlines[126].Value.ToString().TrimEnd(); }
                    case 127: { return this.paramSQLgrwlines[127].Value.ToString().TrimEnd(); }
                    case 128: { return Convert.ToDecimal(this.paramSQLgrwlines[128].Value); }
                    case 129: { return Convert.ToDecimal(this.paramSQLgrwlines[129].Value); }
                    case 130: { return this.paramSQLgrwlines[130].Value.ToString().TrimEnd(); }
                    case 131: { return this.paramSQLgrwlines[131].Value.ToString().TrimEnd(); }
                    case 132: { return Convert.ToDecimal(this.paramSQLgrwlines[132].Value); }
                    case 133: { return Convert.ToDecimal(this.paramSQLgrwlines[133].Value); }
                    case 134: { return this.paramSQLgrwlines[134].Value.ToString().TrimEnd(); }
                    case 135: { return this.paramSQLgrwlines[135].Value.ToString().TrimEnd(); }
                    case 136: { return this.paramSQLgrwlines[136].Value.ToString().TrimEnd(); }
                    case 137: { return Convert.ToDecimal(this.paramSQLgrwlines[137].Value); }
                    case 138: { return Convert.ToDecimal(this.paramSQLgrwlines[138].Value); }
                    case 139: { return this.paramSQLgrwlines[139].Value.ToString().TrimEnd(); }
                    case 140: { return this.paramSQLgrwlines[140].Value.ToString().TrimEnd(); }
                    case 141: { return Convert.ToDecimal(this.paramSQLgrwlines[141].Value); }
                    case 142: { return Convert.ToDecimal(this.paramSQLgrwlines[142].Value); }
                    case 143: { return this.paramSQLgrwlines[143].Value.ToString().TrimEnd(); }
                    case 144: { return this.paramSQLgrwlines[144].Value.ToString().TrimEnd(); }
                    case 145: { return this.paramSQLgrwlines[145].Value.ToString().TrimEnd(); }
                    case 146: { return Convert.ToDecimal(this.paramSQLgrwlines[146].Value); }
                    case 147: { return Convert.ToDecimal(this.paramSQLgrwlines[147].Value); }
                    case 148: { return this.paramSQLgrwlines[148].Value.ToString().TrimEnd(); }
                    case 149: { return this.paramSQLgrwlines[149].Value.ToString().TrimEnd(); }
                    case 150: { return Convert.ToDecimal(this.paramSQLgrwlines[150].Value); }
                    case 151: { return Convert.ToDecimal(this.paramSQLgrwlines[151].Value); }
                    case 152: { return this.paramSQLgrwlines[152].Value.ToString().TrimEnd(); }
                    case 153: { return this.paramSQLgrwlines[153].Value.ToString().TrimEnd(); }
                    case 154: { return this.paramSQLgrwlines[154].Value.ToString().TrimEnd(); }
                    case 155: { return Convert.ToDecimal(this.paramSQLgrwlines[155].Value); }
                    case 156: { return Convert.ToDecimal(this.paramSQLgrwlines[156].Value); }
                    case 157: { return this.paramSQLgrwlines[157].Value.ToString().TrimEnd(); }
                    case 158: { return this.paramSQLgrwlines[158].Value.ToString().TrimEnd(); }
                    case 159: { return Convert.ToDecimal(this.paramSQLgrwlines[159].Value); }
                    case 160: { return Convert.ToDecimal(this.paramSQLgrwlines[160].Value); }
                    case 161: { return this.paramSQLgrwlines[161].Value.ToString().TrimEnd(); }
                    case 162: { return this.paramSQLgrwlines[162].Value.ToString().TrimEnd(); }
                    case 163: { return this.paramSQLgrwlines[163].Value.ToString().TrimEnd(); }
                    case 164: { return Convert.ToDecimal(this.paramSQLgrwlines[164].Value); }
                    case 165: { return Convert.ToDecimal(this.paramSQLgrwlines[165].Value); }
                    case 166: { return this.paramSQLgrwlines[166].Value.ToString().TrimEnd(); }
                    case 167: { return this.paramSQLgrwlines[167].Value.ToString().TrimEnd(); }
                    case 168: { return Convert.ToDecimal(this.paramSQLgrwlines[168].Value); }
                    case 169: { return Convert.ToDecimal(this.paramSQLgrwlines[169].Value); }
                    case 170: { return this.paramSQLgrwlines[170].Value.ToString().TrimEnd(); }
                    case 171: { return this.paramSQLgrwlines[171].Value.ToString().TrimEnd(); }
                    case 172: { return this.paramSQLgrwlines[172].Value.ToString().TrimEnd(); }
                    case 173: { return Convert.ToDecimal(this.paramSQLgrwlines[173].Value); }
                    case 174: { return Convert.ToDecimal(this.paramSQLgrwlines[174].Value); }
                    case 175: { return this.paramSQLgrwlines[175].Value.ToString().TrimEnd(); }
                    case 176: { return this.paramSQLgrwlines[176].Value.ToString().TrimEnd(); }
                    case 177: { return Convert.ToDecimal(this.paramSQLgrwlines[177].Value); }
                    case 178: { return Convert.ToDecimal(this.paramSQLgrwlines[178].Value); }
                    case 179: { return this.paramSQLgrwlines[179].Value.ToString().TrimEnd(); }
                    case 180: { return this.paramSQLgrwlines[180].Value.ToString().TrimEnd(); }
                    case 181: { return this.paramSQLgrwlines[181].Value.ToString().TrimEnd(); }
                    case 182: { return Convert.ToDecimal(this.paramSQLgrwlines[182].Value); }
                    case 183: { return Convert.ToDecimal(this.paramSQLgrwlines[183].Value); }
                    case 184: { return this.paramSQLgrwlines[184].Value.ToString().TrimEnd(); }
                    case 185: { return this.paramSQLgrwlines[185].Value.ToString().TrimEnd(); }
                    case 186: { return Convert.ToDecimal(this.paramSQLgrwlines[186].Value); }
                    case 187: { return Convert.ToDecimal(this.paramSQLgrwlines[187].Value); }
                    case 188: { return this.paramSQLgrwlines[188].Value.ToString().TrimEnd(); }
                    case 189: { return this.paramSQLgrwlines[189].Value.ToString().TrimEnd(); }
                    case 190: { return this.paramSQLgrwlines[190].Value.ToString().TrimEnd(); }
                    case 191: { return Convert.ToDecimal(this.paramSQLgrwlines[191].Value); }
                    case 192: { return Convert.ToDecimal(this.paramSQLgrwlines[192].Value); }
                    case 193: { return this.paramSQLgrwlines[193].Value.ToString().TrimEnd(); }
                    case 194: { return this.paramSQLgrwlines[194].Value.ToString().TrimEnd(); }
                    case 195: { return Convert.ToDecimal(this.paramSQLgrwlines[195].Value); }
                    case 196: { return Convert.ToDecimal(this.paramSQLgrwlines[196].Value); }
                    case 197: { return this.paramSQLgrwlines[197].Value.ToString().TrimEnd(); }
                    case 198: { return this.paramSQLgrwlines[198].Value.ToString().TrimEnd(); }
                    case 199: { return this.paramSQLgrwlines[199].Value.ToString().TrimEnd(); }
                    case 200: { return Convert.ToDecimal(this.paramSQLgrwlines[200].Value); }
                    case 201: { return Convert.ToDecimal(this.paramSQLgrwlines[201].Value); }
                    case 202: { return this.paramSQLgrwlines[202].Value.ToString().TrimEnd(); }
                    case 203: { return this.paramSQLgrwlines[203].Value.ToString().TrimEnd(); }
                    case 204: { return Convert.ToDecimal(this.paramSQLgrwlines[204].Value); }
                    case 205: { return Convert.ToDecimal(this.paramSQLgrwlines[205].Value); }
                    case 206: { return this.paramSQLgrwlines[206].Value.ToString().TrimEnd(); }
                    case 207: { return this.paramSQLgrwlines[207].Value.ToString().TrimEnd(); }
                    case 208: { return this.paramSQLgrwlines[208].Value.ToString().TrimEnd(); }
                    case 209: { return Convert.ToDecimal(this.paramSQLgrwlines[209].Value); }
                    case 210: { return Convert.ToDecimal(this.paramSQLgrwlines[210].Value); }
                    case 211: { return this.paramSQLgrwlines[211].Value.ToString().TrimEnd(); }
                    case 212: { return this.paramSQLgrwlines[212].Value.ToString().TrimEnd(); }
                    case 213: { return Convert.ToDecimal(this.paramSQLgrwlines[213].Value); }
                    case 214: { return Convert.ToDecimal(this.paramSQLgrwlines[214].Value); }
                    case 215: { return this.paramSQLgrwlines[215].Value.ToString().TrimEnd(); }
                    case 216: { return this.paramSQLgrwlines[216].Value.ToString().TrimEnd(); }
                    case 217: { return this.paramSQLgrwlines[217].Value.ToString().TrimEnd(); }
                    case 218: { return Convert.ToDecimal(this.paramSQLgrwlines[218].Value); }
                    case 219: { return Convert.ToDecimal(this.paramSQLgrwlines[219].Value); }
                    case 220: { return this.paramSQLgrwlines[220].Value.ToString().TrimEnd(); }
                    case 221: { return this.paramSQLgrwlines[221].Value.ToString().TrimEnd(); }
                    case 222: { return Convert.ToDecimal(this.paramSQLgrwlines[222].Value); }
                    case 223: { return Convert.ToDecimal(this.paramSQLgrwlines[223].Value); }
                    case 224: { return this.paramSQLgrwlines[224].Value.ToString().TrimEnd(); }
                    case 225: { return this.paramSQLgrwlines[225].Value.ToString().TrimEnd(); }
                    case 226: { return this.paramSQLgrwlines[226].Value.ToString().TrimEnd(); }
                    case 227: { return Convert.ToDecimal(this.paramSQLgrwlines[227].Value); }
                    case 228: { return Convert.ToDecimal(this.paramSQLgrwlines[228].Value); }
                    case 229: { return this.paramSQLgrwlines[229].Value.ToString().TrimEnd(); }
                    case 230: { return this.paramSQLgrwlines[230].Value.ToString().TrimEnd(); }
                    case 231: { return Convert.ToDecimal(this.paramSQLgrwlines[231].Value); }
                    case 232: { return Convert.ToDecimal(this.paramSQLgrwlines[232].Value); }
                    case 233: { return this.paramSQLgrwlines[233].Value.ToString().TrimEnd(); }
                    case 234: { return this.paramSQLgrwlines[234].Value.ToString().TrimEnd(); }
                    case 235: { return this.paramSQLgrwlines[235].Value.ToString().TrimEnd(); }
                    case 236: { return Convert.ToDecimal(this.paramSQLgrwlines[236].Value); }
                    case 237: { return Convert.ToDecimal(this.paramSQLgrwlines[237].Value); }
                    case 238: { return this.paramSQLgrwlines[238].Value.ToString().TrimEnd(); }
                    case 239: { return this.paramSQLgrwlines[239].Value.ToString().TrimEnd(); }
                    case 240: { return Convert.ToDecimal(this.paramSQLgrwlines[240].Value); }
                    case 241: { return Convert.ToDecimal(this.paramSQLgrwlines[241].Value); }
                    case 242: { return this.paramSQLgrwlines[242].Value.ToString().TrimEnd(); }
                    case 243: { return this.paramSQLgrwlines[243].Value.ToString().TrimEnd(); }
                    case 244: { return this.paramSQLgrwlines[244].Value.ToString().TrimEnd(); }
                    case 245: { return Convert.ToDecimal(this.paramSQLgrwlines[245].Value); }
                    case 246: { return Convert.ToDecimal(this.paramSQLgrwlines[246].Value); }
                    case 247: { return this.paramSQLgrwlines[247].Value.ToString().TrimEnd(); }
                    case 248: { return this.paramSQLgrwlines[248].Value.ToString().TrimEnd(); }
                    // Case 249, OUTPUT_ACM26, ends the repeating sets. Cases 250 to 254 follow the
                    // trailing columns' types.
                    case 249: { return Convert.ToDecimal(this.paramSQLgrwlines[249].Value); }
                    case 250: { return Convert.ToDecimal(this.paramSQLgrwlines[250].Value); }
                    case 251: { return this.paramSQLgrwlines[251].Value.ToString().TrimEnd(); }
                    case 252: { return Convert.ToDecimal(this.paramSQLgrwlines[252].Value); }
                    case 253: { return Convert.ToDecimal(this.paramSQLgrwlines[253].Value); }
                    case 254: { return this.paramSQLgrwlines[254].Value.ToString().TrimEnd(); }
                    // An index outside 0 to 254 returns string.Empty instead of throwing.
                    // this[255] and this[-1] both yield "", which is indistinguishable from a
                    // blank string column, so callers that loop over ordinals must bound the loop
                    // themselves.
                    default: { return string.Empty; }
                }
            }
            // Stores the incoming object with no conversion and no type check. this[1] = "5" puts
            // a string into a Decimal parameter, and the getter then returns 5m through
            // Convert.ToDecimal, which parses with the current culture. A value that cannot
            // convert, such as "abc", only fails when it is read back.
            set
            {
                switch (index)
                {
                    // Case 0 accepts any object too. Storing 7.6m here makes RECNUM read 8,
                    // because Convert.ToInt32 rounds to the nearest integer.
                    case 0: { this.paramSQLgrwlines[0].Value = value; break; }
                    case 1: { this.paramSQLgrwlines[1].Value = value; break; }
                    case 2: { this.paramSQLgrwlines[2].Value = value; break; }
                    // Assigning null to a string slot through the indexer has the same effect as
                    // through a property: the next read of that slot throws
                    // NullReferenceException.
                    case 3: { this.paramSQLgrwlines[3].Value = value; break; }
                    case 4: { this.paramSQLgrwlines[4].Value = value; break; }
                    case 5: { this.paramSQLgrwlines[5].Value = value; break; }
                    case 6: { this.paramSQLgrwlines[6].Value = value; break; }
                    case 7: { this.paramSQLgrwlines[7].Value = value; break; }
                    case 8: { this.paramSQLgrwlines[8].Value = value; break; }
                    case 9: { this.paramSQLgrwlines[9].Value = value; break; }
                    case 10: { this.paramSQLgrwlines[10].Value = value; break; }
                    case 11: { this.paramSQLgrwlines[11].Value = value; break; }
                    case 12: { this.paramSQLgrwlines[12].Value = value; break; }
                    case 13: { this.paramSQLgrwlines[13].Value = value; break; }
                    case 14: { this.paramSQLgrwlines[14].Value = value; break; }
                    case 15: { this.paramSQLgrwlines[15].Value = value; break; }
                    // Setter cases mirror the getter's numbering: case i writes array index i. Set
                    // n's slots are 16 + 9 × (n − 1) through 16 + 9 × (n − 1) + 8.
                    case 16: { this.paramSQLgrwlines[16].Value = value; break; }
                    case 17: { this.paramSQLgrwlines[17].Value = value; break; }
                    case 18: { this.paramSQLgrwlines[18].Value = value; break; }
                    case 19: { this.paramSQLgrwlines[19].Value = value; break; }
                    case 20: { this.paramSQLgrwlines[20].Value = value; break; }
                    case 21: { this.paramSQLgrwlines[21].Value = value; break; }
                    case 22: { this.paramSQLgrwlines[22].Value = value; break; }
                    case 23: { this.paramSQLgrwlines[23].Value = value; break; }
                    case 24: { this.paramSQLgrwlines[24].Value = value; break; }
                    case 25: { this.paramSQLgrwlines[25].Value = value; break; }
                    case 26: { this.paramSQLgrwlines[26].Value = value; break; }
                    case 27: { this.paramSQLgrwlines[27].Value = value; break; }
                    case 28: { this.paramSQLgrwlines[28].Value = value; break; }
                    case 29: { this.paramSQLgrwlines[29].Value = value; break; }
                    case 30: { this.paramSQLgrwlines[30].Value = value; break; }
                    case 31: { this.paramSQLgrwlines[31].Value = value; break; }
                    case 32: { this.paramSQLgrwlines[32].Value = value; break; }
                    case 33: { this.paramSQLgrwlines[33].Value = value; break; }
                    case 34: { this.paramSQLgrwlines[34].Value = value; break; }
                    case 35: { this.paramSQLgrwlines[35].Value = value; break; }
                    case 36: { this.paramSQLgrwlines[36].Value = value; break; }
                    case 37: { this.paramSQLgrwlines[37].Value = value; break; }
                    case 38: { this.paramSQLgrwlines[38].Value = value; break; }
                    case 39: { this.paramSQLgrwlines[39].Value = value; break; }
                    case 40: { this.paramSQLgrwlines[40].Value = value; break; }
                    case 41: { this.paramSQLgrwlines[41].Value = value; break; }
                    case 42: { this.paramSQLgrwlines[42].Value = value; break; }
                    case 43: { this.paramSQLgrwlines[43].Value = value; break; }
                    case 44: { this.paramSQLgrwlines[44].Value = value; break; }
                    case 45: { this.paramSQLgrwlines[45].Value = value; break; }
                    case 46: { this.paramSQLgrwlines[46].Value = value; break; }
                    case 47: { this.paramSQLgrwlines[47].Value = value; break; }
                    case 48: { this.paramSQLgrwlines[48].Value = value; break; }
                    case 49: { this.paramSQLgrwlines[49].Value = value; break; }
                    case 50: { this.paramSQLgrwlines[50].Value = value; break; }
                    case 51: { this.paramSQLgrwlines[51].Value = value; break; }
                    case 52: { this.paramSQLgrwlines[52].Value = value; break; }
                    case 53: { this.paramSQLgrwlines[53].Value = value; break; }
                    case 54: { this.paramSQLgrwlines[54].Value = value; break; }
                    case 55: { this.paramSQLgrwlines[55].Value = value; break; }
                    case 56: { this.paramSQLgrwlines[56].Value = value; break; }
                    case 57: { this.paramSQLgrwlines[57].Value = value; break; }
                    case 58: { this.paramSQLgrwlines[58].Value = value; break; }
                    case 59: { this.paramSQLgrwlines[59].Value = value; break; }
                    case 60: { this.paramSQLgrwlines[60].Value = value; break; }
                    case 61: { this.paramSQLgrwlines[61].Value = value; break; }
                    case 62: { this.paramSQLgrwlines[62].Value = value; break; }
                    case 63: { this.paramSQLgrwlines[63].Value = value; break; }
                    case 64: { this.paramSQLgrwlines[64].Value = value; break; }
                    case 65: { this.paramSQLgrwlines[65].Value = value; break; }
                    case 66: { this.paramSQLgrwlines[66].Value = value; break; }
                    case 67: { this.paramSQLgrwlines[67].Value = value; break; }
                    case 68: { this.paramSQLgrwlines[68].Value = value; break; }
                    case 69: { this.paramSQLgrwlines[69].Value = value; break; }
                    case 70: { this.paramSQLgrwlines[70].Value = value; break; }
                    case 71: { this.paramSQLgrwlines[71].Value = value; break; }
                    case 72: { this.paramSQLgrwlines[72].Value = value; break; }
                    case 73: { this.paramSQLgrwlines[73].Value = value; break; }
                    case 74: { this.paramSQLgrwlines[74].Value = value; break; }
                    case 75: { this.paramSQLgrwlines[75].Value = value; break; }
                    case 76: { this.paramSQLgrwlines[76].Value = value; break; }
                    case 77: { this.paramSQLgrwlines[77].Value = value; break; }
                    case 78: { this.paramSQLgrwlines[78].Value = value; break; }
                    case 79: { this.paramSQLgrwlines[79].Value = value; break; }
                    case 80: { this.paramSQLgrwlines[80].Value = value; break; }
                    case 81: { this.paramSQLgrwlines[81].Value = value; break; }
                    case 82: { this.paramSQLgrwlines[82].Value = value; break; }
                    case 83: { this.paramSQLgrwlines[83].Value = value; break; }
                    case 84: { this.paramSQLgrwlines[84].Value = value; break; }
                    case 85: { this.paramSQLgrwlines[85].Value = value; break; }
                    case 86: { this.paramSQLgrwlines[86].Value = value; break; }
                    case 87: { this.paramSQLgrwlines[87].Value = value; break; }
                    case 88: { this.paramSQLgrwlines[88].Value = value; break; }
                    case 89: { this.paramSQLgrwlines[89].Value = value; break; }
                    case 90: { this.paramSQLgrwlines[90].Value = value; break; }
                    case 91: { this.paramSQLgrwlines[91].Value = value; break; }
                    case 92: { this.paramSQLgrwlines[92].Value = value; break; }
                    case 93: { this.paramSQLgrwlines[93].Value = value; break; }
                    case 94: { this.paramSQLgrwlines[94].Value = value; break; }
                    case 95: { this.paramSQLgrwlines[95].Value = value; break; }
                    case 96: { this.paramSQLgrwlines[96].Value = value; break; }
                    case 97: { this.paramSQLgrwlines[97].Value = value; break; }
                    case 98: { this.paramSQLgrwlines[98].Value = value; break; }
                    case 99: { this.paramSQLgrwlines[99].Value = value; break; }
                    case 100: { this.paramSQLgrwlines[100].Value = value; break; }
                    case 101: { this.paramSQLgrwlines[101].Value = value; break; }
                    case 102: { this.paramSQLgrwlines[102].Value = value; break; }
                    case 103: { this.paramSQLgrwlines[103].Value = value; break; }
                    case 104: { this.paramSQLgrwlines[104].Value = value; break; }
                    case 105: { this.paramSQLgrwlines[105].Value = value; break; }
                    case 106: { this.paramSQLgrwlines[106].Value = value; break; }
                    case 107: { this.paramSQLgrwlines[107].Value = value; break; }
                    case 108: { this.paramSQLgrwlines[108].Value = value; break; }
                    case 109: { this.paramSQLgrwlines[109].Value = value; break; }
                    case 110: { this.paramSQLgrwlines[110].Value = value; break; }
                    case 111: { this.paramSQLgrwlines[111].Value = value; break; }
                    case 112: { this.paramSQLgrwlines[112].Value = value; break; }
                    case 113: { this.paramSQLgrwlines[113].Value = value; break; }
                    case 114: { this.paramSQLgrwlines[114].Value = value; break; }
                    case 115: { this.paramSQLgrwlines[115].Value = value; break; }
                    case 116: { this.paramSQLgrwlines[116].Value = value; break; }
                    case 117: { this.paramSQLgrwlines[117].Value = value; break; }
                    case 118: { this.paramSQLgrwlines[118].Value = value; break; }
                    case 119: { this.paramSQLgrwlines[119].Value = value; break; }
                    case 120: { this.paramSQLgrwlines[120].Value = value; break; }
                    case 121: { this.paramSQLgrwlines[121].Value = value; break; }
                    case 122: { this.paramSQLgrwlines[122].Value = value; break; }
                    case 123: { this.paramSQLgrwlines[123].Value = value; break; }
                    case 124: { this.paramSQLgrwlines[124].Value = value; break; }
                    case 125: { this.paramSQLgrwlines[125].Value = value; break; }
                    case 126: { this.paramSQLgrwlines[126].Value = value; break; }
                    case 127: { this.paramSQLgrwlines[127].Value = value; break; }
                    case 128: { this.paramSQLgrwlines[128].Value = value; break; }
                    case 129: { this.paramSQLgrwlines[129].Value = value; break; }
                    case 130: { this.paramSQLgrwlines[130].Value = value; break; }
                    case 131: { this.paramSQLgrwlines[131].Value = value; break; }
                    case 132: { this.paramSQLgrwlines[132].Value = value; break; }
                    case 133: { this.paramSQLgrwlines[133].Value = value; break; }
                    case 134: { this.paramSQLgrwlines[134].Value = value; break; }
                    case 135: { this.paramSQLgrwlines[135].Value = value; break; }
                    case 136: { this.paramSQLgrwlines[136].Value = value; break; }
                    case 137: { this.paramSQLgrwlines[137].Value = value; break; }
                    case 138: { this.paramSQLgrwlines[138].Value = value; break; }
                    case 139: { this.paramSQLgrwlines[139].Value = value; break; }
                    case 140: { this.paramSQLgrwlines[140].Value = value; break; }
                    case 141: { this.paramSQLgrwlines[141].Value = value; break; }
                    case 142: { this.paramSQLgrwlines[142].Value = value; break; }
                    case 143: { this.paramSQLgrwlines[143].Value = value; break; }
                    case 144: { this.paramSQLgrwlines[144].Value = value; break; }
                    case 145: { this.paramSQLgrwlines[145].Value = value; break; }
                    case 146: { this.paramSQLgrwlines[146].Value = value; break; }
                    case 147: { this.paramSQLgrwlines[147].Value = value; break; }
                    case 148: { this.paramSQLgrwlines[148].Value = value; break; }
                    case 149: { this.paramSQLgrwlines[149].Value = value; break; }
                    case 150: { this.paramSQLgrwlines[150].Value = value; break; }
                    case 151: { this.paramSQLgrwlines[151].Value = value; break; }
                    case 152: { this.paramSQLgrwlines[152].Value = value; break; }
                    case 153: { this.paramSQLgrwlines[153].Value = value; break; }
                    case 154: { this.paramSQLgrwlines[154].Value = value; break; }
                    case 155: { this.paramSQLgrwlines[155].Value = value; break; }
                    case 156: { this.paramSQLgrwlines[156].Value = value; break; }
                    case 157: { this.paramSQLgrwlines[157].Value = value; break; }
                    case 158: { this.paramSQLgrwlines[158].Value = value; break; }
                    case 159: { this.paramSQLgrwlines[159].Value = value; break; }
                    case 160: { this.paramSQLgrwlines[160].Value = value; break; }
                    case 161: { this.paramSQLgrwlines[161].Value = value; break; }
                    case 162: { this.paramSQLgrwlines[162].Value = value; break; }
                    case 163: { this.paramSQLgrwlines[163].Value = value; break; }
                    case 164: { this.paramSQLgrwlines[164].Value = value; break; }
                    case 165: { this.paramSQLgrwlines[165].Value = value; break; }
                    case 166: { this.paramSQLgrwlines[166].Value = value; break; }
                    case 167: { this.paramSQLgrwlines[167].Value = value; break; }
                    case 168: { this.paramSQLgrwlines[168].Value = value; break; }
                    case 169: { this.paramSQLgrwlines[169].Value = value; break; }
                    case 170: { this.paramSQLgrwlines[170].Value = value; break; }
                    case 171: { this.paramSQLgrwlines[171].Value = value; break; }
                    case 172: { this.paramSQLgrwlines[172].Value = value; break; }
                    case 173: { this.paramSQLgrwlines[173].Value = value; break; }
                    case 174: { this.paramSQLgrwlines[174].Value = value; break; }
                    case 175: { this.paramSQLgrwlines[175].Value = value; break; }
                    case 176: { this.paramSQLgrwlines[176].Value = value; break; }
                    case 177: { this.paramSQLgrwlines[177].Value = value; break; }
                    case 178: { this.paramSQLgrwlines[178].Value = value; break; }
                    case 179: { this.paramSQLgrwlines[179].Value = value; break; }
                    case 180: { this.paramSQLgrwlines[180].Value = value; break; }
                    case 181: { this.paramSQLgrwlines[181].Value = value; break; }
                    case 182: { this.paramSQLgrwlines[182].Value = value; break; }
                    case 183: { this.paramSQLgrwlines[183].Value = value; break; }
                    case 184: { this.paramSQLgrwlines[184].Value = value; break; }
                    case 185: { this.paramSQLgrwlines[185].Value = value; break; }
                    case 186: { this.paramSQLgrwlines[186].Value = value; break; }
                    case 187: { this.paramSQLgrwlines[187].Value = value; break; }
                    case 188: { this.paramSQLgrwlines[188].Value = value; break; }
                    case 189: { this.paramSQLgrwlines[189].Value = value; break; }
                    case 190: { this.paramSQLgrwlines[190].Value = value; break; }
                    case 191: { this.paramSQLgrwlines[191].Value = value; break; }
                    case 192: { this.paramSQLgrwlines[192].Value = value; break; }
                    case 193: { this.paramSQLgrwlines[193].Value = value; break; }
                    case 194: { this.paramSQLgrwlines[194].Value = value; break; }
                    case 195: { this.paramSQLgrwlines[195].Value = value; break; }
                    case 196: { this.paramSQLgrwlines[196].Value = value; break; }
                    case 197: { this.paramSQLgrwlines[197].Value = value; break; }
                    case 198: { this.paramSQLgrwlines[198].Value = value; break; }
                    case 199: { this.paramSQLgrwlines[199].Value = value; break; }
                    case 200: { this.paramSQLgrwlines[200].Value = value; break; }
                    case 201: { this.paramSQLgrwlines[201].Value = value; break; }
                    case 202: { this.paramSQLgrwlines[202].Value = value; break; }
                    case 203: { this.paramSQLgrwlines[203].Value = value; break; }
                    case 204: { this.paramSQLgrwlines[204].Value = value; break; }
                    case 205: { this.paramSQLgrwlines[205].Value = value; break; }
                    case 206: { this.paramSQLgrwlines[206].Value = value; break; }
                    case 207: { this.paramSQLgrwlines[207].Value = value; break; }
                    case 208: { this.paramSQLgrwlines[208].Value = value; break; }
                    case 209: { this.paramSQLgrwlines[209].Value = value; break; }
                    case 210: { this.paramSQLgrwlines[210].Value = value; break; }
                    case 211: { this.paramSQLgrwlines[211].Value = value; break; }
                    case 212: { this.paramSQLgrwlines[212].Value = value; break; }
                    case 213: { this.paramSQLgrwlines[213].Value = value; break; }
                    case 214: { this.paramSQLgrwlines[214].Value = value; break; }
                    case 215: { this.paramSQLgrwlines[215].Value = value; break; }
                    case 216: { this.paramSQLgrwlines[216].Value = value; break; }
                    case 217: { this.paramSQLgrwlines[217].Value = value; break; }
                    case 218: { this.paramSQLgrwlines[218].Value = value; break; }
                    case 219: { this.paramSQLgrwlines[219].Value = value; break; }
                    case 220: { this.paramSQLgrwlines[220].Value = value; break; }
                    case 221: { this.paramSQLgrwlines[221].Value = value; break; }
                    case 222: { this.paramSQLgrwlines[222].Value = value; break; }
                    case 223: { this.paramSQLgrwlines[223].Value = value; break; }
                    case 224: { this.paramSQLgrwlines[224].Value = value; break; }
                    case 225: { this.paramSQLgrwlines[225].Value = value; break; }
                    case 226: { this.paramSQLgrwlines[226].Value = value; break; }
                    case 227: { this.paramSQLgrwlines[227].Value = value; break; }
                    case 228: { this.paramSQLgrwlines[228].Value = value; break; }
                    case 229: { this.paramSQLgrwlines[229].Value = value; break; }
                    case 230: { this.paramSQLgrwlines[230].Value = value; break; }
                    case 231: { this.paramSQLgrwlines[231].Value = value; break; }
                    case 232: { this.paramSQLgrwlines[232].Value = value; break; }
                    case 233: { this.paramSQLgrwlines[233].Value = value; break; }
                    case 234: { this.paramSQLgrwlines[234].Value = value; break; }
                    case 235: { this.paramSQLgrwlines[235].Value = value; break; }
                    case 236: { this.paramSQLgrwlines[236].Value = value; break; }
                    case 237: { this.paramSQLgrwlines[237].Value = value; break; }
                    case 238: { this.paramSQLgrwlines[238].Value = value; break; }
                    case 239: { this.paramSQLgrwlines[239].Value = value; break; }
                    case 240: { this.paramSQLgrwlines[240].Value = value; break; }
                    case 241: { this.paramSQLgrwlines[241].Value = value; break; }
                    case 242: { this.paramSQLgrwlines[242].Value = value; break; }
                    case 243: { this.paramSQLgrwlines[243].Value = value; break; }
                    case 244: { this.paramSQLgrwlines[244].Value = value; break; }
                    case 245: { this.paramSQLgrwlines[245].Value = value; break; }
                    case 246: { this.paramSQLgrwlines[246].Value = value; break; }
                    case 247: { this.paramSQLgrwlines[247].Value = value; break; }
                    case 248: { this.paramSQLgrwlines[248].Value = value; break; }
                    case 249: { this.paramSQLgrwlines[249].Value = value; break; }
                    case 250: { this.paramSQLgrwlines[250].Value = value; break; }
                    case 251: { this.paramSQLgrwlines[251].Value = value; break; }
                    case 252: { this.paramSQLgrwlines[252].Value = value; break; }
                    case 253: { this.paramSQLgrwlines[253].Value = value; break; }
                    // Case 254 writes SPARE_STR, the last valid slot.
                    case 254: { this.paramSQLgrwlines[254].Value = value; break; }
                    // Writes to any index outside 0 to 254 are dropped silently. this[300] = 1
                    // changes nothing and raises no error.
                    default: { break; }
                }
            }
        }

        /// <summary>
        /// Resets only this object's state fields: no SqlInterface call is made and the parameter
        /// Values are kept. After Close, _openStatus is 0 and Found() is false, but the properties
        /// still return the last loaded record until Clear runs. _tableNumber is also left as it
        /// was.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;

            return;
        }

        /// <summary>
        /// Passes the current parameter array and table number to SqlInterface.SqlDeleteRecord and
        /// ignores any result. Whatever values are in the buffer at call time are what the callee
        /// receives, so the intended row should be loaded, for instance by Find, before calling.
        /// Afterwards _status and _found are false while the parameter Values are left unchanged.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref this.paramSQLgrwlines, this._tableNumber);
            this._status = false;
            this._found = false;
            return;
        }

        /// <summary>
        /// Overloads with fewer arguments each declare locals for the values they do not expose and
        /// forward to the seven-argument version. With this one-argument form, for example, only
        /// CurrentNumberOfRows reaches the caller, and the maximum rows, columns and row length
        /// fetched alongside it are discarded.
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
        /// Two-argument form: returns current and maximum row counts and discards the rest.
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

        /// <summary>
        /// Three-argument form: adds NumberOfColumns to the values returned to the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Four-argument form: returns the four figures SqlGetTableStats fills. Flags, FileVersion
        /// and CompressionTable stay local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Five-argument form: Flags is returned but always comes back as 0 from the full overload.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Six-argument form: FileVersion comes back as 1 and only CompressionTable is discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// The full form that the other overloads call. Whatever the caller passes in Flags,
        /// FileVersion and CompressionTable is overwritten with constants. The four row and column
        /// figures are passed by ref to SqlInterface.SqlGetTableStats, so their final values are
        /// whatever that call leaves in them.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Uses _tableNumber, so this must follow Open. Before Open it passes 0.
            SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            return;
        }

        /// <summary>
        /// Forwards with a local FileMode, so the caller receives only the file name and
        /// _openStatus.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies state fields into the ref arguments without touching SqlInterface. Filename
        /// receives _fileName, "grwlines" as initialized. OpenStatus is 0, 1 or 3 as set by Close,
        /// Open or ZeroFile, and a successful Find. FileMode is _fileMode, which starts at 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
            return;
        }

        /// <summary>
        /// Passes relativeOperator and index through unchanged to SqlInterface.SqlGetRecord
        /// together with the parameter array and table number. Their meaning is defined by that
        /// method. Its boolean result becomes _found and _status and is also written to FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The array goes by ref, so on return the properties reflect whatever SqlGetRecord
            // left in it. If it returns false, the buffer may still have changed, and _found tells
            // callers not to rely on it.
            this._found = SqlInterface.SqlGetRecord(ref this.paramSQLgrwlines, this._tableNumber, relativeOperator, index);
            this._status = this._found;
            // Only success moves _openStatus to 3. A miss leaves it as it was, so it stays 1 after
            // Open followed by an unsuccessful Find.
            if (this._found) { this._openStatus = 3; }
            FOUND = this._found;
            return;
        }

        /// <summary>
        /// Must run before the other table operations. It is the only place _tableNumber is set. It
        /// resets _status but leaves _found and the buffer as they were.
        /// </summary>
        public override void Open()
        {
            // Uses its own "grwlines" literal rather than _fileName. The handle returned here
            // replaces any earlier one, so a second Open switches this object to the new handle.
            this._tableNumber = SqlInterface.SqlOpenTable("grwlines");
            this._fileIsOpen = true;
            this._status = false;
            this._openStatus = 1;
            return;
        }

        /// <summary>
        /// Returns immediately with no SqlInterface call and no change to state or buffer.
        /// </summary>
        public override void Relate()
        {
            return;
        }

        /// <summary>
        /// Refreshes the current record only when the last Find, Save or Reread succeeded, as
        /// recorded in _status. Either way, _status ends equal to _found.
        /// </summary>
        public override void Reread()
        {
            // With _status false, for example after Clear, Delete or a failed Find, no SqlReread
            // call is made, and _status simply takes whatever _found already holds.
            if (this._status == true)
            {
                // The parameter array is passed by ref, so a successful reread updates the same
                // buffer the properties read. A false result leaves _found and _status false,
                // which blocks further rereads until another Find or Save succeeds.
                this._found = SqlInterface.SqlReread(ref this.paramSQLgrwlines, this._tableNumber);
            }
            this._status = this._found;
            return;
        }

        /// <summary>
        /// Hands the current buffer and table number to SqlInterface.SqlPutRecord. Its result
        /// replaces _found and _status, so after a Save, Found() reports the outcome of the save
        /// rather than of the earlier Find. A successful Save also lets the next Reread go ahead.
        /// </summary>
        public override void Save()
        {
            this._found = SqlInterface.SqlPutRecord(ref this.paramSQLgrwlines, this._tableNumber);
            this._status = this._found;
            return;
        }

        /// <summary>
        /// Calls SqlInterface.SqlUnlock without a table number and changes none of this object's
        /// state or buffer.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
            return;
        }

        /// <summary>
        /// Passes _tableNumber to SqlInterface.SqlTruncateTable. The object then returns to the
        /// state just after Open: _openStatus 1, _status and _found false, and a cleared buffer.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            // These resets run regardless of what the truncate call returned.
            _status = false;
            _found = false;
            _openStatus = 1;

            // Clearing here stops the properties from still showing a record loaded before the
            // truncate.
            Clear();

            return;
        }

        /// <summary>
        /// Hands the caller's DataTable and this object's parameter array to
        /// Utilities.AddCurrentRowToTable. Both go by ref, so the callee may fill or replace either
        /// one. Whatever it takes from the buffer is the current record as of this call.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLgrwlines);
            return;
        }

        /// <summary>
        /// Looks the name up through Utilities using SqlInterface.NexusFieldNames, this object's
        /// table number and a column count of 255 + overlapFieldNumbers.Length, which is 255.
        /// Before Open the table number passed is 0.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, this._tableNumber, (this.paramSQLgrwlines.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Passes _fileName ("grwlines") and the parameter array to Utilities.CreateDataTable and
        /// returns the DataTable it builds.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLgrwlines);
        }

        /// <summary>
        /// Reports _found, which reflects the last Find, Save or Reread, or false after Clear,
        /// Close, Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return this._found;
        }

        /// <summary>
        /// Passes only the column name and the parameter array. The declared VarChar sizes from the
        /// constructor, such as 60 for TEXT, are the size information those parameters carry.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref this.paramSQLgrwlines);
        }

        /// <summary>
        /// Uses the same lookup inputs as Contains: the field-name source from SqlInterface, the
        /// table number and a count of 255.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, this._tableNumber, (this.paramSQLgrwlines.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Passes the column name and parameter array to Utilities.Precision. The Decimal
        /// parameters were created without an explicit precision, so each reports the SqlParameter
        /// default of 0.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLgrwlines);
        }

        /// <summary>
        /// Passes the column name and parameter array to Utilities.Scale. The Decimal parameters
        /// were created without an explicit scale, so each reports the SqlParameter default of 0.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref this.paramSQLgrwlines);
        }

        /// <summary>
        /// Returns the handle from the last Open, or 0 if Open has not run.
        /// </summary>
        public int TableNumber()
        {
            return this._tableNumber;
        }
    }
}
