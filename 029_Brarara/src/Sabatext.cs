/*
 * Holds one row of a SQL table as a fixed array of 107 SqlParameter objects and exposes it through
 * typed properties, an integer indexer and record-style operations. The constructor builds every
 * parameter and then calls Clear, so every Value is set before any getter runs. Open asks
 * SqlInterface for a table number, and Find, Save, Reread, Delete, FileDef and ZeroFile then pass
 * that number and the same parameter array to SqlInterface. The shared flags _found, _status and
 * _openStatus record the outcome of the last operation. Warehouse and stock code can also be read
 * and written together as one combined key through WH_STOCK_CODE or indexer position 3.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
/// <summary>
/// One instance is one row buffer: the properties read and write the Value of a parameter slot, and
/// the operations hand the whole array to SqlInterface, which fills it on reads and uses it on
/// writes. The indexer has 108 positions against 107 slots, because position 3 is the combined key
/// built from two slots rather than a slot of its own.
/// </summary>
public class Sabatext : AbstractTable
{
/// <summary>
/// Set once in the constructor. Every database operation in this class goes through it, so it must
/// be in place before Open, Find, Save or any other call that reaches the table.
/// </summary>
internal SqlInterface SqlInterface;
#region VARIABLES
/// <summary>
/// Set to true by Open and to false by Close. No other method in this class reads or changes it.
/// </summary>
internal bool _fileIsOpen;
/// <summary>
/// Holds the boolean result of the last Find, Save or Reread. Clear, Delete, ZeroFile and Close
/// reset it to false. Found() returns it as it stands.
/// </summary>
internal bool _found;
/// <summary>
/// Follows _found after Find, Save and Reread, and is reset to false by Open, Clear, Delete,
/// ZeroFile and Close. Reread only queries the table while this is true.
/// </summary>
internal bool _status;
/// <summary>
/// Assigned only from the value SqlOpenTable returns in Open, and passed to every later
/// SqlInterface call. Before Open it keeps the int default of 0, so any call made earlier passes 0
/// as the table number.
/// </summary>
internal int _tableNumber;
/// <summary>
/// Reported through FileStat. No method in this class assigns it, so it stays at the int default of
/// 0.
/// </summary>
internal int _fileMode;
/// <summary>
/// Reported by FileStat. It is 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
/// succeeds. Save, Delete and a failed Find leave it as it was.
/// </summary>
internal int _openStatus;
/// <summary>
/// Built per instance. The SPECIAL_INTERFACE methods hand it the parameter array to build
/// DataTables and to look up column metadata.
/// </summary>
internal Utilities Utilities = new Utilities();
/// <summary>
/// Slots 0 to 106 hold one column each, in the order the constructor creates them. The property
/// accessors and the indexer address these fixed slots, so the slot numbers must stay in step with
/// the constructor.
/// </summary>
internal SqlParameter[] paramSQLsabatext = new SqlParameter[107];
/// <summary>
/// Parsed from a literal once per instance. Nothing in this class reads it, and the DATETIME
/// accessor regions are empty because this table has no date columns.
/// </summary>
internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
/// <summary>
/// 1753-01-01 is the earliest value the SQL Server datetime type accepts. This class has no date
/// columns that would use it.
/// </summary>
internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
/// <summary>
/// FileStat reports this name and CreateDataTable receives it. Open passes its own "sabatext"
/// literal to SqlOpenTable, so a rename has to change both places.
/// </summary>
internal string _fileName = "sabatext";
/// <summary>
/// Names indexer position 3, the combined warehouse and stock key. Its length is added to the 107
/// parameters, giving the 108 that Contains and Ordinal pass as the column count. That matches
/// indexer positions 0 to 107.
/// </summary>
internal int[] overlapFieldNumbers = new int[] {3};
#endregion
#region FIELD_ACCESSORS
#region INT_ACCESSORS
/// <summary>
/// Slot 0 is created as SqlDbType.Int and set to 0 by Clear. Convert.ToInt32 accepts the boxed int
/// that Clear stores as well as whatever value a read puts into the slot.
/// </summary>
public int RECNUM
{
  // Convert.ToInt32 returns 0 for a null Value but throws if the slot holds a string that does not
  // parse as an integer.
  get { return Convert.ToInt32(paramSQLsabatext[0].Value); }
  set { paramSQLsabatext[0].Value = value; }
}
#endregion
#region STRING_ACCESSORS
#region NON_KEY_STRINGS
/// <summary>
/// Slot 1, a VarChar of size 5. The getter trims trailing spaces, so a stored "A1   " reads back as
/// "A1".
/// </summary>
public string WAREHOUSE
{
  // If the slot's Value is null, the ToString call here throws, for example after a setter was
  // given null.
  get { return paramSQLsabatext[1].Value.ToString().TrimEnd(); }
  // Stored exactly as given, with no padding or truncation. Length checks against the parameter
  // size are not made here.
  set { paramSQLsabatext[1].Value = value; }
}
/// <summary>
/// Slot 2, a VarChar of size 25. Like WAREHOUSE, trailing spaces are trimmed on read and the value
/// is stored unchanged on write.
/// </summary>
public string STOCK_CODE
{
  get { return paramSQLsabatext[2].Value.ToString().TrimEnd(); }
  set { paramSQLsabatext[2].Value = value; }
}
#endregion
#region KEY_STRINGS
/// <summary>
/// A computed 30-character key made from no slot of its own. The first 5 characters belong to the
/// warehouse and the next 25 to the stock code.
/// </summary>
public string WH_STOCK_CODE
{
  // The warehouse part is padded or cut to exactly 5 characters, so the stock code always starts
  // at offset 5. Only the stock part is trimmed. For example, WAREHOUSE "A1" and STOCK_CODE "X9"
  // give "A1   X9", and an empty stock code gives "A1   ".
  get { return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(); }
  // The incoming value is padded to 30 characters and split: characters 0-4 become WAREHOUSE and
  // 5-29 become STOCK_CODE. The Remove, Insert and Substring chain always leaves exactly those 5
  // characters, whatever WAREHOUSE held before. For example, "AB" gives WAREHOUSE "AB   " and an
  // all-space stock code.
  set { WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
        // Takes characters 5 to 29 of the padded value, always 25 characters, so anything past
        // position 30 is dropped. Both slots are stored with trailing spaces, which the getters
        // then trim. A null value throws at ToString before STOCK_CODE is touched, but only after
        // WAREHOUSE was already evaluated.
        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); }
}
#endregion
/// <summary>
/// Stored in slot 3, a VarChar of size 20, but it sits at indexer position 4 because position 3 is
/// taken by the combined key.
/// </summary>
public string BATCH
{
  get { return paramSQLsabatext[3].Value.ToString().TrimEnd(); }
  set { paramSQLsabatext[3].Value = value; }
}
#endregion
#region DECIMAL_ACCESSORS
/// <summary>
/// Slot 4, indexer position 5. Every decimal parameter is created without precision or scale. Clear
/// stores a boxed int 0, which Convert.ToDecimal turns into 0m.
/// </summary>
public decimal LEAD_TIME
{
  // A string Value here is parsed by Convert.ToDecimal using the current culture. This matters if
  // a caller stored a string through the object-typed indexer.
  get { return Convert.ToDecimal(paramSQLsabatext[4].Value); }
  set { paramSQLsabatext[4].Value = value; }
}
/// <summary>
/// Slot 5. It follows the same pattern as every decimal accessor: the indexer position is always
/// one more than the slot number.
/// </summary>
public decimal STOCK_COVER
{
  get { return Convert.ToDecimal(paramSQLsabatext[5].Value); }
  set { paramSQLsabatext[5].Value = value; }
}
/// <summary>
/// Slots 6 to 9 hold the REORDER group (POINT, MIN, MAX, MULT), in that order.
/// </summary>
public decimal REORDER_POINT
{
  get { return Convert.ToDecimal(paramSQLsabatext[6].Value); }
  set { paramSQLsabatext[6].Value = value; }
}
public decimal REORDER_MIN
{
  get { return Convert.ToDecimal(paramSQLsabatext[7].Value); }
  set { paramSQLsabatext[7].Value = value; }
}
public decimal REORDER_MAX
{
  get { return Convert.ToDecimal(paramSQLsabatext[8].Value); }
  set { paramSQLsabatext[8].Value = value; }
}
public decimal REORDER_MULT
{
  get { return Convert.ToDecimal(paramSQLsabatext[9].Value); }
  set { paramSQLsabatext[9].Value = value; }
}
/// <summary>
/// Slots 10 to 13 hold the PROD group, in the same POINT, MIN, MAX, MULT order as the REORDER
/// group.
/// </summary>
public decimal PROD_POINT
{
  get { return Convert.ToDecimal(paramSQLsabatext[10].Value); }
  set { paramSQLsabatext[10].Value = value; }
}
public decimal PROD_MIN
{
  get { return Convert.ToDecimal(paramSQLsabatext[11].Value); }
  set { paramSQLsabatext[11].Value = value; }
}
public decimal PROD_MAX
{
  get { return Convert.ToDecimal(paramSQLsabatext[12].Value); }
  set { paramSQLsabatext[12].Value = value; }
}
public decimal PROD_MULT
{
  get { return Convert.ToDecimal(paramSQLsabatext[13].Value); }
  set { paramSQLsabatext[13].Value = value; }
}
/// <summary>
/// Slots 14 to 21 hold month-to-date and year-to-date pairs for quantity, value, cost and component
/// quantity. Each MTD slot comes right before its YTD partner.
/// </summary>
public decimal MTD_QTY
{
  get { return Convert.ToDecimal(paramSQLsabatext[14].Value); }
  set { paramSQLsabatext[14].Value = value; }
}
public decimal YTD_QTY
{
  get { return Convert.ToDecimal(paramSQLsabatext[15].Value); }
  set { paramSQLsabatext[15].Value = value; }
}
public decimal MTD_VALUE
{
  get { return Convert.ToDecimal(paramSQLsabatext[16].Value); }
  set { paramSQLsabatext[16].Value = value; }
}
public decimal YTD_VALUE
{
  get { return Convert.ToDecimal(paramSQLsabatext[17].Value); }
  set { paramSQLsabatext[17].Value = value; }
}
public decimal MTD_COST
{
  get { return Convert.ToDecimal(paramSQLsabatext[18].Value); }
  set { paramSQLsabatext[18].Value = value; }
}
public decimal YTD_COST
{
  get { return Convert.ToDecimal(paramSQLsabatext[19].Value); }
  set { paramSQLsabatext[19].Value = value; }
}
public decimal MTD_COMP_QTY
{
  get { return Convert.ToDecimal(paramSQLsabatext[20].Value); }
  set { paramSQLsabatext[20].Value = value; }
}
public decimal YTD_COMP_QTY
{
  get { return Convert.ToDecimal(paramSQLsabatext[21].Value); }
  set { paramSQLsabatext[21].Value = value; }
}
/// <summary>
/// QUANTITY01 to QUANTITY26 occupy slots 22 to 47. Slot number = 21 + suffix, for example
/// QUANTITY10 is slot 31 and indexer position 32.
/// </summary>
public decimal QUANTITY01
{
  get { return Convert.ToDecimal(paramSQLsabatext[22].Value); }
  set { paramSQLsabatext[22].Value = value; }
}
public decimal QUANTITY02
{
  get { return Convert.ToDecimal(paramSQLsabatext[23].Value); }
  set { paramSQLsabatext[23].Value = value; }
}
public decimal QUANTITY03
{
  get { return Convert.ToDecimal(paramSQLsabatext[24].Value); }
  set { paramSQLsabatext[24].Value = value; }
}
public decimal QUANTITY04
{
  get { return Convert.ToDecimal(paramSQLsabatext[25].Value); }
  set { paramSQLsabatext[25].Value = value; }
}
public decimal QUANTITY05
{
  get { return Convert.ToDecimal(paramSQLsabatext[26].Value); }
  set { paramSQLsabatext[26].Value = value; }
}
public decimal QUANTITY06
{
  get { return Convert.ToDecimal(paramSQLsabatext[27].Value); }
  set { paramSQLsabatext[27].Value = value; }
}
public decimal QUANTITY07
{
  get { return Convert.ToDecimal(paramSQLsabatext[28].Value); }
  set { paramSQLsabatext[28].Value = value; }
}
public decimal QUANTITY08
{
  get { return Convert.ToDecimal(paramSQLsabatext[29].Value); }
  set { paramSQLsabatext[29].Value = value; }
}
public decimal QUANTITY09
{
  get { return Convert.ToDecimal(paramSQLsabatext[30].Value); }
  set { paramSQLsabatext[30].Value = value; }
}
public decimal QUANTITY10
{
  get { return Convert.ToDecimal(paramSQLsabatext[31].Value); }
  set { paramSQLsabatext[31].Value = value; }
}
public decimal QUANTITY11
{
  get { return Convert.ToDecimal(paramSQLsabatext[32].Value); }
  set { paramSQLsabatext[32].Value = value; }
}
public decimal QUANTITY12
{
  get { return Convert.ToDecimal(paramSQLsabatext[33].Value); }
  set { paramSQLsabatext[33].Value = value; }
}
public decimal QUANTITY13
{
  get { return Convert.ToDecimal(paramSQLsabatext[34].Value); }
  set { paramSQLsabatext[34].Value = value; }
}
public decimal QUANTITY14
{
  get { return Convert.ToDecimal(paramSQLsabatext[35].Value); }
  set { paramSQLsabatext[35].Value = value; }
}
public decimal QUANTITY15
{
  get { return Convert.ToDecimal(paramSQLsabatext[36].Value); }
  set { paramSQLsabatext[36].Value = value; }
}
public decimal QUANTITY16
{
  get { return Convert.ToDecimal(paramSQLsabatext[37].Value); }
  set { paramSQLsabatext[37].Value = value; }
}
public decimal QUANTITY17
{
  get { return Convert.ToDecimal(paramSQLsabatext[38].Value); }
  set { paramSQLsabatext[38].Value = value; }
}
public decimal QUANTITY18
{
  get { return Convert.ToDecimal(paramSQLsabatext[39].Value); }
  set { paramSQLsabatext[39].Value = value; }
}
public decimal QUANTITY19
{
  get { return Convert.ToDecimal(paramSQLsabatext[40].Value); }
  set { paramSQLsabatext[40].Value = value; }
}
public decimal QUANTITY20
{
  get { return Convert.ToDecimal(paramSQLsabatext[41].Value); }
  set { paramSQLsabatext[41].Value = value; }
}
public decimal QUANTITY21
{
  get { return Convert.ToDecimal(paramSQLsabatext[42].Value); }
  set { paramSQLsabatext[42].Value = value; }
}
public decimal QUANTITY22
{
  get { return Convert.ToDecimal(paramSQLsabatext[43].Value); }
  set { paramSQLsabatext[43].Value = value; }
}
public decimal QUANTITY23
{
  get { return Convert.ToDecimal(paramSQLsabatext[44].Value); }
  set { paramSQLsabatext[44].Value = value; }
}
public decimal QUANTITY24
{
  get { return Convert.ToDecimal(paramSQLsabatext[45].Value); }
  set { paramSQLsabatext[45].Value = value; }
}
public decimal QUANTITY25
{
  get { return Convert.ToDecimal(paramSQLsabatext[46].Value); }
  set { paramSQLsabatext[46].Value = value; }
}
public decimal QUANTITY26
{
  get { return Convert.ToDecimal(paramSQLsabatext[47].Value); }
  set { paramSQLsabatext[47].Value = value; }
}
/// <summary>
/// SALES01 to SALES26 occupy slots 48 to 73. Slot number = 47 + suffix, for example SALES26 is slot
/// 73 and indexer position 74.
/// </summary>
public decimal SALES01
{
  get { return Convert.ToDecimal(paramSQLsabatext[48].Value); }
  set { paramSQLsabatext[48].Value = value; }
}
public decimal SALES02
{
  get { return Convert.ToDecimal(paramSQLsabatext[49].Value); }
  set { paramSQLsabatext[49].Value = value; }
}
public decimal SALES03
{
  get { return Convert.ToDecimal(paramSQLsabatext[50].Value); }
  set { paramSQLsabatext[50].Value = value; }
}
public decimal SALES04
{
  get { return Convert.ToDecimal(paramSQLsabatext[51].Value); }
  set { paramSQLsabatext[51].Value = value; }
}
public decimal SALES05
{
  get { return Convert.ToDecimal(paramSQLsabatext[52].Value); }
  set { paramSQLsabatext[52].Value = value; }
}
public decimal SALES06
{
  get { return Convert.ToDecimal(paramSQLsabatext[53].Value); }
  set { paramSQLsabatext[53].Value = value; }
}
public decimal SALES07
{
  get { return Convert.ToDecimal(paramSQLsabatext[54].Value); }
  set { paramSQLsabatext[54].Value = value; }
}
public decimal SALES08
{
  get { return Convert.ToDecimal(paramSQLsabatext[55].Value); }
  set { paramSQLsabatext[55].Value = value; }
}
public decimal SALES09
{
  get { return Convert.ToDecimal(paramSQLsabatext[56].Value); }
  set { paramSQLsabatext[56].Value = value; }
}
public decimal SALES10
{
  get { return Convert.ToDecimal(paramSQLsabatext[57].Value); }
  set { paramSQLsabatext[57].Value = value; }
}
public decimal SALES11
{
  get { return Convert.ToDecimal(paramSQLsabatext[58].Value); }
  set { paramSQLsabatext[58].Value = value; }
}
public decimal SALES12
{
  get { return Convert.ToDecimal(paramSQLsabatext[59].Value); }
  set { paramSQLsabatext[59].Value = value; }
}
public decimal SALES13
{
  get { return Convert.ToDecimal(paramSQLsabatext[60].Value); }
  set { paramSQLsabatext[60].Value = value; }
}
public decimal SALES14
{
  get { return Convert.ToDecimal(paramSQLsabatext[61].Value); }
  set { paramSQLsabatext[61].Value = value; }
}
public decimal SALES15
{
  get { return Convert.ToDecimal(paramSQLsabatext[62].Value); }
  set { paramSQLsabatext[62].Value = value; }
}
public decimal SALES16
{
  get { return Convert.ToDecimal(paramSQLsabatext[63].Value); }
  set { paramSQLsabatext[63].Value = value; }
}
public decimal SALES17
{
  get { return Convert.ToDecimal(paramSQLsabatext[64].Value); }
  set { paramSQLsabatext[64].Value = value; }
}
public decimal SALES18
{
  get { return Convert.ToDecimal(paramSQLsabatext[65].Value); }
  set { paramSQLsabatext[65].Value = value; }
}
public decimal SALES19
{
  get { return Convert.ToDecimal(paramSQLsabatext[66].Value); }
  set { paramSQLsabatext[66].Value = value; }
}
public decimal SALES20
{
  get { return Convert.ToDecimal(paramSQLsabatext[67].Value); }
  set { paramSQLsabatext[67].Value = value; }
}
public decimal SALES21
{
  get { return Convert.ToDecimal(paramSQLsabatext[68].Value); }
  set { paramSQLsabatext[68].Value = value; }
}
public decimal SALES22
{
  get { return Convert.ToDecimal(paramSQLsabatext[69].Value); }
  set { paramSQLsabatext[69].Value = value; }
}
public decimal SALES23
{
  get { return Convert.ToDecimal(paramSQLsabatext[70].Value); }
  set { paramSQLsabatext[70].Value = value; }
}
public decimal SALES24
{
  get { return Convert.ToDecimal(paramSQLsabatext[71].Value); }
  set { paramSQLsabatext[71].Value = value; }
}
public decimal SALES25
{
  get { return Convert.ToDecimal(paramSQLsabatext[72].Value); }
  set { paramSQLsabatext[72].Value = value; }
}
public decimal SALES26
{
  get { return Convert.ToDecimal(paramSQLsabatext[73].Value); }
  set { paramSQLsabatext[73].Value = value; }
}
/// <summary>
/// COMP_USAGE01 to COMP_USAGE26 occupy slots 74 to 99. Slot number = 73 + suffix, for example
/// COMP_USAGE01 is slot 74 and indexer position 75.
/// </summary>
public decimal COMP_USAGE01
{
  get { return Convert.ToDecimal(paramSQLsabatext[74].Value); }
  set { paramSQLsabatext[74].Value = value; }
}
public decimal COMP_USAGE02
{
  get { return Convert.ToDecimal(paramSQLsabatext[75].Value); }
  set { paramSQLsabatext[75].Value = value; }
}
public decimal COMP_USAGE03
{
  get { return Convert.ToDecimal(paramSQLsabatext[76].Value); }
  set { paramSQLsabatext[76].Value = value; }
}
public decimal COMP_USAGE04
{
  get { return Convert.ToDecimal(paramSQLsabatext[77].Value); }
  set { paramSQLsabatext[77].Value = value; }
}
public decimal COMP_USAGE05
{
  get { return Convert.ToDecimal(paramSQLsabatext[78].Value); }
  set { paramSQLsabatext[78].Value = value; }
}
public decimal COMP_USAGE06
{
  get { return Convert.ToDecimal(paramSQLsabatext[79].Value); }
  set { paramSQLsabatext[79].Value = value; }
}
public decimal COMP_USAGE07
{
  get { return Convert.ToDecimal(paramSQLsabatext[80].Value); }
  set { paramSQLsabatext[80].Value = value; }
}
public decimal COMP_USAGE08
{
  get { return Convert.ToDecimal(paramSQLsabatext[81].Value); }
  set { paramSQLsabatext[81].Value = value; }
}
public decimal COMP_USAGE09
{
  get { return Convert.ToDecimal(paramSQLsabatext[82].Value); }
  set { paramSQLsabatext[82].Value = value; }
}
public decimal COMP_USAGE10
{
  get { return Convert.ToDecimal(paramSQLsabatext[83].Value); }
  set { paramSQLsabatext[83].Value = value; }
}
public decimal COMP_USAGE11
{
  get { return Convert.ToDecimal(paramSQLsabatext[84].Value); }
  set { paramSQLsabatext[84].Value = value; }
}
public decimal COMP_USAGE12
{
  get { return Convert.ToDecimal(paramSQLsabatext[85].Value); }
  set { paramSQLsabatext[85].Value = value; }
}
public decimal COMP_USAGE13
{
  get { return Convert.ToDecimal(paramSQLsabatext[86].Value); }
  set { paramSQLsabatext[86].Value = value; }
}
public decimal COMP_USAGE14
{
  get { return Convert.ToDecimal(paramSQLsabatext[87].Value); }
  set { paramSQLsabatext[87].Value = value; }
}
public decimal COMP_USAGE15
{
  get { return Convert.ToDecimal(paramSQLsabatext[88].Value); }
  set { paramSQLsabatext[88].Value = value; }
}
public decimal COMP_USAGE16
{
  get { return Convert.ToDecimal(paramSQLsabatext[89].Value); }
  set { paramSQLsabatext[89].Value = value; }
}
public decimal COMP_USAGE17
{
  get { return Convert.ToDecimal(paramSQLsabatext[90].Value); }
  set { paramSQLsabatext[90].Value = value; }
}
public decimal COMP_USAGE18
{
  get { return Convert.ToDecimal(paramSQLsabatext[91].Value); }
  set { paramSQLsabatext[91].Value = value; }
}
public decimal COMP_USAGE19
{
  get { return Convert.ToDecimal(paramSQLsabatext[92].Value); }
  set { paramSQLsabatext[92].Value = value; }
}
public decimal COMP_USAGE20
{
  get { return Convert.ToDecimal(paramSQLsabatext[93].Value); }
  set { paramSQLsabatext[93].Value = value; }
}
public decimal COMP_USAGE21
{
  get { return Convert.ToDecimal(paramSQLsabatext[94].Value); }
  set { paramSQLsabatext[94].Value = value; }
}
public decimal COMP_USAGE22
{
  get { return Convert.ToDecimal(paramSQLsabatext[95].Value); }
  set { paramSQLsabatext[95].Value = value; }
}
public decimal COMP_USAGE23
{
  get { return Convert.ToDecimal(paramSQLsabatext[96].Value); }
  set { paramSQLsabatext[96].Value = value; }
}
public decimal COMP_USAGE24
{
  get { return Convert.ToDecimal(paramSQLsabatext[97].Value); }
  set { paramSQLsabatext[97].Value = value; }
}
public decimal COMP_USAGE25
{
  get { return Convert.ToDecimal(paramSQLsabatext[98].Value); }
  set { paramSQLsabatext[98].Value = value; }
}
public decimal COMP_USAGE26
{
  get { return Convert.ToDecimal(paramSQLsabatext[99].Value); }
  set { paramSQLsabatext[99].Value = value; }
}
/// <summary>
/// Slot 100, stored as a decimal like the other numeric columns. Clear sets it to 0 along with the
/// rest.
/// </summary>
public decimal EDIT_STATUS
{
  get { return Convert.ToDecimal(paramSQLsabatext[100].Value); }
  set { paramSQLsabatext[100].Value = value; }
}
/// <summary>
/// SPARE_NUM_1 to SPARE_NUM_5 occupy slots 101 to 105, the last decimal slots before the trailing
/// string.
/// </summary>
public decimal SPARE_NUM_1
{
  get { return Convert.ToDecimal(paramSQLsabatext[101].Value); }
  set { paramSQLsabatext[101].Value = value; }
}
public decimal SPARE_NUM_2
{
  get { return Convert.ToDecimal(paramSQLsabatext[102].Value); }
  set { paramSQLsabatext[102].Value = value; }
}
public decimal SPARE_NUM_3
{
  get { return Convert.ToDecimal(paramSQLsabatext[103].Value); }
  set { paramSQLsabatext[103].Value = value; }
}
public decimal SPARE_NUM_4
{
  get { return Convert.ToDecimal(paramSQLsabatext[104].Value); }
  set { paramSQLsabatext[104].Value = value; }
}
public decimal SPARE_NUM_5
{
  get { return Convert.ToDecimal(paramSQLsabatext[105].Value); }
  set { paramSQLsabatext[105].Value = value; }
}
#endregion
#region DATETIME_ACCESSORS
#endregion
#endregion
#region OVERLAP_ACCESSORS
#region INT_OVERLAP_ACCESSORS
#endregion
#region STRING_OVERLAP_ACCESSORS
#endregion
#region DECIMAL_OVERLAP_ACCESSORS
#endregion
#region DATETIME_OVERLAP_ACCESSORS
#endregion
#endregion
#region INDEXED_FIELD_ACCESSOR
/// <summary>
/// The last slot, 106, is a VarChar of size 100 and indexer position 107. Its getter trims and its
/// setter stores unchanged, like the other string accessors.
/// </summary>
public string SPARE_STR 
{
  get
  {
    // Throws if Value is null, for the same reason as the other string getters.
    return paramSQLsabatext[106].Value.ToString().TrimEnd();
  }
  set
  {
    paramSQLsabatext[106].Value = value;
  }
}
/// <summary>
/// Gives positional access to the row in the order used by Contains and Ordinal. Positions 0 to 2
/// map straight to slots 0 to 2, position 3 is the combined key, and positions 4 to 107 map to slot
/// index minus one. For example, this[5] reads slot 4, LEAD_TIME.
/// </summary>
public object this[int index]
{
  get
  {
    // Each case repeats the matching property's conversion, so a value read by position has the
    // same type as the one read by name: int, trimmed string or decimal.
    switch (index)
    {
      case 0:
        return Convert.ToInt32(paramSQLsabatext[0].Value);
      case 1:
        return paramSQLsabatext[1].Value.ToString().TrimEnd();
      case 2:
        return paramSQLsabatext[2].Value.ToString().TrimEnd();
      case 3:
        // This is the same expression as the WH_STOCK_CODE getter. A change to the key layout has
        // to be made in both places.
        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
      case 4:
        // From here on each case reads slot index minus one, because position 3 above consumed no
        // slot.
        return paramSQLsabatext[3].Value.ToString().TrimEnd();
      case 5:
        return Convert.ToDecimal(paramSQLsabatext[4].Value);
      case 6:
        return Convert.ToDecimal(paramSQLsabatext[5].Value);
      case 7:
        return Convert.ToDecimal(paramSQLsabatext[6].Value);
      case 8:
        return Convert.ToDecimal(paramSQLsabatext[7].Value);
      case 9:
        return Convert.ToDecimal(paramSQLsabatext[8].Value);
      case 10:
        return Convert.ToDecimal(paramSQLsabatext[9].Value);
      case 11:
        return Convert.ToDecimal(paramSQLsabatext[10].Value);
      case 12:
        return Convert.ToDecimal(paramSQLsabatext[11].Value);
      case 13:
        return Convert.ToDecimal(paramSQLsabatext[12].Value);
      case 14:
        return Convert.ToDecimal(paramSQLsabatext[13].Value);
      case 15:
        return Convert.ToDecimal(paramSQLsabatext[14].Value);
      case 16:
        return Convert.ToDecimal(paramSQLsabatext[15].Value);
      case 17:
        return Convert.ToDecimal(paramSQLsabatext[16].Value);
      case 18:
        return Convert.ToDecimal(paramSQLsabatext[17].Value);
      case 19:
        return Convert.ToDecimal(paramSQLsabatext[18].Value);
      case 20:
        return Convert.ToDecimal(paramSQLsabatext[19].Value);
      case 21:
        return Convert.ToDecimal(paramSQLsabatext[20].Value);
      case 22:
        return Convert.ToDecimal(paramSQLsabatext[21].Value);
      case 23:
        return Convert.ToDecimal(paramSQLsabatext[22].Value);
      case 24:
        return Convert.ToDecimal(paramSQLsabatext[23].Value);
      case 25:
        return Convert.ToDecimal(paramSQLsabatext[24].Value);
      case 26:
        return Convert.ToDecimal(paramSQLsabatext[25].Value);
      case 27:
        return Convert.ToDecimal(paramSQLsabatext[26].Value);
      case 28:
        return Convert.ToDecimal(paramSQLsabatext[27].Value);
      case 29:
        return Convert.ToDecimal(paramSQLsabatext[28].Value);
      case 30:
        return Convert.ToDecimal(paramSQLsabatext[29].Value);
      case 31:
        return Convert.ToDecimal(paramSQLsabatext[30].Value);
      case 32:
        return Convert.ToDecimal(paramSQLsabatext[31].Value);
      case 33:
        return Convert.ToDecimal(paramSQLsabatext[32].Value);
      case 34:
        return Convert.ToDecimal(paramSQLsabatext[33].Value);
      case 35:
        return Convert.ToDecimal(paramSQLsabatext[34].Value);
      case 36:
        return Convert.ToDecimal(paramSQLsabatext[35].Value);
      case 37:
        return Convert.ToDecimal(paramSQLsabatext[36].Value);
      case 38:
        return Convert.ToDecimal(paramSQLsabatext[37].Value);
      case 39:
        return Convert.ToDecimal(paramSQLsabatext[38].Value);
      case 40:
        return Convert.ToDecimal(paramSQLsabatext[39].Value);
      case 41:
        return Convert.ToDecimal(paramSQLsabatext[40].Value);
      case 42:
        return Convert.ToDecimal(paramSQLsabatext[41].Value);
      case 43:
        return Convert.ToDecimal(paramSQLsabatext[42].Value);
      case 44:
        return Convert.ToDecimal(paramSQLsabatext[43].Value);
      case 45:
        return Convert.ToDecimal(paramSQLsabatext[44].Value);
      case 46:
        return Convert.ToDecimal(paramSQLsabatext[45].Value);
      case 47:
        return Convert.ToDecimal(paramSQLsabatext[46].Value);
      case 48:
        return Convert.ToDecimal(paramSQLsabatext[47].Value);
      case 49:
        return Convert.ToDecimal(paramSQLsabatext[48].Value);
      case 50:
        return Convert.ToDecimal(paramSQLsabatext[49].Value);
      case 51:
        return Convert.ToDecimal(paramSQLsabatext[50].Value);
      case 52:
        return Convert.ToDecimal(paramSQLsabatext[51].Value);
      case 53:
        return Convert.ToDecimal(paramSQLsabatext[52].Value);
      case 54:
        return Convert.ToDecimal(paramSQLsabatext[53].Value);
      case 55:
        return Convert.ToDecimal(paramSQLsabatext[54].Value);
      case 56:
        return Convert.ToDecimal(paramSQLsabatext[55].Value);
      case 57:
        return Convert.ToDecimal(paramSQLsabatext[56].Value);
      case 58:
        return Convert.ToDecimal(paramSQLsabatext[57].Value);
      case 59:
        return Convert.ToDecimal(paramSQLsabatext[58].Value);
      case 60:
        return Convert.ToDecimal(paramSQLsabatext[59].Value);
      case 61:
        return Convert.ToDecimal(paramSQLsabatext[60].Value);
      case 62:
        return Convert.ToDecimal(paramSQLsabatext[61].Value);
      case 63:
        return Convert.ToDecimal(paramSQLsabatext[62].Value);
      case 64:
        return Convert.ToDecimal(paramSQLsabatext[63].Value);
      case 65:
        return Convert.ToDecimal(paramSQLsabatext[64].Value);
      case 66:
        return Convert.ToDecimal(paramSQLsabatext[65].Value);
      case 67:
        return Convert.ToDecimal(paramSQLsabatext[66].Value);
      case 68:
        return Convert.ToDecimal(paramSQLsabatext[67].Value);
      case 69:
        return Convert.ToDecimal(paramSQLsabatext[68].Value);
      case 70:
        return Convert.ToDecimal(paramSQLsabatext[69].Value);
      case 71:
        return Convert.ToDecimal(paramSQLsabatext[70].Value);
      case 72:
        return Convert.ToDecimal(paramSQLsabatext[71].Value);
      case 73:
        return Convert.ToDecimal(paramSQLsabatext[72].Value);
      case 74:
        return Convert.ToDecimal(paramSQLsabatext[73].Value);
      case 75:
        return Convert.ToDecimal(paramSQLsabatext[74].Value);
      case 76:
        return Convert.ToDecimal(paramSQLsabatext[75].Value);
      case 77:
        return Convert.ToDecimal(paramSQLsabatext[76].Value);
      case 78:
        return Convert.ToDecimal(paramSQLsabatext[77].Value);
      case 79:
        return Convert.ToDecimal(paramSQLsabatext[78].Value);
      case 80:
        return Convert.ToDecimal(paramSQLsabatext[79].Value);
      case 81:
        return Convert.ToDecimal(paramSQLsabatext[80].Value);
      case 82:
        return Convert.ToDecimal(paramSQLsabatext[81].Value);
      case 83:
        return Convert.ToDecimal(paramSQLsabatext[82].Value);
      case 84:
        return Convert.ToDecimal(paramSQLsabatext[83].Value);
      case 85:
        return Convert.ToDecimal(paramSQLsabatext[84].Value);
      case 86:
        return Convert.ToDecimal(paramSQLsabatext[85].Value);
      case 87:
        return Convert.ToDecimal(paramSQLsabatext[86].Value);
      case 88:
        return Convert.ToDecimal(paramSQLsabatext[87].Value);
      case 89:
        return Convert.ToDecimal(paramSQLsabatext[88].Value);
      case 90:
        return Convert.ToDecimal(paramSQLsabatext[89].Value);
      case 91:
        return Convert.ToDecimal(paramSQLsabatext[90].Value);
      case 92:
        return Convert.ToDecimal(paramSQLsabatext[91].Value);
      case 93:
        return Convert.ToDecimal(paramSQLsabatext[92].Value);
      case 94:
        return Convert.ToDecimal(paramSQLsabatext[93].Value);
      case 95:
        return Convert.ToDecimal(paramSQLsabatext[94].Value);
      case 96:
        return Convert.ToDecimal(paramSQLsabatext[95].Value);
      case 97:
        return Convert.ToDecimal(paramSQLsabatext[96].Value);
      case 98:
        return Convert.ToDecimal(paramSQLsabatext[97].Value);
      case 99:
        return Convert.ToDecimal(paramSQLsabatext[98].Value);
      case 100:
        return Convert.ToDecimal(paramSQLsabatext[99].Value);
      case 101:
        return Convert.ToDecimal(paramSQLsabatext[100].Value);
      case 102:
        return Convert.ToDecimal(paramSQLsabatext[101].Value);
      case 103:
        return Convert.ToDecimal(paramSQLsabatext[102].Value);
      case 104:
        return Convert.ToDecimal(paramSQLsabatext[103].Value);
      case 105:
        return Convert.ToDecimal(paramSQLsabatext[104].Value);
      case 106:
        return Convert.ToDecimal(paramSQLsabatext[105].Value);
      case 107:
        // The last valid position, reading slot 106, SPARE_STR.
        return paramSQLsabatext[106].Value.ToString().TrimEnd();
      // Any position outside 0 to 107, such as -1 or 108, returns an empty string instead of
      // throwing, so a bad index is only visible through its empty result.
      default:
        return string.Empty;
    }
  }
  // Values are stored as the object passed, with no conversion, so a string written to a decimal
  // position is only parsed when a getter later calls Convert.ToDecimal on it.
  set
  {
    switch (index)
    {
      case 0:
        paramSQLsabatext[0].Value = value;
        break;
      case 1:
        paramSQLsabatext[1].Value = value;
        break;
      case 2:
        paramSQLsabatext[2].Value = value;
        break;
      case 3:
        // The same split as the WH_STOCK_CODE setter: the first 5 characters of the 30-padded
        // value go to WAREHOUSE and the next 25 to STOCK_CODE.
        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
        break;
      case 4:
        // Position 4 writes slot 3, the first of the shifted cases.
        paramSQLsabatext[3].Value = value;
        break;
      case 5:
        paramSQLsabatext[4].Value = value;
        break;
      case 6:
        paramSQLsabatext[5].Value = value;
        break;
      case 7:
        paramSQLsabatext[6].Value = value;
        break;
      case 8:
        paramSQLsabatext[7].Value = value;
        break;
      case 9:
        paramSQLsabatext[8].Value = value;
        break;
      case 10:
        paramSQLsabatext[9].Value = value;
        break;
      case 11:
        paramSQLsabatext[10].Value = value;
        break;
      case 12:
        paramSQLsabatext[11].Value = value;
        break;
      case 13:
        paramSQLsabatext[12].Value = value;
        break;
      case 14:
        paramSQLsabatext[13].Value = value;
        break;
      case 15:
        paramSQLsabatext[14].Value = value;
        break;
      case 16:
        paramSQLsabatext[15].Value = value;
        break;
      case 17:
        paramSQLsabatext[16].Value = value;
        break;
      case 18:
        paramSQLsabatext[17].Value = value;
        break;
      case 19:
        paramSQLsabatext[18].Value = value;
        break;
      case 20:
        paramSQLsabatext[19].Value = value;
        break;
      case 21:
        paramSQLsabatext[20].Value = value;
        break;
      case 22:
        paramSQLsabatext[21].Value = value;
        break;
      case 23:
        paramSQLsabatext[22].Value = value;
        break;
      case 24:
        paramSQLsabatext[23].Value = value;
        break;
      case 25:
        paramSQLsabatext[24].Value = value;
        break;
      case 26:
        paramSQLsabatext[25].Value = value;
        break;
      case 27:
        paramSQLsabatext[26].Value = value;
        break;
      case 28:
        paramSQLsabatext[27].Value = value;
        break;
      case 29:
        paramSQLsabatext[28].Value = value;
        break;
      case 30:
        paramSQLsabatext[29].Value = value;
        break;
      case 31:
        paramSQLsabatext[30].Value = value;
        break;
      case 32:
        paramSQLsabatext[31].Value = value;
        break;
      case 33:
        paramSQLsabatext[32].Value = value;
        break;
      case 34:
        paramSQLsabatext[33].Value = value;
        break;
      case 35:
        paramSQLsabatext[34].Value = value;
        break;
      case 36:
        paramSQLsabatext[35].Value = value;
        break;
      case 37:
        paramSQLsabatext[36].Value = value;
        break;
      case 38:
        paramSQLsabatext[37].Value = value;
        break;
      case 39:
        paramSQLsabatext[38].Value = value;
        break;
      case 40:
        paramSQLsabatext[39].Value = value;
        break;
      case 41:
        paramSQLsabatext[40].Value = value;
        break;
      case 42:
        paramSQLsabatext[41].Value = value;
        break;
      case 43:
        paramSQLsabatext[42].Value = value;
        break;
      case 44:
        paramSQLsabatext[43].Value = value;
        break;
      case 45:
        paramSQLsabatext[44].Value = value;
        break;
      case 46:
        paramSQLsabatext[45].Value = value;
        break;
      case 47:
        paramSQLsabatext[46].Value = value;
        break;
      case 48:
        paramSQLsabatext[47].Value = value;
        break;
      case 49:
        paramSQLsabatext[48].Value = value;
        break;
      case 50:
        paramSQLsabatext[49].Value = value;
        break;
      case 51:
        paramSQLsabatext[50].Value = value;
        break;
      case 52:
        paramSQLsabatext[51].Value = value;
        break;
      case 53:
        paramSQLsabatext[52].Value = value;
        break;
      case 54:
        paramSQLsabatext[53].Value = value;
        break;
      case 55:
        paramSQLsabatext[54].Value = value;
        break;
      case 56:
        paramSQLsabatext[55].Value = value;
        break;
      case 57:
        paramSQLsabatext[56].Value = value;
        break;
      case 58:
        paramSQLsabatext[57].Value = value;
        break;
      case 59:
        paramSQLsabatext[58].Value = value;
        break;
      case 60:
        paramSQLsabatext[59].Value = value;
        break;
      case 61:
        paramSQLsabatext[60].Value = value;
        break;
      case 62:
        paramSQLsabatext[61].Value = value;
        break;
      case 63:
        paramSQLsabatext[62].Value = value;
        break;
      case 64:
        paramSQLsabatext[63].Value = value;
        break;
      case 65:
        paramSQLsabatext[64].Value = value;
        break;
      case 66:
        paramSQLsabatext[65].Value = value;
        break;
      case 67:
        paramSQLsabatext[66].Value = value;
        break;
      case 68:
        paramSQLsabatext[67].Value = value;
        break;
      case 69:
        paramSQLsabatext[68].Value = value;
        break;
      case 70:
        paramSQLsabatext[69].Value = value;
        break;
      case 71:
        paramSQLsabatext[70].Value = value;
        break;
      case 72:
        paramSQLsabatext[71].Value = value;
        break;
      case 73:
        paramSQLsabatext[72].Value = value;
        break;
      case 74:
        paramSQLsabatext[73].Value = value;
        break;
      case 75:
        paramSQLsabatext[74].Value = value;
        break;
      case 76:
        paramSQLsabatext[75].Value = value;
        break;
      case 77:
        paramSQLsabatext[76].Value = value;
        break;
      case 78:
        paramSQLsabatext[77].Value = value;
        break;
      case 79:
        paramSQLsabatext[78].Value = value;
        break;
      case 80:
        paramSQLsabatext[79].Value = value;
        break;
      case 81:
        paramSQLsabatext[80].Value = value;
        break;
      case 82:
        paramSQLsabatext[81].Value = value;
        break;
      case 83:
        paramSQLsabatext[82].Value = value;
        break;
      case 84:
        paramSQLsabatext[83].Value = value;
        break;
      case 85:
        paramSQLsabatext[84].Value = value;
        break;
      case 86:
        paramSQLsabatext[85].Value = value;
        break;
      case 87:
        paramSQLsabatext[86].Value = value;
        break;
      case 88:
        paramSQLsabatext[87].Value = value;
        break;
      case 89:
        paramSQLsabatext[88].Value = value;
        break;
      case 90:
        paramSQLsabatext[89].Value = value;
        break;
      case 91:
        paramSQLsabatext[90].Value = value;
        break;
      case 92:
        paramSQLsabatext[91].Value = value;
        break;
      case 93:
        paramSQLsabatext[92].Value = value;
        break;
      case 94:
        paramSQLsabatext[93].Value = value;
        break;
      case 95:
        paramSQLsabatext[94].Value = value;
        break;
      case 96:
        paramSQLsabatext[95].Value = value;
        break;
      case 97:
        paramSQLsabatext[96].Value = value;
        break;
      case 98:
        paramSQLsabatext[97].Value = value;
        break;
      case 99:
        paramSQLsabatext[98].Value = value;
        break;
      case 100:
        paramSQLsabatext[99].Value = value;
        break;
      case 101:
        paramSQLsabatext[100].Value = value;
        break;
      case 102:
        paramSQLsabatext[101].Value = value;
        break;
      case 103:
        paramSQLsabatext[102].Value = value;
        break;
      case 104:
        paramSQLsabatext[103].Value = value;
        break;
      case 105:
        paramSQLsabatext[104].Value = value;
        break;
      case 106:
        paramSQLsabatext[105].Value = value;
        break;
      case 107:
        // The switch has no default, so writing to a position outside 0 to 107 changes nothing and
        // raises no error.
        paramSQLsabatext[106].Value = value;
        break;
    }
  }
}
#endregion
#region UTILITY_METHODS
#region GENERAL_INTERFACE
/// <summary>
/// The SqlInterface argument is taken by ref but only its reference is kept, so later reassignment
/// of the caller's variable does not reach this instance. The table is not opened here, so Open
/// must run before any database operation.
/// </summary>
public Sabatext(ref SqlInterface SQLInt)
{
  SqlInterface = SQLInt;
  // Each parameter name is the column name with an @ prefix. The slot order fixed here is the
  // order every accessor and Clear relies on.
  paramSQLsabatext[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
  // String sizes are 5, 25 and 20. The combined key's 5 and 25 character split matches the first
  // two sizes.
  paramSQLsabatext[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
  paramSQLsabatext[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
  paramSQLsabatext[3] = new SqlParameter("@BATCH", SqlDbType.VarChar, 20);
  // The decimal parameters from here to slot 105 are created without precision or scale.
  paramSQLsabatext[4] = new SqlParameter("@LEAD_TIME", SqlDbType.Decimal);
  paramSQLsabatext[5] = new SqlParameter("@STOCK_COVER", SqlDbType.Decimal);
  paramSQLsabatext[6] = new SqlParameter("@REORDER_POINT", SqlDbType.Decimal);
  paramSQLsabatext[7] = new SqlParameter("@REORDER_MIN", SqlDbType.Decimal);
  paramSQLsabatext[8] = new SqlParameter("@REORDER_MAX", SqlDbType.Decimal);
  paramSQLsabatext[9] = new SqlParameter("@REORDER_MULT", SqlDbType.Decimal);
  paramSQLsabatext[10] = new SqlParameter("@PROD_POINT", SqlDbType.Decimal);
  paramSQLsabatext[11] = new SqlParameter("@PROD_MIN", SqlDbType.Decimal);
  paramSQLsabatext[12] = new SqlParameter("@PROD_MAX", SqlDbType.Decimal);
  paramSQLsabatext[13] = new SqlParameter("@PROD_MULT", SqlDbType.Decimal);
  paramSQLsabatext[14] = new SqlParameter("@MTD_QTY", SqlDbType.Decimal);
  paramSQLsabatext[15] = new SqlParameter("@YTD_QTY", SqlDbType.Decimal);
  paramSQLsabatext[16] = new SqlParameter("@MTD_VALUE", SqlDbType.Decimal);
  paramSQLsabatext[17] = new SqlParameter("@YTD_VALUE", SqlDbType.Decimal);
  paramSQLsabatext[18] = new SqlParameter("@MTD_COST", SqlDbType.Decimal);
  paramSQLsabatext[19] = new SqlParameter("@YTD_COST", SqlDbType.Decimal);
  paramSQLsabatext[20] = new SqlParameter("@MTD_COMP_QTY", SqlDbType.Decimal);
  paramSQLsabatext[21] = new SqlParameter("@YTD_COMP_QTY", SqlDbType.Decimal);
  paramSQLsabatext[22] = new SqlParameter("@QUANTITY01", SqlDbType.Decimal);
  paramSQLsabatext[23] = new SqlParameter("@QUANTITY02", SqlDbType.Decimal);
  paramSQLsabatext[24] = new SqlParameter("@QUANTITY03", SqlDbType.Decimal);
  paramSQLsabatext[25] = new SqlParameter("@QUANTITY04", SqlDbType.Decimal);
  paramSQLsabatext[26] = new SqlParameter("@QUANTITY05", SqlDbType.Decimal);
  paramSQLsabatext[27] = new SqlParameter("@QUANTITY06", SqlDbType.Decimal);
  paramSQLsabatext[28] = new SqlParameter("@QUANTITY07", SqlDbType.Decimal);
  paramSQLsabatext[29] = new SqlParameter("@QUANTITY08", SqlDbType.Decimal);
  paramSQLsabatext[30] = new SqlParameter("@QUANTITY09", SqlDbType.Decimal);
  paramSQLsabatext[31] = new SqlParameter("@QUANTITY10", SqlDbType.Decimal);
  paramSQLsabatext[32] = new SqlParameter("@QUANTITY11", SqlDbType.Decimal);
  paramSQLsabatext[33] = new SqlParameter("@QUANTITY12", SqlDbType.Decimal);
  paramSQLsabatext[34] = new SqlParameter("@QUANTITY13", SqlDbType.Decimal);
  paramSQLsabatext[35] = new SqlParameter("@QUANTITY14", SqlDbType.Decimal);
  paramSQLsabatext[36] = new SqlParameter("@QUANTITY15", SqlDbType.Decimal);
  paramSQLsabatext[37] = new SqlParameter("@QUANTITY16", SqlDbType.Decimal);
  paramSQLsabatext[38] = new SqlParameter("@QUANTITY17", SqlDbType.Decimal);
  paramSQLsabatext[39] = new SqlParameter("@QUANTITY18", SqlDbType.Decimal);
  paramSQLsabatext[40] = new SqlParameter("@QUANTITY19", SqlDbType.Decimal);
  paramSQLsabatext[41] = new SqlParameter("@QUANTITY20", SqlDbType.Decimal);
  paramSQLsabatext[42] = new SqlParameter("@QUANTITY21", SqlDbType.Decimal);
  paramSQLsabatext[43] = new SqlParameter("@QUANTITY22", SqlDbType.Decimal);
  paramSQLsabatext[44] = new SqlParameter("@QUANTITY23", SqlDbType.Decimal);
  paramSQLsabatext[45] = new SqlParameter("@QUANTITY24", SqlDbType.Decimal);
  paramSQLsabatext[46] = new SqlParameter("@QUANTITY25", SqlDbType.Decimal);
  paramSQLsabatext[47] = new SqlParameter("@QUANTITY26", SqlDbType.Decimal);
  paramSQLsabatext[48] = new SqlParameter("@SALES01", SqlDbType.Decimal);
  paramSQLsabatext[49] = new SqlParameter("@SALES02", SqlDbType.Decimal);
  paramSQLsabatext[50] = new SqlParameter("@SALES03", SqlDbType.Decimal);
  paramSQLsabatext[51] = new SqlParameter("@SALES04", SqlDbType.Decimal);
  paramSQLsabatext[52] = new SqlParameter("@SALES05", SqlDbType.Decimal);
  paramSQLsabatext[53] = new SqlParameter("@SALES06", SqlDbType.Decimal);
  paramSQLsabatext[54] = new SqlParameter("@SALES07", SqlDbType.Decimal);
  paramSQLsabatext[55] = new SqlParameter("@SALES08", SqlDbType.Decimal);
  paramSQLsabatext[56] = new SqlParameter("@SALES09", SqlDbType.Decimal);
  paramSQLsabatext[57] = new SqlParameter("@SALES10", SqlDbType.Decimal);
  paramSQLsabatext[58] = new SqlParameter("@SALES11", SqlDbType.Decimal);
  paramSQLsabatext[59] = new SqlParameter("@SALES12", SqlDbType.Decimal);
  paramSQLsabatext[60] = new SqlParameter("@SALES13", SqlDbType.Decimal);
  paramSQLsabatext[61] = new SqlParameter("@SALES14", SqlDbType.Decimal);
  paramSQLsabatext[62] = new SqlParameter("@SALES15", SqlDbType.Decimal);
  paramSQLsabatext[63] = new SqlParameter("@SALES16", SqlDbType.Decimal);
  paramSQLsabatext[64] = new SqlParameter("@SALES17", SqlDbType.Decimal);
  paramSQLsabatext[65] = new SqlParameter("@SALES18", SqlDbType.Decimal);
  paramSQLsabatext[66] = new SqlParameter("@SALES19", SqlDbType.Decimal);
  paramSQLsabatext[67] = new SqlParameter("@SALES20", SqlDbType.Decimal);
  paramSQLsabatext[68] = new SqlParameter("@SALES21", SqlDbType.Decimal);
  paramSQLsabatext[69] = new SqlParameter("@SALES22", SqlDbType.Decimal);
  paramSQLsabatext[70] = new SqlParameter("@SALES23", SqlDbType.Decimal);
  paramSQLsabatext[71] = new SqlParameter("@SALES24", SqlDbType.Decimal);
  paramSQLsabatext[72] = new SqlParameter("@SALES25", SqlDbType.Decimal);
  paramSQLsabatext[73] = new SqlParameter("@SALES26", SqlDbType.Decimal);
  paramSQLsabatext[74] = new SqlParameter("@COMP_USAGE01", SqlDbType.Decimal);
  paramSQLsabatext[75] = new SqlParameter("@COMP_USAGE02", SqlDbType.Decimal);
  paramSQLsabatext[76] = new SqlParameter("@COMP_USAGE03", SqlDbType.Decimal);
  paramSQLsabatext[77] = new SqlParameter("@COMP_USAGE04", SqlDbType.Decimal);
  paramSQLsabatext[78] = new SqlParameter("@COMP_USAGE05", SqlDbType.Decimal);
  paramSQLsabatext[79] = new SqlParameter("@COMP_USAGE06", SqlDbType.Decimal);
  paramSQLsabatext[80] = new SqlParameter("@COMP_USAGE07", SqlDbType.Decimal);
  paramSQLsabatext[81] = new SqlParameter("@COMP_USAGE08", SqlDbType.Decimal);
  paramSQLsabatext[82] = new SqlParameter("@COMP_USAGE09", SqlDbType.Decimal);
  paramSQLsabatext[83] = new SqlParameter("@COMP_USAGE10", SqlDbType.Decimal);
  paramSQLsabatext[84] = new SqlParameter("@COMP_USAGE11", SqlDbType.Decimal);
  paramSQLsabatext[85] = new SqlParameter("@COMP_USAGE12", SqlDbType.Decimal);
  paramSQLsabatext[86] = new SqlParameter("@COMP_USAGE13", SqlDbType.Decimal);
  paramSQLsabatext[87] = new SqlParameter("@COMP_USAGE14", SqlDbType.Decimal);
  paramSQLsabatext[88] = new SqlParameter("@COMP_USAGE15", SqlDbType.Decimal);
  paramSQLsabatext[89] = new SqlParameter("@COMP_USAGE16", SqlDbType.Decimal);
  paramSQLsabatext[90] = new SqlParameter("@COMP_USAGE17", SqlDbType.Decimal);
  paramSQLsabatext[91] = new SqlParameter("@COMP_USAGE18", SqlDbType.Decimal);
  paramSQLsabatext[92] = new SqlParameter("@COMP_USAGE19", SqlDbType.Decimal);
  paramSQLsabatext[93] = new SqlParameter("@COMP_USAGE20", SqlDbType.Decimal);
  paramSQLsabatext[94] = new SqlParameter("@COMP_USAGE21", SqlDbType.Decimal);
  paramSQLsabatext[95] = new SqlParameter("@COMP_USAGE22", SqlDbType.Decimal);
  paramSQLsabatext[96] = new SqlParameter("@COMP_USAGE23", SqlDbType.Decimal);
  paramSQLsabatext[97] = new SqlParameter("@COMP_USAGE24", SqlDbType.Decimal);
  paramSQLsabatext[98] = new SqlParameter("@COMP_USAGE25", SqlDbType.Decimal);
  paramSQLsabatext[99] = new SqlParameter("@COMP_USAGE26", SqlDbType.Decimal);
  paramSQLsabatext[100] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
  paramSQLsabatext[101] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
  paramSQLsabatext[102] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
  paramSQLsabatext[103] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
  paramSQLsabatext[104] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
  paramSQLsabatext[105] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
  // The only string column after the decimals, with size 100.
  paramSQLsabatext[106] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
  // Must follow the parameter creation above: Clear writes into every slot and would throw on a
  // null element. It also leaves _found and _status false for the new instance.
  Clear();
}
/// <summary>
/// Only resets the flags. No SqlInterface call is made, and _tableNumber and the parameter values
/// are kept, so the last row stays readable after Close.
/// </summary>
public override void Close()
{
  _status = false;
  _found = false;
  _fileIsOpen = false;
  _openStatus = 0;
}
/// <summary>
/// Resets the row buffer to 0 or an empty string per slot. Numeric slots get a boxed int 0 rather
/// than 0m, which the getters convert. _openStatus and _tableNumber are left as they are.
/// </summary>
public override void Clear()
{
  // RECNUM returns to 0 here, so a Save right after Clear passes 0 in @RECNUM.
  paramSQLsabatext[0].Value = 0;
  paramSQLsabatext[1].Value = string.Empty;
  paramSQLsabatext[2].Value = string.Empty;
  paramSQLsabatext[3].Value = string.Empty;
  paramSQLsabatext[4].Value = 0;
  paramSQLsabatext[5].Value = 0;
  paramSQLsabatext[6].Value = 0;
  paramSQLsabatext[7].Value = 0;
  paramSQLsabatext[8].Value = 0;
  paramSQLsabatext[9].Value = 0;
  paramSQLsabatext[10].Value = 0;
  paramSQLsabatext[11].Value = 0;
  paramSQLsabatext[12].Value = 0;
  paramSQLsabatext[13].Value = 0;
  paramSQLsabatext[14].Value = 0;
  paramSQLsabatext[15].Value = 0;
  paramSQLsabatext[16].Value = 0;
  paramSQLsabatext[17].Value = 0;
  paramSQLsabatext[18].Value = 0;
  paramSQLsabatext[19].Value = 0;
  paramSQLsabatext[20].Value = 0;
  paramSQLsabatext[21].Value = 0;
  paramSQLsabatext[22].Value = 0;
  paramSQLsabatext[23].Value = 0;
  paramSQLsabatext[24].Value = 0;
  paramSQLsabatext[25].Value = 0;
  paramSQLsabatext[26].Value = 0;
  paramSQLsabatext[27].Value = 0;
  paramSQLsabatext[28].Value = 0;
  paramSQLsabatext[29].Value = 0;
  paramSQLsabatext[30].Value = 0;
  paramSQLsabatext[31].Value = 0;
  paramSQLsabatext[32].Value = 0;
  paramSQLsabatext[33].Value = 0;
  paramSQLsabatext[34].Value = 0;
  paramSQLsabatext[35].Value = 0;
  paramSQLsabatext[36].Value = 0;
  paramSQLsabatext[37].Value = 0;
  paramSQLsabatext[38].Value = 0;
  paramSQLsabatext[39].Value = 0;
  paramSQLsabatext[40].Value = 0;
  paramSQLsabatext[41].Value = 0;
  paramSQLsabatext[42].Value = 0;
  paramSQLsabatext[43].Value = 0;
  paramSQLsabatext[44].Value = 0;
  paramSQLsabatext[45].Value = 0;
  paramSQLsabatext[46].Value = 0;
  paramSQLsabatext[47].Value = 0;
  paramSQLsabatext[48].Value = 0;
  paramSQLsabatext[49].Value = 0;
  paramSQLsabatext[50].Value = 0;
  paramSQLsabatext[51].Value = 0;
  paramSQLsabatext[52].Value = 0;
  paramSQLsabatext[53].Value = 0;
  paramSQLsabatext[54].Value = 0;
  paramSQLsabatext[55].Value = 0;
  paramSQLsabatext[56].Value = 0;
  paramSQLsabatext[57].Value = 0;
  paramSQLsabatext[58].Value = 0;
  paramSQLsabatext[59].Value = 0;
  paramSQLsabatext[60].Value = 0;
  paramSQLsabatext[61].Value = 0;
  paramSQLsabatext[62].Value = 0;
  paramSQLsabatext[63].Value = 0;
  paramSQLsabatext[64].Value = 0;
  paramSQLsabatext[65].Value = 0;
  paramSQLsabatext[66].Value = 0;
  paramSQLsabatext[67].Value = 0;
  paramSQLsabatext[68].Value = 0;
  paramSQLsabatext[69].Value = 0;
  paramSQLsabatext[70].Value = 0;
  paramSQLsabatext[71].Value = 0;
  paramSQLsabatext[72].Value = 0;
  paramSQLsabatext[73].Value = 0;
  paramSQLsabatext[74].Value = 0;
  paramSQLsabatext[75].Value = 0;
  paramSQLsabatext[76].Value = 0;
  paramSQLsabatext[77].Value = 0;
  paramSQLsabatext[78].Value = 0;
  paramSQLsabatext[79].Value = 0;
  paramSQLsabatext[80].Value = 0;
  paramSQLsabatext[81].Value = 0;
  paramSQLsabatext[82].Value = 0;
  paramSQLsabatext[83].Value = 0;
  paramSQLsabatext[84].Value = 0;
  paramSQLsabatext[85].Value = 0;
  paramSQLsabatext[86].Value = 0;
  paramSQLsabatext[87].Value = 0;
  paramSQLsabatext[88].Value = 0;
  paramSQLsabatext[89].Value = 0;
  paramSQLsabatext[90].Value = 0;
  paramSQLsabatext[91].Value = 0;
  paramSQLsabatext[92].Value = 0;
  paramSQLsabatext[93].Value = 0;
  paramSQLsabatext[94].Value = 0;
  paramSQLsabatext[95].Value = 0;
  paramSQLsabatext[96].Value = 0;
  paramSQLsabatext[97].Value = 0;
  paramSQLsabatext[98].Value = 0;
  paramSQLsabatext[99].Value = 0;
  paramSQLsabatext[100].Value = 0;
  paramSQLsabatext[101].Value = 0;
  paramSQLsabatext[102].Value = 0;
  paramSQLsabatext[103].Value = 0;
  paramSQLsabatext[104].Value = 0;
  paramSQLsabatext[105].Value = 0;
  // SPARE_STR is a string column, so it gets an empty string like slots 1 to 3.
  paramSQLsabatext[106].Value = string.Empty;
  // Without these two lines, a Reread after Clear would query the table using the cleared values.
  _status = false;
  _found = false;
}
/// <summary>
/// Passes the whole parameter array, including RECNUM, with the table number. The flags are cleared
/// whatever happens in SqlDeleteRecord, but the parameter values stay, so the properties still show
/// the deleted row until Clear or the next read.
/// </summary>
public override void Delete()
{
  SqlInterface.SqlDeleteRecord(ref paramSQLsabatext, _tableNumber);
  _status = false;
  _found = false;
}
/// <summary>
/// Each shorter FileDef overload fills its missing arguments with 0 or an empty string and calls
/// the seven-argument form. Only the arguments the caller passed by ref come back to it.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows)
{
  int MaximumNumberOfRows = 0;
  int NumberOfColumns = 0;
  int RowLength = 0;
  int Flags = 0;
  int FileVersion = 0;
  string CompressionTable = string.Empty;
  FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
{
  int NumberOfColumns = 0;
  int RowLength = 0;
  int Flags = 0;
  int FileVersion = 0;
  string CompressionTable = string.Empty;
  FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
{
  int RowLength = 0;
  int Flags = 0;
  int FileVersion = 0;
  string CompressionTable = string.Empty;
  FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
{
  int Flags = 0;
  int FileVersion = 0;
  string CompressionTable = string.Empty;
  FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
{
  int FileVersion = 0;
  string CompressionTable = string.Empty;
  FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,ref CompressionTable);
}
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
{
  string CompressionTable = string.Empty;
  FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,ref CompressionTable);
}
/// <summary>
/// Flags, FileVersion and CompressionTable are always fixed values here: 0, 1 and an empty string.
/// The row count, maximum rows, column count and row length come from SqlGetTableStats for the
/// current table number.
/// </summary>
public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
{
  Flags = 0;
  FileVersion = 1;
  CompressionTable = string.Empty;
  SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
}
/// <summary>
/// Calls the three-argument form with a local FileMode and discards that value.
/// </summary>
public override void FileStat(ref string Filename, ref int OpenStatus)
{
  int FileMode = 0;
  FileStat(ref Filename, ref OpenStatus, ref FileMode);
}
/// <summary>
/// Reports only cached fields and makes no SqlInterface call. Filename is always "sabatext", and
/// OpenStatus reflects the last Open, Find, ZeroFile or Close.
/// </summary>
public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
{
  Filename = _fileName;
  OpenStatus = _openStatus;
  FileMode = _fileMode;
}
/// <summary>
/// relativeOperator and index are passed to SqlGetRecord unchanged, along with the parameter array.
/// The boolean it returns sets _found, _status and the caller's FOUND. On success _openStatus
/// becomes 3, and a miss leaves _openStatus as it was.
/// </summary>
public override void Find(ref bool FOUND, int relativeOperator, int index)
{
  _found = SqlInterface.SqlGetRecord(ref paramSQLsabatext, _tableNumber, relativeOperator, index);
  _status = _found;
  if (_found)
  {
    _openStatus = 3;
  }
  FOUND = _found;
}
/// <summary>
/// Stores the number SqlOpenTable returns and sets _openStatus to 1. _status is reset, but _found
/// and the parameter values are left as they were.
/// </summary>
public override void Open()
{
  _tableNumber = SqlInterface.SqlOpenTable("sabatext");
  _fileIsOpen = true;
  _status = false;
  _openStatus = 1;
}
/// <summary>
/// Has an empty body, so calling it changes no state.
/// </summary>
public override void Relate()
{
}
/// <summary>
/// Calls SqlReread only while _status is true, that is after a successful Find, Save or Reread.
/// Otherwise no query is made, and _status is set to whatever _found already holds.
/// </summary>
public override void Reread()
{
  if (_status)
  {
    _found = SqlInterface.SqlReread(ref paramSQLsabatext, _tableNumber);
  }
  _status = _found;
}
/// <summary>
/// Sends the whole parameter array to SqlPutRecord and stores the boolean result in both _found and
/// _status. A true result therefore lets a following Reread query the row. _openStatus is not
/// changed.
/// </summary>
public override void Save()
{
  _found = SqlInterface.SqlPutRecord(ref paramSQLsabatext, _tableNumber);
  _status = _found;
}
/// <summary>
/// Passes no table number, so any effect reaches beyond this table as far as SqlUnlock's own scope.
/// </summary>
public override void Unlock()
{
  SqlInterface.SqlUnlock();
}
/// <summary>
/// The result of SqlTruncateTable is assigned to _found and then replaced by false, so Found() is
/// false after ZeroFile whatever the truncation returned. _openStatus returns to 1 and Clear
/// empties the row buffer.
/// </summary>
public override void ZeroFile()
{
  _found = SqlInterface.SqlTruncateTable(_tableNumber);
  _status = false;
  _found = false;
  _openStatus = 1;
  Clear();
}
#endregion
#region SPECIAL_INTERFACE
/// <summary>
/// Hands the DataTable by ref along with the parameter array, so the added row reflects the current
/// slot values, not the indexer positions.
/// </summary>
public void AddCurrentRowToTable(ref DataTable dt)
{
  Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsabatext);
}
/// <summary>
/// Column lookup uses SqlInterface.NexusFieldNames for this table number and a count of 108. That
/// count includes the combined key position, matching the indexer rather than the 107 parameters.
/// </summary>
public bool Contains(string ColumnName)
{
  return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, 
    _tableNumber, paramSQLsabatext.Length + overlapFieldNumbers.Length);
}
/// <summary>
/// Builds the DataTable from _fileName and the parameter array. The combined key has no parameter
/// of its own, so it has no separate column in this table.
/// </summary>
public DataTable CreateDataTable()
{
  return Utilities.CreateDataTable(_fileName, ref paramSQLsabatext);
}
/// <summary>
/// Returns the flag set by the last Find, Save or Reread, or false after Clear, Delete, ZeroFile or
/// Close.
/// </summary>
public bool Found()
{
  return _found;
}
/// <summary>
/// Reads length metadata from the parameter array. The string sizes set in the constructor are 5,
/// 25, 20 and 100.
/// </summary>
public int MaxLength(string ColumnName)
{
  return Utilities.MaxLength(ColumnName, ref paramSQLsabatext);
}
/// <summary>
/// Uses the same field-name source and 108-column count as Contains, so the position it returns
/// should line up with the indexer.
/// </summary>
public int Ordinal(string ColumnName)
{
  return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, 
    _tableNumber, paramSQLsabatext.Length + overlapFieldNumbers.Length);
}
/// <summary>
/// Reads from the parameter array. The decimal parameters were created here without precision, so
/// whatever this returns comes from their defaults.
/// </summary>
public int Precision(string ColumnName)
{
  return Utilities.Precision(ColumnName, ref paramSQLsabatext);
}
/// <summary>
/// Reads from the parameter array. The decimal parameters were created here without scale, so
/// whatever this returns comes from their defaults.
/// </summary>
public int Scale(string ColumnName)
{
  return Utilities.Scale(ColumnName, ref paramSQLsabatext);
}
/// <summary>
/// Returns 0 until Open has run, and afterwards the number SqlOpenTable returned.
/// </summary>
public int TableNumber()
{
  return _tableNumber;
}
#endregion
#endregion
}
}
