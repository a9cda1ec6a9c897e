/*
 * Holds one row of the sysmenus table in memory as an array of 255 SqlParameter objects and passes
 * that array, together with a table number, to a shared SqlInterface for every database operation.
 * The constructor creates each parameter with its column name and SQL type, then calls Clear so
 * that every slot starts with 0 or an empty string. Open stores the table number that Find,
 * Reread, Save, Delete, ZeroFile and FileDef all pass on, so calls made before Open pass 0. The
 * boolean results of those calls are kept in _found and _status, and Reread depends on _status.
 * The typed properties and the integer indexer read and write single slots of the same array, so a
 * value set through either one is the value that the next SqlInterface call receives.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;

namespace Brarara
{
    /// <summary>
    /// Overrides the AbstractTable operations by delegating to SqlInterface with paramSQLsysmenus
    /// and _tableNumber. The column values exist only as parameter Values, so the class holds no
    /// other copy of the row.
    /// </summary>
    public class Sysmenus : AbstractTable
    {
        /// <summary>
        /// The reference is copied from the constructor argument, so every object built with the
        /// same SqlInterface shares it. Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Open sets this to true and Close sets it to false. No other member in this class changes
        /// it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the most recent Find, Reread or Save. Clear, Close, Delete and
        /// ZeroFile set it to false, and Found() returns it.
        /// </summary>
        internal bool _found;
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat reports this name, and CreateDataTable uses it as the table name. Open passes
        /// its own literal "sysmenus" to SqlOpenTable rather than reading this field.
        /// </summary>
        internal string _fileName = "sysmenus";
        /// <summary>
        /// After Find and Save this equals _found. Reread queries the database only while it is
        /// true. Open, Clear, Close, Delete and ZeroFile set it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// _tableNumber comes from SqlOpenTable in Open and stays 0 until then. Nothing in this
        /// class assigns _fileMode, so FileStat reports its default of 0. _openStatus is 0 at first
        /// and after Close, 1 after Open or ZeroFile, and 3 after a successful Find.
        /// </summary>
        internal int _tableNumber; internal int _fileMode; internal int _openStatus;
        /// <summary>
        /// The array is empty, so Contains and Ordinal pass a column count of 255 + 0 = 255.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Each table object has its own helper instance. The helpers receive the parameter array
        /// by ref instead of keeping a copy.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        #region constructors
        /// <summary>
        /// The array initializer for paramSQLsysmenus runs before this body, even though it is
        /// declared further down, so every slot can be filled here. All 255 parameters must exist
        /// before Clear runs, because Clear writes the Value of every slot.
        /// </summary>
        public Sysmenus(ref SqlInterface SQLInt)
        {
            // Only the reference is stored; the ref on the parameter does not change which object
            // the caller holds.
            SqlInterface = SQLInt;
            // The slot order fixed here is the order the typed properties and the indexer assume.
            // Slot 0 is the int record number, and every name carries the @ prefix used by
            // SqlClient.
            paramSQLsysmenus[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // This Decimal parameter and the one in slot 2 are created with no precision or scale;
            // Precision and Scale read whatever the parameter carries.
            paramSQLsysmenus[1] = new SqlParameter("@ESCAPE_MENU", SqlDbType.Decimal);
            paramSQLsysmenus[2] = new SqlParameter("@NUM_OF_MENS", SqlDbType.Decimal);
            // Slots 3 to 62 alternate start code and heading for menus 1 to 30. START_MEN_n sits
            // in slot 2n+1 and HEADING_MEN_n in slot 2n+2; for example, menu 1 uses slots 3 and 4.
            paramSQLsysmenus[3] = new SqlParameter("@START_MEN_1", SqlDbType.VarChar, 4);
            // Each heading is declared as VarChar of size 30, and each start code as VarChar of
            // size 4.
            paramSQLsysmenus[4] = new SqlParameter("@HEADING_MEN_1", SqlDbType.VarChar, 30);
            paramSQLsysmenus[5] = new SqlParameter("@START_MEN_2", SqlDbType.VarChar, 4);
            paramSQLsysmenus[6] = new SqlParameter("@HEADING_MEN_2", SqlDbType.VarChar, 30);
            paramSQLsysmenus[7] = new SqlParameter("@START_MEN_3", SqlDbType.VarChar, 4);
            paramSQLsysmenus[8] = new SqlParameter("@HEADING_MEN_3", SqlDbType.VarChar, 30);
            paramSQLsysmenus[9] = new SqlParameter("@START_MEN_4", SqlDbType.VarChar, 4);
            paramSQLsysmenus[10] = new SqlParameter("@HEADING_MEN_4", SqlDbType.VarChar, 30);
            paramSQLsysmenus[11] = new SqlParameter("@START_MEN_5", SqlDbType.VarChar, 4);
            paramSQLsysmenus[12] = new SqlParameter("@HEADING_MEN_5", SqlDbType.VarChar, 30);
            paramSQLsysmenus[13] = new SqlParameter("@START_MEN_6", SqlDbType.VarChar, 4);
            paramSQLsysmenus[14] = new SqlParameter("@HEADING_MEN_6", SqlDbType.VarChar, 30);
            paramSQLsysmenus[15] = new SqlParameter("@START_MEN_7", SqlDbType.VarChar, 4);
            paramSQLsysmenus[16] = new SqlParameter("@HEADING_MEN_7", SqlDbType.VarChar, 30);
            paramSQLsysmenus[17] = new SqlParameter("@START_MEN_8", SqlDbType.VarChar, 4);
            paramSQLsysmenus[18] = new SqlParameter("@HEADING_MEN_8", SqlDbType.VarChar, 30);
            paramSQLsysmenus[19] = new SqlParameter("@START_MEN_9", SqlDbType.VarChar, 4);
            paramSQLsysmenus[20] = new SqlParameter("@HEADING_MEN_9", SqlDbType.VarChar, 30);
            // Menu 10 start code: 2×10+1 = 21, which matches the slot used here.
            paramSQLsysmenus[21] = new SqlParameter("@START_MEN_10", SqlDbType.VarChar, 4);
            paramSQLsysmenus[22] = new SqlParameter("@HEADING_MEN_10", SqlDbType.VarChar, 30);
            paramSQLsysmenus[23] = new SqlParameter("@START_MEN_11", SqlDbType.VarChar, 4);
            paramSQLsysmenus[24] = new SqlParameter("@HEADING_MEN_11", SqlDbType.VarChar, 30);
            paramSQLsysmenus[25] = new SqlParameter("@START_MEN_12", SqlDbType.VarChar, 4);
            paramSQLsysmenus[26] = new SqlParameter("@HEADING_MEN_12", SqlDbType.VarChar, 30);
            paramSQLsysmenus[27] = new SqlParameter("@START_MEN_13", SqlDbType.VarChar, 4);
            paramSQLsysmenus[28] = new SqlParameter("@HEADING_MEN_13", SqlDbType.VarChar, 30);
            paramSQLsysmenus[29] = new SqlParameter("@START_MEN_14", SqlDbType.VarChar, 4);
            paramSQLsysmenus[30] = new SqlParameter("@HEADING_MEN_14", SqlDbType.VarChar, 30);
            paramSQLsysmenus[31] = new SqlParameter("@START_MEN_15", SqlDbType.VarChar, 4);
            paramSQLsysmenus[32] = new SqlParameter("@HEADING_MEN_15", SqlDbType.VarChar, 30);
            paramSQLsysmenus[33] = new SqlParameter("@START_MEN_16", SqlDbType.VarChar, 4);
            paramSQLsysmenus[34] = new SqlParameter("@HEADING_MEN_16", SqlDbType.VarChar, 30);
            paramSQLsysmenus[35] = new SqlParameter("@START_MEN_17", SqlDbType.VarChar, 4);
            paramSQLsysmenus[36] = new SqlParameter("@HEADING_MEN_17", SqlDbType.VarChar, 30);
            paramSQLsysmenus[37] = new SqlParameter("@START_MEN_18", SqlDbType.VarChar, 4);
            paramSQLsysmenus[38] = new SqlParameter("@HEADING_MEN_18", SqlDbType.VarChar, 30);
            paramSQLsysmenus[39] = new SqlParameter("@START_MEN_19", SqlDbType.VarChar, 4);
            paramSQLsysmenus[40] = new SqlParameter("@HEADING_MEN_19", SqlDbType.VarChar, 30);
            paramSQLsysmenus[41] = new SqlParameter("@START_MEN_20", SqlDbType.VarChar, 4);
            paramSQLsysmenus[42] = new SqlParameter("@HEADING_MEN_20", SqlDbType.VarChar, 30);
            paramSQLsysmenus[43] = new SqlParameter("@START_MEN_21", SqlDbType.VarChar, 4);
            paramSQLsysmenus[44] = new SqlParameter("@HEADING_MEN_21", SqlDbType.VarChar, 30);
            paramSQLsysmenus[45] = new SqlParameter("@START_MEN_22", SqlDbType.VarChar, 4);
            paramSQLsysmenus[46] = new SqlParameter("@HEADING_MEN_22", SqlDbType.VarChar, 30);
            paramSQLsysmenus[47] = new SqlParameter("@START_MEN_23", SqlDbType.VarChar, 4);
            paramSQLsysmenus[48] = new SqlParameter("@HEADING_MEN_23", SqlDbType.VarChar, 30);
            paramSQLsysmenus[49] = new SqlParameter("@START_MEN_24", SqlDbType.VarChar, 4);
            paramSQLsysmenus[50] = new SqlParameter("@HEADING_MEN_24", SqlDbType.VarChar, 30);
            paramSQLsysmenus[51] = new SqlParameter("@START_MEN_25", SqlDbType.VarChar, 4);
            paramSQLsysmenus[52] = new SqlParameter("@HEADING_MEN_25", SqlDbType.VarChar, 30);
            paramSQLsysmenus[53] = new SqlParameter("@START_MEN_26", SqlDbType.VarChar, 4);
            paramSQLsysmenus[54] = new SqlParameter("@HEADING_MEN_26", SqlDbType.VarChar, 30);
            paramSQLsysmenus[55] = new SqlParameter("@START_MEN_27", SqlDbType.VarChar, 4);
            paramSQLsysmenus[56] = new SqlParameter("@HEADING_MEN_27", SqlDbType.VarChar, 30);
            paramSQLsysmenus[57] = new SqlParameter("@START_MEN_28", SqlDbType.VarChar, 4);
            paramSQLsysmenus[58] = new SqlParameter("@HEADING_MEN_28", SqlDbType.VarChar, 30);
            paramSQLsysmenus[59] = new SqlParameter("@START_MEN_29", SqlDbType.VarChar, 4);
            paramSQLsysmenus[60] = new SqlParameter("@HEADING_MEN_29", SqlDbType.VarChar, 30);
            paramSQLsysmenus[61] = new SqlParameter("@START_MEN_30", SqlDbType.VarChar, 4);
            // The last heading, menu 30, lands in slot 2×30+2 = 62.
            paramSQLsysmenus[62] = new SqlParameter("@HEADING_MEN_30", SqlDbType.VarChar, 30);
            // Slot 63 comes straight after the 30 menu pairs. It holds a single VarChar(4) value
            // with no heading.
            paramSQLsysmenus[63] = new SqlParameter("@START_NULL_MEN", SqlDbType.VarChar, 4);
            // OPTION_k sits in slot 63+k, so OPTION_1 is slot 64. Options 1 to 37 are declared
            // VarChar of size 80.
            paramSQLsysmenus[64] = new SqlParameter("@OPTION_1", SqlDbType.VarChar, 80);
            paramSQLsysmenus[65] = new SqlParameter("@OPTION_2", SqlDbType.VarChar, 80);
            paramSQLsysmenus[66] = new SqlParameter("@OPTION_3", SqlDbType.VarChar, 80);
            paramSQLsysmenus[67] = new SqlParameter("@OPTION_4", SqlDbType.VarChar, 80);
            paramSQLsysmenus[68] = new SqlParameter("@OPTION_5", SqlDbType.VarChar, 80);
            paramSQLsysmenus[69] = new SqlParameter("@OPTION_6", SqlDbType.VarChar, 80);
            paramSQLsysmenus[70] = new SqlParameter("@OPTION_7", SqlDbType.VarChar, 80);
            paramSQLsysmenus[71] = new SqlParameter("@OPTION_8", SqlDbType.VarChar, 80);
            paramSQLsysmenus[72] = new SqlParameter("@OPTION_9", SqlDbType.VarChar, 80);
            // OPTION_10 in slot 63+10 = 73 is still one of the VarChar(80) options.
            paramSQLsysmenus[73] = new SqlParameter("@OPTION_10", SqlDbType.VarChar, 80);
            paramSQLsysmenus[74] = new SqlParameter("@OPTION_11", SqlDbType.VarChar, 80);
            paramSQLsysmenus[75] = new SqlParameter("@OPTION_12", SqlDbType.VarChar, 80);
            paramSQLsysmenus[76] = new SqlParameter("@OPTION_13", SqlDbType.VarChar, 80);
            paramSQLsysmenus[77] = new SqlParameter("@OPTION_14", SqlDbType.VarChar, 80);
            paramSQLsysmenus[78] = new SqlParameter("@OPTION_15", SqlDbType.VarChar, 80);
            paramSQLsysmenus[79] = new SqlParameter("@OPTION_16", SqlDbType.VarChar, 80);
            paramSQLsysmenus[80] = new SqlParameter("@OPTION_17", SqlDbType.VarChar, 80);
            paramSQLsysmenus[81] = new SqlParameter("@OPTION_18", SqlDbType.VarChar, 80);
            paramSQLsysmenus[82] = new SqlParameter("@OPTION_19", SqlDbType.VarChar, 80);
            paramSQLsysmenus[83] = new SqlParameter("@OPTION_20", SqlDbType.VarChar, 80);
            paramSQLsysmenus[84] = new SqlParameter("@OPTION_21", SqlDbType.VarChar, 80);
            paramSQLsysmenus[85] = new SqlParameter("@OPTION_22", SqlDbType.VarChar, 80);
            paramSQLsysmenus[86] = new SqlParameter("@OPTION_23", SqlDbType.VarChar, 80);
            paramSQLsysmenus[87] = new SqlParameter("@OPTION_24", SqlDbType.VarChar, 80);
            paramSQLsysmenus[88] = new SqlParameter("@OPTION_25", SqlDbType.VarChar, 80);
            paramSQLsysmenus[89] = new SqlParameter("@OPTION_26", SqlDbType.VarChar, 80);
            paramSQLsysmenus[90] = new SqlParameter("@OPTION_27", SqlDbType.VarChar, 80);
            paramSQLsysmenus[91] = new SqlParameter("@OPTION_28", SqlDbType.VarChar, 80);
            paramSQLsysmenus[92] = new SqlParameter("@OPTION_29", SqlDbType.VarChar, 80);
            paramSQLsysmenus[93] = new SqlParameter("@OPTION_30", SqlDbType.VarChar, 80);
            paramSQLsysmenus[94] = new SqlParameter("@OPTION_31", SqlDbType.VarChar, 80);
            paramSQLsysmenus[95] = new SqlParameter("@OPTION_32", SqlDbType.VarChar, 80);
            paramSQLsysmenus[96] = new SqlParameter("@OPTION_33", SqlDbType.VarChar, 80);
            paramSQLsysmenus[97] = new SqlParameter("@OPTION_34", SqlDbType.VarChar, 80);
            paramSQLsysmenus[98] = new SqlParameter("@OPTION_35", SqlDbType.VarChar, 80);
            paramSQLsysmenus[99] = new SqlParameter("@OPTION_36", SqlDbType.VarChar, 80);
            // OPTION_37 in slot 100 is the last VarChar(80) option. That makes 37 sized options,
            // occupying slots 64 to 100.
            paramSQLsysmenus[100] = new SqlParameter("@OPTION_37", SqlDbType.VarChar, 80);
            // From OPTION_38 (slot 101) to OPTION_191 (slot 254) the columns use SqlDbType.Text
            // with no size, which covers 154 parameters.
            paramSQLsysmenus[101] = new SqlParameter("@OPTION_38", SqlDbType.Text);
            paramSQLsysmenus[102] = new SqlParameter("@OPTION_39", SqlDbType.Text);
            paramSQLsysmenus[103] = new SqlParameter("@OPTION_40", SqlDbType.Text);
            paramSQLsysmenus[104] = new SqlParameter("@OPTION_41", SqlDbType.Text);
            paramSQLsysmenus[105] = new SqlParameter("@OPTION_42", SqlDbType.Text);
            paramSQLsysmenus[106] = new SqlParameter("@OPTION_43", SqlDbType.Text);
            paramSQLsysmenus[107] = new SqlParameter("@OPTION_44", SqlDbType.Text);
            paramSQLsysmenus[108] = new SqlParameter("@OPTION_45", SqlDbType.Text);
            paramSQLsysmenus[109] = new SqlParameter("@OPTION_46", SqlDbType.Text);
            paramSQLsysmenus[110] = new SqlParameter("@OPTION_47", SqlDbType.Text);
            paramSQLsysmenus[111] = new SqlParameter("@OPTION_48", SqlDbType.Text);
            paramSQLsysmenus[112] = new SqlParameter("@OPTION_49", SqlDbType.Text);
            paramSQLsysmenus[113] = new SqlParameter("@OPTION_50", SqlDbType.Text);
            paramSQLsysmenus[114] = new SqlParameter("@OPTION_51", SqlDbType.Text);
            paramSQLsysmenus[115] = new SqlParameter("@OPTION_52", SqlDbType.Text);
            paramSQLsysmenus[116] = new SqlParameter("@OPTION_53", SqlDbType.Text);
            paramSQLsysmenus[117] = new SqlParameter("@OPTION_54", SqlDbType.Text);
            paramSQLsysmenus[118] = new SqlParameter("@OPTION_55", SqlDbType.Text);
            paramSQLsysmenus[119] = new SqlParameter("@OPTION_56", SqlDbType.Text);
            paramSQLsysmenus[120] = new SqlParameter("@OPTION_57", SqlDbType.Text);
            paramSQLsysmenus[121] = new SqlParameter("@OPTION_58", SqlDbType.Text);
            paramSQLsysmenus[122] = new SqlParameter("@OPTION_59", SqlDbType.Text);
            paramSQLsysmenus[123] = new SqlParameter("@OPTION_60", SqlDbType.Text);
            paramSQLsysmenus[124] = new SqlParameter("@OPTION_61", SqlDbType.Text);
            paramSQLsysmenus[125] = new SqlParameter("@OPTION_62", SqlDbType.Text);
            paramSQLsysmenus[126] = new SqlParameter("@OPTION_63", SqlDbType.Text);
            paramSQLsysmenus[127] = new SqlParameter("@OPTION_64", SqlDbType.Text);
            paramSQLsysmenus[128] = new SqlParameter("@OPTION_65", SqlDbType.Text);
            paramSQLsysmenus[129] = new SqlParameter("@OPTION_66", SqlDbType.Text);
            paramSQLsysmenus[130] = new SqlParameter("@OPTION_67", SqlDbType.Text);
            paramSQLsysmenus[131] = new SqlParameter("@OPTION_68", SqlDbType.Text);
            paramSQLsysmenus[132] = new SqlParameter("@OPTION_69", SqlDbType.Text);
            paramSQLsysmenus[133] = new SqlParameter("@OPTION_70", SqlDbType.Text);
            paramSQLsysmenus[134] = new SqlParameter("@OPTION_71", SqlDbType.Text);
            paramSQLsysmenus[135] = new SqlParameter("@OPTION_72", SqlDbType.Text);
            paramSQLsysmenus[136] = new SqlParameter("@OPTION_73", SqlDbType.Text);
            paramSQLsysmenus[137] = new SqlParameter("@OPTION_74", SqlDbType.Text);
            paramSQLsysmenus[138] = new SqlParameter("@OPTION_75", SqlDbType.Text);
            paramSQLsysmenus[139] = new SqlParameter("@OPTION_76", SqlDbType.Text);
            paramSQLsysmenus[140] = new SqlParameter("@OPTION_77", SqlDbType.Text);
            paramSQLsysmenus[141] = new SqlParameter("@OPTION_78", SqlDbType.Text);
            paramSQLsysmenus[142] = new SqlParameter("@OPTION_79", SqlDbType.Text);
            paramSQLsysmenus[143] = new SqlParameter("@OPTION_80", SqlDbType.Text);
            paramSQLsysmenus[144] = new SqlParameter("@OPTION_81", SqlDbType.Text);
            paramSQLsysmenus[145] = new SqlParameter("@OPTION_82", SqlDbType.Text);
            paramSQLsysmenus[146] = new SqlParameter("@OPTION_83", SqlDbType.Text);
            paramSQLsysmenus[147] = new SqlParameter("@OPTION_84", SqlDbType.Text);
            paramSQLsysmenus[148] = new SqlParameter("@OPTION_85", SqlDbType.Text);
            paramSQLsysmenus[149] = new SqlParameter("@OPTION_86", SqlDbType.Text);
            paramSQLsysmenus[150] = new SqlParameter("@OPTION_87", SqlDbType.Text);
            paramSQLsysmenus[151] = new SqlParameter("@OPTION_88", SqlDbType.Text);
            paramSQLsysmenus[152] = new SqlParameter("@OPTION_89", SqlDbType.Text);
            paramSQLsysmenus[153] = new SqlParameter("@OPTION_90", SqlDbType.Text);
            paramSQLsysmenus[154] = new SqlParameter("@OPTION_91", SqlDbType.Text);
            paramSQLsysmenus[155] = new SqlParameter("@OPTION_92", SqlDbType.Text);
            paramSQLsysmenus[156] = new SqlParameter("@OPTION_93", SqlDbType.Text);
            paramSQLsysmenus[157] = new SqlParameter("@OPTION_94", SqlDbType.Text);
            paramSQLsysmenus[158] = new SqlParameter("@OPTION_95", SqlDbType.Text);
            paramSQLsysmenus[159] = new SqlParameter("@OPTION_96", SqlDbType.Text);
            paramSQLsysmenus[160] = new SqlParameter("@OPTION_97", SqlDbType.Text);
            paramSQLsysmenus[161] = new SqlParameter("@OPTION_98", SqlDbType.Text);
            paramSQLsysmenus[162] = new SqlParameter("@OPTION_99", SqlDbType.Text);
            paramSQLsysmenus[163] = new SqlParameter("@OPTION_100", SqlDbType.Text);
            paramSQLsysmenus[164] = new SqlParameter("@OPTION_101", SqlDbType.Text);
            paramSQLsysmenus[165] = new SqlParameter("@OPTION_102", SqlDbType.Text);
            paramSQLsysmenus[166] = new SqlParameter("@OPTION_103", SqlDbType.Text);
            paramSQLsysmenus[167] = new SqlParameter("@OPTION_104", SqlDbType.Text);
            paramSQLsysmenus[168] = new SqlParameter("@OPTION_105", SqlDbType.Text);
            paramSQLsysmenus[169] = new SqlParameter("@OPTION_106", SqlDbType.Text);
            paramSQLsysmenus[170] = new SqlParameter("@OPTION_107", SqlDbType.Text);
            paramSQLsysmenus[171] = new SqlParameter("@OPTION_108", SqlDbType.Text);
            paramSQLsysmenus[172] = new SqlParameter("@OPTION_109", SqlDbType.Text);
            paramSQLsysmenus[173] = new SqlParameter("@OPTION_110", SqlDbType.Text);
            paramSQLsysmenus[174] = new SqlParameter("@OPTION_111", SqlDbType.Text);
            paramSQLsysmenus[175] = new SqlParameter("@OPTION_112", SqlDbType.Text);
            paramSQLsysmenus[176] = new SqlParameter("@OPTION_113", SqlDbType.Text);
            paramSQLsysmenus[177] = new SqlParameter("@OPTION_114", SqlDbType.Text);
            paramSQLsysmenus[178] = new SqlParameter("@OPTION_115", SqlDbType.Text);
            paramSQLsysmenus[179] = new SqlParameter("@OPTION_116", SqlDbType.Text);
            paramSQLsysmenus[180] = new SqlParameter("@OPTION_117", SqlDbType.Text);
            paramSQLsysmenus[181] = new SqlParameter("@OPTION_118", SqlDbType.Text);
            paramSQLsysmenus[182] = new SqlParameter("@OPTION_119", SqlDbType.Text);
            paramSQLsysmenus[183] = new SqlParameter("@OPTION_120", SqlDbType.Text);
            paramSQLsysmenus[184] = new SqlParameter("@OPTION_121", SqlDbType.Text);
            paramSQLsysmenus[185] = new SqlParameter("@OPTION_122", SqlDbType.Text);
            paramSQLsysmenus[186] = new SqlParameter("@OPTION_123", SqlDbType.Text);
            paramSQLsysmenus[187] = new SqlParameter("@OPTION_124", SqlDbType.Text);
            paramSQLsysmenus[188] = new SqlParameter("@OPTION_125", SqlDbType.Text);
            paramSQLsysmenus[189] = new SqlParameter("@OPTION_126", SqlDbType.Text);
            paramSQLsysmenus[190] = new SqlParameter("@OPTION_127", SqlDbType.Text);
            paramSQLsysmenus[191] = new SqlParameter("@OPTION_128", SqlDbType.Text);
            paramSQLsysmenus[192] = new SqlParameter("@OPTION_129", SqlDbType.Text);
            paramSQLsysmenus[193] = new SqlParameter("@OPTION_130", SqlDbType.Text);
            paramSQLsysmenus[194] = new SqlParameter("@OPTION_131", SqlDbType.Text);
            paramSQLsysmenus[195] = new SqlParameter("@OPTION_132", SqlDbType.Text);
            paramSQLsysmenus[196] = new SqlParameter("@OPTION_133", SqlDbType.Text);
            paramSQLsysmenus[197] = new SqlParameter("@OPTION_134", SqlDbType.Text);
            paramSQLsysmenus[198] = new SqlParameter("@OPTION_135", SqlDbType.Text);
            paramSQLsysmenus[199] = new SqlParameter("@OPTION_136", SqlDbType.Text);
            paramSQLsysmenus[200] = new SqlParameter("@OPTION_137", SqlDbType.Text);
            paramSQLsysmenus[201] = new SqlParameter("@OPTION_138", SqlDbType.Text);
            paramSQLsysmenus[202] = new SqlParameter("@OPTION_139", SqlDbType.Text);
            paramSQLsysmenus[203] = new SqlParameter("@OPTION_140", SqlDbType.Text);
            paramSQLsysmenus[204] = new SqlParameter("@OPTION_141", SqlDbType.Text);
            paramSQLsysmenus[205] = new SqlParameter("@OPTION_142", SqlDbType.Text);
            paramSQLsysmenus[206] = new SqlParameter("@OPTION_143", SqlDbType.Text);
            paramSQLsysmenus[207] = new SqlParameter("@OPTION_144", SqlDbType.Text);
            paramSQLsysmenus[208] = new SqlParameter("@OPTION_145", SqlDbType.Text);
            paramSQLsysmenus[209] = new SqlParameter("@OPTION_146", SqlDbType.Text);
            paramSQLsysmenus[210] = new SqlParameter("@OPTION_147", SqlDbType.Text);
            paramSQLsysmenus[211] = new SqlParameter("@OPTION_148", SqlDbType.Text);
            paramSQLsysmenus[212] = new SqlParameter("@OPTION_149", SqlDbType.Text);
            paramSQLsysmenus[213] = new SqlParameter("@OPTION_150", SqlDbType.Text);
            paramSQLsysmenus[214] = new SqlParameter("@OPTION_151", SqlDbType.Text);
            paramSQLsysmenus[215] = new SqlParameter("@OPTION_152", SqlDbType.Text);
            paramSQLsysmenus[216] = new SqlParameter("@OPTION_153", SqlDbType.Text);
            paramSQLsysmenus[217] = new SqlParameter("@OPTION_154", SqlDbType.Text);
            paramSQLsysmenus[218] = new SqlParameter("@OPTION_155", SqlDbType.Text);
            paramSQLsysmenus[219] = new SqlParameter("@OPTION_156", SqlDbType.Text);
            paramSQLsysmenus[220] = new SqlParameter("@OPTION_157", SqlDbType.Text);
            paramSQLsysmenus[221] = new SqlParameter("@OPTION_158", SqlDbType.Text);
            paramSQLsysmenus[222] = new SqlParameter("@OPTION_159", SqlDbType.Text);
            paramSQLsysmenus[223] = new SqlParameter("@OPTION_160", SqlDbType.Text);
            paramSQLsysmenus[224] = new SqlParameter("@OPTION_161", SqlDbType.Text);
            paramSQLsysmenus[225] = new SqlParameter("@OPTION_162", SqlDbType.Text);
            paramSQLsysmenus[226] = new SqlParameter("@OPTION_163", SqlDbType.Text);
            paramSQLsysmenus[227] = new SqlParameter("@OPTION_164", SqlDbType.Text);
            paramSQLsysmenus[228] = new SqlParameter("@OPTION_165", SqlDbType.Text);
            paramSQLsysmenus[229] = new SqlParameter("@OPTION_166", SqlDbType.Text);
            paramSQLsysmenus[230] = new SqlParameter("@OPTION_167", SqlDbType.Text);
            paramSQLsysmenus[231] = new SqlParameter("@OPTION_168", SqlDbType.Text);
            paramSQLsysmenus[232] = new SqlParameter("@OPTION_169", SqlDbType.Text);
            paramSQLsysmenus[233] = new SqlParameter("@OPTION_170", SqlDbType.Text);
            paramSQLsysmenus[234] = new SqlParameter("@OPTION_171", SqlDbType.Text);
            paramSQLsysmenus[235] = new SqlParameter("@OPTION_172", SqlDbType.Text);
            paramSQLsysmenus[236] = new SqlParameter("@OPTION_173", SqlDbType.Text);
            paramSQLsysmenus[237] = new SqlParameter("@OPTION_174", SqlDbType.Text);
            paramSQLsysmenus[238] = new SqlParameter("@OPTION_175", SqlDbType.Text);
            paramSQLsysmenus[239] = new SqlParameter("@OPTION_176", SqlDbType.Text);
            paramSQLsysmenus[240] = new SqlParameter("@OPTION_177", SqlDbType.Text);
            paramSQLsysmenus[241] = new SqlParameter("@OPTION_178", SqlDbType.Text);
            paramSQLsysmenus[242] = new SqlParameter("@OPTION_179", SqlDbType.Text);
            paramSQLsysmenus[243] = new SqlParameter("@OPTION_180", SqlDbType.Text);
            paramSQLsysmenus[244] = new SqlParameter("@OPTION_181", SqlDbType.Text);
            paramSQLsysmenus[245] = new SqlParameter("@OPTION_182", SqlDbType.Text);
            paramSQLsysmenus[246] = new SqlParameter("@OPTION_183", SqlDbType.Text);
            paramSQLsysmenus[247] = new SqlParameter("@OPTION_184", SqlDbType.Text);
            paramSQLsysmenus[248] = new SqlParameter("@OPTION_185", SqlDbType.Text);
            paramSQLsysmenus[249] = new SqlParameter("@OPTION_186", SqlDbType.Text);
            paramSQLsysmenus[250] = new SqlParameter("@OPTION_187", SqlDbType.Text);
            paramSQLsysmenus[251] = new SqlParameter("@OPTION_188", SqlDbType.Text);
            paramSQLsysmenus[252] = new SqlParameter("@OPTION_189", SqlDbType.Text);
            paramSQLsysmenus[253] = new SqlParameter("@OPTION_190", SqlDbType.Text);
            // Slot 254 is the highest index the 255-element array allows. The full set adds up as
            // 3 numeric, 60 menu, 1 null-menu and 191 option slots.
            paramSQLsysmenus[254] = new SqlParameter("@OPTION_191", SqlDbType.Text);
            // Clear gives every slot an initial value, so getters on a new object return 0 or ""
            // rather than reading an unset Value.
            Clear();
        }
        #endregion //constructors

        #region parameter array
        /// <summary>
        /// The length 255 must match the highest slot filled in the constructor plus one. Contains
        /// and Ordinal also use paramSQLsysmenus.Length as the column count.
        /// </summary>
        internal SqlParameter[] paramSQLsysmenus = new SqlParameter[255];
        #endregion //parameter array

        #region methods

            #region public Clear
        /// <summary>
        /// Resets only the in-memory buffer and the found/status flags. No SqlInterface call is
        /// made, so the database row is unchanged.
        /// </summary>
        public override void Clear()
        {
            // Slots 0 to 2 receive a boxed int 0. The RECNUM, ESCAPE_MENU and NUM_OF_MENS getters
            // convert it to 0 or 0m.
            paramSQLsysmenus[0].Value = 0;
            paramSQLsysmenus[1].Value = 0;
            paramSQLsysmenus[2].Value = 0;
            // Slots 3 to 254 receive an empty string. The string getters then return "", because
            // TrimEnd on "" is still "".
            paramSQLsysmenus[3].Value = string.Empty;
            paramSQLsysmenus[4].Value = string.Empty;
            paramSQLsysmenus[5].Value = string.Empty;
            paramSQLsysmenus[6].Value = string.Empty;
            paramSQLsysmenus[7].Value = string.Empty;
            paramSQLsysmenus[8].Value = string.Empty;
            paramSQLsysmenus[9].Value = string.Empty;
            paramSQLsysmenus[10].Value = string.Empty;
            paramSQLsysmenus[11].Value = string.Empty;
            paramSQLsysmenus[12].Value = string.Empty;
            paramSQLsysmenus[13].Value = string.Empty;
            paramSQLsysmenus[14].Value = string.Empty;
            paramSQLsysmenus[15].Value = string.Empty;
            paramSQLsysmenus[16].Value = string.Empty;
            paramSQLsysmenus[17].Value = string.Empty;
            paramSQLsysmenus[18].Value = string.Empty;
            paramSQLsysmenus[19].Value = string.Empty;
            paramSQLsysmenus[20].Value = string.Empty;
            paramSQLsysmenus[21].Value = string.Empty;
            paramSQLsysmenus[22].Value = string.Empty;
            paramSQLsysmenus[23].Value = string.Empty;
            paramSQLsysmenus[24].Value = string.Empty;
            paramSQLsysmenus[25].Value = string.Empty;
            paramSQLsysmenus[26].Value = string.Empty;
            paramSQLsysmenus[27].Value = string.Empty;
            paramSQLsysmenus[28].Value = string.Empty;
            paramSQLsysmenus[29].Value = string.Empty;
            paramSQLsysmenus[30].Value = string.Empty;
            paramSQLsysmenus[31].Value = string.Empty;
            paramSQLsysmenus[32].Value = string.Empty;
            // Slot 33 is START_MEN_16 (2×16+1). Like every menu slot, it is reset the same way as
            // the option slots.
            paramSQLsysmenus[33].Value = string.Empty;
            paramSQLsysmenus[34].Value = string.Empty;
            paramSQLsysmenus[35].Value = string.Empty;
            paramSQLsysmenus[36].Value = string.Empty;
            paramSQLsysmenus[37].Value = string.Empty;
            paramSQLsysmenus[38].Value = string.Empty;
            paramSQLsysmenus[39].Value = string.Empty;
            paramSQLsysmenus[40].Value = string.Empty;
            paramSQLsysmenus[41].Value = string.Empty;
            paramSQLsysmenus[42].Value = string.Empty;
            paramSQLsysmenus[43].Value = string.Empty;
            paramSQLsysmenus[44].Value = string.Empty;
            paramSQLsysmenus[45].Value = string.Empty;
            paramSQLsysmenus[46].Value = string.Empty;
            paramSQLsysmenus[47].Value = string.Empty;
            paramSQLsysmenus[48].Value = string.Empty;
            paramSQLsysmenus[49].Value = string.Empty;
            paramSQLsysmenus[50].Value = string.Empty;
            paramSQLsysmenus[51].Value = string.Empty;
            paramSQLsysmenus[52].Value = string.Empty;
            paramSQLsysmenus[53].Value = string.Empty;
            paramSQLsysmenus[54].Value = string.Empty;
            paramSQLsysmenus[55].Value = string.Empty;
            paramSQLsysmenus[56].Value = string.Empty;
            paramSQLsysmenus[57].Value = string.Empty;
            paramSQLsysmenus[58].Value = string.Empty;
            paramSQLsysmenus[59].Value = string.Empty;
            paramSQLsysmenus[60].Value = string.Empty;
            paramSQLsysmenus[61].Value = string.Empty;
            paramSQLsysmenus[62].Value = string.Empty;
            // Slot 63, START_NULL_MEN, is cleared like the menu pairs before it.
            paramSQLsysmenus[63].Value = string.Empty;
            paramSQLsysmenus[64].Value = string.Empty;
            paramSQLsysmenus[65].Value = string.Empty;
            paramSQLsysmenus[66].Value = string.Empty;
            paramSQLsysmenus[67].Value = string.Empty;
            paramSQLsysmenus[68].Value = string.Empty;
            paramSQLsysmenus[69].Value = string.Empty;
            paramSQLsysmenus[70].Value = string.Empty;
            paramSQLsysmenus[71].Value = string.Empty;
            paramSQLsysmenus[72].Value = string.Empty;
            paramSQLsysmenus[73].Value = string.Empty;
            paramSQLsysmenus[74].Value = string.Empty;
            paramSQLsysmenus[75].Value = string.Empty;
            paramSQLsysmenus[76].Value = string.Empty;
            paramSQLsysmenus[77].Value = string.Empty;
            paramSQLsysmenus[78].Value = string.Empty;
            paramSQLsysmenus[79].Value = string.Empty;
            paramSQLsysmenus[80].Value = string.Empty;
            paramSQLsysmenus[81].Value = string.Empty;
            paramSQLsysmenus[82].Value = string.Empty;
            paramSQLsysmenus[83].Value = string.Empty;
            paramSQLsysmenus[84].Value = string.Empty;
            paramSQLsysmenus[85].Value = string.Empty;
            paramSQLsysmenus[86].Value = string.Empty;
            paramSQLsysmenus[87].Value = string.Empty;
            paramSQLsysmenus[88].Value = string.Empty;
            paramSQLsysmenus[89].Value = string.Empty;
            paramSQLsysmenus[90].Value = string.Empty;
            paramSQLsysmenus[91].Value = string.Empty;
            paramSQLsysmenus[92].Value = string.Empty;
            paramSQLsysmenus[93].Value = string.Empty;
            paramSQLsysmenus[94].Value = string.Empty;
            paramSQLsysmenus[95].Value = string.Empty;
            paramSQLsysmenus[96].Value = string.Empty;
            paramSQLsysmenus[97].Value = string.Empty;
            paramSQLsysmenus[98].Value = string.Empty;
            paramSQLsysmenus[99].Value = string.Empty;
            paramSQLsysmenus[100].Value = string.Empty;
            // Slot 101 is the first Text-typed option. Clearing it still stores an empty string,
            // the same as for the VarChar slots.
            paramSQLsysmenus[101].Value = string.Empty;
            paramSQLsysmenus[102].Value = string.Empty;
            paramSQLsysmenus[103].Value = string.Empty;
            paramSQLsysmenus[104].Value = string.Empty;
            paramSQLsysmenus[105].Value = string.Empty;
            paramSQLsysmenus[106].Value = string.Empty;
            paramSQLsysmenus[107].Value = string.Empty;
            paramSQLsysmenus[108].Value = string.Empty;
            paramSQLsysmenus[109].Value = string.Empty;
            paramSQLsysmenus[110].Value = string.Empty;
            paramSQLsysmenus[111].Value = string.Empty;
            paramSQLsysmenus[112].Value = string.Empty;
            paramSQLsysmenus[113].Value = string.Empty;
            paramSQLsysmenus[114].Value = string.Empty;
            paramSQLsysmenus[115].Value = string.Empty;
            paramSQLsysmenus[116].Value = string.Empty;
            paramSQLsysmenus[117].Value = string.Empty;
            paramSQLsysmenus[118].Value = string.Empty;
            paramSQLsysmenus[119].Value = string.Empty;
            paramSQLsysmenus[120].Value = string.Empty;
            paramSQLsysmenus[121].Value = string.Empty;
            paramSQLsysmenus[122].Value = string.Empty;
            paramSQLsysmenus[123].Value = string.Empty;
            paramSQLsysmenus[124].Value = string.Empty;
            paramSQLsysmenus[125].Value = string.Empty;
            paramSQLsysmenus[126].Value = string.Empty;
            paramSQLsysmenus[127].Value = string.Empty;
            paramSQLsysmenus[128].Value = string.Empty;
            paramSQLsysmenus[129].Value = string.Empty;
            paramSQLsysmenus[130].Value = string.Empty;
            paramSQLsysmenus[131].Value = string.Empty;
            paramSQLsysmenus[132].Value = string.Empty;
            paramSQLsysmenus[133].Value = string.Empty;
            paramSQLsysmenus[134].Value = string.Empty;
            paramSQLsysmenus[135].Value = string.Empty;
            paramSQLsysmenus[136].Value = string.Empty;
            paramSQLsysmenus[137].Value = string.Empty;
            paramSQLsysmenus[138].Value = string.Empty;
            paramSQLsysmenus[139].Value = string.Empty;
            paramSQLsysmenus[140].Value = string.Empty;
            paramSQLsysmenus[141].Value = string.Empty;
            paramSQLsysmenus[142].Value = string.Empty;
            paramSQLsysmenus[143].Value = string.Empty;
            paramSQLsysmenus[144].Value = string.Empty;
            paramSQLsysmenus[145].Value = string.Empty;
            paramSQLsysmenus[146].Value = string.Empty;
            paramSQLsysmenus[147].Value = string.Empty;
            paramSQLsysmenus[148].Value = string.Empty;
            paramSQLsysmenus[149].Value = string.Empty;
            paramSQLsysmenus[150].Value = string.Empty;
            paramSQLsysmenus[151].Value = string.Empty;
            paramSQLsysmenus[152].Value = string.Empty;
            paramSQLsysmenus[153].Value = string.Empty;
            paramSQLsysmenus[154].Value = string.Empty;
            paramSQLsysmenus[155].Value = string.Empty;
            paramSQLsysmenus[156].Value = string.Empty;
            paramSQLsysmenus[157].Value = string.Empty;
            paramSQLsysmenus[158].Value = string.Empty;
            paramSQLsysmenus[159].Value = string.Empty;
            paramSQLsysmenus[160].Value = string.Empty;
            paramSQLsysmenus[161].Value = string.Empty;
            paramSQLsysmenus[162].Value = string.Empty;
            paramSQLsysmenus[163].Value = string.Empty;
            paramSQLsysmenus[164].Value = string.Empty;
            paramSQLsysmenus[165].Value = string.Empty;
            paramSQLsysmenus[166].Value = string.Empty;
            paramSQLsysmenus[167].Value = string.Empty;
            paramSQLsysmenus[168].Value = string.Empty;
            paramSQLsysmenus[169].Value = string.Empty;
            paramSQLsysmenus[170].Value = string.Empty;
            paramSQLsysmenus[171].Value = string.Empty;
            paramSQLsysmenus[172].Value = string.Empty;
            paramSQLsysmenus[173].Value = string.Empty;
            paramSQLsysmenus[174].Value = string.Empty;
            paramSQLsysmenus[175].Value = string.Empty;
            paramSQLsysmenus[176].Value = string.Empty;
            paramSQLsysmenus[177].Value = string.Empty;
            paramSQLsysmenus[178].Value = string.Empty;
            paramSQLsysmenus[179].Value = string.Empty;
            paramSQLsysmenus[180].Value = string.Empty;
            paramSQLsysmenus[181].Value = string.Empty;
            paramSQLsysmenus[182].Value = string.Empty;
            paramSQLsysmenus[183].Value = string.Empty;
            paramSQLsysmenus[184].Value = string.Empty;
            paramSQLsysmenus[185].Value = string.Empty;
            paramSQLsysmenus[186].Value = string.Empty;
            paramSQLsysmenus[187].Value = string.Empty;
            paramSQLsysmenus[188].Value = string.Empty;
            paramSQLsysmenus[189].Value = string.Empty;
            paramSQLsysmenus[190].Value = string.Empty;
            paramSQLsysmenus[191].Value = string.Empty;
            paramSQLsysmenus[192].Value = string.Empty;
            paramSQLsysmenus[193].Value = string.Empty;
            paramSQLsysmenus[194].Value = string.Empty;
            paramSQLsysmenus[195].Value = string.Empty;
            paramSQLsysmenus[196].Value = string.Empty;
            paramSQLsysmenus[197].Value = string.Empty;
            paramSQLsysmenus[198].Value = string.Empty;
            paramSQLsysmenus[199].Value = string.Empty;
            paramSQLsysmenus[200].Value = string.Empty;
            paramSQLsysmenus[201].Value = string.Empty;
            paramSQLsysmenus[202].Value = string.Empty;
            paramSQLsysmenus[203].Value = string.Empty;
            paramSQLsysmenus[204].Value = string.Empty;
            paramSQLsysmenus[205].Value = string.Empty;
            paramSQLsysmenus[206].Value = string.Empty;
            paramSQLsysmenus[207].Value = string.Empty;
            paramSQLsysmenus[208].Value = string.Empty;
            paramSQLsysmenus[209].Value = string.Empty;
            paramSQLsysmenus[210].Value = string.Empty;
            paramSQLsysmenus[211].Value = string.Empty;
            paramSQLsysmenus[212].Value = string.Empty;
            paramSQLsysmenus[213].Value = string.Empty;
            paramSQLsysmenus[214].Value = string.Empty;
            paramSQLsysmenus[215].Value = string.Empty;
            paramSQLsysmenus[216].Value = string.Empty;
            paramSQLsysmenus[217].Value = string.Empty;
            paramSQLsysmenus[218].Value = string.Empty;
            paramSQLsysmenus[219].Value = string.Empty;
            paramSQLsysmenus[220].Value = string.Empty;
            paramSQLsysmenus[221].Value = string.Empty;
            paramSQLsysmenus[222].Value = string.Empty;
            paramSQLsysmenus[223].Value = string.Empty;
            paramSQLsysmenus[224].Value = string.Empty;
            paramSQLsysmenus[225].Value = string.Empty;
            paramSQLsysmenus[226].Value = string.Empty;
            paramSQLsysmenus[227].Value = string.Empty;
            paramSQLsysmenus[228].Value = string.Empty;
            paramSQLsysmenus[229].Value = string.Empty;
            paramSQLsysmenus[230].Value = string.Empty;
            paramSQLsysmenus[231].Value = string.Empty;
            paramSQLsysmenus[232].Value = string.Empty;
            paramSQLsysmenus[233].Value = string.Empty;
            paramSQLsysmenus[234].Value = string.Empty;
            paramSQLsysmenus[235].Value = string.Empty;
            paramSQLsysmenus[236].Value = string.Empty;
            paramSQLsysmenus[237].Value = string.Empty;
            paramSQLsysmenus[238].Value = string.Empty;
            paramSQLsysmenus[239].Value = string.Empty;
            paramSQLsysmenus[240].Value = string.Empty;
            paramSQLsysmenus[241].Value = string.Empty;
            paramSQLsysmenus[242].Value = string.Empty;
            paramSQLsysmenus[243].Value = string.Empty;
            paramSQLsysmenus[244].Value = string.Empty;
            paramSQLsysmenus[245].Value = string.Empty;
            paramSQLsysmenus[246].Value = string.Empty;
            paramSQLsysmenus[247].Value = string.Empty;
            paramSQLsysmenus[248].Value = string.Empty;
            paramSQLsysmenus[249].Value = string.Empty;
            paramSQLsysmenus[250].Value = string.Empty;
            paramSQLsysmenus[251].Value = string.Empty;
            paramSQLsysmenus[252].Value = string.Empty;
            paramSQLsysmenus[253].Value = string.Empty;
            // The last slot, OPTION_191, is reset here. Any slot added to the array would also
            // need a line in this method.
            paramSQLsysmenus[254].Value = string.Empty;
            // With both flags false, a Reread straight after Clear does not query the database.
            _status = false;
            _found = false;
        }
            #endregion //public Clear

            #region public Close
        /// <summary>
        /// Only the flags and _openStatus are reset. _tableNumber and the buffer values stay as
        /// they were, and no SqlInterface call is made.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
            #endregion //public Close

            #region public Delete
        /// <summary>
        /// The whole buffer is passed to SqlDeleteRecord rather than a separate key. Afterwards
        /// both flags are false whatever the call did, but the buffer keeps its values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysmenus, _tableNumber);
            _status = false;
            _found = false;
        }
            #endregion //public Delete

            #region public FileDef
        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not expose with local variables
        /// and calls the seven-argument version. Only the values behind the caller's own ref
        /// arguments survive; the rest are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // The locals are set to zero or empty before the call. The full overload overwrites
            // Flags, FileVersion and CompressionTable no matter what they held.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
            #endregion //public FileDef

            #region public FileDef
        /// <summary>
        /// Returns the current and maximum row counts. Column count, row length and the fixed flag
        /// and version values are dropped.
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

            #endregion //public FileDef

            #region public FileDef
        /// <summary>
        /// Adds the column count to the two row counts.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

            #endregion //public FileDef

            #region public FileDef
        /// <summary>
        /// Adds the row length.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

            #endregion //public FileDef

            #region public FileDef
        /// <summary>
        /// Flags always comes back as 0 from the full overload.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

            #endregion //public FileDef

            #region public FileDef
        /// <summary>
        /// FileVersion always comes back as 1 from the full overload.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
            #endregion //public FileDef

            #region public FileDef
        /// <summary>
        /// Flags, FileVersion and CompressionTable are set to fixed values that do not depend on
        /// the table. SqlGetTableStats supplies the four size figures using _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Before Open, _tableNumber is 0, and this call receives 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            return;
        }
            #endregion //public FileDef

            #region public FileStat
        /// <summary>
        /// The file mode is read into a local and discarded, so only the name and open status reach
        /// the caller.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
            #endregion //public FileStat

            #region public FileStat
        /// <summary>
        /// All three outputs come from fields. Filename is always "sysmenus", and FileMode stays at
        /// 0 because nothing in this class assigns _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
            #endregion //public FileStat

            #region public Find
        /// <summary>
        /// Fills the buffer from the database through SqlGetRecord and reports success through
        /// FOUND. The meanings of relativeOperator and index are not interpreted here; both go to
        /// SqlInterface unchanged.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The parameter array is passed by ref, so values the call places in it become visible
            // through the properties and the indexer.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysmenus, _tableNumber, relativeOperator, index);
            _status = _found;
            // _openStatus becomes 3 only on success. A failed Find leaves it at its previous
            // value, for example 1 after Open.
            if (_found)
            {
                _openStatus = 3;
            }
            // The caller's FOUND always equals _found when this method returns.
            FOUND = _found;
        }
            #endregion //public Find

            #region public Open
        /// <summary>
        /// Gets the table number from SqlInterface, which every later operation uses. The buffer is
        /// not cleared here, so values set before Open remain.
        /// </summary>
        public override void Open()
        {
            // The table name is passed as a literal string, not through _fileName.
            _tableNumber = SqlInterface.SqlOpenTable("sysmenus");
            _fileIsOpen = true;
            // _status becomes false but _found keeps its previous value. Reread right after Open
            // therefore does not query, and it copies the old _found into _status.
            _status = false;
            _openStatus = 1;
        }
            #endregion //public Open

            #region public Relate
        /// <summary>
        /// Does nothing and returns at once, leaving the flags and the buffer untouched.
        /// </summary>
        public override void Relate()
        {
            return;
        }
            #endregion //public Relate

            #region public Reread
        /// <summary>
        /// The query runs only when _status is true, for example after a successful Find or Save.
        /// When _status is false, _found is not changed and is simply copied into _status; after a
        /// failed Find both stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsysmenus, _tableNumber);
            _status = _found;
        }
            #endregion //public Reread

            #region public Save
        /// <summary>
        /// Sends the current buffer with SqlPutRecord. The boolean result becomes both _found and
        /// _status, so a successful Save allows a later Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysmenus, _tableNumber);
            _status = _found;
        }
            #endregion //public Save

            #region public Unlock
        /// <summary>
        /// No table number is passed, so any scoping of the unlock is decided inside SqlInterface.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
            #endregion //public Unlock

            #region public ZeroFile
        /// <summary>
        /// Calls SqlTruncateTable, then resets the state the way Open does and clears the buffer.
        /// Afterwards _openStatus is 1, both flags are false, and every slot holds 0 or "".
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clear also sets _status and _found to false, which repeats the two assignments just
            // above.
            Clear();
        }
            #endregion //public ZeroFile

        #region Utilities
        /// <summary>
        /// Hands the DataTable and the whole parameter array to Utilities. The row contents come
        /// from the current slot Values.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysmenus);
        }
        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, with a column
        /// count of 255. Before Open, the lookup uses table number 0.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmenus.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// The DataTable is named "sysmenus", and its shape comes from the 255 parameters.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysmenus);
        }
        /// <summary>
        /// Returns the result of the most recent Find, Reread or Save, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// The length is taken from the parameter array, so it reflects the sizes set in the
        /// constructor, such as 4, 30 or 80.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysmenus);
        }
        /// <summary>
        /// Same lookup inputs as Contains: the NexusFieldNames reference, _tableNumber and a count
        /// of 255.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmenus.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Reads from the parameter array, where the two Decimal parameters were created without
        /// precision or scale.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysmenus);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysmenus);
        }
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion //Utilities
        #endregion //methods

        #region properties

            #region public RECNUM
        /// <summary>
        /// Record number in slot 0. The indexer's case 0 reads the same slot, so the two views
        /// always agree.
        /// </summary>
        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 turns the stored object into an int. After Clear it is a boxed
                // 0, and a string such as "42" set through the indexer reads back as 42.
                return Convert.ToInt32(paramSQLsysmenus[0].Value);
            }
            set
            {
                // The boxed int goes straight into the buffer; nothing reaches the database until
                // an SqlInterface call uses the array.
                paramSQLsysmenus[0].Value = value;
            }
        }

            #endregion //public RECNUM

            #region public ESCAPE_MENU
        /// <summary>
        /// Decimal value in slot 1, declared without precision or scale on its parameter.
        /// </summary>
        public decimal ESCAPE_MENU
        {
            get
            {
                // Clear stores an int 0 here, so Convert.ToDecimal returns 0m until a decimal is
                // assigned or a row is read.
                return Convert.ToDecimal(paramSQLsysmenus[1].Value);
            }
            set
            {
                // The decimal is kept exactly as given; this class does no rounding.
                paramSQLsysmenus[1].Value = value;
            }
        }

            #endregion //public ESCAPE_MENU

            #region public NUM_OF_MENS
        /// <summary>
        /// Second decimal value, in slot 2. Like ESCAPE_MENU, it reads as 0m after Clear.
        /// </summary>
        public decimal NUM_OF_MENS
        {
            get
            {
                // Uses the same conversion as ESCAPE_MENU, applied to slot 2.
                return Convert.ToDecimal(paramSQLsysmenus[2].Value);
            }
            set
            {
                paramSQLsysmenus[2].Value = value;
            }
        }

            #endregion //public NUM_OF_MENS

            #region public START_MEN_1
        /// <summary>
        /// Start code of menu 1, in slot 3 (2×1+1), declared VarChar(4).
        /// </summary>
        public string START_MEN_1
        {
            get
            {
                // ToString is followed by TrimEnd. A stored "AB  " reads as "AB", leading spaces
                // are kept, and DBNull.Value reads as the empty string.
                return paramSQLsysmenus[3].Value.ToString().TrimEnd();
            }
            set
            {
                // The setter does no trimming or length check, so "AB " is stored with its
                // trailing space.
                paramSQLsysmenus[3].Value = value;
            }
        }

            #endregion //public START_MEN_1

            #region public HEADING_MEN_1
        /// <summary>
        /// Heading of menu 1, in slot 4 (2×1+2), declared VarChar(30). Each heading sits one slot
        /// after its start code.
        /// </summary>
        public string HEADING_MEN_1
        {
            get
            {
                return paramSQLsysmenus[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[4].Value = value;
            }
        }

            #endregion //public HEADING_MEN_1

            #region public START_MEN_2
        /// <summary>
        /// Start code of menu 2, in slot 5 (2×2+1), VarChar(4).
        /// </summary>
        public string START_MEN_2
        {
            get
            {
                return paramSQLsysmenus[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[5].Value = value;
            }
        }

            #endregion //public START_MEN_2

            #region public HEADING_MEN_2
        /// <summary>
        /// Heading of menu 2, in slot 6 (2×2+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_2
        {
            get
            {
                return paramSQLsysmenus[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[6].Value = value;
            }
        }

            #endregion //public HEADING_MEN_2

            #region public START_MEN_3
        /// <summary>
        /// Start code of menu 3, in slot 7 (2×3+1), VarChar(4).
        /// </summary>
        public string START_MEN_3
        {
            get
            {
                return paramSQLsysmenus[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[7].Value = value;
            }
        }

            #endregion //public START_MEN_3

            #region public HEADING_MEN_3
        /// <summary>
        /// Heading of menu 3, in slot 8 (2×3+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_3
        {
            get
            {
                return paramSQLsysmenus[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[8].Value = value;
            }
        }

            #endregion //public HEADING_MEN_3

            #region public START_MEN_4
        /// <summary>
        /// Start code of menu 4, in slot 9 (2×4+1), VarChar(4).
        /// </summary>
        public string START_MEN_4
        {
            get
            {
                return paramSQLsysmenus[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[9].Value = value;
            }
        }

            #endregion //public START_MEN_4

            #region public HEADING_MEN_4
        /// <summary>
        /// Heading of menu 4, in slot 10 (2×4+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_4
        {
            get
            {
                return paramSQLsysmenus[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[10].Value = value;
            }
        }

            #endregion //public HEADING_MEN_4

            #region public START_MEN_5
        /// <summary>
        /// Start code of menu 5, in slot 11 (2×5+1), VarChar(4).
        /// </summary>
        public string START_MEN_5
        {
            get
            {
                return paramSQLsysmenus[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[11].Value = value;
            }
        }

            #endregion //public START_MEN_5

            #region public HEADING_MEN_5
        /// <summary>
        /// Heading of menu 5, in slot 12 (2×5+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_5
        {
            get
            {
                return paramSQLsysmenus[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[12].Value = value;
            }
        }

            #endregion //public HEADING_MEN_5

            #region public START_MEN_6
        /// <summary>
        /// Start code of menu 6, in slot 13 (2×6+1), VarChar(4).
        /// </summary>
        public string START_MEN_6
        {
            get
            {
                return paramSQLsysmenus[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[13].Value = value;
            }
        }

            #endregion //public START_MEN_6

            #region public HEADING_MEN_6
        /// <summary>
        /// Heading of menu 6, in slot 14 (2×6+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_6
        {
            get
            {
                return paramSQLsysmenus[14].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[14].Value = value;
            }
        }

            #endregion //public HEADING_MEN_6

            #region public START_MEN_7
        /// <summary>
        /// Start code of menu 7, in slot 15 (2×7+1), VarChar(4).
        /// </summary>
        public string START_MEN_7
        {
            get
            {
                return paramSQLsysmenus[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[15].Value = value;
            }
        }

            #endregion //public START_MEN_7

            #region public HEADING_MEN_7
        /// <summary>
        /// Heading of menu 7, in slot 16 (2×7+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_7
        {
            get
            {
                return paramSQLsysmenus[16].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[16].Value = value;
            }
        }

            #endregion //public HEADING_MEN_7

            #region public START_MEN_8
        /// <summary>
        /// Start code of menu 8, in slot 17 (2×8+1), VarChar(4).
        /// </summary>
        public string START_MEN_8
        {
            get
            {
                return paramSQLsysmenus[17].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[17].Value = value;
            }
        }

            #endregion //public START_MEN_8

            #region public HEADING_MEN_8
        /// <summary>
        /// Heading of menu 8, in slot 18 (2×8+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_8
        {
            get
            {
                return paramSQLsysmenus[18].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[18].Value = value;
            }
        }

            #endregion //public HEADING_MEN_8

            #region public START_MEN_9
        /// <summary>
        /// Start code of menu 9, in slot 19 (2×9+1), VarChar(4).
        /// </summary>
        public string START_MEN_9
        {
            get
            {
                return paramSQLsysmenus[19].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[19].Value = value;
            }
        }

            #endregion //public START_MEN_9

            #region public HEADING_MEN_9
        /// <summary>
        /// Heading of menu 9, in slot 20 (2×9+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_9
        {
            get
            {
                return paramSQLsysmenus[20].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[20].Value = value;
            }
        }

            #endregion //public HEADING_MEN_9

            #region public START_MEN_10
        /// <summary>
        /// Start code of menu 10, in slot 21 (2×10+1), VarChar(4).
        /// </summary>
        public string START_MEN_10
        {
            get
            {
                return paramSQLsysmenus[21].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[21].Value = value;
            }
        }

            #endregion //public START_MEN_10

            #region public HEADING_MEN_10
        /// <summary>
        /// Heading of menu 10, in slot 22 (2×10+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_10
        {
            get
            {
                return paramSQLsysmenus[22].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[22].Value = value;
            }
        }

            #endregion //public HEADING_MEN_10

            #region public START_MEN_11
        /// <summary>
        /// Start code of menu 11, in slot 23 (2×11+1), VarChar(4).
        /// </summary>
        public string START_MEN_11
        {
            get
            {
                return paramSQLsysmenus[23].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[23].Value = value;
            }
        }

            #endregion //public START_MEN_11

            #region public HEADING_MEN_11
        /// <summary>
        /// Heading of menu 11, in slot 24 (2×11+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_11
        {
            get
            {
                return paramSQLsysmenus[24].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[24].Value = value;
            }
        }

            #endregion //public HEADING_MEN_11

            #region public START_MEN_12
        /// <summary>
        /// Start code of menu 12, in slot 25 (2×12+1), VarChar(4).
        /// </summary>
        public string START_MEN_12
        {
            get
            {
                return paramSQLsysmenus[25].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[25].Value = value;
            }
        }

            #endregion //public START_MEN_12

            #region public HEADING_MEN_12
        /// <summary>
        /// Heading of menu 12, in slot 26 (2×12+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_12
        {
            get
            {
                return paramSQLsysmenus[26].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[26].Value = value;
            }
        }

            #endregion //public HEADING_MEN_12

            #region public START_MEN_13
        /// <summary>
        /// Start code of menu 13, in slot 27 (2×13+1), VarChar(4).
        /// </summary>
        public string START_MEN_13
        {
            get
            {
                return paramSQLsysmenus[27].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[27].Value = value;
            }
        }

            #endregion //public START_MEN_13

            #region public HEADING_MEN_13
        /// <summary>
        /// Heading of menu 13, in slot 28 (2×13+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_13
        {
            get
            {
                return paramSQLsysmenus[28].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[28].Value = value;
            }
        }

            #endregion //public HEADING_MEN_13

            #region public START_MEN_14
        /// <summary>
        /// Start code of menu 14, in slot 29 (2×14+1), VarChar(4).
        /// </summary>
        public string START_MEN_14
        {
            get
            {
                return paramSQLsysmenus[29].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[29].Value = value;
            }
        }

            #endregion //public START_MEN_14

            #region public HEADING_MEN_14
        /// <summary>
        /// Heading of menu 14, in slot 30 (2×14+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_14
        {
            get
            {
                return paramSQLsysmenus[30].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[30].Value = value;
            }
        }

            #endregion //public HEADING_MEN_14

            #region public START_MEN_15
        /// <summary>
        /// Start code of menu 15, in slot 31 (2×15+1), VarChar(4).
        /// </summary>
        public string START_MEN_15
        {
            get
            {
                return paramSQLsysmenus[31].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[31].Value = value;
            }
        }

            #endregion //public START_MEN_15

            #region public HEADING_MEN_15
        /// <summary>
        /// Heading of menu 15, in slot 32 (2×15+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_15
        {
            get
            {
                return paramSQLsysmenus[32].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[32].Value = value;
            }
        }

            #endregion //public HEADING_MEN_15

            #region public START_MEN_16
        /// <summary>
        /// Start code of menu 16, in slot 33 (2×16+1), VarChar(4).
        /// </summary>
        public string START_MEN_16
        {
            get
            {
                return paramSQLsysmenus[33].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[33].Value = value;
            }
        }

            #endregion //public START_MEN_16

            #region public HEADING_MEN_16
        /// <summary>
        /// Heading of menu 16, in slot 34 (2×16+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_16
        {
            get
            {
                return paramSQLsysmenus[34].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[34].Value = value;
            }
        }

            #endregion //public HEADING_MEN_16

            #region public START_MEN_17
        /// <summary>
        /// Start code of menu 17, in slot 35 (2×17+1), VarChar(4).
        /// </summary>
        public string START_MEN_17
        {
            get
            {
                return paramSQLsysmenus[35].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[35].Value = value;
            }
        }

            #endregion //public START_MEN_17

            #region public HEADING_MEN_17
        /// <summary>
        /// Heading of menu 17, in slot 36 (2×17+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_17
        {
            get
            {
                return paramSQLsysmenus[36].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[36].Value = value;
            }
        }

            #endregion //public HEADING_MEN_17

            #region public START_MEN_18
        /// <summary>
        /// Start code of menu 18, in slot 37 (2×18+1), VarChar(4).
        /// </summary>
        public string START_MEN_18
        {
            get
            {
                return paramSQLsysmenus[37].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[37].Value = value;
            }
        }

            #endregion //public START_MEN_18

            #region public HEADING_MEN_18
        /// <summary>
        /// Heading of menu 18, in slot 38 (2×18+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_18
        {
            get
            {
                return paramSQLsysmenus[38].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[38].Value = value;
            }
        }

            #endregion //public HEADING_MEN_18

            #region public START_MEN_19
        /// <summary>
        /// Start code of menu 19, in slot 39 (2×19+1), VarChar(4).
        /// </summary>
        public string START_MEN_19
        {
            get
            {
                return paramSQLsysmenus[39].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[39].Value = value;
            }
        }

            #endregion //public START_MEN_19

            #region public HEADING_MEN_19
        /// <summary>
        /// Heading of menu 19, in slot 40 (2×19+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_19
        {
            get
            {
                return paramSQLsysmenus[40].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[40].Value = value;
            }
        }

            #endregion //public HEADING_MEN_19

            #region public START_MEN_20
        /// <summary>
        /// Start code of menu 20, in slot 41 (2×20+1), VarChar(4).
        /// </summary>
        public string START_MEN_20
        {
            get
            {
                return paramSQLsysmenus[41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[41].Value = value;
            }
        }

            #endregion //public START_MEN_20

            #region public HEADING_MEN_20
        /// <summary>
        /// Heading of menu 20, in slot 42 (2×20+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_20
        {
            get
            {
                return paramSQLsysmenus[42].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[42].Value = value;
            }
        }

            #endregion //public HEADING_MEN_20

            #region public START_MEN_21
        /// <summary>
        /// Start code of menu 21, in slot 43 (2×21+1), VarChar(4).
        /// </summary>
        public string START_MEN_21
        {
            get
            {
                return paramSQLsysmenus[43].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[43].Value = value;
            }
        }

            #endregion //public START_MEN_21

            #region public HEADING_MEN_21
        /// <summary>
        /// Heading of menu 21, in slot 44 (2×21+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_21
        {
            get
            {
                return paramSQLsysmenus[44].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[44].Value = value;
            }
        }

            #endregion //public HEADING_MEN_21

            #region public START_MEN_22
        /// <summary>
        /// Start code of menu 22, in slot 45 (2×22+1), VarChar(4).
        /// </summary>
        public string START_MEN_22
        {
            get
            {
                return paramSQLsysmenus[45].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[45].Value = value;
            }
        }

            #endregion //public START_MEN_22

            #region public HEADING_MEN_22
        /// <summary>
        /// Heading of menu 22, in slot 46 (2×22+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_22
        {
            get
            {
                return paramSQLsysmenus[46].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[46].Value = value;
            }
        }

            #endregion //public HEADING_MEN_22

            #region public START_MEN_23
        /// <summary>
        /// Start code of menu 23, in slot 47 (2×23+1), VarChar(4).
        /// </summary>
        public string START_MEN_23
        {
            get
            {
                return paramSQLsysmenus[47].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[47].Value = value;
            }
        }

            #endregion //public START_MEN_23

            #region public HEADING_MEN_23
        /// <summary>
        /// Heading of menu 23, in slot 48 (2×23+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_23
        {
            get
            {
                return paramSQLsysmenus[48].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[48].Value = value;
            }
        }

            #endregion //public HEADING_MEN_23

            #region public START_MEN_24
        /// <summary>
        /// Start code of menu 24, in slot 49 (2×24+1), VarChar(4).
        /// </summary>
        public string START_MEN_24
        {
            get
            {
                return paramSQLsysmenus[49].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[49].Value = value;
            }
        }

            #endregion //public START_MEN_24

            #region public HEADING_MEN_24
        /// <summary>
        /// Heading of menu 24, in slot 50 (2×24+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_24
        {
            get
            {
                return paramSQLsysmenus[50].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[50].Value = value;
            }
        }

            #endregion //public HEADING_MEN_24

            #region public START_MEN_25
        /// <summary>
        /// Start code of menu 25, in slot 51 (2×25+1), VarChar(4).
        /// </summary>
        public string START_MEN_25
        {
            get
            {
                return paramSQLsysmenus[51].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[51].Value = value;
            }
        }

            #endregion //public START_MEN_25

            #region public HEADING_MEN_25
        /// <summary>
        /// Heading of menu 25, in slot 52 (2×25+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_25
        {
            get
            {
                return paramSQLsysmenus[52].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[52].Value = value;
            }
        }

            #endregion //public HEADING_MEN_25

            #region public START_MEN_26
        /// <summary>
        /// Start code of menu 26, in slot 53 (2×26+1), VarChar(4).
        /// </summary>
        public string START_MEN_26
        {
            get
            {
                return paramSQLsysmenus[53].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[53].Value = value;
            }
        }

            #endregion //public START_MEN_26

            #region public HEADING_MEN_26
        /// <summary>
        /// Heading of menu 26, in slot 54 (2×26+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_26
        {
            get
            {
                return paramSQLsysmenus[54].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[54].Value = value;
            }
        }

            #endregion //public HEADING_MEN_26

            #region public START_MEN_27
        /// <summary>
        /// Start code of menu 27, in slot 55 (2×27+1), VarChar(4).
        /// </summary>
        public string START_MEN_27
        {
            get
            {
                return paramSQLsysmenus[55].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[55].Value = value;
            }
        }

            #endregion //public START_MEN_27

            #region public HEADING_MEN_27
        /// <summary>
        /// Heading of menu 27, in slot 56 (2×27+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_27
        {
            get
            {
                return paramSQLsysmenus[56].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[56].Value = value;
            }
        }

            #endregion //public HEADING_MEN_27

            #region public START_MEN_28
        /// <summary>
        /// Start code of menu 28, in slot 57 (2×28+1), VarChar(4).
        /// </summary>
        public string START_MEN_28
        {
            get
            {
                return paramSQLsysmenus[57].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[57].Value = value;
            }
        }

            #endregion //public START_MEN_28

            #region public HEADING_MEN_28
        /// <summary>
        /// Heading of menu 28, in slot 58 (2×28+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_28
        {
            get
            {
                return paramSQLsysmenus[58].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[58].Value = value;
            }
        }

            #endregion //public HEADING_MEN_28

            #region public START_MEN_29
        /// <summary>
        /// Start code of menu 29, in slot 59 (2×29+1), VarChar(4).
        /// </summary>
        public string START_MEN_29
        {
            get
            {
                return paramSQLsysmenus[59].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[59].Value = value;
            }
        }

            #endregion //public START_MEN_29

            #region public HEADING_MEN_29
        /// <summary>
        /// Heading of menu 29, in slot 60 (2×29+2), VarChar(30).
        /// </summary>
        public string HEADING_MEN_29
        {
            get
            {
                return paramSQLsysmenus[60].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[60].Value = value;
            }
        }

            #endregion //public HEADING_MEN_29

            #region public START_MEN_30
        /// <summary>
        /// Start code of menu 30, in slot 61 (2×30+1), the last VarChar(4) start code in the menu
        /// pairs.
        /// </summary>
        public string START_MEN_30
        {
            get
            {
                return paramSQLsysmenus[61].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[61].Value = value;
            }
        }

            #endregion //public START_MEN_30

            #region public HEADING_MEN_30
        /// <summary>
        /// Heading of menu 30, in slot 62 (2×30+2), the last slot before START_NULL_MEN.
        /// </summary>
        public string HEADING_MEN_30
        {
            get
            {
                return paramSQLsysmenus[62].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[62].Value = value;
            }
        }

            #endregion //public HEADING_MEN_30

            #region public START_NULL_MEN
        /// <summary>
        /// Slot 63, a VarChar(4) value that stands alone without a heading.
        /// </summary>
        public string START_NULL_MEN
        {
            get
            {
                // Like the other string getters, an empty or all-space value reads back as "".
                return paramSQLsysmenus[63].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[63].Value = value;
            }
        }

            #endregion //public START_NULL_MEN

            #region public OPTION_1
        /// <summary>
        /// Option 1, in slot 64 (63+1), VarChar(80). Every OPTION_k follows the same slot-63+k
        /// rule.
        /// </summary>
        public string OPTION_1
        {
            get
            {
                // Trailing spaces are removed on read. A value padded to 80 characters comes back
                // at its meaningful length.
                return paramSQLsysmenus[64].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[64].Value = value;
            }
        }

            #endregion //public OPTION_1

            #region public OPTION_2
        /// <summary>
        /// Option 2, in slot 65 (63+2), VarChar(80).
        /// </summary>
        public string OPTION_2
        {
            get
            {
                return paramSQLsysmenus[65].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[65].Value = value;
            }
        }

            #endregion //public OPTION_2

            #region public OPTION_3
        /// <summary>
        /// Option 3, in slot 66 (63+3), VarChar(80).
        /// </summary>
        public string OPTION_3
        {
            get
            {
                return paramSQLsysmenus[66].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[66].Value = value;
            }
        }

            #endregion //public OPTION_3

            #region public OPTION_4
        /// <summary>
        /// Option 4, in slot 67 (63+4), VarChar(80).
        /// </summary>
        public string OPTION_4
        {
            get
            {
                return paramSQLsysmenus[67].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[67].Value = value;
            }
        }

            #endregion //public OPTION_4

            #region public OPTION_5
        /// <summary>
        /// Option 5, in slot 68 (63+5), VarChar(80).
        /// </summary>
        public string OPTION_5
        {
            get
            {
                return paramSQLsysmenus[68].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[68].Value = value;
            }
        }

            #endregion //public OPTION_5

            #region public OPTION_6
        /// <summary>
        /// Option 6, in slot 69 (63+6), VarChar(80).
        /// </summary>
        public string OPTION_6
        {
            get
            {
                return paramSQLsysmenus[69].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[69].Value = value;
            }
        }

            #endregion //public OPTION_6

            #region public OPTION_7
        /// <summary>
        /// Option 7, in slot 70 (63+7), VarChar(80).
        /// </summary>
        public string OPTION_7
        {
            get
            {
                return paramSQLsysmenus[70].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[70].Value = value;
            }
        }

            #endregion //public OPTION_7

            #region public OPTION_8
        /// <summary>
        /// Option 8, in slot 71 (63+8), VarChar(80).
        /// </summary>
        public string OPTION_8
        {
            get
            {
                return paramSQLsysmenus[71].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[71].Value = value;
            }
        }

            #endregion //public OPTION_8

            #region public OPTION_9
        /// <summary>
        /// Option 9, in slot 72 (63+9), VarChar(80).
        /// </summary>
        public string OPTION_9
        {
            get
            {
                return paramSQLsysmenus[72].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[72].Value = value;
            }
        }

            #endregion //public OPTION_9

            #region public OPTION_10
        /// <summary>
        /// Option 10, in slot 73 (63+10), VarChar(80).
        /// </summary>
        public string OPTION_10
        {
            get
            {
                return paramSQLsysmenus[73].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[73].Value = value;
            }
        }

            #endregion //public OPTION_10

            #region public OPTION_11
        /// <summary>
        /// Option 11, in slot 74 (63+11), VarChar(80).
        /// </summary>
        public string OPTION_11
        {
            get
            {
                return paramSQLsysmenus[74].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[74].Value = value;
            }
        }

            #endregion //public OPTION_11

            #region public OPTION_12
        /// <summary>
        /// Option 12, in slot 75 (63+12), VarChar(80).
        /// </summary>
        public string OPTION_12
        {
            get
            {
                return paramSQLsysmenus[75].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[75].Value = value;
            }
        }

            #endregion //public OPTION_12

            #region public OPTION_13
        /// <summary>
        /// Option 13, in slot 76 (63+13), VarChar(80).
        /// </summary>
        public string OPTION_13
        {
            get
            {
                return paramSQLsysmenus[76].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[76].Value = value;
            }
        }

            #endregion //public OPTION_13

            #region public OPTION_14
        /// <summary>
        /// Option 14, in slot 77 (63+14), VarChar(80).
        /// </summary>
        public string OPTION_14
        {
            get
            {
                return paramSQLsysmenus[77].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[77].Value = value;
            }
        }

            #endregion //public OPTION_14

            #region public OPTION_15
        /// <summary>
        /// Option 15, in slot 78 (63+15), VarChar(80).
        /// </summary>
        public string OPTION_15
        {
            get
            {
                return paramSQLsysmenus[78].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[78].Value = value;
            }
        }

            #endregion //public OPTION_15

            #region public OPTION_16
        /// <summary>
        /// Option 16, in slot 79 (63+16), VarChar(80).
        /// </summary>
        public string OPTION_16
        {
            get
            {
                return paramSQLsysmenus[79].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[79].Value = value;
            }
        }

            #endregion //public OPTION_16

            #region public OPTION_17
        /// <summary>
        /// Option 17, in slot 80 (63+17), VarChar(80).
        /// </summary>
        public string OPTION_17
        {
            get
            {
                return paramSQLsysmenus[80].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[80].Value = value;
            }
        }

            #endregion //public OPTION_17

            #region public OPTION_18
        /// <summary>
        /// Option 18, in slot 81 (63+18), VarChar(80).
        /// </summary>
        public string OPTION_18
        {
            get
            {
                return paramSQLsysmenus[81].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[81].Value = value;
            }
        }

            #endregion //public OPTION_18

            #region public OPTION_19
        /// <summary>
        /// Option 19, in slot 82 (63+19), VarChar(80).
        /// </summary>
        public string OPTION_19
        {
            get
            {
                return paramSQLsysmenus[82].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[82].Value = value;
            }
        }

            #endregion //public OPTION_19

            #region public OPTION_20
        /// <summary>
        /// Option 20, in slot 83 (63+20), VarChar(80).
        /// </summary>
        public string OPTION_20
        {
            get
            {
                return paramSQLsysmenus[83].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[83].Value = value;
            }
        }

            #endregion //public OPTION_20

            #region public OPTION_21
        /// <summary>
        /// Option 21, in slot 84 (63+21), VarChar(80).
        /// </summary>
        public string OPTION_21
        {
            get
            {
                return paramSQLsysmenus[84].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[84].Value = value;
            }
        }

            #endregion //public OPTION_21

            #region public OPTION_22
        /// <summary>
        /// Option 22, in slot 85 (63+22), VarChar(80).
        /// </summary>
        public string OPTION_22
        {
            get
            {
                return paramSQLsysmenus[85].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[85].Value = value;
            }
        }

            #endregion //public OPTION_22

            #region public OPTION_23
        /// <summary>
        /// Option 23, in slot 86 (63+23), VarChar(80).
        /// </summary>
        public string OPTION_23
        {
            get
            {
                return paramSQLsysmenus[86].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[86].Value = value;
            }
        }

            #endregion //public OPTION_23

            #region public OPTION_24
        /// <summary>
        /// Option 24, in slot 87 (63+24), VarChar(80).
        /// </summary>
        public string OPTION_24
        {
            get
            {
                return paramSQLsysmenus[87].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[87].Value = value;
            }
        }

            #endregion //public OPTION_24

            #region public OPTION_25
        /// <summary>
        /// Option 25, in slot 88 (63+25), VarChar(80).
        /// </summary>
        public string OPTION_25
        {
            get
            {
                return paramSQLsysmenus[88].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[88].Value = value;
            }
        }

            #endregion //public OPTION_25

            #region public OPTION_26
        /// <summary>
        /// Option 26, in slot 89 (63+26), VarChar(80).
        /// </summary>
        public string OPTION_26
        {
            get
            {
                return paramSQLsysmenus[89].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[89].Value = value;
            }
        }

            #endregion //public OPTION_26

            #region public OPTION_27
        /// <summary>
        /// Option 27, in slot 90 (63+27), VarChar(80).
        /// </summary>
        public string OPTION_27
        {
            get
            {
                return paramSQLsysmenus[90].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[90].Value = value;
            }
        }

            #endregion //public OPTION_27

            #region public OPTION_28
        /// <summary>
        /// Option 28, in slot 91 (63+28), VarChar(80).
        /// </summary>
        public string OPTION_28
        {
            get
            {
                return paramSQLsysmenus[91].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[91].Value = value;
            }
        }

            #endregion //public OPTION_28

            #region public OPTION_29
        /// <summary>
        /// Option 29, in slot 92 (63+29), VarChar(80).
        /// </summary>
        public string OPTION_29
        {
            get
            {
                return paramSQLsysmenus[92].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[92].Value = value;
            }
        }

            #endregion //public OPTION_29

            #region public OPTION_30
        /// <summary>
        /// Option 30, in slot 93 (63+30), VarChar(80).
        /// </summary>
        public string OPTION_30
        {
            get
            {
                return paramSQLsysmenus[93].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[93].Value = value;
            }
        }

            #endregion //public OPTION_30

            #region public OPTION_31
        /// <summary>
        /// Option 31, in slot 94 (63+31), VarChar(80).
        /// </summary>
        public string OPTION_31
        {
            get
            {
                return paramSQLsysmenus[94].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[94].Value = value;
            }
        }

            #endregion //public OPTION_31

            #region public OPTION_32
        /// <summary>
        /// Option 32, in slot 95 (63+32), VarChar(80).
        /// </summary>
        public string OPTION_32
        {
            get
            {
                return paramSQLsysmenus[95].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[95].Value = value;
            }
        }

            #endregion //public OPTION_32

            #region public OPTION_33
        /// <summary>
        /// Option 33, in slot 96 (63+33), VarChar(80).
        /// </summary>
        public string OPTION_33
        {
            get
            {
                return paramSQLsysmenus[96].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[96].Value = value;
            }
        }

            #endregion //public OPTION_33

            #region public OPTION_34
        /// <summary>
        /// Option 34, in slot 97 (63+34), VarChar(80).
        /// </summary>
        public string OPTION_34
        {
            get
            {
                return paramSQLsysmenus[97].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[97].Value = value;
            }
        }

            #endregion //public OPTION_34

            #region public OPTION_35
        /// <summary>
        /// Option 35, in slot 98 (63+35), VarChar(80).
        /// </summary>
        public string OPTION_35
        {
            get
            {
                return paramSQLsysmenus[98].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[98].Value = value;
            }
        }

            #endregion //public OPTION_35

            #region public OPTION_36
        /// <summary>
        /// Option 36, in slot 99 (63+36), VarChar(80).
        /// </summary>
        public string OPTION_36
        {
            get
            {
                return paramSQLsysmenus[99].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[99].Value = value;
            }
        }

            #endregion //public OPTION_36

            #region public OPTION_37
        /// <summary>
        /// Option 37, in slot 100 (63+37), the last option declared VarChar(80).
        /// </summary>
        public string OPTION_37
        {
            get
            {
                return paramSQLsysmenus[100].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[100].Value = value;
            }
        }

            #endregion //public OPTION_37

            #region public OPTION_38
        /// <summary>
        /// Option 38, in slot 101 (63+38), the first option whose parameter is SqlDbType.Text, with
        /// no size.
        /// </summary>
        public string OPTION_38
        {
            get
            {
                // The getter treats Text the same as the VarChar slots: ToString, then trailing
                // whitespace removed.
                return paramSQLsysmenus[101].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[101].Value = value;
            }
        }

            #endregion //public OPTION_38

            #region public OPTION_39
        /// <summary>
        /// Option 39, in slot 102 (63+39), Text.
        /// </summary>
        public string OPTION_39
        {
            get
            {
                return paramSQLsysmenus[102].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[102].Value = value;
            }
        }

            #endregion //public OPTION_39

            #region public OPTION_40
        /// <summary>
        /// Option 40, in slot 103 (63+40), Text.
        /// </summary>
        public string OPTION_40
        {
            get
            {
                return paramSQLsysmenus[103].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[103].Value = value;
            }
        }

            #endregion //public OPTION_40

            #region public OPTION_41
        /// <summary>
        /// Option 41, in slot 104 (63+41), Text.
        /// </summary>
        public string OPTION_41
        {
            get
            {
                return paramSQLsysmenus[104].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[104].Value = value;
            }
        }

            #endregion //public OPTION_41

            #region public OPTION_42
        /// <summary>
        /// Option 42, in slot 105 (63+42), Text.
        /// </summary>
        public string OPTION_42
        {
            get
            {
                return paramSQLsysmenus[105].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[105].Value = value;
            }
        }

            #endregion //public OPTION_42

            #region public OPTION_43
        /// <summary>
        /// Option 43, in slot 106 (63+43), Text.
        /// </summary>
        public string OPTION_43
        {
            get
            {
                return paramSQLsysmenus[106].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[106].Value = value;
            }
        }

            #endregion //public OPTION_43

            #region public OPTION_44
        /// <summary>
        /// Option 44, in slot 107 (63+44), Text.
        /// </summary>
        public string OPTION_44
        {
            get
            {
                return paramSQLsysmenus[107].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[107].Value = value;
            }
        }

            #endregion //public OPTION_44

            #region public OPTION_45
        /// <summary>
        /// Option 45, in slot 108 (63+45), Text.
        /// </summary>
        public string OPTION_45
        {
            get
            {
                return paramSQLsysmenus[108].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[108].Value = value;
            }
        }

            #endregion //public OPTION_45

            #region public OPTION_46
        /// <summary>
        /// Option 46, in slot 109 (63+46), Text.
        /// </summary>
        public string OPTION_46
        {
            get
            {
                return paramSQLsysmenus[109].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[109].Value = value;
            }
        }

            #endregion //public OPTION_46

            #region public OPTION_47
        /// <summary>
        /// Option 47, in slot 110 (63+47), Text.
        /// </summary>
        public string OPTION_47
        {
            get
            {
                return paramSQLsysmenus[110].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[110].Value = value;
            }
        }

            #endregion //public OPTION_47

            #region public OPTION_48
        /// <summary>
        /// Option 48, in slot 111 (63+48), Text.
        /// </summary>
        public string OPTION_48
        {
            get
            {
                return paramSQLsysmenus[111].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[111].Value = value;
            }
        }

            #endregion //public OPTION_48

            #region public OPTION_49
        /// <summary>
        /// Option 49, in slot 112 (63+49), Text.
        /// </summary>
        public string OPTION_49
        {
            get
            {
                return paramSQLsysmenus[112].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[112].Value = value;
            }
        }

            #endregion //public OPTION_49

            #region public OPTION_50
        /// <summary>
        /// Option 50, in slot 113 (63+50), Text.
        /// </summary>
        public string OPTION_50
        {
            get
            {
                return paramSQLsysmenus[113].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[113].Value = value;
            }
        }

            #endregion //public OPTION_50

            #region public OPTION_51
        /// <summary>
        /// Option 51, in slot 114 (63+51), Text.
        /// </summary>
        public string OPTION_51
        {
            get
            {
                return paramSQLsysmenus[114].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[114].Value = value;
            }
        }

            #endregion //public OPTION_51

            #region public OPTION_52
        /// <summary>
        /// Option 52, in slot 115 (63+52), Text.
        /// </summary>
        public string OPTION_52
        {
            get
            {
                return paramSQLsysmenus[115].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[115].Value = value;
            }
        }

            #endregion //public OPTION_52

            #region public OPTION_53
        /// <summary>
        /// Option 53, in slot 116 (63+53), Text.
        /// </summary>
        public string OPTION_53
        {
            get
            {
                return paramSQLsysmenus[116].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[116].Value = value;
            }
        }

            #endregion //public OPTION_53

            #region public OPTION_54
        /// <summary>
        /// Option 54, in slot 117 (63+54), Text.
        /// </summary>
        public string OPTION_54
        {
            get
            {
                return paramSQLsysmenus[117].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[117].Value = value;
            }
        }

            #endregion //public OPTION_54

            #region public OPTION_55
        /// <summary>
        /// Option 55, in slot 118 (63+55), Text.
        /// </summary>
        public string OPTION_55
        {
            get
            {
                return paramSQLsysmenus[118].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[118].Value = value;
            }
        }

            #endregion //public OPTION_55

            #region public OPTION_56
        /// <summary>
        /// Option 56, in slot 119 (63+56), Text.
        /// </summary>
        public string OPTION_56
        {
            get
            {
                return paramSQLsysmenus[119].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[119].Value = value;
            }
        }

            #endregion //public OPTION_56

            #region public OPTION_57
        /// <summary>
        /// Option 57, in slot 120 (63+57), Text.
        /// </summary>
        public string OPTION_57
        {
            get
            {
                return paramSQLsysmenus[120].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[120].Value = value;
            }
        }

            #endregion //public OPTION_57

            #region public OPTION_58
        /// <summary>
        /// Option 58, in slot 121 (63+58), Text.
        /// </summary>
        public string OPTION_58
        {
            get
            {
                return paramSQLsysmenus[121].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[121].Value = value;
            }
        }

            #endregion //public OPTION_58

            #region public OPTION_59
        /// <summary>
        /// Option 59, in slot 122 (63+59), Text.
        /// </summary>
        public string OPTION_59
        {
            get
            {
                return paramSQLsysmenus[122].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[122].Value = value;
            }
        }

            #endregion //public OPTION_59

            #region public OPTION_60
        /// <summary>
        /// Option 60, in slot 123 (63+60), Text.
        /// </summary>
        public string OPTION_60
        {
            get
            {
                return paramSQLsysmenus[123].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[123].Value = value;
            }
        }

            #endregion //public OPTION_60

            #region public OPTION_61
        /// <summary>
        /// Option 61, in slot 124 (63+61), Text.
        /// </summary>
        public string OPTION_61
        {
            get
            {
                return paramSQLsysmenus[124].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[124].Value = value;
            }
        }

            #endregion //public OPTION_61

            #region public OPTION_62
        /// <summary>
        /// Option 62, in slot 125 (63+62), Text.
        /// </summary>
        public string OPTION_62
        {
            get
            {
                return paramSQLsysmenus[125].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[125].Value = value;
            }
        }

            #endregion //public OPTION_62

            #region public OPTION_63
        /// <summary>
        /// Option 63, in slot 126 (63+63), Text.
        /// </summary>
        public string OPTION_63
        {
            get
            {
                return paramSQLsysmenus[126].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[126].Value = value;
            }
        }

            #endregion //public OPTION_63

            #region public OPTION_64
        /// <summary>
        /// Option 64, in slot 127 (63+64), Text.
        /// </summary>
        public string OPTION_64
        {
            get
            {
                return paramSQLsysmenus[127].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[127].Value = value;
            }
        }

            #endregion //public OPTION_64

            #region public OPTION_65
        /// <summary>
        /// Option 65, in slot 128 (63+65), Text.
        /// </summary>
        public string OPTION_65
        {
            get
            {
                return paramSQLsysmenus[128].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[128].Value = value;
            }
        }

            #endregion //public OPTION_65

            #region public OPTION_66
        /// <summary>
        /// Option 66, in slot 129 (63+66), Text.
        /// </summary>
        public string OPTION_66
        {
            get
            {
                return paramSQLsysmenus[129].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[129].Value = value;
            }
        }

            #endregion //public OPTION_66

            #region public OPTION_67
        /// <summary>
        /// Option 67, in slot 130 (63+67), Text.
        /// </summary>
        public string OPTION_67
        {
            get
            {
                return paramSQLsysmenus[130].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[130].Value = value;
            }
        }

            #endregion //public OPTION_67

            #region public OPTION_68
        /// <summary>
        /// Option 68, in slot 131 (63+68), Text.
        /// </summary>
        public string OPTION_68
        {
            get
            {
                return paramSQLsysmenus[131].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[131].Value = value;
            }
        }

            #endregion //public OPTION_68

            #region public OPTION_69
        /// <summary>
        /// Option 69, in slot 132 (63+69), Text.
        /// </summary>
        public string OPTION_69
        {
            get
            {
                return paramSQLsysmenus[132].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[132].Value = value;
            }
        }

            #endregion //public OPTION_69

            #region public OPTION_70
        /// <summary>
        /// Option 70, in slot 133 (63+70), Text.
        /// </summary>
        public string OPTION_70
        {
            get
            {
                return paramSQLsysmenus[133].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[133].Value = value;
            }
        }

            #endregion //public OPTION_70

            #region public OPTION_71
        /// <summary>
        /// Option 71, in slot 134 (63+71), Text.
        /// </summary>
        public string OPTION_71
        {
            get
            {
                return paramSQLsysmenus[134].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[134].Value = value;
            }
        }

            #endregion //public OPTION_71

            #region public OPTION_72
        /// <summary>
        /// Option 72, in slot 135 (63+72), Text.
        /// </summary>
        public string OPTION_72
        {
            get
            {
                return paramSQLsysmenus[135].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[135].Value = value;
            }
        }

            #endregion //public OPTION_72

            #region public OPTION_73
        /// <summary>
        /// Option 73, in slot 136 (63+73), Text.
        /// </summary>
        public string OPTION_73
        {
            get
            {
                return paramSQLsysmenus[136].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[136].Value = value;
            }
        }

            #endregion //public OPTION_73

            #region public OPTION_74
        /// <summary>
        /// Option 74, in slot 137 (63+74), Text.
        /// </summary>
        public string OPTION_74
        {
            get
            {
                return paramSQLsysmenus[137].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[137].Value = value;
            }
        }

            #endregion //public OPTION_74

            #region public OPTION_75
        /// <summary>
        /// Option 75, in slot 138 (63+75), Text.
        /// </summary>
        public string OPTION_75
        {
            get
            {
                return paramSQLsysmenus[138].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[138].Value = value;
            }
        }

            #endregion //public OPTION_75

            #region public OPTION_76
        /// <summary>
        /// Option 76, in slot 139 (63+76), Text.
        /// </summary>
        public string OPTION_76
        {
            get
            {
                return paramSQLsysmenus[139].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[139].Value = value;
            }
        }

            #endregion //public OPTION_76

            #region public OPTION_77
        /// <summary>
        /// Option 77, in slot 140 (63+77), Text.
        /// </summary>
        public string OPTION_77
        {
            get
            {
                return paramSQLsysmenus[140].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[140].Value = value;
            }
        }

            #endregion //public OPTION_77

            #region public OPTION_78
        /// <summary>
        /// Option 78, in slot 141 (63+78), Text.
        /// </summary>
        public string OPTION_78
        {
            get
            {
                return paramSQLsysmenus[141].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[141].Value = value;
            }
        }

            #endregion //public OPTION_78

            #region public OPTION_79
        /// <summary>
        /// Option 79, in slot 142 (63+79), Text.
        /// </summary>
        public string OPTION_79
        {
            get
            {
                return paramSQLsysmenus[142].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[142].Value = value;
            }
        }

            #endregion //public OPTION_79

            #region public OPTION_80
        /// <summary>
        /// Option 80, in slot 143 (63+80), Text.
        /// </summary>
        public string OPTION_80
        {
            get
            {
                return paramSQLsysmenus[143].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[143].Value = value;
            }
        }

            #endregion //public OPTION_80

            #region public OPTION_81
        /// <summary>
        /// Option 81, in slot 144 (63+81), Text.
        /// </summary>
        public string OPTION_81
        {
            get
            {
                return paramSQLsysmenus[144].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[144].Value = value;
            }
        }

            #endregion //public OPTION_81

            #region public OPTION_82
        /// <summary>
        /// Option 82, in slot 145 (63+82), Text.
        /// </summary>
        public string OPTION_82
        {
            get
            {
                return paramSQLsysmenus[145].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[145].Value = value;
            }
        }

            #endregion //public OPTION_82

            #region public OPTION_83
        /// <summary>
        /// Option 83, in slot 146 (63+83), Text.
        /// </summary>
        public string OPTION_83
        {
            get
            {
                return paramSQLsysmenus[146].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[146].Value = value;
            }
        }

            #endregion //public OPTION_83

            #region public OPTION_84
        /// <summary>
        /// Option 84, in slot 147 (63+84), Text.
        /// </summary>
        public string OPTION_84
        {
            get
            {
                return paramSQLsysmenus[147].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[147].Value = value;
            }
        }

            #endregion //public OPTION_84

            #region public OPTION_85
        /// <summary>
        /// Option 85, in slot 148 (63+85), Text.
        /// </summary>
        public string OPTION_85
        {
            get
            {
                return paramSQLsysmenus[148].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[148].Value = value;
            }
        }

            #endregion //public OPTION_85

            #region public OPTION_86
        /// <summary>
        /// Option 86, in slot 149 (63+86), Text.
        /// </summary>
        public string OPTION_86
        {
            get
            {
                return paramSQLsysmenus[149].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[149].Value = value;
            }
        }

            #endregion //public OPTION_86

            #region public OPTION_87
        /// <summary>
        /// Option 87, in slot 150 (63+87), Text.
        /// </summary>
        public string OPTION_87
        {
            get
            {
                return paramSQLsysmenus[150].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[150].Value = value;
            }
        }

            #endregion //public OPTION_87

            #region public OPTION_88
        /// <summary>
        /// Option 88, in slot 151 (63+88), Text.
        /// </summary>
        public string OPTION_88
        {
            get
            {
                return paramSQLsysmenus[151].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[151].Value = value;
            }
        }

            #endregion //public OPTION_88

            #region public OPTION_89
        /// <summary>
        /// Option 89, in slot 152 (63+89), Text.
        /// </summary>
        public string OPTION_89
        {
            get
            {
                return paramSQLsysmenus[152].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[152].Value = value;
            }
        }

            #endregion //public OPTION_89

            #region public OPTION_90
        /// <summary>
        /// Option 90, in slot 153 (63+90), Text.
        /// </summary>
        public string OPTION_90
        {
            get
            {
                return paramSQLsysmenus[153].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[153].Value = value;
            }
        }

            #endregion //public OPTION_90

            #region public OPTION_91
        /// <summary>
        /// Option 91, in slot 154 (63+91), Text.
        /// </summary>
        public string OPTION_91
        {
            get
            {
                return paramSQLsysmenus[154].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[154].Value = value;
            }
        }

            #endregion //public OPTION_91

            #region public OPTION_92
        /// <summary>
        /// Option 92, in slot 155 (63+92), Text.
        /// </summary>
        public string OPTION_92
        {
            get
            {
                return paramSQLsysmenus[155].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[155].Value = value;
            }
        }

            #endregion //public OPTION_92

            #region public OPTION_93
        /// <summary>
        /// Option 93, in slot 156 (63+93), Text.
        /// </summary>
        public string OPTION_93
        {
            get
            {
                return paramSQLsysmenus[156].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[156].Value = value;
            }
        }

            #endregion //public OPTION_93

            #region public OPTION_94
        /// <summary>
        /// Option 94, in slot 157 (63+94), Text.
        /// </summary>
        public string OPTION_94
        {
            get
            {
                return paramSQLsysmenus[157].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[157].Value = value;
            }
        }

            #endregion //public OPTION_94

            #region public OPTION_95
        /// <summary>
        /// Option 95, in slot 158 (63+95), Text.
        /// </summary>
        public string OPTION_95
        {
            get
            {
                return paramSQLsysmenus[158].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[158].Value = value;
            }
        }

            #endregion //public OPTION_95

            #region public OPTION_96
        /// <summary>
        /// Option 96, in slot 159 (63+96), Text.
        /// </summary>
        public string OPTION_96
        {
            get
            {
                return paramSQLsysmenus[159].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[159].Value = value;
            }
        }

            #endregion //public OPTION_96

            #region public OPTION_97
        /// <summary>
        /// Option 97, in slot 160 (63+97), Text.
        /// </summary>
        public string OPTION_97
        {
            get
            {
                return paramSQLsysmenus[160].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[160].Value = value;
            }
        }

            #endregion //public OPTION_97

            #region public OPTION_98
        /// <summary>
        /// Option 98, in slot 161 (63+98), Text.
        /// </summary>
        public string OPTION_98
        {
            get
            {
                return paramSQLsysmenus[161].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[161].Value = value;
            }
        }

            #endregion //public OPTION_98

            #region public OPTION_99
        /// <summary>
        /// Option 99, in slot 162 (63+99), Text.
        /// </summary>
        public string OPTION_99
        {
            get
            {
                return paramSQLsysmenus[162].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[162].Value = value;
            }
        }

            #endregion //public OPTION_99

            #region public OPTION_100
        /// <summary>
        /// Option 100, in slot 163 (63+100), Text.
        /// </summary>
        public string OPTION_100
        {
            get
            {
                return paramSQLsysmenus[163].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[163].Value = value;
            }
        }

            #endregion //public OPTION_100

            #region public OPTION_101
        /// <summary>
        /// Option 101, in slot 164 (63+101), Text.
        /// </summary>
        public string OPTION_101
        {
            get
            {
                return paramSQLsysmenus[164].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[164].Value = value;
            }
        }

            #endregion //public OPTION_101

            #region public OPTION_102
        /// <summary>
        /// Option 102, in slot 165 (63+102), Text.
        /// </summary>
        public string OPTION_102
        {
            get
            {
                return paramSQLsysmenus[165].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[165].Value = value;
            }
        }

            #endregion //public OPTION_102

            #region public OPTION_103
        /// <summary>
        /// Option 103, in slot 166 (63+103), Text.
        /// </summary>
        public string OPTION_103
        {
            get
            {
                return paramSQLsysmenus[166].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[166].Value = value;
            }
        }

            #endregion //public OPTION_103

            #region public OPTION_104
        /// <summary>
        /// Option 104, in slot 167 (63+104), Text.
        /// </summary>
        public string OPTION_104
        {
            get
            {
                return paramSQLsysmenus[167].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[167].Value = value;
            }
        }

            #endregion //public OPTION_104

            #region public OPTION_105
        /// <summary>
        /// Option 105, in slot 168 (63+105), Text.
        /// </summary>
        public string OPTION_105
        {
            get
            {
                return paramSQLsysmenus[168].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[168].Value = value;
            }
        }

            #endregion //public OPTION_105

            #region public OPTION_106
        /// <summary>
        /// Option 106, in slot 169 (63+106), Text.
        /// </summary>
        public string OPTION_106
        {
            get
            {
                return paramSQLsysmenus[169].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[169].Value = value;
            }
        }

            #endregion //public OPTION_106

            #region public OPTION_107
        /// <summary>
        /// Option 107, in slot 170 (63+107), Text.
        /// </summary>
        public string OPTION_107
        {
            get
            {
                return paramSQLsysmenus[170].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[170].Value = value;
            }
        }

            #endregion //public OPTION_107

            #region public OPTION_108
        /// <summary>
        /// Option 108, in slot 171 (63+108), Text.
        /// </summary>
        public string OPTION_108
        {
            get
            {
                return paramSQLsysmenus[171].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[171].Value = value;
            }
        }

            #endregion //public OPTION_108

            #region public OPTION_109
        /// <summary>
        /// Option 109, in slot 172 (63+109), Text.
        /// </summary>
        public string OPTION_109
        {
            get
            {
                return paramSQLsysmenus[172].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[172].Value = value;
            }
        }

            #endregion //public OPTION_109

            #region public OPTION_110
        /// <summary>
        /// Option 110, in slot 173 (63+110), Text.
        /// </summary>
        public string OPTION_110
        {
            get
            {
                return paramSQLsysmenus[173].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[173].Value = value;
            }
        }

            #endregion //public OPTION_110

            #region public OPTION_111
        /// <summary>
        /// Option 111, in slot 174 (63+111), Text.
        /// </summary>
        public string OPTION_111
        {
            get
            {
                return paramSQLsysmenus[174].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[174].Value = value;
            }
        }

            #endregion //public OPTION_111

            #region public OPTION_112
        /// <summary>
        /// Option 112, in slot 175 (63+112), Text.
        /// </summary>
        public string OPTION_112
        {
            get
            {
                return paramSQLsysmenus[175].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[175].Value = value;
            }
        }

            #endregion //public OPTION_112

            #region public OPTION_113
        /// <summary>
        /// Option 113, in slot 176 (63+113), Text.
        /// </summary>
        public string OPTION_113
        {
            get
            {
                return paramSQLsysmenus[176].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[176].Value = value;
            }
        }

            #endregion //public OPTION_113

            #region public OPTION_114
        /// <summary>
        /// Option 114, in slot 177 (63+114), Text.
        /// </summary>
        public string OPTION_114
        {
            get
            {
                return paramSQLsysmenus[177].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[177].Value = value;
            }
        }

            #endregion //public OPTION_114

            #region public OPTION_115
        /// <summary>
        /// Option 115, in slot 178 (63+115), Text.
        /// </summary>
        public string OPTION_115
        {
            get
            {
                return paramSQLsysmenus[178].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[178].Value = value;
            }
        }

            #endregion //public OPTION_115

            #region public OPTION_116
        /// <summary>
        /// Option 116, in slot 179 (63+116), Text.
        /// </summary>
        public string OPTION_116
        {
            get
            {
                return paramSQLsysmenus[179].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[179].Value = value;
            }
        }

            #endregion //public OPTION_116

            #region public OPTION_117
        /// <summary>
        /// Option 117, in slot 180 (63+117), Text.
        /// </summary>
        public string OPTION_117
        {
            get
            {
                return paramSQLsysmenus[180].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[180].Value = value;
            }
        }

            #endregion //public OPTION_117

            #region public OPTION_118
        /// <summary>
        /// Option 118, in slot 181 (63+118), Text.
        /// </summary>
        public string OPTION_118
        {
            get
            {
                return paramSQLsysmenus[181].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[181].Value = value;
            }
        }

            #endregion //public OPTION_118

            #region public OPTION_119
        /// <summary>
        /// Option 119, in slot 182 (63+119), Text.
        /// </summary>
        public string OPTION_119
        {
            get
            {
                return paramSQLsysmenus[182].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[182].Value = value;
            }
        }

            #endregion //public OPTION_119

            #region public OPTION_120
        /// <summary>
        /// Option 120, in slot 183 (63+120), Text.
        /// </summary>
        public string OPTION_120
        {
            get
            {
                return paramSQLsysmenus[183].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[183].Value = value;
            }
        }

            #endregion //public OPTION_120

            #region public OPTION_121
        /// <summary>
        /// Option 121, in slot 184 (63+121), Text.
        /// </summary>
        public string OPTION_121
        {
            get
            {
                return paramSQLsysmenus[184].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[184].Value = value;
            }
        }

            #endregion //public OPTION_121

            #region public OPTION_122
        /// <summary>
        /// Option 122, in slot 185 (63+122), Text.
        /// </summary>
        public string OPTION_122
        {
            get
            {
                return paramSQLsysmenus[185].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[185].Value = value;
            }
        }

            #endregion //public OPTION_122

            #region public OPTION_123
        /// <summary>
        /// Option 123, in slot 186 (63+123), Text.
        /// </summary>
        public string OPTION_123
        {
            get
            {
                return paramSQLsysmenus[186].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[186].Value = value;
            }
        }

            #endregion //public OPTION_123

            #region public OPTION_124
        /// <summary>
        /// Option 124, in slot 187 (63+124), Text.
        /// </summary>
        public string OPTION_124
        {
            get
            {
                return paramSQLsysmenus[187].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[187].Value = value;
            }
        }

            #endregion //public OPTION_124

            #region public OPTION_125
        /// <summary>
        /// Option 125, in slot 188 (63+125), Text.
        /// </summary>
        public string OPTION_125
        {
            get
            {
                return paramSQLsysmenus[188].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[188].Value = value;
            }
        }

            #endregion //public OPTION_125

            #region public OPTION_126
        /// <summary>
        /// Option 126, in slot 189 (63+126), Text.
        /// </summary>
        public string OPTION_126
        {
            get
            {
                return paramSQLsysmenus[189].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[189].Value = value;
            }
        }

            #endregion //public OPTION_126

            #region public OPTION_127
        /// <summary>
        /// Option 127, in slot 190 (63+127), Text.
        /// </summary>
        public string OPTION_127
        {
            get
            {
                return paramSQLsysmenus[190].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[190].Value = value;
            }
        }

            #endregion //public OPTION_127

            #region public OPTION_128
        /// <summary>
        /// Option 128, in slot 191 (63+128), Text.
        /// </summary>
        public string OPTION_128
        {
            get
            {
                return paramSQLsysmenus[191].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[191].Value = value;
            }
        }

            #endregion //public OPTION_128

            #region public OPTION_129
        /// <summary>
        /// Option 129, in slot 192 (63+129), Text.
        /// </summary>
        public string OPTION_129
        {
            get
            {
                return paramSQLsysmenus[192].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[192].Value = value;
            }
        }

            #endregion //public OPTION_129

            #region public OPTION_130
        /// <summary>
        /// Option 130, in slot 193 (63+130), Text.
        /// </summary>
        public string OPTION_130
        {
            get
            {
                return paramSQLsysmenus[193].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[193].Value = value;
            }
        }

            #endregion //public OPTION_130

            #region public OPTION_131
        /// <summary>
        /// Option 131, in slot 194 (63+131), Text.
        /// </summary>
        public string OPTION_131
        {
            get
            {
                return paramSQLsysmenus[194].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[194].Value = value;
            }
        }

            #endregion //public OPTION_131

            #region public OPTION_132
        /// <summary>
        /// Option 132, in slot 195 (63+132), Text.
        /// </summary>
        public string OPTION_132
        {
            get
            {
                return paramSQLsysmenus[195].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[195].Value = value;
            }
        }

            #endregion //public OPTION_132

            #region public OPTION_133
        /// <summary>
        /// Option 133, in slot 196 (63+133), Text.
        /// </summary>
        public string OPTION_133
        {
            get
            {
                return paramSQLsysmenus[196].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[196].Value = value;
            }
        }

            #endregion //public OPTION_133

            #region public OPTION_134
        /// <summary>
        /// Option 134, in slot 197 (63+134), Text.
        /// </summary>
        public string OPTION_134
        {
            get
            {
                return paramSQLsysmenus[197].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[197].Value = value;
            }
        }

            #endregion //public OPTION_134

            #region public OPTION_135
        /// <summary>
        /// Option 135, in slot 198 (63+135), Text.
        /// </summary>
        public string OPTION_135
        {
            get
            {
                return paramSQLsysmenus[198].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[198].Value = value;
            }
        }

            #endregion //public OPTION_135

            #region public OPTION_136
        /// <summary>
        /// Option 136, in slot 199 (63+136), Text.
        /// </summary>
        public string OPTION_136
        {
            get
            {
                return paramSQLsysmenus[199].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[199].Value = value;
            }
        }

            #endregion //public OPTION_136

            #region public OPTION_137
        /// <summary>
        /// Option 137, in slot 200 (63+137), Text.
        /// </summary>
        public string OPTION_137
        {
            get
            {
                return paramSQLsysmenus[200].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[200].Value = value;
            }
        }

            #endregion //public OPTION_137

            #region public OPTION_138
        /// <summary>
        /// Option 138, in slot 201 (63+138), Text.
        /// </summary>
        public string OPTION_138
        {
            get
            {
                return paramSQLsysmenus[201].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[201].Value = value;
            }
        }

            #endregion //public OPTION_138

            #region public OPTION_139
        /// <summary>
        /// Option 139, in slot 202 (63+139), Text.
        /// </summary>
        public string OPTION_139
        {
            get
            {
                return paramSQLsysmenus[202].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[202].Value = value;
            }
        }

            #endregion //public OPTION_139

            #region public OPTION_140
        /// <summary>
        /// Option 140, in slot 203 (63+140), Text.
        /// </summary>
        public string OPTION_140
        {
            get
            {
                return paramSQLsysmenus[203].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[203].Value = value;
            }
        }

            #endregion //public OPTION_140

            #region public OPTION_141
        /// <summary>
        /// Option 141, in slot 204 (63+141), Text.
        /// </summary>
        public string OPTION_141
        {
            get
            {
                return paramSQLsysmenus[204].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[204].Value = value;
            }
        }

            #endregion //public OPTION_141

            #region public OPTION_142
        /// <summary>
        /// Option 142, in slot 205 (63+142), Text.
        /// </summary>
        public string OPTION_142
        {
            get
            {
                return paramSQLsysmenus[205].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[205].Value = value;
            }
        }

            #endregion //public OPTION_142

            #region public OPTION_143
        /// <summary>
        /// Option 143, in slot 206 (63+143), Text.
        /// </summary>
        public string OPTION_143
        {
            get
            {
                return paramSQLsysmenus[206].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[206].Value = value;
            }
        }

            #endregion //public OPTION_143

            #region public OPTION_144
        /// <summary>
        /// Option 144, in slot 207 (63+144), Text.
        /// </summary>
        public string OPTION_144
        {
            get
            {
                return paramSQLsysmenus[207].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[207].Value = value;
            }
        }

            #endregion //public OPTION_144

            #region public OPTION_145
        /// <summary>
        /// Option 145, in slot 208 (63+145), Text.
        /// </summary>
        public string OPTION_145
        {
            get
            {
                return paramSQLsysmenus[208].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[208].Value = value;
            }
        }

            #endregion //public OPTION_145

            #region public OPTION_146
        /// <summary>
        /// Option 146, in slot 209 (63+146), Text.
        /// </summary>
        public string OPTION_146
        {
            get
            {
                return paramSQLsysmenus[209].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[209].Value = value;
            }
        }

            #endregion //public OPTION_146

            #region public OPTION_147
        /// <summary>
        /// Option 147, in slot 210 (63+147), Text.
        /// </summary>
        public string OPTION_147
        {
            get
            {
                return paramSQLsysmenus[210].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[210].Value = value;
            }
        }

            #endregion //public OPTION_147

            #region public OPTION_148
        /// <summary>
        /// Option 148, in slot 211 (63+148), Text.
        /// </summary>
        public string OPTION_148
        {
            get
            {
                return paramSQLsysmenus[211].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[211].Value = value;
            }
        }

            #endregion //public OPTION_148

            #region public OPTION_149
        /// <summary>
        /// Option 149, in slot 212 (63+149), Text.
        /// </summary>
        public string OPTION_149
        {
            get
            {
                return paramSQLsysmenus[212].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[212].Value = value;
            }
        }

            #endregion //public OPTION_149

            #region public OPTION_150
        /// <summary>
        /// Option 150, in slot 213 (63+150), Text.
        /// </summary>
        public string OPTION_150
        {
            get
            {
                return paramSQLsysmenus[213].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[213].Value = value;
            }
        }

            #endregion //public OPTION_150

            #region public OPTION_151
        /// <summary>
        /// Option 151, in slot 214 (63+151), Text.
        /// </summary>
        public string OPTION_151
        {
            get
            {
                return paramSQLsysmenus[214].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[214].Value = value;
            }
        }

            #endregion //public OPTION_151

            #region public OPTION_152
        /// <summary>
        /// Option 152, in slot 215 (63+152), Text.
        /// </summary>
        public string OPTION_152
        {
            get
            {
                return paramSQLsysmenus[215].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[215].Value = value;
            }
        }

            #endregion //public OPTION_152

            #region public OPTION_153
        /// <summary>
        /// Option 153, in slot 216 (63+153), Text.
        /// </summary>
        public string OPTION_153
        {
            get
            {
                return paramSQLsysmenus[216].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[216].Value = value;
            }
        }

            #endregion //public OPTION_153

            #region public OPTION_154
        /// <summary>
        /// Option 154, in slot 217 (63+154), Text.
        /// </summary>
        public string OPTION_154
        {
            get
            {
                return paramSQLsysmenus[217].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[217].Value = value;
            }
        }

            #endregion //public OPTION_154

            #region public OPTION_155
        /// <summary>
        /// Option 155, in slot 218 (63+155), Text.
        /// </summary>
        public string OPTION_155
        {
            get
            {
                return paramSQLsysmenus[218].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[218].Value = value;
            }
        }

            #endregion //public OPTION_155

            #region public OPTION_156
        /// <summary>
        /// Option 156, in slot 219 (63+156), Text.
        /// </summary>
        public string OPTION_156
        {
            get
            {
                return paramSQLsysmenus[219].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[219].Value = value;
            }
        }

            #endregion //public OPTION_156

            #region public OPTION_157
        /// <summary>
        /// Option 157, in slot 220 (63+157), Text.
        /// </summary>
        public string OPTION_157
        {
            get
            {
                return paramSQLsysmenus[220].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[220].Value = value;
            }
        }

            #endregion //public OPTION_157

            #region public OPTION_158
        /// <summary>
        /// Option 158, in slot 221 (63+158), Text.
        /// </summary>
        public string OPTION_158
        {
            get
            {
                return paramSQLsysmenus[221].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[221].Value = value;
            }
        }

            #endregion //public OPTION_158

            #region public OPTION_159
        /// <summary>
        /// Option 159, in slot 222 (63+159), Text.
        /// </summary>
        public string OPTION_159
        {
            get
            {
                return paramSQLsysmenus[222].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[222].Value = value;
            }
        }

            #endregion //public OPTION_159

            #region public OPTION_160
        /// <summary>
        /// Option 160, in slot 223 (63+160), Text.
        /// </summary>
        public string OPTION_160
        {
            get
            {
                return paramSQLsysmenus[223].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[223].Value = value;
            }
        }

            #endregion //public OPTION_160

            #region public OPTION_161
        /// <summary>
        /// Option 161, in slot 224 (63+161), Text.
        /// </summary>
        public string OPTION_161
        {
            get
            {
                return paramSQLsysmenus[224].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[224].Value = value;
            }
        }

            #endregion //public OPTION_161

            #region public OPTION_162
        /// <summary>
        /// Option 162, in slot 225 (63+162), Text.
        /// </summary>
        public string OPTION_162
        {
            get
            {
                return paramSQLsysmenus[225].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[225].Value = value;
            }
        }

            #endregion //public OPTION_162

            #region public OPTION_163
        /// <summary>
        /// Option 163, in slot 226 (63+163), Text.
        /// </summary>
        public string OPTION_163
        {
            get
            {
                return paramSQLsysmenus[226].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[226].Value = value;
            }
        }

            #endregion //public OPTION_163

            #region public OPTION_164
        /// <summary>
        /// Option 164, in slot 227 (63+164), Text.
        /// </summary>
        public string OPTION_164
        {
            get
            {
                return paramSQLsysmenus[227].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[227].Value = value;
            }
        }

            #endregion //public OPTION_164

            #region public OPTION_165
        /// <summary>
        /// Option 165, in slot 228 (63+165), Text.
        /// </summary>
        public string OPTION_165
        {
            get
            {
                return paramSQLsysmenus[228].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[228].Value = value;
            }
        }

            #endregion //public OPTION_165

            #region public OPTION_166
        /// <summary>
        /// Option 166, in slot 229 (63+166), Text.
        /// </summary>
        public string OPTION_166
        {
            get
            {
                return paramSQLsysmenus[229].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[229].Value = value;
            }
        }

            #endregion //public OPTION_166

            #region public OPTION_167
        /// <summary>
        /// Option 167, in slot 230 (63+167), Text.
        /// </summary>
        public string OPTION_167
        {
            get
            {
                return paramSQLsysmenus[230].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[230].Value = value;
            }
        }

            #endregion //public OPTION_167

            #region public OPTION_168
        /// <summary>
        /// Option 168, in slot 231 (63+168), Text.
        /// </summary>
        public string OPTION_168
        {
            get
            {
                return paramSQLsysmenus[231].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[231].Value = value;
            }
        }

            #endregion //public OPTION_168

            #region public OPTION_169
        /// <summary>
        /// Option 169, in slot 232 (63+169), Text.
        /// </summary>
        public string OPTION_169
        {
            get
            {
                return paramSQLsysmenus[232].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[232].Value = value;
            }
        }

            #endregion //public OPTION_169

            #region public OPTION_170
        /// <summary>
        /// Option 170, in slot 233 (63+170), Text.
        /// </summary>
        public string OPTION_170
        {
            get
            {
                return paramSQLsysmenus[233].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[233].Value = value;
            }
        }

            #endregion //public OPTION_170

            #region public OPTION_171
        /// <summary>
        /// Option 171, in slot 234 (63+171), Text.
        /// </summary>
        public string OPTION_171
        {
            get
            {
                return paramSQLsysmenus[234].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[234].Value = value;
            }
        }

            #endregion //public OPTION_171

            #region public OPTION_172
        /// <summary>
        /// Option 172, in slot 235 (63+172), Text.
        /// </summary>
        public string OPTION_172
        {
            get
            {
                return paramSQLsysmenus[235].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[235].Value = value;
            }
        }

            #endregion //public OPTION_172

            #region public OPTION_173
        /// <summary>
        /// Option 173, in slot 236 (63+173), Text.
        /// </summary>
        public string OPTION_173
        {
            get
            {
                return paramSQLsysmenus[236].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[236].Value = value;
            }
        }

            #endregion //public OPTION_173

            #region public OPTION_174
        /// <summary>
        /// Option 174, in slot 237 (63+174), Text.
        /// </summary>
        public string OPTION_174
        {
            get
            {
                return paramSQLsysmenus[237].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[237].Value = value;
            }
        }

            #endregion //public OPTION_174

            #region public OPTION_175
        /// <summary>
        /// Option 175, in slot 238 (63+175), Text.
        /// </summary>
        public string OPTION_175
        {
            get
            {
                return paramSQLsysmenus[238].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[238].Value = value;
            }
        }

            #endregion //public OPTION_175

            #region public OPTION_176
        /// <summary>
        /// Option 176, in slot 239 (63+176), Text.
        /// </summary>
        public string OPTION_176
        {
            get
            {
                return paramSQLsysmenus[239].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[239].Value = value;
            }
        }

            #endregion //public OPTION_176

            #region public OPTION_177
        /// <summary>
        /// Option 177, in slot 240 (63+177), Text.
        /// </summary>
        public string OPTION_177
        {
            get
            {
                return paramSQLsysmenus[240].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[240].Value = value;
            }
        }

            #endregion //public OPTION_177

            #region public OPTION_178
        /// <summary>
        /// Option 178, in slot 241 (63+178), Text.
        /// </summary>
        public string OPTION_178
        {
            get
            {
                return paramSQLsysmenus[241].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[241].Value = value;
            }
        }

            #endregion //public OPTION_178

            #region public OPTION_179
        /// <summary>
        /// Option 179, in slot 242 (63+179), Text.
        /// </summary>
        public string OPTION_179
        {
            get
            {
                return paramSQLsysmenus[242].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[242].Value = value;
            }
        }

            #endregion //public OPTION_179

            #region public OPTION_180
        /// <summary>
        /// Option 180, in slot 243 (63+180), Text.
        /// </summary>
        public string OPTION_180
        {
            get
            {
                return paramSQLsysmenus[243].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[243].Value = value;
            }
        }

            #endregion //public OPTION_180

            #region public OPTION_181
        /// <summary>
        /// Option 181, in slot 244 (63+181), Text.
        /// </summary>
        public string OPTION_181
        {
            get
            {
                return paramSQLsysmenus[244].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[244].Value = value;
            }
        }

            #endregion //public OPTION_181

            #region public OPTION_182
        /// <summary>
        /// Option 182, in slot 245 (63+182), Text.
        /// </summary>
        public string OPTION_182
        {
            get
            {
                return paramSQLsysmenus[245].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[245].Value = value;
            }
        }

            #endregion //public OPTION_182

            #region public OPTION_183
        /// <summary>
        /// Option 183, in slot 246 (63+183), Text.
        /// </summary>
        public string OPTION_183
        {
            get
            {
                return paramSQLsysmenus[246].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[246].Value = value;
            }
        }

            #endregion //public OPTION_183

            #region public OPTION_184
        /// <summary>
        /// Option 184, in slot 247 (63+184), Text.
        /// </summary>
        public string OPTION_184
        {
            get
            {
                return paramSQLsysmenus[247].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[247].Value = value;
            }
        }

            #endregion //public OPTION_184

            #region public OPTION_185
        /// <summary>
        /// Option 185, in slot 248 (63+185), Text.
        /// </summary>
        public string OPTION_185
        {
            get
            {
                return paramSQLsysmenus[248].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[248].Value = value;
            }
        }

            #endregion //public OPTION_185

            #region public OPTION_186
        /// <summary>
        /// Option 186, in slot 249 (63+186), Text.
        /// </summary>
        public string OPTION_186
        {
            get
            {
                return paramSQLsysmenus[249].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[249].Value = value;
            }
        }

            #endregion //public OPTION_186

            #region public OPTION_187
        /// <summary>
        /// Option 187, in slot 250 (63+187), Text.
        /// </summary>
        public string OPTION_187
        {
            get
            {
                return paramSQLsysmenus[250].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[250].Value = value;
            }
        }

            #endregion //public OPTION_187

            #region public OPTION_188
        /// <summary>
        /// Option 188, in slot 251 (63+188), Text.
        /// </summary>
        public string OPTION_188
        {
            get
            {
                return paramSQLsysmenus[251].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[251].Value = value;
            }
        }

            #endregion //public OPTION_188

            #region public OPTION_189
        /// <summary>
        /// Option 189, in slot 252 (63+189), Text.
        /// </summary>
        public string OPTION_189
        {
            get
            {
                return paramSQLsysmenus[252].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[252].Value = value;
            }
        }

            #endregion //public OPTION_189

            #region public OPTION_190
        /// <summary>
        /// Option 190, in slot 253 (63+190), Text.
        /// </summary>
        public string OPTION_190
        {
            get
            {
                return paramSQLsysmenus[253].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[253].Value = value;
            }
        }

            #endregion //public OPTION_190

            #region public OPTION_191
        /// <summary>
        /// Option 191, in slot 254 (63+191), the last element of the 255-slot array.
        /// </summary>
        public string OPTION_191
        {
            get
            {
                // This is the highest index the array allows. The indexer's case 254 reads the
                // same slot.
                return paramSQLsysmenus[254].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysmenus[254].Value = value;
            }
        }

            #endregion //public OPTION_191

       #endregion //properties

        #region polymorphic field reference
        /// <summary>
        /// Gives numbered access to the same slots as the typed properties. The index equals the
        /// array slot, so this[4] and HEADING_MEN_1 read the same value.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case returns exactly what the matching typed property getter returns, boxed
                // as object.
                switch (index)
                {
                    case 0: //RECNUM
                        // Index 0 returns a boxed int, and indexes 1 and 2 return boxed decimals.
                        // All other valid indexes return strings.
                        return Convert.ToInt32(paramSQLsysmenus[0].Value);
                    case 1: //escape_menu
                        // Clear leaves a boxed int 0 here, so this returns 0m boxed as object.
                        return Convert.ToDecimal(paramSQLsysmenus[1].Value);
                    case 2: //num_of_mens
                        return Convert.ToDecimal(paramSQLsysmenus[2].Value);
                    case 3: //start_men_1
                        // From index 3 up, every case returns a trimmed string: a stored "MN  "
                        // comes back as "MN".
                        return paramSQLsysmenus[3].Value.ToString().TrimEnd();
                    case 4: //heading_men_1
                        return paramSQLsysmenus[4].Value.ToString().TrimEnd();
                    case 5: //start_men_2
                        return paramSQLsysmenus[5].Value.ToString().TrimEnd();
                    case 6: //heading_men_2
                        return paramSQLsysmenus[6].Value.ToString().TrimEnd();
                    case 7: //start_men_3
                        return paramSQLsysmenus[7].Value.ToString().TrimEnd();
                    case 8: //heading_men_3
                        return paramSQLsysmenus[8].Value.ToString().TrimEnd();
                    case 9: //start_men_4
                        return paramSQLsysmenus[9].Value.ToString().TrimEnd();
                    case 10: //heading_men_4
                        return paramSQLsysmenus[10].Value.ToString().TrimEnd();
                    case 11: //start_men_5
                        return paramSQLsysmenus[11].Value.ToString().TrimEnd();
                    case 12: //heading_men_5
                        return paramSQLsysmenus[12].Value.ToString().TrimEnd();
                    case 13: //start_men_6
                        return paramSQLsysmenus[13].Value.ToString().TrimEnd();
                    case 14: //heading_men_6
                        return paramSQLsysmenus[14].Value.ToString().TrimEnd();
                    case 15: //start_men_7
                        return paramSQLsysmenus[15].Value.ToString().TrimEnd();
                    case 16: //heading_men_7
                        return paramSQLsysmenus[16].Value.ToString().TrimEnd();
                    case 17: //start_men_8
                        return paramSQLsysmenus[17].Value.ToString().TrimEnd();
                    case 18: //heading_men_8
                        return paramSQLsysmenus[18].Value.ToString().TrimEnd();
                    case 19: //start_men_9
                        return paramSQLsysmenus[19].Value.ToString().TrimEnd();
                    case 20: //heading_men_9
                        return paramSQLsysmenus[20].Value.ToString().TrimEnd();
                    case 21: //start_men_10
                        return paramSQLsysmenus[21].Value.ToString().TrimEnd();
                    case 22: //heading_men_10
                        return paramSQLsysmenus[22].Value.ToString().TrimEnd();
                    case 23: //start_men_11
                        return paramSQLsysmenus[23].Value.ToString().TrimEnd();
                    case 24: //heading_men_11
                        return paramSQLsysmenus[24].Value.ToString().TrimEnd();
                    case 25: //start_men_12
                        return paramSQLsysmenus[25].Value.ToString().TrimEnd();
                    case 26: //heading_men_12
                        return paramSQLsysmenus[26].Value.ToString().TrimEnd();
                    case 27: //start_men_13
                        return paramSQLsysmenus[27].Value.ToString().TrimEnd();
                    case 28: //heading_men_13
                        return paramSQLsysmenus[28].Value.ToString().TrimEnd();
                    case 29: //start_men_14
                        return paramSQLsysmenus[29].Value.ToString().TrimEnd();
                    case 30: //heading_men_14
                        return paramSQLsysmenus[30].Value.ToString().TrimEnd();
                    case 31: //start_men_15
                        return paramSQLsysmenus[31].Value.ToString().TrimEnd();
                    case 32: //heading_men_15
                        return paramSQLsysmenus[32].Value.ToString().TrimEnd();
                    case 33: //start_men_16
                        return paramSQLsysmenus[33].Value.ToString().TrimEnd();
                    case 34: //heading_men_16
                        return paramSQLsysmenus[34].Value.ToString().TrimEnd();
                    case 35: //start_men_17
                        return paramSQLsysmenus[35].Value.ToString().TrimEnd();
                    case 36: //heading_men_17
                        return paramSQLsysmenus[36].Value.ToString().TrimEnd();
                    case 37: //start_men_18
                        return paramSQLsysmenus[37].Value.ToString().TrimEnd();
                    case 38: //heading_men_18
                        return paramSQLsysmenus[38].Value.ToString().TrimEnd();
                    case 39: //start_men_19
                        return paramSQLsysmenus[39].Value.ToString().TrimEnd();
                    case 40: //heading_men_19
                        return paramSQLsysmenus[40].Value.ToString().TrimEnd();
                    case 41: //start_men_20
                        return paramSQLsysmenus[41].Value.ToString().TrimEnd();
                    case 42: //heading_men_20
                        return paramSQLsysmenus[42].Value.ToString().TrimEnd();
                    case 43: //start_men_21
                        return paramSQLsysmenus[43].Value.ToString().TrimEnd();
                    case 44: //heading_men_21
                        return paramSQLsysmenus[44].Value.ToString().TrimEnd();
                    case 45: //start_men_22
                        return paramSQLsysmenus[45].Value.ToString().TrimEnd();
                    case 46: //heading_men_22
                        return paramSQLsysmenus[46].Value.ToString().TrimEnd();
                    case 47: //start_men_23
                        return paramSQLsysmenus[47].Value.ToString().TrimEnd();
                    case 48: //heading_men_23
                        return paramSQLsysmenus[48].Value.ToString().TrimEnd();
                    case 49: //start_men_24
                        return paramSQLsysmenus[49].Value.ToString().TrimEnd();
                    case 50: //heading_men_24
                        return paramSQLsysmenus[50].Value.ToString().TrimEnd();
                    case 51: //start_men_25
                        return paramSQLsysmenus[51].Value.ToString().TrimEnd();
                    case 52: //heading_men_25
                        return paramSQLsysmenus[52].Value.ToString().TrimEnd();
                    case 53: //start_men_26
                        return paramSQLsysmenus[53].Value.ToString().TrimEnd();
                    case 54: //heading_men_26
                        return paramSQLsysmenus[54].Value.ToString().TrimEnd();
                    case 55: //start_men_27
                        return paramSQLsysmenus[55].Value.ToString().TrimEnd();
                    case 56: //heading_men_27
                        return paramSQLsysmenus[56].Value.ToString().TrimEnd();
                    case 57: //start_men_28
                        return paramSQLsysmenus[57].Value.ToString().TrimEnd();
                    case 58: //heading_men_28
                        return paramSQLsysmenus[58].Value.ToString().TrimEnd();
                    case 59: //start_men_29
                        return paramSQLsysmenus[59].Value.ToString().TrimEnd();
                    case 60: //heading_men_29
                        return paramSQLsysmenus[60].Value.ToString().TrimEnd();
                    case 61: //start_men_30
                        return paramSQLsysmenus[61].Value.ToString().TrimEnd();
                    case 62: //heading_men_30
                        return paramSQLsysmenus[62].Value.ToString().TrimEnd();
                    case 63: //start_null_men
                        // Index 63 is the value that sits between the menu pairs and the options.
                        return paramSQLsysmenus[63].Value.ToString().TrimEnd();
                    case 64: //option_1
                        // Index 64 is the first option; index i here equals OPTION_(i−63).
                        return paramSQLsysmenus[64].Value.ToString().TrimEnd();
                    case 65: //option_2
                        return paramSQLsysmenus[65].Value.ToString().TrimEnd();
                    case 66: //option_3
                        return paramSQLsysmenus[66].Value.ToString().TrimEnd();
                    case 67: //option_4
                        return paramSQLsysmenus[67].Value.ToString().TrimEnd();
                    case 68: //option_5
                        return paramSQLsysmenus[68].Value.ToString().TrimEnd();
                    case 69: //option_6
                        return paramSQLsysmenus[69].Value.ToString().TrimEnd();
                    case 70: //option_7
                        return paramSQLsysmenus[70].Value.ToString().TrimEnd();
                    case 71: //option_8
                        return paramSQLsysmenus[71].Value.ToString().TrimEnd();
                    case 72: //option_9
                        return paramSQLsysmenus[72].Value.ToString().TrimEnd();
                    case 73: //option_10
                        return paramSQLsysmenus[73].Value.ToString().TrimEnd();
                    case 74: //option_11
                        return paramSQLsysmenus[74].Value.ToString().TrimEnd();
                    case 75: //option_12
                        return paramSQLsysmenus[75].Value.ToString().TrimEnd();
                    case 76: //option_13
                        return paramSQLsysmenus[76].Value.ToString().TrimEnd();
                    case 77: //option_14
                        return paramSQLsysmenus[77].Value.ToString().TrimEnd();
                    case 78: //option_15
                        return paramSQLsysmenus[78].Value.ToString().TrimEnd();
                    case 79: //option_16
                        return paramSQLsysmenus[79].Value.ToString().TrimEnd();
                    case 80: //option_17
                        return paramSQLsysmenus[80].Value.ToString().TrimEnd();
                    case 81: //option_18
                        return paramSQLsysmenus[81].Value.ToString().TrimEnd();
                    case 82: //option_19
                        return paramSQLsysmenus[82].Value.ToString().TrimEnd();
                    case 83: //option_20
                        return paramSQLsysmenus[83].Value.ToString().TrimEnd();
                    case 84: //option_21
                        return paramSQLsysmenus[84].Value.ToString().TrimEnd();
                    case 85: //option_22
                        return paramSQLsysmenus[85].Value.ToString().TrimEnd();
                    case 86: //option_23
                        return paramSQLsysmenus[86].Value.ToString().TrimEnd();
                    case 87: //option_24
                        return paramSQLsysmenus[87].Value.ToString().TrimEnd();
                    case 88: //option_25
                        return paramSQLsysmenus[88].Value.ToString().TrimEnd();
                    case 89: //option_26
                        return paramSQLsysmenus[89].Value.ToString().TrimEnd();
                    case 90: //option_27
                        return paramSQLsysmenus[90].Value.ToString().TrimEnd();
                    case 91: //option_28
                        return paramSQLsysmenus[91].Value.ToString().TrimEnd();
                    case 92: //option_29
                        return paramSQLsysmenus[92].Value.ToString().TrimEnd();
                    case 93: //option_30
                        return paramSQLsysmenus[93].Value.ToString().TrimEnd();
                    case 94: //option_31
                        return paramSQLsysmenus[94].Value.ToString().TrimEnd();
                    case 95: //option_32
                        return paramSQLsysmenus[95].Value.ToString().TrimEnd();
                    case 96: //option_33
                        return paramSQLsysmenus[96].Value.ToString().TrimEnd();
                    case 97: //option_34
                        return paramSQLsysmenus[97].Value.ToString().TrimEnd();
                    case 98: //option_35
                        return paramSQLsysmenus[98].Value.ToString().TrimEnd();
                    case 99: //option_36
                        return paramSQLsysmenus[99].Value.ToString().TrimEnd();
                    case 100: //option_37
                        return paramSQLsysmenus[100].Value.ToString().TrimEnd();
                    case 101: //option_38
                        // Index 101 is the first Text-typed slot. It is returned as a trimmed
                        // string like the rest.
                        return paramSQLsysmenus[101].Value.ToString().TrimEnd();
                    case 102: //option_39
                        return paramSQLsysmenus[102].Value.ToString().TrimEnd();
                    case 103: //option_40
                        return paramSQLsysmenus[103].Value.ToString().TrimEnd();
                    case 104: //option_41
                        return paramSQLsysmenus[104].Value.ToString().TrimEnd();
                    case 105: //option_42
                        return paramSQLsysmenus[105].Value.ToString().TrimEnd();
                    case 106: //option_43
                        return paramSQLsysmenus[106].Value.ToString().TrimEnd();
                    case 107: //option_44
                        return paramSQLsysmenus[107].Value.ToString().TrimEnd();
                    case 108: //option_45
                        return paramSQLsysmenus[108].Value.ToString().TrimEnd();
                    case 109: //option_46
                        return paramSQLsysmenus[109].Value.ToString().TrimEnd();
                    case 110: //option_47
                        return paramSQLsysmenus[110].Value.ToString().TrimEnd();
                    case 111: //option_48
                        return paramSQLsysmenus[111].Value.ToString().TrimEnd();
                    case 112: //option_49
                        return paramSQLsysmenus[112].Value.ToString().TrimEnd();
                    case 113: //option_50
                        return paramSQLsysmenus[113].Value.ToString().TrimEnd();
                    case 114: //option_51
                        return paramSQLsysmenus[114].Value.ToString().TrimEnd();
                    case 115: //option_52
                        return paramSQLsysmenus[115].Value.ToString().TrimEnd();
                    case 116: //option_53
                        return paramSQLsysmenus[116].Value.ToString().TrimEnd();
                    case 117: //option_54
                        return paramSQLsysmenus[117].Value.ToString().TrimEnd();
                    case 118: //option_55
                        return paramSQLsysmenus[118].Value.ToString().TrimEnd();
                    case 119: //option_56
                        return paramSQLsysmenus[119].Value.ToString().TrimEnd();
                    case 120: //option_57
                        return paramSQLsysmenus[120].Value.ToString().TrimEnd();
                    case 121: //option_58
                        return paramSQLsysmenus[121].Value.ToString().TrimEnd();
                    case 122: //option_59
                        return paramSQLsysmenus[122].Value.ToString().TrimEnd();
                    case 123: //option_60
                        return paramSQLsysmenus[123].Value.ToString().TrimEnd();
                    case 124: //option_61
                        return paramSQLsysmenus[124].Value.ToString().TrimEnd();
                    case 125: //option_62
                        return paramSQLsysmenus[125].Value.ToString().TrimEnd();
                    case 126: //option_63
                        return paramSQLsysmenus[126].Value.ToString().TrimEnd();
                    case 127: //option_64
                        return paramSQLsysmenus[127].Value.ToString().TrimEnd();
                    case 128: //option_65
                        return paramSQLsysmenus[128].Value.ToString().TrimEnd();
                    case 129: //option_66
                        return paramSQLsysmenus[129].Value.ToString().TrimEnd();
                    case 130: //option_67
                        return paramSQLsysmenus[130].Value.ToString().TrimEnd();
                    case 131: //option_68
                        return paramSQLsysmenus[131].Value.ToString().TrimEnd();
                    case 132: //option_69
                        return paramSQLsysmenus[132].Value.ToString().TrimEnd();
                    case 133: //option_70
                        return paramSQLsysmenus[133].Value.ToString().TrimEnd();
                    case 134: //option_71
                        return paramSQLsysmenus[134].Value.ToString().TrimEnd();
                    case 135: //option_72
                        return paramSQLsysmenus[135].Value.ToString().TrimEnd();
                    case 136: //option_73
                        return paramSQLsysmenus[136].Value.ToString().TrimEnd();
                    case 137: //option_74
                        return paramSQLsysmenus[137].Value.ToString().TrimEnd();
                    case 138: //option_75
                        return paramSQLsysmenus[138].Value.ToString().TrimEnd();
                    case 139: //option_76
                        return paramSQLsysmenus[139].Value.ToString().TrimEnd();
                    case 140: //option_77
                        return paramSQLsysmenus[140].Value.ToString().TrimEnd();
                    case 141: //option_78
                        return paramSQLsysmenus[141].Value.ToString().TrimEnd();
                    case 142: //option_79
                        return paramSQLsysmenus[142].Value.ToString().TrimEnd();
                    case 143: //option_80
                        return paramSQLsysmenus[143].Value.ToString().TrimEnd();
                    case 144: //option_81
                        return paramSQLsysmenus[144].Value.ToString().TrimEnd();
                    case 145: //option_82
                        return paramSQLsysmenus[145].Value.ToString().TrimEnd();
                    case 146: //option_83
                        return paramSQLsysmenus[146].Value.ToString().TrimEnd();
                    case 147: //option_84
                        return paramSQLsysmenus[147].Value.ToString().TrimEnd();
                    case 148: //option_85
                        return paramSQLsysmenus[148].Value.ToString().TrimEnd();
                    case 149: //option_86
                        return paramSQLsysmenus[149].Value.ToString().TrimEnd();
                    case 150: //option_87
                        return paramSQLsysmenus[150].Value.ToString().TrimEnd();
                    case 151: //option_88
                        return paramSQLsysmenus[151].Value.ToString().TrimEnd();
                    case 152: //option_89
                        return paramSQLsysmenus[152].Value.ToString().TrimEnd();
                    case 153: //option_90
                        return paramSQLsysmenus[153].Value.ToString().TrimEnd();
                    case 154: //option_91
                        return paramSQLsysmenus[154].Value.ToString().TrimEnd();
                    case 155: //option_92
                        return paramSQLsysmenus[155].Value.ToString().TrimEnd();
                    case 156: //option_93
                        return paramSQLsysmenus[156].Value.ToString().TrimEnd();
                    case 157: //option_94
                        return paramSQLsysmenus[157].Value.ToString().TrimEnd();
                    case 158: //option_95
                        return paramSQLsysmenus[158].Value.ToString().TrimEnd();
                    case 159: //option_96
                        return paramSQLsysmenus[159].Value.ToString().TrimEnd();
                    case 160: //option_97
                        return paramSQLsysmenus[160].Value.ToString().TrimEnd();
                    case 161: //option_98
                        return paramSQLsysmenus[161].Value.ToString().TrimEnd();
                    case 162: //option_99
                        return paramSQLsysmenus[162].Value.ToString().TrimEnd();
                    case 163: //option_100
                        return paramSQLsysmenus[163].Value.ToString().TrimEnd();
                    case 164: //option_101
                        return paramSQLsysmenus[164].Value.ToString().TrimEnd();
                    case 165: //option_102
                        return paramSQLsysmenus[165].Value.ToString().TrimEnd();
                    case 166: //option_103
                        return paramSQLsysmenus[166].Value.ToString().TrimEnd();
                    case 167: //option_104
                        return paramSQLsysmenus[167].Value.ToString().TrimEnd();
                    case 168: //option_105
                        return paramSQLsysmenus[168].Value.ToString().TrimEnd();
                    case 169: //option_106
                        return paramSQLsysmenus[169].Value.ToString().TrimEnd();
                    case 170: //option_107
                        return paramSQLsysmenus[170].Value.ToString().TrimEnd();
                    case 171: //option_108
                        return paramSQLsysmenus[171].Value.ToString().TrimEnd();
                    case 172: //option_109
                        return paramSQLsysmenus[172].Value.ToString().TrimEnd();
                    case 173: //option_110
                        return paramSQLsysmenus[173].Value.ToString().TrimEnd();
                    case 174: //option_111
                        return paramSQLsysmenus[174].Value.ToString().TrimEnd();
                    case 175: //option_112
                        return paramSQLsysmenus[175].Value.ToString().TrimEnd();
                    case 176: //option_113
                        return paramSQLsysmenus[176].Value.ToString().TrimEnd();
                    case 177: //option_114
                        return paramSQLsysmenus[177].Value.ToString().TrimEnd();
                    case 178: //option_115
                        return paramSQLsysmenus[178].Value.ToString().TrimEnd();
                    case 179: //option_116
                        return paramSQLsysmenus[179].Value.ToString().TrimEnd();
                    case 180: //option_117
                        return paramSQLsysmenus[180].Value.ToString().TrimEnd();
                    case 181: //option_118
                        return paramSQLsysmenus[181].Value.ToString().TrimEnd();
                    case 182: //option_119
                        return paramSQLsysmenus[182].Value.ToString().TrimEnd();
                    case 183: //option_120
                        return paramSQLsysmenus[183].Value.ToString().TrimEnd();
                    case 184: //option_121
                        return paramSQLsysmenus[184].Value.ToString().TrimEnd();
                    case 185: //option_122
                        return paramSQLsysmenus[185].Value.ToString().TrimEnd();
                    case 186: //option_123
                        return paramSQLsysmenus[186].Value.ToString().TrimEnd();
                    case 187: //option_124
                        return paramSQLsysmenus[187].Value.ToString().TrimEnd();
                    case 188: //option_125
                        return paramSQLsysmenus[188].Value.ToString().TrimEnd();
                    case 189: //option_126
                        return paramSQLsysmenus[189].Value.ToString().TrimEnd();
                    case 190: //option_127
                        return paramSQLsysmenus[190].Value.ToString().TrimEnd();
                    case 191: //option_128
                        return paramSQLsysmenus[191].Value.ToString().TrimEnd();
                    case 192: //option_129
                        return paramSQLsysmenus[192].Value.ToString().TrimEnd();
                    case 193: //option_130
                        return paramSQLsysmenus[193].Value.ToString().TrimEnd();
                    case 194: //option_131
                        return paramSQLsysmenus[194].Value.ToString().TrimEnd();
                    case 195: //option_132
                        return paramSQLsysmenus[195].Value.ToString().TrimEnd();
                    case 196: //option_133
                        return paramSQLsysmenus[196].Value.ToString().TrimEnd();
                    case 197: //option_134
                        return paramSQLsysmenus[197].Value.ToString().TrimEnd();
                    case 198: //option_135
                        return paramSQLsysmenus[198].Value.ToString().TrimEnd();
                    case 199: //option_136
                        return paramSQLsysmenus[199].Value.ToString().TrimEnd();
                    case 200: //option_137
                        return paramSQLsysmenus[200].Value.ToString().TrimEnd();
                    case 201: //option_138
                        return paramSQLsysmenus[201].Value.ToString().TrimEnd();
                    case 202: //option_139
                        return paramSQLsysmenus[202].Value.ToString().TrimEnd();
                    case 203: //option_140
                        return paramSQLsysmenus[203].Value.ToString().TrimEnd();
                    case 204: //option_141
                        return paramSQLsysmenus[204].Value.ToString().TrimEnd();
                    case 205: //option_142
                        return paramSQLsysmenus[205].Value.ToString().TrimEnd();
                    case 206: //option_143
                        return paramSQLsysmenus[206].Value.ToString().TrimEnd();
                    case 207: //option_144
                        return paramSQLsysmenus[207].Value.ToString().TrimEnd();
                    case 208: //option_145
                        return paramSQLsysmenus[208].Value.ToString().TrimEnd();
                    case 209: //option_146
                        return paramSQLsysmenus[209].Value.ToString().TrimEnd();
                    case 210: //option_147
                        return paramSQLsysmenus[210].Value.ToString().TrimEnd();
                    case 211: //option_148
                        return paramSQLsysmenus[211].Value.ToString().TrimEnd();
                    case 212: //option_149
                        return paramSQLsysmenus[212].Value.ToString().TrimEnd();
                    case 213: //option_150
                        return paramSQLsysmenus[213].Value.ToString().TrimEnd();
                    case 214: //option_151
                        return paramSQLsysmenus[214].Value.ToString().TrimEnd();
                    case 215: //option_152
                        return paramSQLsysmenus[215].Value.ToString().TrimEnd();
                    case 216: //option_153
                        return paramSQLsysmenus[216].Value.ToString().TrimEnd();
                    case 217: //option_154
                        return paramSQLsysmenus[217].Value.ToString().TrimEnd();
                    case 218: //option_155
                        return paramSQLsysmenus[218].Value.ToString().TrimEnd();
                    case 219: //option_156
                        return paramSQLsysmenus[219].Value.ToString().TrimEnd();
                    case 220: //option_157
                        return paramSQLsysmenus[220].Value.ToString().TrimEnd();
                    case 221: //option_158
                        return paramSQLsysmenus[221].Value.ToString().TrimEnd();
                    case 222: //option_159
                        return paramSQLsysmenus[222].Value.ToString().TrimEnd();
                    case 223: //option_160
                        return paramSQLsysmenus[223].Value.ToString().TrimEnd();
                    case 224: //option_161
                        return paramSQLsysmenus[224].Value.ToString().TrimEnd();
                    case 225: //option_162
                        return paramSQLsysmenus[225].Value.ToString().TrimEnd();
                    case 226: //option_163
                        return paramSQLsysmenus[226].Value.ToString().TrimEnd();
                    case 227: //option_164
                        return paramSQLsysmenus[227].Value.ToString().TrimEnd();
                    case 228: //option_165
                        return paramSQLsysmenus[228].Value.ToString().TrimEnd();
                    case 229: //option_166
                        return paramSQLsysmenus[229].Value.ToString().TrimEnd();
                    case 230: //option_167
                        return paramSQLsysmenus[230].Value.ToString().TrimEnd();
                    case 231: //option_168
                        return paramSQLsysmenus[231].Value.ToString().TrimEnd();
                    case 232: //option_169
                        return paramSQLsysmenus[232].Value.ToString().TrimEnd();
                    case 233: //option_170
                        return paramSQLsysmenus[233].Value.ToString().TrimEnd();
                    case 234: //option_171
                        return paramSQLsysmenus[234].Value.ToString().TrimEnd();
                    case 235: //option_172
                        return paramSQLsysmenus[235].Value.ToString().TrimEnd();
                    case 236: //option_173
                        return paramSQLsysmenus[236].Value.ToString().TrimEnd();
                    case 237: //option_174
                        return paramSQLsysmenus[237].Value.ToString().TrimEnd();
                    case 238: //option_175
                        return paramSQLsysmenus[238].Value.ToString().TrimEnd();
                    case 239: //option_176
                        return paramSQLsysmenus[239].Value.ToString().TrimEnd();
                    case 240: //option_177
                        return paramSQLsysmenus[240].Value.ToString().TrimEnd();
                    case 241: //option_178
                        return paramSQLsysmenus[241].Value.ToString().TrimEnd();
                    case 242: //option_179
                        return paramSQLsysmenus[242].Value.ToString().TrimEnd();
                    case 243: //option_180
                        return paramSQLsysmenus[243].Value.ToString().TrimEnd();
                    case 244: //option_181
                        return paramSQLsysmenus[244].Value.ToString().TrimEnd();
                    case 245: //option_182
                        return paramSQLsysmenus[245].Value.ToString().TrimEnd();
                    case 246: //option_183
                        return paramSQLsysmenus[246].Value.ToString().TrimEnd();
                    case 247: //option_184
                        return paramSQLsysmenus[247].Value.ToString().TrimEnd();
                    case 248: //option_185
                        return paramSQLsysmenus[248].Value.ToString().TrimEnd();
                    case 249: //option_186
                        return paramSQLsysmenus[249].Value.ToString().TrimEnd();
                    case 250: //option_187
                        return paramSQLsysmenus[250].Value.ToString().TrimEnd();
                    case 251: //option_188
                        return paramSQLsysmenus[251].Value.ToString().TrimEnd();
                    case 252: //option_189
                        return paramSQLsysmenus[252].Value.ToString().TrimEnd();
                    case 253: //option_190
                        return paramSQLsysmenus[253].Value.ToString().TrimEnd();
                    case 254: //option_191
                        // The last valid index. Anything above 254 or below 0 falls through to
                        // default.
                        return paramSQLsysmenus[254].Value.ToString().TrimEnd();
                    // An out-of-range index such as 255 or -1 returns "" instead of throwing, so
                    // callers cannot tell it apart from an empty column.
                    default:
                        return string.Empty;
                }
            }
            // Stores the object as given, with no conversion or trimming. Type checks happen
            // later, in the getters' Convert calls or when SqlClient sends the value.
            set
            {
                switch (index)
                {
                    case 0: //RECNUM
                        // Any object is accepted. A string "42" stored here reads back through
                        // RECNUM as 42, because Convert.ToInt32 parses it.
                        paramSQLsysmenus[0].Value = value;
                        return;
                    case 1: //escape_menu
                        // A value stored here is read back through Convert.ToDecimal, so it must
                        // be convertible to decimal when it is read.
                        paramSQLsysmenus[1].Value = value;
                        return;
                    case 2: //num_of_mens
                        paramSQLsysmenus[2].Value = value;
                        return;
                    case 3: //start_men_1
                        paramSQLsysmenus[3].Value = value;
                        return;
                    case 4: //heading_men_1
                        paramSQLsysmenus[4].Value = value;
                        return;
                    case 5: //start_men_2
                        paramSQLsysmenus[5].Value = value;
                        return;
                    case 6: //heading_men_2
                        paramSQLsysmenus[6].Value = value;
                        return;
                    case 7: //start_men_3
                        paramSQLsysmenus[7].Value = value;
                        return;
                    case 8: //heading_men_3
                        paramSQLsysmenus[8].Value = value;
                        return;
                    case 9: //start_men_4
                        paramSQLsysmenus[9].Value = value;
                        return;
                    case 10: //heading_men_4
                        paramSQLsysmenus[10].Value = value;
                        return;
                    case 11: //start_men_5
                        paramSQLsysmenus[11].Value = value;
                        return;
                    case 12: //heading_men_5
                        paramSQLsysmenus[12].Value = value;
                        return;
                    case 13: //start_men_6
                        paramSQLsysmenus[13].Value = value;
                        return;
                    case 14: //heading_men_6
                        paramSQLsysmenus[14].Value = value;
                        return;
                    case 15: //start_men_7
                        paramSQLsysmenus[15].Value = value;
                        return;
                    case 16: //heading_men_7
                        paramSQLsysmenus[16].Value = value;
                        return;
                    case 17: //start_men_8
                        paramSQLsysmenus[17].Value = value;
                        return;
                    case 18: //heading_men_8
                        paramSQLsysmenus[18].Value = value;
                        return;
                    case 19: //start_men_9
                        paramSQLsysmenus[19].Value = value;
                        return;
                    case 20: //heading_men_9
                        paramSQLsysmenus[20].Value = value;
                        return;
                    case 21: //start_men_10
                        paramSQLsysmenus[21].Value = value;
                        return;
                    case 22: //heading_men_10
                        paramSQLsysmenus[22].Value = value;
                        return;
                    case 23: //start_men_11
                        paramSQLsysmenus[23].Value = value;
                        return;
                    case 24: //heading_men_11
                        paramSQLsysmenus[24].Value = value;
                        return;
                    case 25: //start_men_12
                        paramSQLsysmenus[25].Value = value;
                        return;
                    case 26: //heading_men_12
                        paramSQLsysmenus[26].Value = value;
                        return;
                    case 27: //start_men_13
                        paramSQLsysmenus[27].Value = value;
                        return;
                    case 28: //heading_men_13
                        paramSQLsysmenus[28].Value = value;
                        return;
                    case 29: //start_men_14
                        paramSQLsysmenus[29].Value = value;
                        return;
                    case 30: //heading_men_14
                        paramSQLsysmenus[30].Value = value;
                        return;
                    case 31: //start_men_15
                        paramSQLsysmenus[31].Value = value;
                        return;
                    case 32: //heading_men_15
                        paramSQLsysmenus[32].Value = value;
                        return;
                    case 33: //start_men_16
                        paramSQLsysmenus[33].Value = value;
                        return;
                    case 34: //heading_men_16
                        paramSQLsysmenus[34].Value = value;
                        return;
                    case 35: //start_men_17
                        paramSQLsysmenus[35].Value = value;
                        return;
                    case 36: //heading_men_17
                        paramSQLsysmenus[36].Value = value;
                        return;
                    case 37: //start_men_18
                        paramSQLsysmenus[37].Value = value;
                        return;
                    case 38: //heading_men_18
                        paramSQLsysmenus[38].Value = value;
                        return;
                    case 39: //start_men_19
                        paramSQLsysmenus[39].Value = value;
                        return;
                    case 40: //heading_men_19
                        paramSQLsysmenus[40].Value = value;
                        return;
                    case 41: //start_men_20
                        paramSQLsysmenus[41].Value = value;
                        return;
                    case 42: //heading_men_20
                        paramSQLsysmenus[42].Value = value;
                        return;
                    case 43: //start_men_21
                        paramSQLsysmenus[43].Value = value;
                        return;
                    case 44: //heading_men_21
                        paramSQLsysmenus[44].Value = value;
                        return;
                    case 45: //start_men_22
                        paramSQLsysmenus[45].Value = value;
                        return;
                    case 46: //heading_men_22
                        paramSQLsysmenus[46].Value = value;
                        return;
                    case 47: //start_men_23
                        paramSQLsysmenus[47].Value = value;
                        return;
                    case 48: //heading_men_23
                        paramSQLsysmenus[48].Value = value;
                        return;
                    case 49: //start_men_24
                        paramSQLsysmenus[49].Value = value;
                        return;
                    case 50: //heading_men_24
                        paramSQLsysmenus[50].Value = value;
                        return;
                    case 51: //start_men_25
                        paramSQLsysmenus[51].Value = value;
                        return;
                    case 52: //heading_men_25
                        paramSQLsysmenus[52].Value = value;
                        return;
                    case 53: //start_men_26
                        paramSQLsysmenus[53].Value = value;
                        return;
                    case 54: //heading_men_26
                        paramSQLsysmenus[54].Value = value;
                        return;
                    case 55: //start_men_27
                        paramSQLsysmenus[55].Value = value;
                        return;
                    case 56: //heading_men_27
                        paramSQLsysmenus[56].Value = value;
                        return;
                    case 57: //start_men_28
                        paramSQLsysmenus[57].Value = value;
                        return;
                    case 58: //heading_men_28
                        paramSQLsysmenus[58].Value = value;
                        return;
                    case 59: //start_men_29
                        paramSQLsysmenus[59].Value = value;
                        return;
                    case 60: //heading_men_29
                        paramSQLsysmenus[60].Value = value;
                        return;
                    case 61: //start_men_30
                        paramSQLsysmenus[61].Value = value;
                        return;
                    case 62: //heading_men_30
                        paramSQLsysmenus[62].Value = value;
                        return;
                    case 63: //start_null_men
                        // Index 63 is written the same way as the menu and option slots.
                        paramSQLsysmenus[63].Value = value;
                        return;
                    case 64: //option_1
                        // For indexes 64 to 254 the slot equals 63 plus the option number, so
                        // index 64 is OPTION_1.
                        paramSQLsysmenus[64].Value = value;
                        return;
                    case 65: //option_2
                        paramSQLsysmenus[65].Value = value;
                        return;
                    case 66: //option_3
                        paramSQLsysmenus[66].Value = value;
                        return;
                    case 67: //option_4
                        paramSQLsysmenus[67].Value = value;
                        return;
                    case 68: //option_5
                        paramSQLsysmenus[68].Value = value;
                        return;
                    case 69: //option_6
                        paramSQLsysmenus[69].Value = value;
                        return;
                    case 70: //option_7
                        paramSQLsysmenus[70].Value = value;
                        return;
                    case 71: //option_8
                        paramSQLsysmenus[71].Value = value;
                        return;
                    case 72: //option_9
                        paramSQLsysmenus[72].Value = value;
                        return;
                    case 73: //option_10
                        paramSQLsysmenus[73].Value = value;
                        return;
                    case 74: //option_11
                        paramSQLsysmenus[74].Value = value;
                        return;
                    case 75: //option_12
                        paramSQLsysmenus[75].Value = value;
                        return;
                    case 76: //option_13
                        paramSQLsysmenus[76].Value = value;
                        return;
                    case 77: //option_14
                        paramSQLsysmenus[77].Value = value;
                        return;
                    case 78: //option_15
                        paramSQLsysmenus[78].Value = value;
                        return;
                    case 79: //option_16
                        paramSQLsysmenus[79].Value = value;
                        return;
                    case 80: //option_17
                        paramSQLsysmenus[80].Value = value;
                        return;
                    case 81: //option_18
                        paramSQLsysmenus[81].Value = value;
                        return;
                    case 82: //option_19
                        paramSQLsysmenus[82].Value = value;
                        return;
                    case 83: //option_20
                        paramSQLsysmenus[83].Value = value;
                        return;
                    case 84: //option_21
                        paramSQLsysmenus[84].Value = value;
                        return;
                    case 85: //option_22
                        paramSQLsysmenus[85].Value = value;
                        return;
                    case 86: //option_23
                        paramSQLsysmenus[86].Value = value;
                        return;
                    case 87: //option_24
                        paramSQLsysmenus[87].Value = value;
                        return;
                    case 88: //option_25
                        paramSQLsysmenus[88].Value = value;
                        return;
                    case 89: //option_26
                        paramSQLsysmenus[89].Value = value;
                        return;
                    case 90: //option_27
                        paramSQLsysmenus[90].Value = value;
                        return;
                    case 91: //option_28
                        paramSQLsysmenus[91].Value = value;
                        return;
                    case 92: //option_29
                        paramSQLsysmenus[92].Value = value;
                        return;
                    case 93: //option_30
                        paramSQLsysmenus[93].Value = value;
                        return;
                    case 94: //option_31
                        paramSQLsysmenus[94].Value = value;
                        return;
                    case 95: //option_32
                        paramSQLsysmenus[95].Value = value;
                        return;
                    case 96: //option_33
                        paramSQLsysmenus[96].Value = value;
                        return;
                    case 97: //option_34
                        paramSQLsysmenus[97].Value = value;
                        return;
                    case 98: //option_35
                        paramSQLsysmenus[98].Value = value;
                        return;
                    case 99: //option_36
                        paramSQLsysmenus[99].Value = value;
                        return;
                    case 100: //option_37
                        paramSQLsysmenus[100].Value = value;
                        return;
                    case 101: //option_38
                        // Index 101 is the first Text-typed slot. The stored object is passed on
                        // unchanged, like any other.
                        paramSQLsysmenus[101].Value = value;
                        return;
                    case 102: //option_39
                        paramSQLsysmenus[102].Value = value;
                        return;
                    case 103: //option_40
                        paramSQLsysmenus[103].Value = value;
                        return;
                    case 104: //option_41
                        paramSQLsysmenus[104].Value = value;
                        return;
                    case 105: //option_42
                        paramSQLsysmenus[105].Value = value;
                        return;
                    case 106: //option_43
                        paramSQLsysmenus[106].Value = value;
                        return;
                    case 107: //option_44
                        paramSQLsysmenus[107].Value = value;
                        return;
                    case 108: //option_45
                        paramSQLsysmenus[108].Value = value;
                        return;
                    case 109: //option_46
                        paramSQLsysmenus[109].Value = value;
                        return;
                    case 110: //option_47
                        paramSQLsysmenus[110].Value = value;
                        return;
                    case 111: //option_48
                        paramSQLsysmenus[111].Value = value;
                        return;
                    case 112: //option_49
                        paramSQLsysmenus[112].Value = value;
                        return;
                    case 113: //option_50
                        paramSQLsysmenus[113].Value = value;
                        return;
                    case 114: //option_51
                        paramSQLsysmenus[114].Value = value;
                        return;
                    case 115: //option_52
                        paramSQLsysmenus[115].Value = value;
                        return;
                    case 116: //option_53
                        paramSQLsysmenus[116].Value = value;
                        return;
                    case 117: //option_54
                        paramSQLsysmenus[117].Value = value;
                        return;
                    case 118: //option_55
                        paramSQLsysmenus[118].Value = value;
                        return;
                    case 119: //option_56
                        paramSQLsysmenus[119].Value = value;
                        return;
                    case 120: //option_57
                        paramSQLsysmenus[120].Value = value;
                        return;
                    case 121: //option_58
                        paramSQLsysmenus[121].Value = value;
                        return;
                    case 122: //option_59
                        paramSQLsysmenus[122].Value = value;
                        return;
                    case 123: //option_60
                        paramSQLsysmenus[123].Value = value;
                        return;
                    case 124: //option_61
                        paramSQLsysmenus[124].Value = value;
                        return;
                    case 125: //option_62
                        paramSQLsysmenus[125].Value = value;
                        return;
                    case 126: //option_63
                        paramSQLsysmenus[126].Value = value;
                        return;
                    case 127: //option_64
                        paramSQLsysmenus[127].Value = value;
                        return;
                    case 128: //option_65
                        paramSQLsysmenus[128].Value = value;
                        return;
                    case 129: //option_66
                        paramSQLsysmenus[129].Value = value;
                        return;
                    case 130: //option_67
                        paramSQLsysmenus[130].Value = value;
                        return;
                    case 131: //option_68
                        paramSQLsysmenus[131].Value = value;
                        return;
                    case 132: //option_69
                        paramSQLsysmenus[132].Value = value;
                        return;
                    case 133: //option_70
                        paramSQLsysmenus[133].Value = value;
                        return;
                    case 134: //option_71
                        paramSQLsysmenus[134].Value = value;
                        return;
                    case 135: //option_72
                        paramSQLsysmenus[135].Value = value;
                        return;
                    case 136: //option_73
                        paramSQLsysmenus[136].Value = value;
                        return;
                    case 137: //option_74
                        paramSQLsysmenus[137].Value = value;
                        return;
                    case 138: //option_75
                        paramSQLsysmenus[138].Value = value;
                        return;
                    case 139: //option_76
                        paramSQLsysmenus[139].Value = value;
                        return;
                    case 140: //option_77
                        paramSQLsysmenus[140].Value = value;
                        return;
                    case 141: //option_78
                        paramSQLsysmenus[141].Value = value;
                        return;
                    case 142: //option_79
                        paramSQLsysmenus[142].Value = value;
                        return;
                    case 143: //option_80
                        paramSQLsysmenus[143].Value = value;
                        return;
                    case 144: //option_81
                        paramSQLsysmenus[144].Value = value;
                        return;
                    case 145: //option_82
                        paramSQLsysmenus[145].Value = value;
                        return;
                    case 146: //option_83
                        paramSQLsysmenus[146].Value = value;
                        return;
                    case 147: //option_84
                        paramSQLsysmenus[147].Value = value;
                        return;
                    case 148: //option_85
                        paramSQLsysmenus[148].Value = value;
                        return;
                    case 149: //option_86
                        paramSQLsysmenus[149].Value = value;
                        return;
                    case 150: //option_87
                        paramSQLsysmenus[150].Value = value;
                        return;
                    case 151: //option_88
                        paramSQLsysmenus[151].Value = value;
                        return;
                    case 152: //option_89
                        paramSQLsysmenus[152].Value = value;
                        return;
                    case 153: //option_90
                        paramSQLsysmenus[153].Value = value;
                        return;
                    case 154: //option_91
                        paramSQLsysmenus[154].Value = value;
                        return;
                    case 155: //option_92
                        paramSQLsysmenus[155].Value = value;
                        return;
                    case 156: //option_93
                        paramSQLsysmenus[156].Value = value;
                        return;
                    case 157: //option_94
                        paramSQLsysmenus[157].Value = value;
                        return;
                    case 158: //option_95
                        paramSQLsysmenus[158].Value = value;
                        return;
                    case 159: //option_96
                        paramSQLsysmenus[159].Value = value;
                        return;
                    case 160: //option_97
                        paramSQLsysmenus[160].Value = value;
                        return;
                    case 161: //option_98
                        paramSQLsysmenus[161].Value = value;
                        return;
                    case 162: //option_99
                        paramSQLsysmenus[162].Value = value;
                        return;
                    case 163: //option_100
                        paramSQLsysmenus[163].Value = value;
                        return;
                    case 164: //option_101
                        paramSQLsysmenus[164].Value = value;
                        return;
                    case 165: //option_102
                        paramSQLsysmenus[165].Value = value;
                        return;
                    case 166: //option_103
                        paramSQLsysmenus[166].Value = value;
                        return;
                    case 167: //option_104
                        paramSQLsysmenus[167].Value = value;
                        return;
                    case 168: //option_105
                        paramSQLsysmenus[168].Value = value;
                        return;
                    case 169: //option_106
                        paramSQLsysmenus[169].Value = value;
                        return;
                    case 170: //option_107
                        paramSQLsysmenus[170].Value = value;
                        return;
                    case 171: //option_108
                        paramSQLsysmenus[171].Value = value;
                        return;
                    case 172: //option_109
                        paramSQLsysmenus[172].Value = value;
                        return;
                    case 173: //option_110
                        paramSQLsysmenus[173].Value = value;
                        return;
                    case 174: //option_111
                        paramSQLsysmenus[174].Value = value;
                        return;
                    case 175: //option_112
                        paramSQLsysmenus[175].Value = value;
                        return;
                    case 176: //option_113
                        paramSQLsysmenus[176].Value = value;
                        return;
                    case 177: //option_114
                        paramSQLsysmenus[177].Value = value;
                        return;
                    case 178: //option_115
                        paramSQLsysmenus[178].Value = value;
                        return;
                    case 179: //option_116
                        paramSQLsysmenus[179].Value = value;
                        return;
                    case 180: //option_117
                        paramSQLsysmenus[180].Value = value;
                        return;
                    case 181: //option_118
                        paramSQLsysmenus[181].Value = value;
                        return;
                    case 182: //option_119
                        paramSQLsysmenus[182].Value = value;
                        return;
                    case 183: //option_120
                        paramSQLsysmenus[183].Value = value;
                        return;
                    case 184: //option_121
                        paramSQLsysmenus[184].Value = value;
                        return;
                    case 185: //option_122
                        paramSQLsysmenus[185].Value = value;
                        return;
                    case 186: //option_123
                        paramSQLsysmenus[186].Value = value;
                        return;
                    case 187: //option_124
                        paramSQLsysmenus[187].Value = value;
                        return;
                    case 188: //option_125
                        paramSQLsysmenus[188].Value = value;
                        return;
                    case 189: //option_126
                        paramSQLsysmenus[189].Value = value;
                        return;
                    case 190: //option_127
                        paramSQLsysmenus[190].Value = value;
                        return;
                    case 191: //option_128
                        paramSQLsysmenus[191].Value = value;
                        return;
                    case 192: //option_129
                        paramSQLsysmenus[192].Value = value;
                        return;
                    case 193: //option_130
                        paramSQLsysmenus[193].Value = value;
                        return;
                    case 194: //option_131
                        paramSQLsysmenus[194].Value = value;
                        return;
                    case 195: //option_132
                        paramSQLsysmenus[195].Value = value;
                        return;
                    case 196: //option_133
                        paramSQLsysmenus[196].Value = value;
                        return;
                    case 197: //option_134
                        paramSQLsysmenus[197].Value = value;
                        return;
                    case 198: //option_135
                        paramSQLsysmenus[198].Value = value;
                        return;
                    case 199: //option_136
                        paramSQLsysmenus[199].Value = value;
                        return;
                    case 200: //option_137
                        paramSQLsysmenus[200].Value = value;
                        return;
                    case 201: //option_138
                        paramSQLsysmenus[201].Value = value;
                        return;
                    case 202: //option_139
                        paramSQLsysmenus[202].Value = value;
                        return;
                    case 203: //option_140
                        paramSQLsysmenus[203].Value = value;
                        return;
                    case 204: //option_141
                        paramSQLsysmenus[204].Value = value;
                        return;
                    case 205: //option_142
                        paramSQLsysmenus[205].Value = value;
                        return;
                    case 206: //option_143
                        paramSQLsysmenus[206].Value = value;
                        return;
                    case 207: //option_144
                        paramSQLsysmenus[207].Value = value;
                        return;
                    case 208: //option_145
                        paramSQLsysmenus[208].Value = value;
                        return;
                    case 209: //option_146
                        paramSQLsysmenus[209].Value = value;
                        return;
                    case 210: //option_147
                        paramSQLsysmenus[210].Value = value;
                        return;
                    case 211: //option_148
                        paramSQLsysmenus[211].Value = value;
                        return;
                    case 212: //option_149
                        paramSQLsysmenus[212].Value = value;
                        return;
                    case 213: //option_150
                        paramSQLsysmenus[213].Value = value;
                        return;
                    case 214: //option_151
                        paramSQLsysmenus[214].Value = value;
                        return;
                    case 215: //option_152
                        paramSQLsysmenus[215].Value = value;
                        return;
                    case 216: //option_153
                        paramSQLsysmenus[216].Value = value;
                        return;
                    case 217: //option_154
                        paramSQLsysmenus[217].Value = value;
                        return;
                    case 218: //option_155
                        paramSQLsysmenus[218].Value = value;
                        return;
                    case 219: //option_156
                        paramSQLsysmenus[219].Value = value;
                        return;
                    case 220: //option_157
                        paramSQLsysmenus[220].Value = value;
                        return;
                    case 221: //option_158
                        paramSQLsysmenus[221].Value = value;
                        return;
                    case 222: //option_159
                        paramSQLsysmenus[222].Value = value;
                        return;
                    case 223: //option_160
                        paramSQLsysmenus[223].Value = value;
                        return;
                    case 224: //option_161
                        paramSQLsysmenus[224].Value = value;
                        return;
                    case 225: //option_162
                        paramSQLsysmenus[225].Value = value;
                        return;
                    case 226: //option_163
                        paramSQLsysmenus[226].Value = value;
                        return;
                    case 227: //option_164
                        paramSQLsysmenus[227].Value = value;
                        return;
                    case 228: //option_165
                        paramSQLsysmenus[228].Value = value;
                        return;
                    case 229: //option_166
                        paramSQLsysmenus[229].Value = value;
                        return;
                    case 230: //option_167
                        paramSQLsysmenus[230].Value = value;
                        return;
                    case 231: //option_168
                        paramSQLsysmenus[231].Value = value;
                        return;
                    case 232: //option_169
                        paramSQLsysmenus[232].Value = value;
                        return;
                    case 233: //option_170
                        paramSQLsysmenus[233].Value = value;
                        return;
                    case 234: //option_171
                        paramSQLsysmenus[234].Value = value;
                        return;
                    case 235: //option_172
                        paramSQLsysmenus[235].Value = value;
                        return;
                    case 236: //option_173
                        paramSQLsysmenus[236].Value = value;
                        return;
                    case 237: //option_174
                        paramSQLsysmenus[237].Value = value;
                        return;
                    case 238: //option_175
                        paramSQLsysmenus[238].Value = value;
                        return;
                    case 239: //option_176
                        paramSQLsysmenus[239].Value = value;
                        return;
                    case 240: //option_177
                        paramSQLsysmenus[240].Value = value;
                        return;
                    case 241: //option_178
                        paramSQLsysmenus[241].Value = value;
                        return;
                    case 242: //option_179
                        paramSQLsysmenus[242].Value = value;
                        return;
                    case 243: //option_180
                        paramSQLsysmenus[243].Value = value;
                        return;
                    case 244: //option_181
                        paramSQLsysmenus[244].Value = value;
                        return;
                    case 245: //option_182
                        paramSQLsysmenus[245].Value = value;
                        return;
                    case 246: //option_183
                        paramSQLsysmenus[246].Value = value;
                        return;
                    case 247: //option_184
                        paramSQLsysmenus[247].Value = value;
                        return;
                    case 248: //option_185
                        paramSQLsysmenus[248].Value = value;
                        return;
                    case 249: //option_186
                        paramSQLsysmenus[249].Value = value;
                        return;
                    case 250: //option_187
                        paramSQLsysmenus[250].Value = value;
                        return;
                    case 251: //option_188
                        paramSQLsysmenus[251].Value = value;
                        return;
                    case 252: //option_189
                        paramSQLsysmenus[252].Value = value;
                        return;
                    case 253: //option_190
                        paramSQLsysmenus[253].Value = value;
                        return;
                    case 254: //option_191
                        // Writes the last slot, the same one the OPTION_191 setter uses.
                        paramSQLsysmenus[254].Value = value;
                        return;
                    // An index outside 0 to 254 returns without storing anything and without
                    // raising an error, so the buffer is left unchanged.
                    default:
                        return;
                }
            }
        }
        #endregion //polymorphic field reference
    }
}
