/*
 * Keeps one row of the sysprvmn table in memory as an array of 164 SqlParameter objects and moves
 * it to and from the database through a shared SqlInterface. Open gets a table number, and the
 * record calls pass it along. Find and Reread load the buffer, Save and Delete send it, and Clear
 * resets it to zeros and empty strings. The typed properties and the integer indexer read and
 * write the same array slots, so a value set one way is seen the other way. The _found and _status
 * flags hold the outcome of the last record call, and _status decides whether Reread touches the
 * database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara {
  /// <summary>
  /// Overrides the AbstractTable record operations for one table and adds field accessors over the
  /// parameter buffer. A caller constructs it with an SqlInterface, calls Open, and then positions
  /// with Find before relying on field values. Until Find succeeds, the properties return the
  /// defaults written by Clear in the constructor: 0 for the two numeric columns and an empty
  /// string for every text column.
  /// </summary>
  public class Sysprvmn : AbstractTable {
    /// <summary>
    /// Because it is declared with new, this field hides any member of AbstractTable with the same
    /// name. Code that reaches the object through an AbstractTable reference reads the base member,
    /// not this one. The same applies to each field below that is marked new. It is assigned once
    /// in the constructor and then used by every record method and by Contains and Ordinal.
    /// </summary>
    internal new SqlInterface SqlInterface;
    /// <summary>
    /// Open sets it to true and Close sets it back to false. The record methods such as Find, Save
    /// and Delete go ahead whatever its value is.
    /// </summary>
    internal new bool _fileIsOpen;
    /// <summary>
    /// Holds the bool returned by the latest SqlGetRecord, SqlReread or SqlPutRecord call, reached
    /// through Find, Reread and Save. Clear, Close, Delete and ZeroFile set it to false. Found()
    /// returns it without any database call.
    /// </summary>
    internal new bool _found;
    /// <summary>
    /// Decides whether Reread calls SqlReread. Find and Save copy _found into it, and Reread
    /// recomputes it from _found. Open, Clear, Close, Delete and ZeroFile set it to false, so after
    /// any of those a Reread skips the database until a Find or Save succeeds.
    /// </summary>
    internal new bool _status;
    #region      Variable_Declarations
    /// <summary>
    /// Holds the handle returned by SqlOpenTable in Open. It is passed to SqlDeleteRecord,
    /// SqlGetTableStats, SqlGetRecord, SqlReread, SqlPutRecord and SqlTruncateTable, and to the
    /// Contains and Ordinal lookups. Before Open runs it stays at 0, the int default, so any of
    /// those calls made first would name table 0.
    /// </summary>
    internal new int _tableNumber;			//  Database table number
    /// <summary>
    /// FileStat returns this value. No method of this class assigns it, so it reads 0 unless other
    /// code in the assembly sets this internal field.
    /// </summary>
    internal new int _fileMode;					//  Data Access Mode 0: Read/Only : 1: Read-Write  READ_ONLY  READ_WRITE
    /// <summary>
    /// This class writes three values here: 1 in Open and ZeroFile, 3 after a successful Find, and
    /// 0 in Close. A failed Find leaves the previous value in place. FileStat hands the number out
    /// unchanged.
    /// </summary>
    internal new int _openStatus;				//  Data Access Mode 1: Opened 0: Closed
    internal new Brarara.Utilities Utilities = new Brarara.Utilities ();
    /// <summary>
    /// Record buffer layout. Slot 0 is RECNUM, 1 is MENU_NUMBER, 2 is DESCRIPTION and 3 is TYPE.
    /// The forty link groups follow in fours: group n has LINK_TYPE_n at 4n, PROG_n at 4n+1,
    /// PARAM_n at 4n+2 and DESC_n at 4n+3. For example, n = 12 gives slots 48, 49, 50 and 51. The
    /// size 164 = 4 + 40 × 4 has to agree with the constructor, Clear, the properties and both
    /// indexer switches.
    /// </summary>
    internal new SqlParameter[] paramSQLsysprvmn = new SqlParameter [164];
    internal new System.DateTime _baseDate = Convert.ToDateTime ("1900-01-01 00:00:00");
    internal new System.DateTime _sqlMinDate = Convert.ToDateTime ("1753-01-01 00:00:00");
    /// <summary>
    /// FileStat reports this name and CreateDataTable receives it. Open passes the same text as its
    /// own literal instead of reading this field, so renaming the table means changing both places.
    /// </summary>
    internal new string _fileName = "sysprvmn";
    /// <summary>
    /// This array is empty, so Contains and Ordinal pass 164 + 0 = 164 as the column count. Adding
    /// entries here raises that count by the number of entries.
    /// </summary>
    internal new int[] overlapFieldNumbers = new int[0];
    #endregion
    /// <summary>
    /// Stores the given SqlInterface in the field. It then creates every parameter with its name,
    /// its SQL type and, for text columns, a maximum size, and finally fills in starting values.
    /// SQLInt is only read here, so assigning to the caller's variable later does not change the
    /// stored field.
    /// </summary>
    public Sysprvmn(ref SqlInterface SQLInt) {
      //  File PROGRESS : sysprvmn  NEXUS: sysprvmn
      #region      FILE DEFINITION
      SqlInterface = SQLInt;
      // RECNUM is an Int parameter with no size. The RECNUM property and indexer case 0 both read
      // it through Convert.ToInt32, so any value stored here must be convertible to an int.
      paramSQLsysprvmn [0] = new SqlParameter ("@RECNUM", SqlDbType.Int);
      // MENU_NUMBER is a Decimal parameter, and no precision or scale is set on it here. The
      // Precision and Scale helpers look it up by column name in this same buffer.
      paramSQLsysprvmn [1] = new SqlParameter ("@MENU_NUMBER", SqlDbType.Decimal);
      // DESCRIPTION is declared with a width of 60. No setter in this class shortens a string to
      // this width, so longer text reaches the parameter Value unchanged.
      paramSQLsysprvmn [2] = new SqlParameter ("@DESCRIPTION", SqlDbType.VarChar, 60);
      // TYPE and every LINK_TYPE_n are VarChar parameters one character wide. The getters still
      // return whatever string the slot holds, whatever its length.
      paramSQLsysprvmn [3] = new SqlParameter ("@TYPE", SqlDbType.VarChar, 1);
      // First of forty groups with the same shape: LINK_TYPE is 1 character, PROG 20, PARAM 20 and
      // DESC 35. Group 1 starts at slot 4 because slots 0 to 3 hold the four header columns.
      paramSQLsysprvmn [4] = new SqlParameter ("@LINK_TYPE_1", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [5] = new SqlParameter ("@PROG_1", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [6] = new SqlParameter ("@PARAM_1", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [7] = new SqlParameter ("@DESC_1", SqlDbType.VarChar, 35);
      // Group 2 starts at 8 = 4 × 2. Each later group starts 4 slots further on, and its parameter
      // names end with the group number.
      paramSQLsysprvmn [8] = new SqlParameter ("@LINK_TYPE_2", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [9] = new SqlParameter ("@PROG_2", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [10] = new SqlParameter ("@PARAM_2", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [11] = new SqlParameter ("@DESC_2", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [12] = new SqlParameter ("@LINK_TYPE_3", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [13] = new SqlParameter ("@PROG_3", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [14] = new SqlParameter ("@PARAM_3", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [15] = new SqlParameter ("@DESC_3", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [16] = new SqlParameter ("@LINK_TYPE_4", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [17] = new SqlParameter ("@PROG_4", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [18] = new SqlParameter ("@PARAM_4", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [19] = new SqlParameter ("@DESC_4", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [20] = new SqlParameter ("@LINK_TYPE_5", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [21] = new SqlParameter ("@PROG_5", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [22] = new SqlParameter ("@PARAM_5", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [23] = new SqlParameter ("@DESC_5", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [24] = new SqlParameter ("@LINK_TYPE_6", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [25] = new SqlParameter ("@PROG_6", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [26] = new SqlParameter ("@PARAM_6", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [27] = new SqlParameter ("@DESC_6", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [28] = new SqlParameter ("@LINK_TYPE_7", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [29] = new SqlParameter ("@PROG_7", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [30] = new SqlParameter ("@PARAM_7", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [31] = new SqlParameter ("@DESC_7", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [32] = new SqlParameter ("@LINK_TYPE_8", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [33] = new SqlParameter ("@PROG_8", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [34] = new SqlParameter ("@PARAM_8", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [35] = new SqlParameter ("@DESC_8", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [36] = new SqlParameter ("@LINK_TYPE_9", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [37] = new SqlParameter ("@PROG_9", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [38] = new SqlParameter ("@PARAM_9", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [39] = new SqlParameter ("@DESC_9", SqlDbType.VarChar, 35);
      // Group 10 starts at 40 = 4 × 10, the slot that the LINK_TYPE_10 property and indexer case
      // 40 use.
      paramSQLsysprvmn [40] = new SqlParameter ("@LINK_TYPE_10", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [41] = new SqlParameter ("@PROG_10", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [42] = new SqlParameter ("@PARAM_10", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [43] = new SqlParameter ("@DESC_10", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [44] = new SqlParameter ("@LINK_TYPE_11", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [45] = new SqlParameter ("@PROG_11", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [46] = new SqlParameter ("@PARAM_11", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [47] = new SqlParameter ("@DESC_11", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [48] = new SqlParameter ("@LINK_TYPE_12", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [49] = new SqlParameter ("@PROG_12", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [50] = new SqlParameter ("@PARAM_12", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [51] = new SqlParameter ("@DESC_12", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [52] = new SqlParameter ("@LINK_TYPE_13", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [53] = new SqlParameter ("@PROG_13", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [54] = new SqlParameter ("@PARAM_13", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [55] = new SqlParameter ("@DESC_13", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [56] = new SqlParameter ("@LINK_TYPE_14", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [57] = new SqlParameter ("@PROG_14", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [58] = new SqlParameter ("@PARAM_14", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [59] = new SqlParameter ("@DESC_14", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [60] = new SqlParameter ("@LINK_TYPE_15", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [61] = new SqlParameter ("@PROG_15", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [62] = new SqlParameter ("@PARAM_15", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [63] = new SqlParameter ("@DESC_15", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [64] = new SqlParameter ("@LINK_TYPE_16", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [65] = new SqlParameter ("@PROG_16", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [66] = new SqlParameter ("@PARAM_16", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [67] = new SqlParameter ("@DESC_16", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [68] = new SqlParameter ("@LINK_TYPE_17", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [69] = new SqlParameter ("@PROG_17", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [70] = new SqlParameter ("@PARAM_17", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [71] = new SqlParameter ("@DESC_17", SqlDbType.VarChar, 35);
      // Group 25 starts at slot 100 = 4 × 25, so its DESC_25 parameter is at 103.
      paramSQLsysprvmn [72] = new SqlParameter ("@LINK_TYPE_18", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [73] = new SqlParameter ("@PROG_18", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [74] = new SqlParameter ("@PARAM_18", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [75] = new SqlParameter ("@DESC_18", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [76] = new SqlParameter ("@LINK_TYPE_19", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [77] = new SqlParameter ("@PROG_19", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [78] = new SqlParameter ("@PARAM_19", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [79] = new SqlParameter ("@DESC_19", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [80] = new SqlParameter ("@LINK_TYPE_20", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [81] = new SqlParameter ("@PROG_20", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [82] = new SqlParameter ("@PARAM_20", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [83] = new SqlParameter ("@DESC_20", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [84] = new SqlParameter ("@LINK_TYPE_21", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [85] = new SqlParameter ("@PROG_21", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [86] = new SqlParameter ("@PARAM_21", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [87] = new SqlParameter ("@DESC_21", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [88] = new SqlParameter ("@LINK_TYPE_22", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [89] = new SqlParameter ("@PROG_22", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [90] = new SqlParameter ("@PARAM_22", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [91] = new SqlParameter ("@DESC_22", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [92] = new SqlParameter ("@LINK_TYPE_23", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [93] = new SqlParameter ("@PROG_23", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [94] = new SqlParameter ("@PARAM_23", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [95] = new SqlParameter ("@DESC_23", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [96] = new SqlParameter ("@LINK_TYPE_24", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [97] = new SqlParameter ("@PROG_24", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [98] = new SqlParameter ("@PARAM_24", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [99] = new SqlParameter ("@DESC_24", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [100] = new SqlParameter ("@LINK_TYPE_25", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [101] = new SqlParameter ("@PROG_25", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [102] = new SqlParameter ("@PARAM_25", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [103] = new SqlParameter ("@DESC_25", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [104] = new SqlParameter ("@LINK_TYPE_26", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [105] = new SqlParameter ("@PROG_26", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [106] = new SqlParameter ("@PARAM_26", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [107] = new SqlParameter ("@DESC_26", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [108] = new SqlParameter ("@LINK_TYPE_27", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [109] = new SqlParameter ("@PROG_27", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [110] = new SqlParameter ("@PARAM_27", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [111] = new SqlParameter ("@DESC_27", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [112] = new SqlParameter ("@LINK_TYPE_28", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [113] = new SqlParameter ("@PROG_28", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [114] = new SqlParameter ("@PARAM_28", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [115] = new SqlParameter ("@DESC_28", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [116] = new SqlParameter ("@LINK_TYPE_29", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [117] = new SqlParameter ("@PROG_29", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [118] = new SqlParameter ("@PARAM_29", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [119] = new SqlParameter ("@DESC_29", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [120] = new SqlParameter ("@LINK_TYPE_30", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [121] = new SqlParameter ("@PROG_30", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [122] = new SqlParameter ("@PARAM_30", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [123] = new SqlParameter ("@DESC_30", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [124] = new SqlParameter ("@LINK_TYPE_31", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [125] = new SqlParameter ("@PROG_31", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [126] = new SqlParameter ("@PARAM_31", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [127] = new SqlParameter ("@DESC_31", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [128] = new SqlParameter ("@LINK_TYPE_32", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [129] = new SqlParameter ("@PROG_32", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [130] = new SqlParameter ("@PARAM_32", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [131] = new SqlParameter ("@DESC_32", SqlDbType.VarChar, 35);
      // Group 40 fills slots 160 to 163, the last four of the 164-element array. A forty-first
      // group would need a larger array and matching entries in Clear, the properties and both
      // indexer switches.
      paramSQLsysprvmn [132] = new SqlParameter ("@LINK_TYPE_33", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [133] = new SqlParameter ("@PROG_33", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [134] = new SqlParameter ("@PARAM_33", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [135] = new SqlParameter ("@DESC_33", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [136] = new SqlParameter ("@LINK_TYPE_34", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [137] = new SqlParameter ("@PROG_34", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [138] = new SqlParameter ("@PARAM_34", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [139] = new SqlParameter ("@DESC_34", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [140] = new SqlParameter ("@LINK_TYPE_35", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [141] = new SqlParameter ("@PROG_35", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [142] = new SqlParameter ("@PARAM_35", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [143] = new SqlParameter ("@DESC_35", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [144] = new SqlParameter ("@LINK_TYPE_36", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [145] = new SqlParameter ("@PROG_36", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [146] = new SqlParameter ("@PARAM_36", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [147] = new SqlParameter ("@DESC_36", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [148] = new SqlParameter ("@LINK_TYPE_37", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [149] = new SqlParameter ("@PROG_37", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [150] = new SqlParameter ("@PARAM_37", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [151] = new SqlParameter ("@DESC_37", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [152] = new SqlParameter ("@LINK_TYPE_38", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [153] = new SqlParameter ("@PROG_38", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [154] = new SqlParameter ("@PARAM_38", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [155] = new SqlParameter ("@DESC_38", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [156] = new SqlParameter ("@LINK_TYPE_39", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [157] = new SqlParameter ("@PROG_39", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [158] = new SqlParameter ("@PARAM_39", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [159] = new SqlParameter ("@DESC_39", SqlDbType.VarChar, 35);
      paramSQLsysprvmn [160] = new SqlParameter ("@LINK_TYPE_40", SqlDbType.VarChar, 1);
      paramSQLsysprvmn [161] = new SqlParameter ("@PROG_40", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [162] = new SqlParameter ("@PARAM_40", SqlDbType.VarChar, 20);
      paramSQLsysprvmn [163] = new SqlParameter ("@DESC_40", SqlDbType.VarChar, 35);

      // Must come after all 164 parameters exist, because Clear writes Value on each of them. A
      // new SqlParameter starts with a null Value, and the string getters call ToString on it.
      // Without this call, reading any text property before the first Find would throw
      // NullReferenceException.
      Clear ();				//  Initialize all fields to their respective default values.
      #endregion
    }

    #region      Basic_File_IO
    /// <summary>
    /// Resets the buffer in memory only: 0 goes into the two numeric slots and an empty string into
    /// the other 162. Both flags are then set to false, so a later Reread does not refresh
    /// anything. No SqlInterface call is made. ZeroFile relies on this after it truncates the
    /// table.
    /// </summary>
    public override void Clear () {
      // After Clear, RECNUM reads back 0 until a Find fills the slot or a caller assigns the
      // property.
      paramSQLsysprvmn [0].Value = 0; //RECNUM
      // An int 0 goes into a Decimal parameter. MENU_NUMBER's Convert.ToDecimal turns it into 0m,
      // so reading works, but the object held in Value stays an Int32 until a decimal is assigned.
      paramSQLsysprvmn [1].Value = 0; //MENU_NUMBER
      // Empty strings, not null, keep the string getters from throwing. After Clear, DESCRIPTION
      // reads back as an empty string.
      paramSQLsysprvmn [2].Value = string.Empty;                 //DESCRIPTION
      paramSQLsysprvmn [3].Value = string.Empty;           //TYPE
      // Every link slot from 4 to 163 is reset the same way, so after Clear all forty groups read
      // back as empty strings through both the properties and the indexer.
      paramSQLsysprvmn [4].Value = string.Empty;       //LINK_TYPE_1
      paramSQLsysprvmn [5].Value = string.Empty;      //PROG_1
      paramSQLsysprvmn [6].Value = string.Empty;     //PARAM_1
      paramSQLsysprvmn [7].Value = string.Empty;      //DESC_1
      paramSQLsysprvmn [8].Value = string.Empty;       //LINK_TYPE_2
      paramSQLsysprvmn [9].Value = string.Empty;      //PROG_2
      paramSQLsysprvmn [10].Value = string.Empty;     //PARAM_2
      paramSQLsysprvmn [11].Value = string.Empty;      //DESC_2
      paramSQLsysprvmn [12].Value = string.Empty;       //LINK_TYPE_3
      paramSQLsysprvmn [13].Value = string.Empty;      //PROG_3
      paramSQLsysprvmn [14].Value = string.Empty;     //PARAM_3
      paramSQLsysprvmn [15].Value = string.Empty;      //DESC_3
      paramSQLsysprvmn [16].Value = string.Empty;       //LINK_TYPE_4
      paramSQLsysprvmn [17].Value = string.Empty;      //PROG_4
      paramSQLsysprvmn [18].Value = string.Empty;     //PARAM_4
      paramSQLsysprvmn [19].Value = string.Empty;      //DESC_4
      paramSQLsysprvmn [20].Value = string.Empty;       //LINK_TYPE_5
      paramSQLsysprvmn [21].Value = string.Empty;      //PROG_5
      paramSQLsysprvmn [22].Value = string.Empty;     //PARAM_5
      paramSQLsysprvmn [23].Value = string.Empty;      //DESC_5
      paramSQLsysprvmn [24].Value = string.Empty;       //LINK_TYPE_6
      paramSQLsysprvmn [25].Value = string.Empty;      //PROG_6
      paramSQLsysprvmn [26].Value = string.Empty;     //PARAM_6
      paramSQLsysprvmn [27].Value = string.Empty;      //DESC_6
      paramSQLsysprvmn [28].Value = string.Empty;       //LINK_TYPE_7
      paramSQLsysprvmn [29].Value = string.Empty;      //PROG_7
      paramSQLsysprvmn [30].Value = string.Empty;     //PARAM_7
      paramSQLsysprvmn [31].Value = string.Empty;      //DESC_7
      paramSQLsysprvmn [32].Value = string.Empty;       //LINK_TYPE_8
      paramSQLsysprvmn [33].Value = string.Empty;      //PROG_8
      paramSQLsysprvmn [34].Value = string.Empty;     //PARAM_8
      paramSQLsysprvmn [35].Value = string.Empty;      //DESC_8
      paramSQLsysprvmn [36].Value = string.Empty;       //LINK_TYPE_9
      paramSQLsysprvmn [37].Value = string.Empty;      //PROG_9
      paramSQLsysprvmn [38].Value = string.Empty;     //PARAM_9
      paramSQLsysprvmn [39].Value = string.Empty;      //DESC_9
      paramSQLsysprvmn [40].Value = string.Empty;       //LINK_TYPE_10
      paramSQLsysprvmn [41].Value = string.Empty;      //PROG_10
      paramSQLsysprvmn [42].Value = string.Empty;     //PARAM_10
      paramSQLsysprvmn [43].Value = string.Empty;      //DESC_10
      paramSQLsysprvmn [44].Value = string.Empty;       //LINK_TYPE_11
      paramSQLsysprvmn [45].Value = string.Empty;      //PROG_11
      paramSQLsysprvmn [46].Value = string.Empty;     //PARAM_11
      paramSQLsysprvmn [47].Value = string.Empty;      //DESC_11
      paramSQLsysprvmn [48].Value = string.Empty;       //LINK_TYPE_12
      paramSQLsysprvmn [49].Value = string.Empty;      //PROG_12
      paramSQLsysprvmn [50].Value = string.Empty;     //PARAM_12
      paramSQLsysprvmn [51].Value = string.Empty;      //DESC_12
      paramSQLsysprvmn [52].Value = string.Empty;       //LINK_TYPE_13
      paramSQLsysprvmn [53].Value = string.Empty;      //PROG_13
      paramSQLsysprvmn [54].Value = string.Empty;     //PARAM_13
      paramSQLsysprvmn [55].Value = string.Empty;      //DESC_13
      paramSQLsysprvmn [56].Value = string.Empty;       //LINK_TYPE_14
      paramSQLsysprvmn [57].Value = string.Empty;      //PROG_14
      paramSQLsysprvmn [58].Value = string.Empty;     //PARAM_14
      paramSQLsysprvmn [59].Value = string.Empty;      //DESC_14
      paramSQLsysprvmn [60].Value = string.Empty;       //LINK_TYPE_15
      paramSQLsysprvmn [61].Value = string.Empty;      //PROG_15
      paramSQLsysprvmn [62].Value = string.Empty;     //PARAM_15
      paramSQLsysprvmn [63].Value = string.Empty;      //DESC_15
      paramSQLsysprvmn [64].Value = string.Empty;       //LINK_TYPE_16
      paramSQLsysprvmn [65].Value = string.Empty;      //PROG_16
      paramSQLsysprvmn [66].Value = string.Empty;     //PARAM_16
      paramSQLsysprvmn [67].Value = string.Empty;      //DESC_16
      paramSQLsysprvmn [68].Value = string.Empty;       //LINK_TYPE_17
      paramSQLsysprvmn [69].Value = string.Empty;      //PROG_17
      paramSQLsysprvmn [70].Value = string.Empty;     //PARAM_17
      paramSQLsysprvmn [71].Value = string.Empty;      //DESC_17
      paramSQLsysprvmn [72].Value = string.Empty;       //LINK_TYPE_18
      paramSQLsysprvmn [73].Value = string.Empty;      //PROG_18
      paramSQLsysprvmn [74].Value = string.Empty;     //PARAM_18
      paramSQLsysprvmn [75].Value = string.Empty;      //DESC_18
      paramSQLsysprvmn [76].Value = string.Empty;       //LINK_TYPE_19
      paramSQLsysprvmn [77].Value = string.Empty;      //PROG_19
      paramSQLsysprvmn [78].Value = string.Empty;     //PARAM_19
      paramSQLsysprvmn [79].Value = string.Empty;      //DESC_19
      paramSQLsysprvmn [80].Value = string.Empty;       //LINK_TYPE_20
      paramSQLsysprvmn [81].Value = string.Empty;      //PROG_20
      paramSQLsysprvmn [82].Value = string.Empty;     //PARAM_20
      paramSQLsysprvmn [83].Value = string.Empty;      //DESC_20
      paramSQLsysprvmn [84].Value = string.Empty;       //LINK_TYPE_21
      paramSQLsysprvmn [85].Value = string.Empty;      //PROG_21
      paramSQLsysprvmn [86].Value = string.Empty;     //PARAM_21
      paramSQLsysprvmn [87].Value = string.Empty;      //DESC_21
      paramSQLsysprvmn [88].Value = string.Empty;       //LINK_TYPE_22
      paramSQLsysprvmn [89].Value = string.Empty;      //PROG_22
      paramSQLsysprvmn [90].Value = string.Empty;     //PARAM_22
      paramSQLsysprvmn [91].Value = string.Empty;      //DESC_22
      paramSQLsysprvmn [92].Value = string.Empty;       //LINK_TYPE_23
      paramSQLsysprvmn [93].Value = string.Empty;      //PROG_23
      paramSQLsysprvmn [94].Value = string.Empty;     //PARAM_23
      paramSQLsysprvmn [95].Value = string.Empty;      //DESC_23
      paramSQLsysprvmn [96].Value = string.Empty;       //LINK_TYPE_24
      paramSQLsysprvmn [97].Value = string.Empty;      //PROG_24
      paramSQLsysprvmn [98].Value = string.Empty;     //PARAM_24
      paramSQLsysprvmn [99].Value = string.Empty;      //DESC_24
      paramSQLsysprvmn [100].Value = string.Empty;       //LINK_TYPE_25
      paramSQLsysprvmn [101].Value = string.Empty;      //PROG_25
      paramSQLsysprvmn [102].Value = string.Empty;     //PARAM_25
      paramSQLsysprvmn [103].Value = string.Empty;      //DESC_25
      paramSQLsysprvmn [104].Value = string.Empty;       //LINK_TYPE_26
      paramSQLsysprvmn [105].Value = string.Empty;      //PROG_26
      paramSQLsysprvmn [106].Value = string.Empty;     //PARAM_26
      paramSQLsysprvmn [107].Value = string.Empty;      //DESC_26
      paramSQLsysprvmn [108].Value = string.Empty;       //LINK_TYPE_27
      paramSQLsysprvmn [109].Value = string.Empty;      //PROG_27
      paramSQLsysprvmn [110].Value = string.Empty;     //PARAM_27
      paramSQLsysprvmn [111].Value = string.Empty;      //DESC_27
      paramSQLsysprvmn [112].Value = string.Empty;       //LINK_TYPE_28
      paramSQLsysprvmn [113].Value = string.Empty;      //PROG_28
      paramSQLsysprvmn [114].Value = string.Empty;     //PARAM_28
      paramSQLsysprvmn [115].Value = string.Empty;      //DESC_28
      paramSQLsysprvmn [116].Value = string.Empty;       //LINK_TYPE_29
      paramSQLsysprvmn [117].Value = string.Empty;      //PROG_29
      paramSQLsysprvmn [118].Value = string.Empty;     //PARAM_29
      paramSQLsysprvmn [119].Value = string.Empty;      //DESC_29
      paramSQLsysprvmn [120].Value = string.Empty;       //LINK_TYPE_30
      paramSQLsysprvmn [121].Value = string.Empty;      //PROG_30
      paramSQLsysprvmn [122].Value = string.Empty;     //PARAM_30
      paramSQLsysprvmn [123].Value = string.Empty;      //DESC_30
      paramSQLsysprvmn [124].Value = string.Empty;       //LINK_TYPE_31
      paramSQLsysprvmn [125].Value = string.Empty;      //PROG_31
      paramSQLsysprvmn [126].Value = string.Empty;     //PARAM_31
      paramSQLsysprvmn [127].Value = string.Empty;      //DESC_31
      paramSQLsysprvmn [128].Value = string.Empty;       //LINK_TYPE_32
      paramSQLsysprvmn [129].Value = string.Empty;      //PROG_32
      paramSQLsysprvmn [130].Value = string.Empty;     //PARAM_32
      paramSQLsysprvmn [131].Value = string.Empty;      //DESC_32
      paramSQLsysprvmn [132].Value = string.Empty;       //LINK_TYPE_33
      paramSQLsysprvmn [133].Value = string.Empty;      //PROG_33
      paramSQLsysprvmn [134].Value = string.Empty;     //PARAM_33
      paramSQLsysprvmn [135].Value = string.Empty;      //DESC_33
      paramSQLsysprvmn [136].Value = string.Empty;       //LINK_TYPE_34
      paramSQLsysprvmn [137].Value = string.Empty;      //PROG_34
      paramSQLsysprvmn [138].Value = string.Empty;     //PARAM_34
      paramSQLsysprvmn [139].Value = string.Empty;      //DESC_34
      paramSQLsysprvmn [140].Value = string.Empty;       //LINK_TYPE_35
      paramSQLsysprvmn [141].Value = string.Empty;      //PROG_35
      paramSQLsysprvmn [142].Value = string.Empty;     //PARAM_35
      paramSQLsysprvmn [143].Value = string.Empty;      //DESC_35
      paramSQLsysprvmn [144].Value = string.Empty;       //LINK_TYPE_36
      paramSQLsysprvmn [145].Value = string.Empty;      //PROG_36
      paramSQLsysprvmn [146].Value = string.Empty;     //PARAM_36
      paramSQLsysprvmn [147].Value = string.Empty;      //DESC_36
      paramSQLsysprvmn [148].Value = string.Empty;       //LINK_TYPE_37
      paramSQLsysprvmn [149].Value = string.Empty;      //PROG_37
      paramSQLsysprvmn [150].Value = string.Empty;     //PARAM_37
      paramSQLsysprvmn [151].Value = string.Empty;      //DESC_37
      paramSQLsysprvmn [152].Value = string.Empty;       //LINK_TYPE_38
      paramSQLsysprvmn [153].Value = string.Empty;      //PROG_38
      paramSQLsysprvmn [154].Value = string.Empty;     //PARAM_38
      paramSQLsysprvmn [155].Value = string.Empty;      //DESC_38
      paramSQLsysprvmn [156].Value = string.Empty;       //LINK_TYPE_39
      paramSQLsysprvmn [157].Value = string.Empty;      //PROG_39
      paramSQLsysprvmn [158].Value = string.Empty;     //PARAM_39
      paramSQLsysprvmn [159].Value = string.Empty;      //DESC_39
      paramSQLsysprvmn [160].Value = string.Empty;       //LINK_TYPE_40
      paramSQLsysprvmn [161].Value = string.Empty;      //PROG_40
      paramSQLsysprvmn [162].Value = string.Empty;     //PARAM_40
      paramSQLsysprvmn [163].Value = string.Empty;      //DESC_40
      // Both flags are set to false even when a record was loaded. A Reread straight after Clear
      // therefore skips SqlReread and does not bring the old values back.
      _status = false;
      _found = false;
    }

    /// <summary>
    /// Resets the flags and the open status in memory and makes no SqlInterface call. The buffer
    /// keeps its values, so the properties still return the last loaded or assigned data after
    /// Close.
    /// </summary>
    public override void Close () {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      // FileStat reports this 0 until Open or ZeroFile sets 1 again.
      _openStatus = 0;
    }
    /// <summary>
    /// Hands the whole buffer and the table number to SqlDeleteRecord, which decides from what it
    /// receives which row to remove. The buffer is not cleared afterwards, so the deleted values
    /// stay readable through the properties until Clear, Find or ZeroFile replaces them.
    /// </summary>
    public override void Delete () {
      SqlInterface.SqlDeleteRecord (ref paramSQLsysprvmn, _tableNumber);
      // Nothing from SqlDeleteRecord is kept, and both flags are set to false. A Reread after
      // Delete therefore does not reach the database.
      _status = false;
      _found = false;
    }
    /// <summary>
    /// The shortest overload. It fills locals for the six outputs the caller did not ask for and
    /// forwards them to the seven-argument version, which does the work. Those locals are thrown
    /// away on return.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows) {
      int MaximumNumberOfRows, NumberOfColumns, RowLength, Flags, FileVersion;
      string CompressionTable;
      // The chained assignment sets all five ints to 0. C# requires every ref argument to be
      // definitely assigned before the call, so these lines cannot be dropped.
      MaximumNumberOfRows = NumberOfColumns = RowLength = Flags = FileVersion = 0;
      CompressionTable = string.Empty;
      FileDef (ref CurrentNumberOfRows,
               ref MaximumNumberOfRows,
               ref NumberOfColumns,
               ref RowLength,
               ref Flags,
               ref FileVersion,
               ref CompressionTable);
    }
    /// <summary>
    /// Same pattern, now also returning MaximumNumberOfRows to the caller. Each overload below adds
    /// one more output in a fixed order: rows, maximum rows, columns, row length, flags, version,
    /// compression table.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows,
                                  ref int MaximumNumberOfRows) {
      int NumberOfColumns, RowLength, Flags, FileVersion;
      string CompressionTable;
      NumberOfColumns = RowLength = Flags = FileVersion = 0;
      CompressionTable = string.Empty;
      FileDef (ref CurrentNumberOfRows,
               ref MaximumNumberOfRows,
               ref NumberOfColumns,
               ref RowLength,
               ref Flags,
               ref FileVersion,
               ref CompressionTable);
    }
    /// <summary>
    /// Adds NumberOfColumns to the outputs. Row length, flags, version and compression table stay
    /// local.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows,
                                  ref int MaximumNumberOfRows,
                                  ref int NumberOfColumns) {
      int RowLength, Flags, FileVersion;
      string CompressionTable;
      RowLength = Flags = FileVersion = 0;
      CompressionTable = string.Empty;
      FileDef (ref CurrentNumberOfRows,
               ref MaximumNumberOfRows,
               ref NumberOfColumns,
               ref RowLength,
               ref Flags,
               ref FileVersion,
               ref CompressionTable);
    }
    /// <summary>
    /// Adds RowLength. Flags, FileVersion and CompressionTable remain locals that the full overload
    /// fills and this one drops.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows,
                                  ref int MaximumNumberOfRows,
                                  ref int NumberOfColumns,
                                  ref int RowLength) {
      int Flags, FileVersion;
      string CompressionTable;
      Flags = FileVersion = 0;
      CompressionTable = string.Empty;
      FileDef (ref CurrentNumberOfRows,
               ref MaximumNumberOfRows,
               ref NumberOfColumns,
               ref RowLength,
               ref Flags,
               ref FileVersion,
               ref CompressionTable);
    }
    /// <summary>
    /// Adds Flags, which the full overload sets to 0 every time.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows,
                                  ref int MaximumNumberOfRows,
                                  ref int NumberOfColumns,
                                  ref int RowLength,
                                  ref int Flags) {
      int FileVersion;
      string CompressionTable;
      FileVersion = 0;
      CompressionTable = string.Empty;
      FileDef (ref CurrentNumberOfRows,
               ref MaximumNumberOfRows,
               ref NumberOfColumns,
               ref RowLength,
               ref Flags,
               ref FileVersion,
               ref CompressionTable);
    }
    /// <summary>
    /// Adds FileVersion, which comes back as 1 from the full overload. Only CompressionTable is
    /// still a discarded local here.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows,
                                  ref int MaximumNumberOfRows,
                                  ref int NumberOfColumns,
                                  ref int RowLength,
                                  ref int Flags,
                                  ref int FileVersion) {
      string CompressionTable;
      CompressionTable = string.Empty;
      FileDef (ref CurrentNumberOfRows,
               ref MaximumNumberOfRows,
               ref NumberOfColumns,
               ref RowLength,
               ref Flags,
               ref FileVersion,
               ref CompressionTable);
    }
    /// <summary>
    /// Does the work for all seven overloads. The three format outputs are fixed constants, and the
    /// four size figures come from SqlGetTableStats for the open table. For example, a caller of
    /// the two-argument overload gets the row count and maximum rows from SqlGetTableStats, while
    /// the column count and row length land in locals of that overload and are lost.
    /// </summary>
    public override void FileDef (ref int CurrentNumberOfRows,
                                  ref int MaximumNumberOfRows,
                                  ref int NumberOfColumns,
                                  ref int RowLength,
                                  ref int Flags,
                                  ref int FileVersion,
                                  ref string CompressionTable) {
      // These three outputs do not depend on the table: Flags is 0, FileVersion is 1 and
      // CompressionTable is an empty string, whatever the caller passed in.
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      // Only the four counts are requested from SqlInterface, by table number. If Open has not
      // run, _tableNumber is still 0 and the request names table 0.
      SqlInterface.SqlGetTableStats (_tableNumber, ref CurrentNumberOfRows,
                                     ref MaximumNumberOfRows,
                                     ref NumberOfColumns, ref RowLength);
    }
    /// <summary>
    /// Forwards with a local FileMode that is thrown away, so this overload returns only the name
    /// and the open status.
    /// </summary>
    public override void FileStat (ref string Filename, ref int OpenStatus) {
      int FileMode = 0;
      FileStat (ref Filename, ref OpenStatus, ref FileMode);
    }
    /// <summary>
    /// Copies three fields without any SqlInterface call, so the result shows this object's own
    /// state. For example, after Open and a successful Find it returns "sysprvmn", 3 and the
    /// current _fileMode.
    /// </summary>
    public override void FileStat (ref string Filename, ref int OpenStatus, ref int FileMode) {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }
    /// <summary>
    /// Passes relativeOperator and index unchanged to SqlGetRecord together with the buffer and the
    /// table number. What those two values mean is decided by SqlInterface. The bool result becomes
    /// _found, _status and the FOUND output.
    /// </summary>
    public override void Find (ref bool FOUND, int relativeOperator, int index) {
      // Passing the field by ref lets SqlGetRecord replace the array itself as well as its values.
      // The properties and the indexer read whatever array the field holds after the call.
      _found = SqlInterface.SqlGetRecord (ref paramSQLsysprvmn, _tableNumber,
                                          relativeOperator, index);
      _status = _found;
      // Only a successful Find changes _openStatus. After a miss it keeps its previous value, such
      // as 1 after Open.
      if (_found) {
        _openStatus = 3;
      }
      // FOUND is set to exactly _found, so callers get the result here and can read the same value
      // later through Found().
      FOUND = _found;
    }
    /// <summary>
    /// Must run before any record call, because it sets the table number they pass. Calling it
    /// again replaces _tableNumber with whatever SqlOpenTable returns and leaves the buffer and
    /// _found unchanged.
    /// </summary>
    public override void Open () {
      // The table name is the same text as _fileName. The int returned here is the handle stored
      // for all later table-specific calls.
      _tableNumber = SqlInterface.SqlOpenTable ("sysprvmn");
      _fileIsOpen = true;
      // Only _status is reset here, so _found from earlier work is kept. Reread checks _status
      // first, so a Reread straight after Open copies that old _found into _status without
      // reading.
      _status = false;
      // ZeroFile also sets 1. A successful Find then raises it to 3.
      _openStatus = 1;
    }
    /// <summary>
    /// The body is empty. A call returns at once without touching the buffer, the flags or
    /// SqlInterface.
    /// </summary>
    public override void Relate () {
    }
    /// <summary>
    /// Refreshes the buffer only when _status shows a current record. After a successful Find both
    /// flags are true, so SqlReread runs and its result sets both. After Clear or a failed Find,
    /// _status is false, the call is skipped, and _status takes the unchanged false _found.
    /// </summary>
    public override void Reread () {
      if (_status) {
        // Like Find, this passes the buffer by ref, so whatever SqlReread leaves in the array is
        // what the properties return next.
        _found = SqlInterface.SqlReread (ref paramSQLsysprvmn, _tableNumber);
      }
      // Runs in both branches, so _status equals _found when Reread returns.
      _status = _found;
    }
    /// <summary>
    /// Sends the whole buffer with its current values to SqlPutRecord and stores the bool result in
    /// both flags. After a successful Save, Reread is allowed to refresh the record. The buffer
    /// keeps the values that were sent.
    /// </summary>
    public override void Save () {
      _found = SqlInterface.SqlPutRecord (ref paramSQLsysprvmn, _tableNumber);
      _status = _found;
    }
    /// <summary>
    /// The only record method that passes no table number, so SqlUnlock acts on whatever the shared
    /// SqlInterface holds. The flags and the buffer are left as they are.
    /// </summary>
    public override void Unlock () {
      SqlInterface.SqlUnlock ();
    }

    /// <summary>
    /// Truncates the table, then resets the flags, the open status and the buffer. Whatever
    /// SqlTruncateTable returns, the method ends with _found and _status false, _openStatus 1 and
    /// every slot cleared, so no value from before the truncate can still be read.
    /// </summary>
    public override void ZeroFile () {
      // The table number has to come from Open. With 0 the truncate request names table 0.
      _found = SqlInterface.SqlTruncateTable (_tableNumber);
      _status = false;
      _found = false;
      _openStatus = 1;
      // Clear runs last, after the database call. If SqlTruncateTable throws, the buffer and flags
      // keep their earlier values.
      Clear ();
    }
    #endregion
    #region      Utilities
    /// <summary>
    /// Passes the caller's DataTable and the buffer to Utilities.AddCurrentRowToTable. dt is passed
    /// by ref, so the helper may replace the caller's table reference as well as add to it. The
    /// values go in as the buffer holds them, without the trimming the getters apply.
    /// </summary>
    public void AddCurrentRowToTable (ref DataTable dt) {
      Brarara.Utilities.AddCurrentRowToTable (ref dt,
                                                 ref paramSQLsysprvmn);
    }

    /// <summary>
    /// Looks the name up in SqlInterface.NexusFieldNames for this table number with a column count
    /// of 164 (164 parameters plus 0 overlap numbers). Open must run first so that _tableNumber is
    /// the handle for this table.
    /// </summary>
    public bool Contains (string ColumnName) {
      return Brarara.Utilities.Contains (ColumnName,
                                            ref SqlInterface.NexusFieldNames,
                                            _tableNumber,
                                            paramSQLsysprvmn.Length + overlapFieldNumbers.Length);
    }
    /// <summary>
    /// Builds a table named after _fileName from the buffer's parameter definitions. Neither
    /// argument involves _tableNumber, so the call does not depend on Open having run.
    /// </summary>
    public DataTable CreateDataTable () {
      return Brarara.Utilities.CreateDataTable (_fileName,
                                                   ref paramSQLsysprvmn);
    }

    /// <summary>
    /// Returns the stored _found without any database call. It is false after Clear, Close, Delete
    /// and ZeroFile, and otherwise holds the result of the last Find, Reread or Save.
    /// </summary>
    public bool Found () {
      return _found;
    }
    /// <summary>
    /// Searches the buffer's parameters by column name. The sizes come from the constructor, for
    /// example 20 for each PROG_n and PARAM_n and 35 for each DESC_n.
    /// </summary>
    public int MaxLength (string ColumnName) {
      return Brarara.Utilities.MaxLength (ColumnName, ref paramSQLsysprvmn);
    }

    /// <summary>
    /// Takes the same arguments as Contains, including the count of 164, but returns a position
    /// instead of a bool. The number comes from NexusFieldNames for the table, and this class does
    /// not compare it with the buffer's slot order.
    /// </summary>
    public int Ordinal (string ColumnName) {
      return Brarara.Utilities.Ordinal (ColumnName, ref SqlInterface.NexusFieldNames,
                                           _tableNumber, paramSQLsysprvmn.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Passes the name and the buffer. MENU_NUMBER is the only Decimal parameter here, and the
    /// constructor sets no precision or scale on it.
    /// </summary>
    public int Precision (string ColumnName) {
      return Brarara.Utilities.Precision (ColumnName, ref paramSQLsysprvmn);
    }

    /// <summary>
    /// Reads the same buffer parameters as Precision and MaxLength, so all three pick the same
    /// column for a given name.
    /// </summary>
    public int Scale (string ColumnName) {
      return Brarara.Utilities.Scale (ColumnName, ref paramSQLsysprvmn);
    }
    /// <summary>
    /// Returns 0 before Open and afterwards the value SqlOpenTable returned. It is the same number
    /// that FileDef and the record calls pass.
    /// </summary>
    public int TableNumber () {
      return _tableNumber;
    }
    #endregion
    #region      FIELD_PROPERTIES
    // [Options]: 00000000 RECID: rid  FIELD RECID
    /// <summary>
    /// Attributes: RECID(00000000) rid
    /// </summary>
    public int RECNUM {
      // Uses Convert.ToInt32 on slot 0: it gives 0 after Clear, and a string such as "42" put in
      // through the indexer is parsed to 42 with the current culture. A DBNull.Value in the slot
      // would throw InvalidCastException, while a null Value gives 0.
      get {
        return Convert.ToInt32 (paramSQLsysprvmn [0].Value);
      }
      // Stores the int as it is. Save and Delete later send whatever this slot holds.
      set {
        paramSQLsysprvmn [0].Value = value;
      }
    }

    // [Options]: 00000000
    /// <summary>
    /// Attributes: (00000000) Menu Number
    /// </summary>
    public Decimal MENU_NUMBER {
      // Convert.ToDecimal turns the int 0 written by Clear into 0m, and a decimal loaded into the
      // slot comes back unchanged. A non-numeric string put here through the indexer throws
      // FormatException.
      get {
        return Convert.ToDecimal (paramSQLsysprvmn [1].Value);
      }
      // Assigning through this property puts a real decimal in the slot, replacing the Int32 0
      // left by Clear.
      set {
        paramSQLsysprvmn [1].Value = value;
      }
    }

    // [Options]: 00000000  DESCRIPTION
    /// <summary>
    /// Attributes: (00000000) Description
    /// </summary>
    public string DESCRIPTION {
      // TrimEnd removes only trailing white space, so "Main menu   " reads as "Main menu" and
      // leading spaces stay. A DBNull.Value in the slot reads as an empty string, while a null
      // Value makes ToString throw.
      get {
        return paramSQLsysprvmn [2].Value.ToString ().TrimEnd ();
      }
      // The setter neither trims nor checks length; only the getter trims. After DESCRIPTION = "A
      // ", reading gives "A", but Save sends "A  ".
      set {
        paramSQLsysprvmn [2].Value = value;
      }
    }

    // [Options]: 00000000  TYPE
    /// <summary>
    /// Attributes: (00000000) Type
    /// </summary>
    public string TYPE {
      // Slot 3. The column is declared one character wide, but the getter returns whatever string
      // the slot holds, including longer text stored through the setter.
      get {
        return paramSQLsysprvmn [3].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [3].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_1
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_1 {
      // Slot 4 = 4 × 1 + 0. Because the getter trims, a single space stored here reads back as an
      // empty string, the same as after Clear.
      get {
        return paramSQLsysprvmn [4].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [4].Value = value;
      }
    }

    // [Options]: 00000000  PROG_1
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_1 {
      // Slot 5 = 4 × 1 + 1. Each PROG_n is declared 20 characters wide in the constructor.
      get {
        return paramSQLsysprvmn [5].Value.ToString ().TrimEnd ();
      }
      set {
        // Writes slot 5 directly, so indexer case 5 sees the new value at once, without a Save or
        // Reread in between.
        paramSQLsysprvmn [5].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_1
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_1 {
      // Slot 6 = 4 × 1 + 2. Every PARAM_n getter follows this pattern with its own slot number.
      get {
        return paramSQLsysprvmn [6].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [6].Value = value;
      }
    }

    // [Options]: 00000000  DESC_1
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_1 {
      // Slot 7 = 4 × 1 + 3, the last slot of group 1. Group 2 begins at 8.
      get {
        return paramSQLsysprvmn [7].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [7].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_2
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_2 {
      // Slot 8 = 4 × 2. Moving any group means renumbering all four of its slots here, in the
      // constructor, in Clear and in the indexer.
      get {
        return paramSQLsysprvmn [8].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [8].Value = value;
      }
    }

    // [Options]: 00000000  PROG_2
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_2 {
      get {
        return paramSQLsysprvmn [9].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [9].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_2
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_2 {
      get {
        return paramSQLsysprvmn [10].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [10].Value = value;
      }
    }

    // [Options]: 00000000  DESC_2
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_2 {
      get {
        return paramSQLsysprvmn [11].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [11].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_3
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_3 {
      // Slot 12 = 4 × 3. Like every LINK_TYPE_n, it reads as an empty string until a Find or a
      // setter puts a value there.
      get {
        return paramSQLsysprvmn [12].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [12].Value = value;
      }
    }

    // [Options]: 00000000  PROG_3
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_3 {
      get {
        return paramSQLsysprvmn [13].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [13].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_3
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_3 {
      get {
        return paramSQLsysprvmn [14].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [14].Value = value;
      }
    }

    // [Options]: 00000000  DESC_3
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_3 {
      get {
        return paramSQLsysprvmn [15].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [15].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_4
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_4 {
      get {
        return paramSQLsysprvmn [16].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [16].Value = value;
      }
    }

    // [Options]: 00000000  PROG_4
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_4 {
      get {
        return paramSQLsysprvmn [17].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [17].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_4
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_4 {
      get {
        return paramSQLsysprvmn [18].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [18].Value = value;
      }
    }

    // [Options]: 00000000  DESC_4
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_4 {
      get {
        return paramSQLsysprvmn [19].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [19].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_5
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_5 {
      get {
        return paramSQLsysprvmn [20].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [20].Value = value;
      }
    }

    // [Options]: 00000000  PROG_5
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_5 {
      // Slot 21 = 4 × 5 + 1. Indexer case 21 returns the same trimmed string.
      get {
        return paramSQLsysprvmn [21].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [21].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_5
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_5 {
      get {
        return paramSQLsysprvmn [22].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [22].Value = value;
      }
    }

    // [Options]: 00000000  DESC_5
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_5 {
      get {
        return paramSQLsysprvmn [23].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [23].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_6
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_6 {
      get {
        return paramSQLsysprvmn [24].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [24].Value = value;
      }
    }

    // [Options]: 00000000  PROG_6
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_6 {
      get {
        return paramSQLsysprvmn [25].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [25].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_6
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_6 {
      get {
        return paramSQLsysprvmn [26].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [26].Value = value;
      }
    }

    // [Options]: 00000000  DESC_6
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_6 {
      get {
        return paramSQLsysprvmn [27].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [27].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_7
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_7 {
      get {
        return paramSQLsysprvmn [28].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [28].Value = value;
      }
    }

    // [Options]: 00000000  PROG_7
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_7 {
      get {
        return paramSQLsysprvmn [29].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [29].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_7
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_7 {
      // Slot 30 = 4 × 7 + 2. A value set through this property is sent by the next Save with any
      // trailing spaces it had.
      get {
        return paramSQLsysprvmn [30].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [30].Value = value;
      }
    }

    // [Options]: 00000000  DESC_7
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_7 {
      get {
        return paramSQLsysprvmn [31].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [31].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_8
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_8 {
      get {
        return paramSQLsysprvmn [32].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [32].Value = value;
      }
    }

    // [Options]: 00000000  PROG_8
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_8 {
      get {
        return paramSQLsysprvmn [33].Value.ToString ().TrimEnd ();
      }
      set {
        // Stores into slot 33 = 4 × 8 + 1. A 25-character string is accepted here even though the
        // parameter is declared 20 wide.
        paramSQLsysprvmn [33].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_8
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_8 {
      get {
        return paramSQLsysprvmn [34].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [34].Value = value;
      }
    }

    // [Options]: 00000000  DESC_8
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_8 {
      get {
        return paramSQLsysprvmn [35].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [35].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_9
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_9 {
      get {
        return paramSQLsysprvmn [36].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [36].Value = value;
      }
    }

    // [Options]: 00000000  PROG_9
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_9 {
      get {
        return paramSQLsysprvmn [37].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [37].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_9
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_9 {
      get {
        return paramSQLsysprvmn [38].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [38].Value = value;
      }
    }

    // [Options]: 00000000  DESC_9
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_9 {
      // Slot 39 = 4 × 9 + 3, the last slot before group 10 starts at 40.
      get {
        return paramSQLsysprvmn [39].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [39].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_10
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_10 {
      // Slot 40 = 4 × 10. The group number times four gives the LINK_TYPE slot for any group from
      // 1 to 40.
      get {
        return paramSQLsysprvmn [40].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [40].Value = value;
      }
    }

    // [Options]: 00000000  PROG_10
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_10 {
      get {
        return paramSQLsysprvmn [41].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [41].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_10
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_10 {
      get {
        return paramSQLsysprvmn [42].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [42].Value = value;
      }
    }

    // [Options]: 00000000  DESC_10
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_10 {
      get {
        return paramSQLsysprvmn [43].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [43].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_11
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_11 {
      get {
        return paramSQLsysprvmn [44].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [44].Value = value;
      }
    }

    // [Options]: 00000000  PROG_11
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_11 {
      get {
        return paramSQLsysprvmn [45].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [45].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_11
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_11 {
      get {
        return paramSQLsysprvmn [46].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [46].Value = value;
      }
    }

    // [Options]: 00000000  DESC_11
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_11 {
      get {
        return paramSQLsysprvmn [47].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [47].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_12
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_12 {
      get {
        return paramSQLsysprvmn [48].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [48].Value = value;
      }
    }

    // [Options]: 00000000  PROG_12
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_12 {
      // Slot 49 = 4 × 12 + 1, the second slot of group 12 (48 to 51).
      get {
        return paramSQLsysprvmn [49].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [49].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_12
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_12 {
      get {
        return paramSQLsysprvmn [50].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [50].Value = value;
      }
    }

    // [Options]: 00000000  DESC_12
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_12 {
      get {
        return paramSQLsysprvmn [51].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [51].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_13
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_13 {
      get {
        return paramSQLsysprvmn [52].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [52].Value = value;
      }
    }

    // [Options]: 00000000  PROG_13
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_13 {
      get {
        return paramSQLsysprvmn [53].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [53].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_13
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_13 {
      get {
        return paramSQLsysprvmn [54].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [54].Value = value;
      }
    }

    // [Options]: 00000000  DESC_13
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_13 {
      get {
        return paramSQLsysprvmn [55].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [55].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_14
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_14 {
      get {
        return paramSQLsysprvmn [56].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [56].Value = value;
      }
    }

    // [Options]: 00000000  PROG_14
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_14 {
      get {
        return paramSQLsysprvmn [57].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [57].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_14
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_14 {
      // Slot 58 = 4 × 14 + 2. Reading it after Delete still returns the deleted record's value,
      // because Delete does not clear the buffer.
      get {
        return paramSQLsysprvmn [58].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [58].Value = value;
      }
    }

    // [Options]: 00000000  DESC_14
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_14 {
      get {
        return paramSQLsysprvmn [59].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [59].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_15
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_15 {
      get {
        return paramSQLsysprvmn [60].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [60].Value = value;
      }
    }

    // [Options]: 00000000  PROG_15
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_15 {
      get {
        return paramSQLsysprvmn [61].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [61].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_15
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_15 {
      get {
        return paramSQLsysprvmn [62].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [62].Value = value;
      }
    }

    // [Options]: 00000000  DESC_15
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_15 {
      get {
        return paramSQLsysprvmn [63].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [63].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_16
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_16 {
      get {
        return paramSQLsysprvmn [64].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [64].Value = value;
      }
    }

    // [Options]: 00000000  PROG_16
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_16 {
      get {
        return paramSQLsysprvmn [65].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [65].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_16
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_16 {
      get {
        return paramSQLsysprvmn [66].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [66].Value = value;
      }
    }

    // [Options]: 00000000  DESC_16
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_16 {
      // Slot 67 = 4 × 16 + 3, the DESC column of group 16.
      get {
        return paramSQLsysprvmn [67].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [67].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_17
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_17 {
      get {
        return paramSQLsysprvmn [68].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [68].Value = value;
      }
    }

    // [Options]: 00000000  PROG_17
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_17 {
      // Slot 69 = 4 × 17 + 1. this[69] reaches the same parameter.
      get {
        return paramSQLsysprvmn [69].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [69].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_17
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_17 {
      get {
        return paramSQLsysprvmn [70].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [70].Value = value;
      }
    }

    // [Options]: 00000000  DESC_17
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_17 {
      get {
        return paramSQLsysprvmn [71].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [71].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_18
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_18 {
      get {
        return paramSQLsysprvmn [72].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [72].Value = value;
      }
    }

    // [Options]: 00000000  PROG_18
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_18 {
      get {
        return paramSQLsysprvmn [73].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [73].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_18
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_18 {
      get {
        return paramSQLsysprvmn [74].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [74].Value = value;
      }
    }

    // [Options]: 00000000  DESC_18
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_18 {
      get {
        return paramSQLsysprvmn [75].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [75].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_19
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_19 {
      get {
        return paramSQLsysprvmn [76].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [76].Value = value;
      }
    }

    // [Options]: 00000000  PROG_19
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_19 {
      get {
        return paramSQLsysprvmn [77].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [77].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_19
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_19 {
      get {
        return paramSQLsysprvmn [78].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [78].Value = value;
      }
    }

    // [Options]: 00000000  DESC_19
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_19 {
      // Slot 79 = 4 × 19 + 3. After Close it still returns the last value loaded, because Close
      // leaves the buffer alone.
      get {
        return paramSQLsysprvmn [79].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [79].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_20
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_20 {
      get {
        return paramSQLsysprvmn [80].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [80].Value = value;
      }
    }

    // [Options]: 00000000  PROG_20
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_20 {
      get {
        return paramSQLsysprvmn [81].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [81].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_20
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_20 {
      get {
        return paramSQLsysprvmn [82].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [82].Value = value;
      }
    }

    // [Options]: 00000000  DESC_20
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_20 {
      get {
        return paramSQLsysprvmn [83].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [83].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_21
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_21 {
      // Slot 84 = 4 × 21, which opens group 21. Its DESC_21 is at 87.
      get {
        return paramSQLsysprvmn [84].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [84].Value = value;
      }
    }

    // [Options]: 00000000  PROG_21
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_21 {
      get {
        return paramSQLsysprvmn [85].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [85].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_21
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_21 {
      get {
        return paramSQLsysprvmn [86].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [86].Value = value;
      }
    }

    // [Options]: 00000000  DESC_21
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_21 {
      get {
        return paramSQLsysprvmn [87].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [87].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_22
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_22 {
      get {
        return paramSQLsysprvmn [88].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [88].Value = value;
      }
    }

    // [Options]: 00000000  PROG_22
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_22 {
      get {
        return paramSQLsysprvmn [89].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [89].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_22
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_22 {
      // Slot 90 = 4 × 22 + 2. Like the other PARAM_n columns, it is declared 20 characters wide.
      get {
        return paramSQLsysprvmn [90].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [90].Value = value;
      }
    }

    // [Options]: 00000000  DESC_22
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_22 {
      get {
        return paramSQLsysprvmn [91].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [91].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_23
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_23 {
      get {
        return paramSQLsysprvmn [92].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [92].Value = value;
      }
    }

    // [Options]: 00000000  PROG_23
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_23 {
      get {
        return paramSQLsysprvmn [93].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [93].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_23
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_23 {
      get {
        return paramSQLsysprvmn [94].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [94].Value = value;
      }
    }

    // [Options]: 00000000  DESC_23
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_23 {
      get {
        return paramSQLsysprvmn [95].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [95].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_24
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_24 {
      get {
        return paramSQLsysprvmn [96].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [96].Value = value;
      }
    }

    // [Options]: 00000000  PROG_24
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_24 {
      get {
        return paramSQLsysprvmn [97].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [97].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_24
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_24 {
      get {
        return paramSQLsysprvmn [98].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [98].Value = value;
      }
    }

    // [Options]: 00000000  DESC_24
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_24 {
      get {
        return paramSQLsysprvmn [99].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [99].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_25
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_25 {
      get {
        return paramSQLsysprvmn [100].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [100].Value = value;
      }
    }

    // [Options]: 00000000  PROG_25
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_25 {
      get {
        return paramSQLsysprvmn [101].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [101].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_25
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_25 {
      get {
        return paramSQLsysprvmn [102].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [102].Value = value;
      }
    }

    // [Options]: 00000000  DESC_25
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_25 {
      // Slot 103 = 4 × 25 + 3, matching DESC_25 in the constructor.
      get {
        return paramSQLsysprvmn [103].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [103].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_26
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_26 {
      get {
        return paramSQLsysprvmn [104].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [104].Value = value;
      }
    }

    // [Options]: 00000000  PROG_26
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_26 {
      get {
        return paramSQLsysprvmn [105].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [105].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_26
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_26 {
      get {
        return paramSQLsysprvmn [106].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [106].Value = value;
      }
    }

    // [Options]: 00000000  DESC_26
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_26 {
      get {
        return paramSQLsysprvmn [107].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [107].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_27
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_27 {
      get {
        return paramSQLsysprvmn [108].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [108].Value = value;
      }
    }

    // [Options]: 00000000  PROG_27
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_27 {
      get {
        return paramSQLsysprvmn [109].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [109].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_27
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_27 {
      // Slot 110 = 4 × 27 + 2. After ZeroFile it reads as an empty string because Clear runs
      // there.
      get {
        return paramSQLsysprvmn [110].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [110].Value = value;
      }
    }

    // [Options]: 00000000  DESC_27
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_27 {
      get {
        return paramSQLsysprvmn [111].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [111].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_28
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_28 {
      get {
        return paramSQLsysprvmn [112].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [112].Value = value;
      }
    }

    // [Options]: 00000000  PROG_28
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_28 {
      get {
        return paramSQLsysprvmn [113].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [113].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_28
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_28 {
      get {
        return paramSQLsysprvmn [114].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [114].Value = value;
      }
    }

    // [Options]: 00000000  DESC_28
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_28 {
      get {
        return paramSQLsysprvmn [115].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [115].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_29
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_29 {
      get {
        return paramSQLsysprvmn [116].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [116].Value = value;
      }
    }

    // [Options]: 00000000  PROG_29
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_29 {
      get {
        return paramSQLsysprvmn [117].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [117].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_29
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_29 {
      get {
        return paramSQLsysprvmn [118].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [118].Value = value;
      }
    }

    // [Options]: 00000000  DESC_29
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_29 {
      get {
        return paramSQLsysprvmn [119].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [119].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_30
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_30 {
      // Slot 120 = 4 × 30, the start of group 30.
      get {
        return paramSQLsysprvmn [120].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [120].Value = value;
      }
    }

    // [Options]: 00000000  PROG_30
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_30 {
      get {
        return paramSQLsysprvmn [121].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [121].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_30
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_30 {
      get {
        return paramSQLsysprvmn [122].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [122].Value = value;
      }
    }

    // [Options]: 00000000  DESC_30
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_30 {
      get {
        return paramSQLsysprvmn [123].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [123].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_31
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_31 {
      get {
        return paramSQLsysprvmn [124].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [124].Value = value;
      }
    }

    // [Options]: 00000000  PROG_31
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_31 {
      get {
        return paramSQLsysprvmn [125].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [125].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_31
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_31 {
      get {
        return paramSQLsysprvmn [126].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [126].Value = value;
      }
    }

    // [Options]: 00000000  DESC_31
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_31 {
      get {
        return paramSQLsysprvmn [127].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [127].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_32
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_32 {
      get {
        return paramSQLsysprvmn [128].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [128].Value = value;
      }
    }

    // [Options]: 00000000  PROG_32
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_32 {
      // Slot 129 = 4 × 32 + 1.
      get {
        return paramSQLsysprvmn [129].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [129].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_32
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_32 {
      get {
        return paramSQLsysprvmn [130].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [130].Value = value;
      }
    }

    // [Options]: 00000000  DESC_32
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_32 {
      get {
        return paramSQLsysprvmn [131].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [131].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_33
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_33 {
      get {
        return paramSQLsysprvmn [132].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [132].Value = value;
      }
    }

    // [Options]: 00000000  PROG_33
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_33 {
      get {
        return paramSQLsysprvmn [133].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [133].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_33
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_33 {
      // Slot 134 = 4 × 33 + 2. Setting it through this property or through this[134] has the same
      // effect.
      get {
        return paramSQLsysprvmn [134].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [134].Value = value;
      }
    }

    // [Options]: 00000000  DESC_33
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_33 {
      get {
        return paramSQLsysprvmn [135].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [135].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_34
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_34 {
      get {
        return paramSQLsysprvmn [136].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [136].Value = value;
      }
    }

    // [Options]: 00000000  PROG_34
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_34 {
      get {
        return paramSQLsysprvmn [137].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [137].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_34
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_34 {
      get {
        return paramSQLsysprvmn [138].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [138].Value = value;
      }
    }

    // [Options]: 00000000  DESC_34
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_34 {
      get {
        return paramSQLsysprvmn [139].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [139].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_35
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_35 {
      get {
        return paramSQLsysprvmn [140].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [140].Value = value;
      }
    }

    // [Options]: 00000000  PROG_35
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_35 {
      get {
        return paramSQLsysprvmn [141].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [141].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_35
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_35 {
      get {
        return paramSQLsysprvmn [142].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [142].Value = value;
      }
    }

    // [Options]: 00000000  DESC_35
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_35 {
      // Slot 143 = 4 × 35 + 3, the last slot of group 35.
      get {
        return paramSQLsysprvmn [143].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [143].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_36
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_36 {
      get {
        return paramSQLsysprvmn [144].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [144].Value = value;
      }
    }

    // [Options]: 00000000  PROG_36
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_36 {
      get {
        return paramSQLsysprvmn [145].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [145].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_36
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_36 {
      get {
        return paramSQLsysprvmn [146].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [146].Value = value;
      }
    }

    // [Options]: 00000000  DESC_36
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_36 {
      get {
        return paramSQLsysprvmn [147].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [147].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_37
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_37 {
      get {
        return paramSQLsysprvmn [148].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [148].Value = value;
      }
    }

    // [Options]: 00000000  PROG_37
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_37 {
      get {
        return paramSQLsysprvmn [149].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [149].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_37
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_37 {
      get {
        return paramSQLsysprvmn [150].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [150].Value = value;
      }
    }

    // [Options]: 00000000  DESC_37
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_37 {
      get {
        return paramSQLsysprvmn [151].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [151].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_38
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_38 {
      // Slot 152 = 4 × 38. A single space loaded from the database here reads back as an empty
      // string.
      get {
        return paramSQLsysprvmn [152].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [152].Value = value;
      }
    }

    // [Options]: 00000000  PROG_38
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_38 {
      get {
        return paramSQLsysprvmn [153].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [153].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_38
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_38 {
      get {
        return paramSQLsysprvmn [154].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [154].Value = value;
      }
    }

    // [Options]: 00000000  DESC_38
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_38 {
      get {
        return paramSQLsysprvmn [155].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [155].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_39
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_39 {
      get {
        return paramSQLsysprvmn [156].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [156].Value = value;
      }
    }

    // [Options]: 00000000  PROG_39
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_39 {
      get {
        return paramSQLsysprvmn [157].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [157].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_39
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_39 {
      get {
        return paramSQLsysprvmn [158].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [158].Value = value;
      }
    }

    // [Options]: 00000000  DESC_39
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_39 {
      get {
        return paramSQLsysprvmn [159].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [159].Value = value;
      }
    }

    // [Options]: 00000000  LINK_TYPE_40
    /// <summary>
    /// Attributes: (00000000) Link Type
    /// </summary>
    public string LINK_TYPE_40 {
      get {
        return paramSQLsysprvmn [160].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [160].Value = value;
      }
    }

    // [Options]: 00000000  PROG_40
    /// <summary>
    /// Attributes: (00000000) Prog
    /// </summary>
    public string PROG_40 {
      // Slot 161 = 4 × 40 + 1, the PROG column of the final group.
      get {
        return paramSQLsysprvmn [161].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [161].Value = value;
      }
    }

    // [Options]: 00000000  PARAM_40
    /// <summary>
    /// Attributes: (00000000)
    /// </summary>
    public string PARAM_40 {
      // Slot 162 = 4 × 40 + 2.
      get {
        return paramSQLsysprvmn [162].Value.ToString ().TrimEnd ();
      }
      set {
        paramSQLsysprvmn [162].Value = value;
      }
    }

    // [Options]: 00000000  DESC_40
    /// <summary>
    /// Attributes: (00000000) Desc
    /// </summary>
    public string DESC_40 {
      // Slot 163 = 4 × 40 + 3, the last element of the 164-slot array.
      get {
        return paramSQLsysprvmn [163].Value.ToString ().TrimEnd ();
      }
      // Like every setter above, it stores the value unchanged, so this slot can hold text longer
      // than the 35 characters declared for it.
      set {
        paramSQLsysprvmn [163].Value = value;
      }
    }
    #endregion

    #region      INDEXER
    /// <summary>
    /// Reads and writes the buffer by slot number with the same layout as the properties, so this[4
    /// * n + 1] and PROG_n reach the same parameter. For example, this[69] is PROG_17 and this[2]
    /// is DESCRIPTION.
    /// </summary>
    public object this [int index] {
      get {
        // The getter cases return the same types as the properties: a boxed int for 0, a boxed
        // decimal for 1, and a trimmed string for 2 to 163.
        switch ( index ) {
        // Converts like RECNUM, so the result holds an int and callers unbox it with (int), not as
        // a string.
        case 0:
          return Convert.ToInt32 (paramSQLsysprvmn [0].Value);
        // The object holds a Decimal, so unboxing it needs (decimal). A direct (int) cast would
        // throw InvalidCastException.
        case 1:
          return Convert.ToDecimal (paramSQLsysprvmn [1].Value);
        // From here to case 163 every case trims; none of them returns the raw Value.
        case 2:
          return paramSQLsysprvmn [2].Value.ToString ().TrimEnd ();
        case 3:
          return paramSQLsysprvmn [3].Value.ToString ().TrimEnd ();
        // Case 4 opens the link groups. Any case k from 4 to 163 belongs to group k / 4 at
        // position k % 4. For example, 87 gives group 21, position 3, which is DESC_21.
        case 4:
          return paramSQLsysprvmn [4].Value.ToString ().TrimEnd ();
        case 5:
          return paramSQLsysprvmn [5].Value.ToString ().TrimEnd ();
        case 6:
          return paramSQLsysprvmn [6].Value.ToString ().TrimEnd ();
        case 7:
          return paramSQLsysprvmn [7].Value.ToString ().TrimEnd ();
        case 8:
          return paramSQLsysprvmn [8].Value.ToString ().TrimEnd ();
        case 9:
          return paramSQLsysprvmn [9].Value.ToString ().TrimEnd ();
        case 10:
          return paramSQLsysprvmn [10].Value.ToString ().TrimEnd ();
        case 11:
          return paramSQLsysprvmn [11].Value.ToString ().TrimEnd ();
        case 12:
          return paramSQLsysprvmn [12].Value.ToString ().TrimEnd ();
        case 13:
          return paramSQLsysprvmn [13].Value.ToString ().TrimEnd ();
        case 14:
          return paramSQLsysprvmn [14].Value.ToString ().TrimEnd ();
        case 15:
          return paramSQLsysprvmn [15].Value.ToString ().TrimEnd ();
        case 16:
          return paramSQLsysprvmn [16].Value.ToString ().TrimEnd ();
        case 17:
          return paramSQLsysprvmn [17].Value.ToString ().TrimEnd ();
        case 18:
          return paramSQLsysprvmn [18].Value.ToString ().TrimEnd ();
        case 19:
          return paramSQLsysprvmn [19].Value.ToString ().TrimEnd ();
        case 20:
          return paramSQLsysprvmn [20].Value.ToString ().TrimEnd ();
        case 21:
          return paramSQLsysprvmn [21].Value.ToString ().TrimEnd ();
        case 22:
          return paramSQLsysprvmn [22].Value.ToString ().TrimEnd ();
        case 23:
          return paramSQLsysprvmn [23].Value.ToString ().TrimEnd ();
        case 24:
          return paramSQLsysprvmn [24].Value.ToString ().TrimEnd ();
        case 25:
          return paramSQLsysprvmn [25].Value.ToString ().TrimEnd ();
        case 26:
          return paramSQLsysprvmn [26].Value.ToString ().TrimEnd ();
        case 27:
          return paramSQLsysprvmn [27].Value.ToString ().TrimEnd ();
        case 28:
          return paramSQLsysprvmn [28].Value.ToString ().TrimEnd ();
        case 29:
          return paramSQLsysprvmn [29].Value.ToString ().TrimEnd ();
        case 30:
          return paramSQLsysprvmn [30].Value.ToString ().TrimEnd ();
        case 31:
          return paramSQLsysprvmn [31].Value.ToString ().TrimEnd ();
        case 32:
          return paramSQLsysprvmn [32].Value.ToString ().TrimEnd ();
        case 33:
          return paramSQLsysprvmn [33].Value.ToString ().TrimEnd ();
        case 34:
          return paramSQLsysprvmn [34].Value.ToString ().TrimEnd ();
        case 35:
          return paramSQLsysprvmn [35].Value.ToString ().TrimEnd ();
        case 36:
          return paramSQLsysprvmn [36].Value.ToString ().TrimEnd ();
        case 37:
          return paramSQLsysprvmn [37].Value.ToString ().TrimEnd ();
        case 38:
          return paramSQLsysprvmn [38].Value.ToString ().TrimEnd ();
        case 39:
          return paramSQLsysprvmn [39].Value.ToString ().TrimEnd ();
        case 40:
          return paramSQLsysprvmn [40].Value.ToString ().TrimEnd ();
        case 41:
          return paramSQLsysprvmn [41].Value.ToString ().TrimEnd ();
        case 42:
          return paramSQLsysprvmn [42].Value.ToString ().TrimEnd ();
        case 43:
          return paramSQLsysprvmn [43].Value.ToString ().TrimEnd ();
        case 44:
          return paramSQLsysprvmn [44].Value.ToString ().TrimEnd ();
        case 45:
          return paramSQLsysprvmn [45].Value.ToString ().TrimEnd ();
        case 46:
          return paramSQLsysprvmn [46].Value.ToString ().TrimEnd ();
        case 47:
          return paramSQLsysprvmn [47].Value.ToString ().TrimEnd ();
        case 48:
          return paramSQLsysprvmn [48].Value.ToString ().TrimEnd ();
        case 49:
          return paramSQLsysprvmn [49].Value.ToString ().TrimEnd ();
        case 50:
          return paramSQLsysprvmn [50].Value.ToString ().TrimEnd ();
        case 51:
          return paramSQLsysprvmn [51].Value.ToString ().TrimEnd ();
        case 52:
          return paramSQLsysprvmn [52].Value.ToString ().TrimEnd ();
        case 53:
          return paramSQLsysprvmn [53].Value.ToString ().TrimEnd ();
        case 54:
          return paramSQLsysprvmn [54].Value.ToString ().TrimEnd ();
        case 55:
          return paramSQLsysprvmn [55].Value.ToString ().TrimEnd ();
        case 56:
          return paramSQLsysprvmn [56].Value.ToString ().TrimEnd ();
        case 57:
          return paramSQLsysprvmn [57].Value.ToString ().TrimEnd ();
        case 58:
          return paramSQLsysprvmn [58].Value.ToString ().TrimEnd ();
        case 59:
          return paramSQLsysprvmn [59].Value.ToString ().TrimEnd ();
        case 60:
          return paramSQLsysprvmn [60].Value.ToString ().TrimEnd ();
        case 61:
          return paramSQLsysprvmn [61].Value.ToString ().TrimEnd ();
        case 62:
          return paramSQLsysprvmn [62].Value.ToString ().TrimEnd ();
        case 63:
          return paramSQLsysprvmn [63].Value.ToString ().TrimEnd ();
        case 64:
          return paramSQLsysprvmn [64].Value.ToString ().TrimEnd ();
        case 65:
          return paramSQLsysprvmn [65].Value.ToString ().TrimEnd ();
        case 66:
          return paramSQLsysprvmn [66].Value.ToString ().TrimEnd ();
        case 67:
          return paramSQLsysprvmn [67].Value.ToString ().TrimEnd ();
        case 68:
          return paramSQLsysprvmn [68].Value.ToString ().TrimEnd ();
        case 69:
          return paramSQLsysprvmn [69].Value.ToString ().TrimEnd ();
        case 70:
          return paramSQLsysprvmn [70].Value.ToString ().TrimEnd ();
        case 71:
          return paramSQLsysprvmn [71].Value.ToString ().TrimEnd ();
        case 72:
          return paramSQLsysprvmn [72].Value.ToString ().TrimEnd ();
        case 73:
          return paramSQLsysprvmn [73].Value.ToString ().TrimEnd ();
        case 74:
          return paramSQLsysprvmn [74].Value.ToString ().TrimEnd ();
        case 75:
          return paramSQLsysprvmn [75].Value.ToString ().TrimEnd ();
        case 76:
          return paramSQLsysprvmn [76].Value.ToString ().TrimEnd ();
        case 77:
          return paramSQLsysprvmn [77].Value.ToString ().TrimEnd ();
        case 78:
          return paramSQLsysprvmn [78].Value.ToString ().TrimEnd ();
        case 79:
          return paramSQLsysprvmn [79].Value.ToString ().TrimEnd ();
        // 80 = 4 × 20, so this case returns LINK_TYPE_20.
        case 80:
          return paramSQLsysprvmn [80].Value.ToString ().TrimEnd ();
        case 81:
          return paramSQLsysprvmn [81].Value.ToString ().TrimEnd ();
        case 82:
          return paramSQLsysprvmn [82].Value.ToString ().TrimEnd ();
        case 83:
          return paramSQLsysprvmn [83].Value.ToString ().TrimEnd ();
        case 84:
          return paramSQLsysprvmn [84].Value.ToString ().TrimEnd ();
        case 85:
          return paramSQLsysprvmn [85].Value.ToString ().TrimEnd ();
        case 86:
          return paramSQLsysprvmn [86].Value.ToString ().TrimEnd ();
        case 87:
          return paramSQLsysprvmn [87].Value.ToString ().TrimEnd ();
        case 88:
          return paramSQLsysprvmn [88].Value.ToString ().TrimEnd ();
        case 89:
          return paramSQLsysprvmn [89].Value.ToString ().TrimEnd ();
        case 90:
          return paramSQLsysprvmn [90].Value.ToString ().TrimEnd ();
        case 91:
          return paramSQLsysprvmn [91].Value.ToString ().TrimEnd ();
        case 92:
          return paramSQLsysprvmn [92].Value.ToString ().TrimEnd ();
        case 93:
          return paramSQLsysprvmn [93].Value.ToString ().TrimEnd ();
        case 94:
          return paramSQLsysprvmn [94].Value.ToString ().TrimEnd ();
        case 95:
          return paramSQLsysprvmn [95].Value.ToString ().TrimEnd ();
        case 96:
          return paramSQLsysprvmn [96].Value.ToString ().TrimEnd ();
        case 97:
          return paramSQLsysprvmn [97].Value.ToString ().TrimEnd ();
        case 98:
          return paramSQLsysprvmn [98].Value.ToString ().TrimEnd ();
        case 99:
          return paramSQLsysprvmn [99].Value.ToString ().TrimEnd ();
        case 100:
          return paramSQLsysprvmn [100].Value.ToString ().TrimEnd ();
        case 101:
          return paramSQLsysprvmn [101].Value.ToString ().TrimEnd ();
        case 102:
          return paramSQLsysprvmn [102].Value.ToString ().TrimEnd ();
        case 103:
          return paramSQLsysprvmn [103].Value.ToString ().TrimEnd ();
        case 104:
          return paramSQLsysprvmn [104].Value.ToString ().TrimEnd ();
        case 105:
          return paramSQLsysprvmn [105].Value.ToString ().TrimEnd ();
        case 106:
          return paramSQLsysprvmn [106].Value.ToString ().TrimEnd ();
        case 107:
          return paramSQLsysprvmn [107].Value.ToString ().TrimEnd ();
        case 108:
          return paramSQLsysprvmn [108].Value.ToString ().TrimEnd ();
        case 109:
          return paramSQLsysprvmn [109].Value.ToString ().TrimEnd ();
        case 110:
          return paramSQLsysprvmn [110].Value.ToString ().TrimEnd ();
        case 111:
          return paramSQLsysprvmn [111].Value.ToString ().TrimEnd ();
        case 112:
          return paramSQLsysprvmn [112].Value.ToString ().TrimEnd ();
        case 113:
          return paramSQLsysprvmn [113].Value.ToString ().TrimEnd ();
        case 114:
          return paramSQLsysprvmn [114].Value.ToString ().TrimEnd ();
        case 115:
          return paramSQLsysprvmn [115].Value.ToString ().TrimEnd ();
        case 116:
          return paramSQLsysprvmn [116].Value.ToString ().TrimEnd ();
        case 117:
          return paramSQLsysprvmn [117].Value.ToString ().TrimEnd ();
        case 118:
          return paramSQLsysprvmn [118].Value.ToString ().TrimEnd ();
        case 119:
          return paramSQLsysprvmn [119].Value.ToString ().TrimEnd ();
        case 120:
          return paramSQLsysprvmn [120].Value.ToString ().TrimEnd ();
        case 121:
          return paramSQLsysprvmn [121].Value.ToString ().TrimEnd ();
        case 122:
          return paramSQLsysprvmn [122].Value.ToString ().TrimEnd ();
        case 123:
          return paramSQLsysprvmn [123].Value.ToString ().TrimEnd ();
        case 124:
          return paramSQLsysprvmn [124].Value.ToString ().TrimEnd ();
        case 125:
          return paramSQLsysprvmn [125].Value.ToString ().TrimEnd ();
        case 126:
          return paramSQLsysprvmn [126].Value.ToString ().TrimEnd ();
        case 127:
          return paramSQLsysprvmn [127].Value.ToString ().TrimEnd ();
        case 128:
          return paramSQLsysprvmn [128].Value.ToString ().TrimEnd ();
        case 129:
          return paramSQLsysprvmn [129].Value.ToString ().TrimEnd ();
        case 130:
          return paramSQLsysprvmn [130].Value.ToString ().TrimEnd ();
        case 131:
          return paramSQLsysprvmn [131].Value.ToString ().TrimEnd ();
        case 132:
          return paramSQLsysprvmn [132].Value.ToString ().TrimEnd ();
        case 133:
          return paramSQLsysprvmn [133].Value.ToString ().TrimEnd ();
        case 134:
          return paramSQLsysprvmn [134].Value.ToString ().TrimEnd ();
        case 135:
          return paramSQLsysprvmn [135].Value.ToString ().TrimEnd ();
        case 136:
          return paramSQLsysprvmn [136].Value.ToString ().TrimEnd ();
        case 137:
          return paramSQLsysprvmn [137].Value.ToString ().TrimEnd ();
        case 138:
          return paramSQLsysprvmn [138].Value.ToString ().TrimEnd ();
        case 139:
          return paramSQLsysprvmn [139].Value.ToString ().TrimEnd ();
        case 140:
          return paramSQLsysprvmn [140].Value.ToString ().TrimEnd ();
        case 141:
          return paramSQLsysprvmn [141].Value.ToString ().TrimEnd ();
        case 142:
          return paramSQLsysprvmn [142].Value.ToString ().TrimEnd ();
        case 143:
          return paramSQLsysprvmn [143].Value.ToString ().TrimEnd ();
        case 144:
          return paramSQLsysprvmn [144].Value.ToString ().TrimEnd ();
        case 145:
          return paramSQLsysprvmn [145].Value.ToString ().TrimEnd ();
        case 146:
          return paramSQLsysprvmn [146].Value.ToString ().TrimEnd ();
        case 147:
          return paramSQLsysprvmn [147].Value.ToString ().TrimEnd ();
        case 148:
          return paramSQLsysprvmn [148].Value.ToString ().TrimEnd ();
        case 149:
          return paramSQLsysprvmn [149].Value.ToString ().TrimEnd ();
        case 150:
          return paramSQLsysprvmn [150].Value.ToString ().TrimEnd ();
        case 151:
          return paramSQLsysprvmn [151].Value.ToString ().TrimEnd ();
        case 152:
          return paramSQLsysprvmn [152].Value.ToString ().TrimEnd ();
        case 153:
          return paramSQLsysprvmn [153].Value.ToString ().TrimEnd ();
        case 154:
          return paramSQLsysprvmn [154].Value.ToString ().TrimEnd ();
        case 155:
          return paramSQLsysprvmn [155].Value.ToString ().TrimEnd ();
        case 156:
          return paramSQLsysprvmn [156].Value.ToString ().TrimEnd ();
        case 157:
          return paramSQLsysprvmn [157].Value.ToString ().TrimEnd ();
        case 158:
          return paramSQLsysprvmn [158].Value.ToString ().TrimEnd ();
        case 159:
          return paramSQLsysprvmn [159].Value.ToString ().TrimEnd ();
        case 160:
          return paramSQLsysprvmn [160].Value.ToString ().TrimEnd ();
        case 161:
          return paramSQLsysprvmn [161].Value.ToString ().TrimEnd ();
        case 162:
          return paramSQLsysprvmn [162].Value.ToString ().TrimEnd ();
        // The last valid slot: 163 / 4 = 40 remainder 3, which is DESC_40.
        case 163:
          return paramSQLsysprvmn [163].Value.ToString ().TrimEnd ();
        // Any other index, including negatives and 164 or more, returns an empty string instead of
        // throwing. By value alone, a wrong index looks the same as an empty text column.
        default:
          return string.Empty;
        }
      }
      set {
        // The setter uses the same slot map as the getter, but stores value as the raw object with
        // no conversion or trimming.
        switch ( index ) {
        // An index outside 0 to 163 returns without storing anything or signalling, so this[164] =
        // x has no effect. Putting default first does not change matching, because C# tests every
        // case label before falling back to default.
        default:
          return;
        // Slot 0 accepts any object. this[0] = "7" stores a string that RECNUM later converts to
        // 7, while this[0] = "x" makes the RECNUM getter and case 0 above throw FormatException.
        case 0:
          paramSQLsysprvmn [0].Value = value;
          return;
        // An int stored here still reads as a decimal through MENU_NUMBER and getter case 1,
        // because both call Convert.ToDecimal.
        case 1:
          paramSQLsysprvmn [1].Value = value;
          return;
        // A non-string object in a text slot can still be read, because the getter calls ToString.
        // this[2] = 5 reads back as "5", although the parameter then holds an Int32.
        case 2:
          paramSQLsysprvmn [2].Value = value;
          return;
        case 3:
          paramSQLsysprvmn [3].Value = value;
          return;
        case 4:
          paramSQLsysprvmn [4].Value = value;
          return;
        case 5:
          paramSQLsysprvmn [5].Value = value;
          return;
        case 6:
          paramSQLsysprvmn [6].Value = value;
          return;
        case 7:
          paramSQLsysprvmn [7].Value = value;
          return;
        case 8:
          paramSQLsysprvmn [8].Value = value;
          return;
        case 9:
          paramSQLsysprvmn [9].Value = value;
          return;
        case 10:
          paramSQLsysprvmn [10].Value = value;
          return;
        case 11:
          paramSQLsysprvmn [11].Value = value;
          return;
        case 12:
          paramSQLsysprvmn [12].Value = value;
          return;
        case 13:
          paramSQLsysprvmn [13].Value = value;
          return;
        case 14:
          paramSQLsysprvmn [14].Value = value;
          return;
        case 15:
          paramSQLsysprvmn [15].Value = value;
          return;
        case 16:
          paramSQLsysprvmn [16].Value = value;
          return;
        case 17:
          paramSQLsysprvmn [17].Value = value;
          return;
        case 18:
          paramSQLsysprvmn [18].Value = value;
          return;
        case 19:
          paramSQLsysprvmn [19].Value = value;
          return;
        case 20:
          paramSQLsysprvmn [20].Value = value;
          return;
        case 21:
          paramSQLsysprvmn [21].Value = value;
          return;
        case 22:
          paramSQLsysprvmn [22].Value = value;
          return;
        case 23:
          paramSQLsysprvmn [23].Value = value;
          return;
        case 24:
          paramSQLsysprvmn [24].Value = value;
          return;
        case 25:
          paramSQLsysprvmn [25].Value = value;
          return;
        case 26:
          paramSQLsysprvmn [26].Value = value;
          return;
        case 27:
          paramSQLsysprvmn [27].Value = value;
          return;
        case 28:
          paramSQLsysprvmn [28].Value = value;
          return;
        case 29:
          paramSQLsysprvmn [29].Value = value;
          return;
        case 30:
          paramSQLsysprvmn [30].Value = value;
          return;
        case 31:
          paramSQLsysprvmn [31].Value = value;
          return;
        case 32:
          paramSQLsysprvmn [32].Value = value;
          return;
        case 33:
          paramSQLsysprvmn [33].Value = value;
          return;
        case 34:
          paramSQLsysprvmn [34].Value = value;
          return;
        case 35:
          paramSQLsysprvmn [35].Value = value;
          return;
        case 36:
          paramSQLsysprvmn [36].Value = value;
          return;
        case 37:
          paramSQLsysprvmn [37].Value = value;
          return;
        case 38:
          paramSQLsysprvmn [38].Value = value;
          return;
        case 39:
          paramSQLsysprvmn [39].Value = value;
          return;
        case 40:
          paramSQLsysprvmn [40].Value = value;
          return;
        case 41:
          paramSQLsysprvmn [41].Value = value;
          return;
        case 42:
          paramSQLsysprvmn [42].Value = value;
          return;
        case 43:
          paramSQLsysprvmn [43].Value = value;
          return;
        case 44:
          paramSQLsysprvmn [44].Value = value;
          return;
        case 45:
          paramSQLsysprvmn [45].Value = value;
          return;
        case 46:
          paramSQLsysprvmn [46].Value = value;
          return;
        case 47:
          paramSQLsysprvmn [47].Value = value;
          return;
        case 48:
          paramSQLsysprvmn [48].Value = value;
          return;
        case 49:
          paramSQLsysprvmn [49].Value = value;
          return;
        case 50:
          paramSQLsysprvmn [50].Value = value;
          return;
        case 51:
          paramSQLsysprvmn [51].Value = value;
          return;
        case 52:
          paramSQLsysprvmn [52].Value = value;
          return;
        case 53:
          paramSQLsysprvmn [53].Value = value;
          return;
        case 54:
          paramSQLsysprvmn [54].Value = value;
          return;
        case 55:
          paramSQLsysprvmn [55].Value = value;
          return;
        case 56:
          paramSQLsysprvmn [56].Value = value;
          return;
        case 57:
          paramSQLsysprvmn [57].Value = value;
          return;
        case 58:
          paramSQLsysprvmn [58].Value = value;
          return;
        case 59:
          paramSQLsysprvmn [59].Value = value;
          return;
        case 60:
          paramSQLsysprvmn [60].Value = value;
          return;
        case 61:
          paramSQLsysprvmn [61].Value = value;
          return;
        case 62:
          paramSQLsysprvmn [62].Value = value;
          return;
        case 63:
          paramSQLsysprvmn [63].Value = value;
          return;
        case 64:
          paramSQLsysprvmn [64].Value = value;
          return;
        case 65:
          paramSQLsysprvmn [65].Value = value;
          return;
        case 66:
          paramSQLsysprvmn [66].Value = value;
          return;
        case 67:
          paramSQLsysprvmn [67].Value = value;
          return;
        case 68:
          paramSQLsysprvmn [68].Value = value;
          return;
        case 69:
          paramSQLsysprvmn [69].Value = value;
          return;
        case 70:
          paramSQLsysprvmn [70].Value = value;
          return;
        case 71:
          paramSQLsysprvmn [71].Value = value;
          return;
        case 72:
          paramSQLsysprvmn [72].Value = value;
          return;
        case 73:
          paramSQLsysprvmn [73].Value = value;
          return;
        case 74:
          paramSQLsysprvmn [74].Value = value;
          return;
        case 75:
          paramSQLsysprvmn [75].Value = value;
          return;
        case 76:
          paramSQLsysprvmn [76].Value = value;
          return;
        case 77:
          paramSQLsysprvmn [77].Value = value;
          return;
        case 78:
          paramSQLsysprvmn [78].Value = value;
          return;
        case 79:
          paramSQLsysprvmn [79].Value = value;
          return;
        // 80 = 4 × 20, so this writes LINK_TYPE_20, the same slot as the LINK_TYPE_20 setter.
        case 80:
          paramSQLsysprvmn [80].Value = value;
          return;
        case 81:
          paramSQLsysprvmn [81].Value = value;
          return;
        case 82:
          paramSQLsysprvmn [82].Value = value;
          return;
        case 83:
          paramSQLsysprvmn [83].Value = value;
          return;
        case 84:
          paramSQLsysprvmn [84].Value = value;
          return;
        case 85:
          paramSQLsysprvmn [85].Value = value;
          return;
        case 86:
          paramSQLsysprvmn [86].Value = value;
          return;
        case 87:
          paramSQLsysprvmn [87].Value = value;
          return;
        case 88:
          paramSQLsysprvmn [88].Value = value;
          return;
        case 89:
          paramSQLsysprvmn [89].Value = value;
          return;
        case 90:
          paramSQLsysprvmn [90].Value = value;
          return;
        case 91:
          paramSQLsysprvmn [91].Value = value;
          return;
        case 92:
          paramSQLsysprvmn [92].Value = value;
          return;
        case 93:
          paramSQLsysprvmn [93].Value = value;
          return;
        case 94:
          paramSQLsysprvmn [94].Value = value;
          return;
        case 95:
          paramSQLsysprvmn [95].Value = value;
          return;
        case 96:
          paramSQLsysprvmn [96].Value = value;
          return;
        case 97:
          paramSQLsysprvmn [97].Value = value;
          return;
        case 98:
          paramSQLsysprvmn [98].Value = value;
          return;
        case 99:
          paramSQLsysprvmn [99].Value = value;
          return;
        case 100:
          paramSQLsysprvmn [100].Value = value;
          return;
        case 101:
          paramSQLsysprvmn [101].Value = value;
          return;
        case 102:
          paramSQLsysprvmn [102].Value = value;
          return;
        case 103:
          paramSQLsysprvmn [103].Value = value;
          return;
        case 104:
          paramSQLsysprvmn [104].Value = value;
          return;
        case 105:
          paramSQLsysprvmn [105].Value = value;
          return;
        case 106:
          paramSQLsysprvmn [106].Value = value;
          return;
        case 107:
          paramSQLsysprvmn [107].Value = value;
          return;
        case 108:
          paramSQLsysprvmn [108].Value = value;
          return;
        case 109:
          paramSQLsysprvmn [109].Value = value;
          return;
        case 110:
          paramSQLsysprvmn [110].Value = value;
          return;
        case 111:
          paramSQLsysprvmn [111].Value = value;
          return;
        case 112:
          paramSQLsysprvmn [112].Value = value;
          return;
        case 113:
          paramSQLsysprvmn [113].Value = value;
          return;
        case 114:
          paramSQLsysprvmn [114].Value = value;
          return;
        case 115:
          paramSQLsysprvmn [115].Value = value;
          return;
        case 116:
          paramSQLsysprvmn [116].Value = value;
          return;
        case 117:
          paramSQLsysprvmn [117].Value = value;
          return;
        case 118:
          paramSQLsysprvmn [118].Value = value;
          return;
        case 119:
          paramSQLsysprvmn [119].Value = value;
          return;
        case 120:
          paramSQLsysprvmn [120].Value = value;
          return;
        case 121:
          paramSQLsysprvmn [121].Value = value;
          return;
        case 122:
          paramSQLsysprvmn [122].Value = value;
          return;
        case 123:
          paramSQLsysprvmn [123].Value = value;
          return;
        case 124:
          paramSQLsysprvmn [124].Value = value;
          return;
        case 125:
          paramSQLsysprvmn [125].Value = value;
          return;
        case 126:
          paramSQLsysprvmn [126].Value = value;
          return;
        case 127:
          paramSQLsysprvmn [127].Value = value;
          return;
        case 128:
          paramSQLsysprvmn [128].Value = value;
          return;
        case 129:
          paramSQLsysprvmn [129].Value = value;
          return;
        case 130:
          paramSQLsysprvmn [130].Value = value;
          return;
        case 131:
          paramSQLsysprvmn [131].Value = value;
          return;
        case 132:
          paramSQLsysprvmn [132].Value = value;
          return;
        case 133:
          paramSQLsysprvmn [133].Value = value;
          return;
        case 134:
          paramSQLsysprvmn [134].Value = value;
          return;
        case 135:
          paramSQLsysprvmn [135].Value = value;
          return;
        case 136:
          paramSQLsysprvmn [136].Value = value;
          return;
        case 137:
          paramSQLsysprvmn [137].Value = value;
          return;
        case 138:
          paramSQLsysprvmn [138].Value = value;
          return;
        case 139:
          paramSQLsysprvmn [139].Value = value;
          return;
        case 140:
          paramSQLsysprvmn [140].Value = value;
          return;
        case 141:
          paramSQLsysprvmn [141].Value = value;
          return;
        case 142:
          paramSQLsysprvmn [142].Value = value;
          return;
        case 143:
          paramSQLsysprvmn [143].Value = value;
          return;
        case 144:
          paramSQLsysprvmn [144].Value = value;
          return;
        case 145:
          paramSQLsysprvmn [145].Value = value;
          return;
        case 146:
          paramSQLsysprvmn [146].Value = value;
          return;
        case 147:
          paramSQLsysprvmn [147].Value = value;
          return;
        case 148:
          paramSQLsysprvmn [148].Value = value;
          return;
        case 149:
          paramSQLsysprvmn [149].Value = value;
          return;
        case 150:
          paramSQLsysprvmn [150].Value = value;
          return;
        case 151:
          paramSQLsysprvmn [151].Value = value;
          return;
        case 152:
          paramSQLsysprvmn [152].Value = value;
          return;
        case 153:
          paramSQLsysprvmn [153].Value = value;
          return;
        case 154:
          paramSQLsysprvmn [154].Value = value;
          return;
        case 155:
          paramSQLsysprvmn [155].Value = value;
          return;
        case 156:
          paramSQLsysprvmn [156].Value = value;
          return;
        case 157:
          paramSQLsysprvmn [157].Value = value;
          return;
        case 158:
          paramSQLsysprvmn [158].Value = value;
          return;
        case 159:
          paramSQLsysprvmn [159].Value = value;
          return;
        case 160:
          paramSQLsysprvmn [160].Value = value;
          return;
        case 161:
          paramSQLsysprvmn [161].Value = value;
          return;
        case 162:
          paramSQLsysprvmn [162].Value = value;
          return;
        case 163:
          // Slot 163 is DESC_40. As with every text slot, a value longer than the declared 35
          // characters is stored here unchanged.
          paramSQLsysprvmn [163].Value = value;
          return;
        }
      }
    }
    #endregion
  }
}
