/*
 * Keeps one row of the famaster table in a fixed array of 72 SqlParameter objects and exposes each
 * column both as a typed property and as a numbered indexer slot, while all database work goes
 * through the shared SqlInterface. Open has to run first, because within this class it is the only
 * place that sets _tableNumber, and Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and
 * Ordinal all pass that number on. Find, Reread and Save pass the whole array and record the
 * boolean outcome in _found and _status. Clear resets every slot to an empty string, zero or
 * 1900-01-01. Date setters raise any value at or before 1753-01-01 to that date, and string
 * getters strip trailing spaces.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {

  public class Famaster : AbstractTable {

    #region [Fields]
    /// <summary>
    /// Row buffer in which slot n holds column n. The constructor, Clear, the named properties and
    /// the indexer all use the same index for the same column, so adding or moving a column means
    /// changing all four together. The array length, 72, is also part of the column count that
    /// Contains and Ordinal pass on.
    /// </summary>
    internal System.Data.SqlClient.SqlParameter[] paramSQLfamaster = new System.Data.SqlClient.SqlParameter[72];
    /// <summary>
    /// Shared database helper given to the constructor. Every fetch, write, delete, truncate,
    /// unlock and table-stat call goes through it, and Contains and Ordinal also read its
    /// NexusFieldNames.
    /// </summary>
    internal SqlInterface SqlInterface;
    /// <summary>
    /// Each instance creates its own Utilities helper. The schema and row-copy methods further down
    /// delegate to it.
    /// </summary>
    internal Utilities Utilities = new Utilities();
    internal bool _fileIsOpen;
    /// <summary>
    /// Holds the boolean result of the last Find, Reread or Save, and Found() returns it. Clear,
    /// Close, Delete and ZeroFile reset it to false; Open leaves it unchanged.
    /// </summary>
    internal bool _found;
    /// <summary>
    /// Gates Reread. It is copied from _found after each Find, Save or Reread, and Open, Clear,
    /// Close, Delete and ZeroFile set it to false.
    /// </summary>
    internal bool _status;
    /// <summary>
    /// Stays 0 until Open stores the number returned by SqlOpenTable, so any table-level call made
    /// before Open passes 0.
    /// </summary>
    internal int _tableNumber;
    internal int _fileMode;
    /// <summary>
    /// Values set here are 0 at start and after Close, 1 after Open or ZeroFile, and 3 after a Find
    /// that succeeds. A failed Find leaves the previous value, and FileStat reports whichever value
    /// is current.
    /// </summary>
    internal int _openStatus;
    /// <summary>
    /// Empty date that Clear writes into the nine DateTime slots. It lies after _sqlMinDate, so the
    /// same value would also pass the setter clamp unchanged.
    /// </summary>
    internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
    /// <summary>
    /// Lowest value SQL Server's datetime type accepts. Every date setter stores it in place of an
    /// earlier or equal value; for example, new DateTime(), which is 0001-01-01, is kept as
    /// 1753-01-01.
    /// </summary>
    internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
    /// <summary>
    /// Name reported by FileStat and used by CreateDataTable. Open passes the same literal to
    /// SqlOpenTable rather than this field, so changing one does not change the other.
    /// </summary>
    internal string _fileName = "famaster";
    /// <summary>
    /// An empty array, so the column count that Contains and Ordinal pass works out as 72 + 0 = 72.
    /// </summary>
    internal int[] overlapFieldNumbers = new int[0] { };
    #endregion
    #region [Methods]
    /// <summary>
    /// Creates all 72 parameters with their SQL types and VarChar sizes, then calls Clear so that
    /// no slot keeps a null Value; a string getter reading a null Value would throw
    /// NullReferenceException at ToString. The SqlInterface reference is stored in a field, so
    /// every later call uses that shared instance.
    /// </summary>
    public Famaster(ref SqlInterface SQLInt) {
      SqlInterface = SQLInt;
      // Slot 0 is the only Int slot. RECNUM and indexer case 0 read it with Convert.ToInt32, which
      // turns a null Value into 0.
      this.paramSQLfamaster[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int); 
      this.paramSQLfamaster[1] = new System.Data.SqlClient.SqlParameter("@ASSET_ID", System.Data.SqlDbType.VarChar, 10);
      this.paramSQLfamaster[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
      this.paramSQLfamaster[3] = new System.Data.SqlClient.SqlParameter("@SERIAL_NO", System.Data.SqlDbType.VarChar, 10);
      this.paramSQLfamaster[4] = new System.Data.SqlClient.SqlParameter("@LOCATION", System.Data.SqlDbType.VarChar, 10);
      this.paramSQLfamaster[5] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[6] = new System.Data.SqlClient.SqlParameter("@TYPE_CODE", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[7] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.VarChar, 1);
      // Decimal slots are created without precision or scale, so both stay at the SqlParameter
      // default of 0. Precision and Scale hand this same array to Utilities.
      this.paramSQLfamaster[8] = new System.Data.SqlClient.SqlParameter("@PVT_USE", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[9] = new System.Data.SqlClient.SqlParameter("@SUPPLIER", System.Data.SqlDbType.VarChar, 35);
      this.paramSQLfamaster[10] = new System.Data.SqlClient.SqlParameter("@PURCHASE_PRICE", System.Data.SqlDbType.Decimal); 
      // The DateTime slots are 11, 16, 23, 25, 57, 59, 61, 62 and 64. These are exactly the slots
      // whose property and indexer setters clamp to _sqlMinDate.
      this.paramSQLfamaster[11] = new System.Data.SqlClient.SqlParameter("@PURCHASE_DATE", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[12] = new System.Data.SqlClient.SqlParameter("@PURCHASE_QTY", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[13] = new System.Data.SqlClient.SqlParameter("@OPEN_QTY", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[14] = new System.Data.SqlClient.SqlParameter("@CURRENT_QTY", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[15] = new System.Data.SqlClient.SqlParameter("@REPLACE_COST", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[16] = new System.Data.SqlClient.SqlParameter("@REP_COST_AS_AT", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[17] = new System.Data.SqlClient.SqlParameter("@INSURED_VALUE", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[18] = new System.Data.SqlClient.SqlParameter("@INSURER", System.Data.SqlDbType.VarChar, 10);
      this.paramSQLfamaster[19] = new System.Data.SqlClient.SqlParameter("@POLICY_NUMBER", System.Data.SqlDbType.VarChar, 20);
      this.paramSQLfamaster[20] = new System.Data.SqlClient.SqlParameter("@LEASEE", System.Data.SqlDbType.VarChar, 10);
      this.paramSQLfamaster[21] = new System.Data.SqlClient.SqlParameter("@LEASE_TYPE", System.Data.SqlDbType.VarChar, 1);
      this.paramSQLfamaster[22] = new System.Data.SqlClient.SqlParameter("@RESIDUAL", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[23] = new System.Data.SqlClient.SqlParameter("@LEASE_EXPIRY", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[24] = new System.Data.SqlClient.SqlParameter("@DISPOSAL_NAME", System.Data.SqlDbType.VarChar, 35);
      this.paramSQLfamaster[25] = new System.Data.SqlClient.SqlParameter("@DISPOSAL_DATE", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[26] = new System.Data.SqlClient.SqlParameter("@CONSID_YTD", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[27] = new System.Data.SqlClient.SqlParameter("@PURCH_YTD", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[28] = new System.Data.SqlClient.SqlParameter("@ASSET_PAY_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[29] = new System.Data.SqlClient.SqlParameter("@ASSET_PAY_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[30] = new System.Data.SqlClient.SqlParameter("@ASSET_BS_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[31] = new System.Data.SqlClient.SqlParameter("@ASSET_BS_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[32] = new System.Data.SqlClient.SqlParameter("@DEP_EXP_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[33] = new System.Data.SqlClient.SqlParameter("@DEP_EXP_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[34] = new System.Data.SqlClient.SqlParameter("@DEP_PROV_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[35] = new System.Data.SqlClient.SqlParameter("@DEP_PROV_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[36] = new System.Data.SqlClient.SqlParameter("@ASS_REV_RES_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[37] = new System.Data.SqlClient.SqlParameter("@ASS_REV_RES_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[38] = new System.Data.SqlClient.SqlParameter("@ASS_REV_LOS_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[39] = new System.Data.SqlClient.SqlParameter("@ASS_REV_LOS_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[40] = new System.Data.SqlClient.SqlParameter("@DISP_PROCDS_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[41] = new System.Data.SqlClient.SqlParameter("@DISP_PROCDS_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[42] = new System.Data.SqlClient.SqlParameter("@DISP_CARRY_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[43] = new System.Data.SqlClient.SqlParameter("@DISP_CARRY_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[44] = new System.Data.SqlClient.SqlParameter("@ASSET_RECVD_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[45] = new System.Data.SqlClient.SqlParameter("@ASSET_RECVD_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[46] = new System.Data.SqlClient.SqlParameter("@PVT_USE_CR_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[47] = new System.Data.SqlClient.SqlParameter("@PVT_USE_CR_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[48] = new System.Data.SqlClient.SqlParameter("@PVT_USE_DR_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[49] = new System.Data.SqlClient.SqlParameter("@PVT_USE_DR_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[50] = new System.Data.SqlClient.SqlParameter("@SPARE1_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[51] = new System.Data.SqlClient.SqlParameter("@SPARE1_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[52] = new System.Data.SqlClient.SqlParameter("@SPARE2_BR", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[53] = new System.Data.SqlClient.SqlParameter("@SPARE2_ACC", System.Data.SqlDbType.VarChar, 15);
      this.paramSQLfamaster[54] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_1", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[55] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_2", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[56] = new System.Data.SqlClient.SqlParameter("@USER_CATEGORY_3", System.Data.SqlDbType.VarChar, 5);
      this.paramSQLfamaster[57] = new System.Data.SqlClient.SqlParameter("@START_DEP_DATE", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[58] = new System.Data.SqlClient.SqlParameter("@OTHER_OWN_PC", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[59] = new System.Data.SqlClient.SqlParameter("@INSURE_EXP_DATE", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[60] = new System.Data.SqlClient.SqlParameter("@INSURE_PREMIUM", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[61] = new System.Data.SqlClient.SqlParameter("@WARRANTY_EXP", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[62] = new System.Data.SqlClient.SqlParameter("@LAST_MAINT", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[63] = new System.Data.SqlClient.SqlParameter("@MAINT_INT", System.Data.SqlDbType.VarChar, 10);
      this.paramSQLfamaster[64] = new System.Data.SqlClient.SqlParameter("@NEXT_MAINT", System.Data.SqlDbType.DateTime); 
      this.paramSQLfamaster[65] = new System.Data.SqlClient.SqlParameter("@REVAL_COMMENT", System.Data.SqlDbType.VarChar, 40);
      this.paramSQLfamaster[66] = new System.Data.SqlClient.SqlParameter("@GL_FROM_TYPE", System.Data.SqlDbType.VarChar, 1);
      this.paramSQLfamaster[67] = new System.Data.SqlClient.SqlParameter("@ADD_THIS_YEAR", System.Data.SqlDbType.VarChar, 1);
      this.paramSQLfamaster[68] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[69] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal); 
      this.paramSQLfamaster[70] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal); 
      // Widest VarChar slot, at 135 characters. MaxLength passes this array, together with these
      // declared sizes, to Utilities.
      this.paramSQLfamaster[71] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 135);
      // Must come after all 72 assignments, because Clear writes to every element and would hit a
      // null slot if any were still missing.
      Clear();
    }
    /// <summary>
    /// Turns the buffer into an empty row: strings become empty, numeric slots become a boxed int
    /// 0, and dates become _baseDate. It also sets both flags to false. It does not touch
    /// _tableNumber or _openStatus, so an opened table stays usable. The decimal getters still work
    /// because Convert.ToDecimal(0) gives 0m.
    /// </summary>
    public override void Clear() {
      paramSQLfamaster[0].Value = 0;
      paramSQLfamaster[1].Value = string.Empty;
      paramSQLfamaster[2].Value = string.Empty;
      paramSQLfamaster[3].Value = string.Empty;
      paramSQLfamaster[4].Value = string.Empty;
      paramSQLfamaster[5].Value = string.Empty;
      paramSQLfamaster[6].Value = string.Empty;
      paramSQLfamaster[7].Value = string.Empty;
      paramSQLfamaster[8].Value = 0;
      paramSQLfamaster[9].Value = string.Empty;
      paramSQLfamaster[10].Value = 0;
      // Dates are written directly here, not through the property clamp. They reset to 1900-01-01,
      // not to 1753-01-01, so a cleared date and a clamped date read back as different values.
      paramSQLfamaster[11].Value = _baseDate;
      paramSQLfamaster[12].Value = 0;
      paramSQLfamaster[13].Value = 0;
      paramSQLfamaster[14].Value = 0;
      paramSQLfamaster[15].Value = 0;
      paramSQLfamaster[16].Value = _baseDate;
      paramSQLfamaster[17].Value = 0;
      paramSQLfamaster[18].Value = string.Empty;
      paramSQLfamaster[19].Value = string.Empty;
      paramSQLfamaster[20].Value = string.Empty;
      paramSQLfamaster[21].Value = string.Empty;
      paramSQLfamaster[22].Value = 0;
      paramSQLfamaster[23].Value = _baseDate;
      paramSQLfamaster[24].Value = string.Empty;
      paramSQLfamaster[25].Value = _baseDate;
      paramSQLfamaster[26].Value = 0;
      paramSQLfamaster[27].Value = 0;
      paramSQLfamaster[28].Value = string.Empty;
      paramSQLfamaster[29].Value = string.Empty;
      paramSQLfamaster[30].Value = string.Empty;
      paramSQLfamaster[31].Value = string.Empty;
      paramSQLfamaster[32].Value = string.Empty;
      paramSQLfamaster[33].Value = string.Empty;
      paramSQLfamaster[34].Value = string.Empty;
      paramSQLfamaster[35].Value = string.Empty;
      paramSQLfamaster[36].Value = string.Empty;
      paramSQLfamaster[37].Value = string.Empty;
      paramSQLfamaster[38].Value = string.Empty;
      paramSQLfamaster[39].Value = string.Empty;
      paramSQLfamaster[40].Value = string.Empty;
      paramSQLfamaster[41].Value = string.Empty;
      paramSQLfamaster[42].Value = string.Empty;
      paramSQLfamaster[43].Value = string.Empty;
      paramSQLfamaster[44].Value = string.Empty;
      paramSQLfamaster[45].Value = string.Empty;
      paramSQLfamaster[46].Value = string.Empty;
      paramSQLfamaster[47].Value = string.Empty;
      paramSQLfamaster[48].Value = string.Empty;
      paramSQLfamaster[49].Value = string.Empty;
      paramSQLfamaster[50].Value = string.Empty;
      paramSQLfamaster[51].Value = string.Empty;
      paramSQLfamaster[52].Value = string.Empty;
      paramSQLfamaster[53].Value = string.Empty;
      paramSQLfamaster[54].Value = string.Empty;
      paramSQLfamaster[55].Value = string.Empty;
      paramSQLfamaster[56].Value = string.Empty;
      paramSQLfamaster[57].Value = _baseDate;
      paramSQLfamaster[58].Value = 0;
      paramSQLfamaster[59].Value = _baseDate;
      paramSQLfamaster[60].Value = 0;
      paramSQLfamaster[61].Value = _baseDate;
      paramSQLfamaster[62].Value = _baseDate;
      paramSQLfamaster[63].Value = string.Empty;
      paramSQLfamaster[64].Value = _baseDate;
      paramSQLfamaster[65].Value = string.Empty;
      paramSQLfamaster[66].Value = string.Empty;
      paramSQLfamaster[67].Value = string.Empty;
      paramSQLfamaster[68].Value = 0;
      paramSQLfamaster[69].Value = 0;
      paramSQLfamaster[70].Value = 0;
      paramSQLfamaster[71].Value = string.Empty;
      // With both flags false, a following Reread makes no SqlReread call. That stays true until a
      // Find or Save succeeds.
      _status = false;
      _found = false;
    }
    /// <summary>
    /// Resets only local state and makes no SqlInterface call. Buffer values and _tableNumber
    /// remain, and Open must run again to bring _openStatus back to 1.
    /// </summary>
    public override void Close() {
      _status = false;
      _found = false;
      _fileIsOpen = false;
      _openStatus = 0;
    }
    /// <summary>
    /// Passes the whole buffer and the table number to SqlDeleteRecord, so it acts on whatever
    /// values the buffer holds at that moment. Afterwards both flags are false, but the field
    /// values are kept, so the properties still return the same data until Clear or Find replaces
    /// it.
    /// </summary>
    public override void Delete() {
      SqlInterface.SqlDeleteRecord(ref paramSQLfamaster, _tableNumber);
      _status = false;
      _found = false;
    }
    /// <summary>
    /// Each shorter FileDef overload fills the arguments it lacks with throwaway locals and
    /// forwards to the seven-argument form, so only the caller's own ref arguments keep results.
    /// Here only CurrentNumberOfRows comes back; the maximum, column count and row length are
    /// written into locals and dropped.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows) {
      int FileVersion = 0;
      int Flags = 0;
      int MaximumNumberOfRows = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }
    /// <summary>
    /// Returns the current and maximum row counts; column count and row length are discarded.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows) {
      int FileVersion = 0;
      int Flags = 0;
      int NumberOfColumns = 0;
      int RowLength = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }
    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns) {
      int FileVersion = 0;
      int Flags = 0;
      int RowLength = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }
    /// <summary>
    /// Returns all four counts that SqlGetTableStats fills. The extra Flags, FileVersion and
    /// CompressionTable values go into locals.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength) {
      int FileVersion = 0;
      int Flags = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }
    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags) {
      int FileVersion = 0;
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }
    /// <summary>
    /// The caller's FileVersion is forwarded by ref, but the full overload overwrites it with 1, so
    /// whatever value was passed in is lost.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion) {
      string CompressionTable = string.Empty;
      FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
    }
    /// <summary>
    /// Flags, FileVersion and CompressionTable are set to 0, 1 and empty whatever the caller
    /// passed. Only the four counts come from SqlGetTableStats for _tableNumber, which is 0 unless
    /// Open has run.
    /// </summary>
    public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable) {
      Flags = 0;
      FileVersion = 1;
      CompressionTable = string.Empty;
      SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }
    /// <summary>
    /// Discards FileMode into a local and returns only the name and open status.
    /// </summary>
    public override void FileStat(ref string Filename,ref int OpenStatus) {
      int FileMode = 0;
      FileStat(ref Filename,ref OpenStatus,ref FileMode);
    }
    /// <summary>
    /// Copies the stored name, open status and file mode into the caller's variables without any
    /// database call, so the result reflects only what Open, Find, Close and ZeroFile last set.
    /// </summary>
    public override void FileStat(ref string Filename,ref int OpenStatus,ref int FileMode) {
      Filename = _fileName;
      OpenStatus = _openStatus;
      FileMode = _fileMode;
    }
    /// <summary>
    /// Hands the buffer, table number, relativeOperator and index to SqlGetRecord and takes its
    /// boolean result as the found flag. The result is mirrored into _status so Reread can run, and
    /// into FOUND for the caller. Both arguments are passed through unchanged; their meaning is
    /// settled inside SqlInterface.
    /// </summary>
    public override void Find(ref bool FOUND,int relativeOperator,int index) {
      _found = SqlInterface.SqlGetRecord(ref paramSQLfamaster,_tableNumber, relativeOperator,index);
      _status = _found;
      // Only a hit moves _openStatus to 3. A miss leaves it as before, for example 1 straight
      // after Open.
      if(_found) _openStatus=3;
      FOUND = _found;
    }
    /// <summary>
    /// Gets the table number from SqlOpenTable for the literal famaster and sets _openStatus to 1.
    /// _found is not reset, so after a second Open it can still be true while _status is false.
    /// </summary>
    public override void Open() {
      _tableNumber = SqlInterface.SqlOpenTable("famaster");
      _fileIsOpen = true;
      _status = false;
      _openStatus = 1;
    }
    public override void Relate() {
    }
    /// <summary>
    /// Calls SqlReread only when _status is true, meaning the last Find, Save or Reread succeeded.
    /// Otherwise no database call is made and _status just takes _found's value. For example, after
    /// Clear both are false and nothing changes, but after a reopen that left _found true, _status
    /// becomes true without a reread.
    /// </summary>
    public override void Reread() {
      if(_status) {
        _found = SqlInterface.SqlReread(ref paramSQLfamaster, _tableNumber);
      }
      // Runs on both paths, so once Reread returns _status equals _found.
      _status = _found;
    }
    /// <summary>
    /// Sends the whole buffer to SqlPutRecord and uses its boolean result for both flags. A failed
    /// save therefore makes Found() return false and stops the next Reread from calling SqlReread.
    /// </summary>
    public override void Save() {
      _found = SqlInterface.SqlPutRecord(ref paramSQLfamaster,_tableNumber);
      _status = _found;
    }
    /// <summary>
    /// SqlUnlock is called with no arguments here, so no table number or buffer goes with it.
    /// </summary>
    public override void Unlock() {
      SqlInterface.SqlUnlock();
    }
    /// <summary>
    /// Calls SqlTruncateTable for this table number and then resets state. Its result is stored in
    /// _found but replaced by false on the next line, so after this method Found() is false
    /// whatever the call returned.
    /// </summary>
    public override void ZeroFile() {
      _found = SqlInterface.SqlTruncateTable(_tableNumber);
      _status = false;
      _found = false;
      // Sets _openStatus to 1, the same value Open sets, even if a Find had moved it to 3.
      _openStatus = 1;
      // Runs last, so the buffer starts over as an empty row with no values left from before the
      // truncate.
      Clear();
    }
    #endregion
    #region [Public Classes]
    /// <summary>
    /// Hands the buffer and dt to Utilities so the current slot values can be written into the
    /// table. dt is passed by ref, so the helper may replace the caller's reference. Because
    /// CreateDataTable is built from this same array, both follow the same slot order.
    /// </summary>
    public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
      Utilities.AddCurrentRowToTable(ref dt, ref paramSQLfamaster);
    }
    /// <summary>
    /// Looks ColumnName up through SqlInterface.NexusFieldNames for _tableNumber, using a column
    /// count of 72. Before Open the table number passed is 0.
    /// </summary>
    public bool Contains(string ColumnName) {
      return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLfamaster.Length + overlapFieldNumbers.Length));
    }
    /// <summary>
    /// Builds the DataTable from _fileName and the parameter array, so its columns follow the 72
    /// slots in order.
    /// </summary>
    public System.Data.DataTable CreateDataTable() {
      return Utilities.CreateDataTable(_fileName, ref paramSQLfamaster);
    }
    /// <summary>
    /// Returns the flag from the last Find, Save or Reread, or false after Clear, Close, Delete or
    /// ZeroFile.
    /// </summary>
    public bool Found() {
      return _found;
    }
    /// <summary>
    /// MaxLength, Precision and Scale pass only the parameter array to Utilities, so unlike
    /// Contains and Ordinal they do not depend on Open.
    /// </summary>
    public int MaxLength(string ColumnName) {
      return Utilities.MaxLength(ColumnName, ref paramSQLfamaster);
    }
    /// <summary>
    /// Uses the same inputs as Contains, so it also depends on _tableNumber having been set by
    /// Open.
    /// </summary>
    public int Ordinal(string ColumnName) {
      return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLfamaster.Length + overlapFieldNumbers.Length));
    }
    public int Precision(string ColumnName) {
      return Utilities.Precision(ColumnName, ref paramSQLfamaster);
    }
    public int Scale(string ColumnName) {
      return Utilities.Scale(ColumnName, ref paramSQLfamaster);
    }
    /// <summary>
    /// Returns 0 until Open has run.
    /// </summary>
    public int TableNumber() {
      return _tableNumber;
    }
    #endregion
    #region [Public Properties]
    /// <summary>
    /// Each property reads and writes one buffer slot directly. Setters change only the in-memory
    /// parameter, and nothing reaches SqlInterface until Save or Delete passes the array.
    /// </summary>
    public int RECNUM {
      get { return Convert.ToInt32(paramSQLfamaster[0].Value); }
      set { paramSQLfamaster[0].Value = value;}
    }
    /// <summary>
    /// String getters trim trailing spaces only; for example, "A100      " reads back as "A100"
    /// while any leading spaces stay. Setters store the value as given, and a slot holding DBNull
    /// reads as an empty string.
    /// </summary>
    public string ASSET_ID {
      get { return paramSQLfamaster[1].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[1].Value = value;}
    }
    public string DESCRIPTION {
      get { return paramSQLfamaster[2].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[2].Value = value;}
    }
    public string SERIAL_NO {
      get { return paramSQLfamaster[3].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[3].Value = value;}
    }
    public string LOCATION {
      get { return paramSQLfamaster[4].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[4].Value = value;}
    }
    public string BRANCH {
      get { return paramSQLfamaster[5].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[5].Value = value;}
    }
    public string TYPE_CODE {
      get { return paramSQLfamaster[6].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[6].Value = value;}
    }
    public string STATUS {
      get { return paramSQLfamaster[7].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[7].Value = value;}
    }
    /// <summary>
    /// Numeric getters run Convert.ToDecimal on whatever the slot holds, so the int 0 written by
    /// Clear reads as 0m, and a null Value also reads as 0m.
    /// </summary>
    public decimal PVT_USE {
      get { return Convert.ToDecimal(paramSQLfamaster[8].Value); }
      set { paramSQLfamaster[8].Value = value;}
    }
    public string SUPPLIER {
      get { return paramSQLfamaster[9].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[9].Value = value;}
    }
    public decimal PURCHASE_PRICE {
      get { return Convert.ToDecimal(paramSQLfamaster[10].Value); }
      set { paramSQLfamaster[10].Value = value;}
    }
    /// <summary>
    /// Date setter clamp: a value after 1753-01-01 is stored as it is, and an earlier or equal
    /// value is replaced by _sqlMinDate. The getter does no reverse mapping, so a cleared date
    /// reads 1900-01-01 and a clamped one reads 1753-01-01.
    /// </summary>
    public System.DateTime PURCHASE_DATE {
      get { return Convert.ToDateTime(paramSQLfamaster[11].Value); }
      set { paramSQLfamaster[11].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public decimal PURCHASE_QTY {
      get { return Convert.ToDecimal(paramSQLfamaster[12].Value); }
      set { paramSQLfamaster[12].Value = value;}
    }
    public decimal OPEN_QTY {
      get { return Convert.ToDecimal(paramSQLfamaster[13].Value); }
      set { paramSQLfamaster[13].Value = value;}
    }
    public decimal CURRENT_QTY {
      get { return Convert.ToDecimal(paramSQLfamaster[14].Value); }
      set { paramSQLfamaster[14].Value = value;}
    }
    public decimal REPLACE_COST {
      get { return Convert.ToDecimal(paramSQLfamaster[15].Value); }
      set { paramSQLfamaster[15].Value = value;}
    }
    public System.DateTime REP_COST_AS_AT {
      get { return Convert.ToDateTime(paramSQLfamaster[16].Value); }
      set { paramSQLfamaster[16].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public decimal INSURED_VALUE {
      get { return Convert.ToDecimal(paramSQLfamaster[17].Value); }
      set { paramSQLfamaster[17].Value = value;}
    }
    public string INSURER {
      get { return paramSQLfamaster[18].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[18].Value = value;}
    }
    public string POLICY_NUMBER {
      get { return paramSQLfamaster[19].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[19].Value = value;}
    }
    public string LEASEE {
      get { return paramSQLfamaster[20].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[20].Value = value;}
    }
    public string LEASE_TYPE {
      get { return paramSQLfamaster[21].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[21].Value = value;}
    }
    public decimal RESIDUAL {
      get { return Convert.ToDecimal(paramSQLfamaster[22].Value); }
      set { paramSQLfamaster[22].Value = value;}
    }
    public System.DateTime LEASE_EXPIRY {
      get { return Convert.ToDateTime(paramSQLfamaster[23].Value); }
      set { paramSQLfamaster[23].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public string DISPOSAL_NAME {
      get { return paramSQLfamaster[24].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[24].Value = value;}
    }
    public System.DateTime DISPOSAL_DATE {
      get { return Convert.ToDateTime(paramSQLfamaster[25].Value); }
      set { paramSQLfamaster[25].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public decimal CONSID_YTD {
      get { return Convert.ToDecimal(paramSQLfamaster[26].Value); }
      set { paramSQLfamaster[26].Value = value;}
    }
    public decimal PURCH_YTD {
      get { return Convert.ToDecimal(paramSQLfamaster[27].Value); }
      set { paramSQLfamaster[27].Value = value;}
    }
    public string ASSET_PAY_BR {
      get { return paramSQLfamaster[28].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[28].Value = value;}
    }
    public string ASSET_PAY_ACC {
      get { return paramSQLfamaster[29].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[29].Value = value;}
    }
    public string ASSET_BS_BR {
      get { return paramSQLfamaster[30].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[30].Value = value;}
    }
    public string ASSET_BS_ACC {
      get { return paramSQLfamaster[31].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[31].Value = value;}
    }
    public string DEP_EXP_BR {
      get { return paramSQLfamaster[32].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[32].Value = value;}
    }
    public string DEP_EXP_ACC {
      get { return paramSQLfamaster[33].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[33].Value = value;}
    }
    public string DEP_PROV_BR {
      get { return paramSQLfamaster[34].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[34].Value = value;}
    }
    public string DEP_PROV_ACC {
      get { return paramSQLfamaster[35].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[35].Value = value;}
    }
    public string ASS_REV_RES_BR {
      get { return paramSQLfamaster[36].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[36].Value = value;}
    }
    public string ASS_REV_RES_ACC {
      get { return paramSQLfamaster[37].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[37].Value = value;}
    }
    public string ASS_REV_LOS_BR {
      get { return paramSQLfamaster[38].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[38].Value = value;}
    }
    public string ASS_REV_LOS_ACC {
      get { return paramSQLfamaster[39].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[39].Value = value;}
    }
    public string DISP_PROCDS_BR {
      get { return paramSQLfamaster[40].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[40].Value = value;}
    }
    public string DISP_PROCDS_ACC {
      get { return paramSQLfamaster[41].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[41].Value = value;}
    }
    public string DISP_CARRY_BR {
      get { return paramSQLfamaster[42].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[42].Value = value;}
    }
    public string DISP_CARRY_ACC {
      get { return paramSQLfamaster[43].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[43].Value = value;}
    }
    public string ASSET_RECVD_BR {
      get { return paramSQLfamaster[44].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[44].Value = value;}
    }
    public string ASSET_RECVD_ACC {
      get { return paramSQLfamaster[45].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[45].Value = value;}
    }
    public string PVT_USE_CR_BR {
      get { return paramSQLfamaster[46].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[46].Value = value;}
    }
    public string PVT_USE_CR_ACC {
      get { return paramSQLfamaster[47].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[47].Value = value;}
    }
    public string PVT_USE_DR_BR {
      get { return paramSQLfamaster[48].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[48].Value = value;}
    }
    public string PVT_USE_DR_ACC {
      get { return paramSQLfamaster[49].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[49].Value = value;}
    }
    public string SPARE1_BR {
      get { return paramSQLfamaster[50].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[50].Value = value;}
    }
    public string SPARE1_ACC {
      get { return paramSQLfamaster[51].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[51].Value = value;}
    }
    public string SPARE2_BR {
      get { return paramSQLfamaster[52].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[52].Value = value;}
    }
    public string SPARE2_ACC {
      get { return paramSQLfamaster[53].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[53].Value = value;}
    }
    public string USER_CATEGORY_1 {
      get { return paramSQLfamaster[54].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[54].Value = value;}
    }
    public string USER_CATEGORY_2 {
      get { return paramSQLfamaster[55].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[55].Value = value;}
    }
    public string USER_CATEGORY_3 {
      get { return paramSQLfamaster[56].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[56].Value = value;}
    }
    /// <summary>
    /// Same clamp as PURCHASE_DATE. Convert.ToDateTime on a DateTime argument returns it unchanged,
    /// so only the comparison matters here.
    /// </summary>
    public System.DateTime START_DEP_DATE {
      get { return Convert.ToDateTime(paramSQLfamaster[57].Value); }
      set { paramSQLfamaster[57].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public decimal OTHER_OWN_PC {
      get { return Convert.ToDecimal(paramSQLfamaster[58].Value); }
      set { paramSQLfamaster[58].Value = value;}
    }
    public System.DateTime INSURE_EXP_DATE {
      get { return Convert.ToDateTime(paramSQLfamaster[59].Value); }
      set { paramSQLfamaster[59].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public decimal INSURE_PREMIUM {
      get { return Convert.ToDecimal(paramSQLfamaster[60].Value); }
      set { paramSQLfamaster[60].Value = value;}
    }
    public System.DateTime WARRANTY_EXP {
      get { return Convert.ToDateTime(paramSQLfamaster[61].Value); }
      set { paramSQLfamaster[61].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public System.DateTime LAST_MAINT {
      get { return Convert.ToDateTime(paramSQLfamaster[62].Value); }
      set { paramSQLfamaster[62].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    /// <summary>
    /// Kept as text of up to 10 characters, not as a number or date. The class does no parsing of
    /// it.
    /// </summary>
    public string MAINT_INT {
      get { return paramSQLfamaster[63].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[63].Value = value;}
    }
    public System.DateTime NEXT_MAINT {
      get { return Convert.ToDateTime(paramSQLfamaster[64].Value); }
      set { paramSQLfamaster[64].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;}
    }
    public string REVAL_COMMENT {
      get { return paramSQLfamaster[65].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[65].Value = value;}
    }
    public string GL_FROM_TYPE {
      get { return paramSQLfamaster[66].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[66].Value = value;}
    }
    public string ADD_THIS_YEAR {
      get { return paramSQLfamaster[67].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[67].Value = value;}
    }
    /// <summary>
    /// A decimal slot; Clear sets it to int 0, which reads back as 0m.
    /// </summary>
    public decimal EDIT_STATUS {
      get { return Convert.ToDecimal(paramSQLfamaster[68].Value); }
      set { paramSQLfamaster[68].Value = value;}
    }
    public decimal SPARE_NUM_1 {
      get { return Convert.ToDecimal(paramSQLfamaster[69].Value); }
      set { paramSQLfamaster[69].Value = value;}
    }
    public decimal SPARE_NUM_2 {
      get { return Convert.ToDecimal(paramSQLfamaster[70].Value); }
      set { paramSQLfamaster[70].Value = value;}
    }
    /// <summary>
    /// Index 71, the last slot. Its position must stay in step with the highest case of the indexer
    /// and with the array size of 72.
    /// </summary>
    public string SPARE_STR {
      get { return paramSQLfamaster[71].Value.ToString().TrimEnd(); }
      set { paramSQLfamaster[71].Value = value;}
    }
    #endregion
    #region [Indexer property]
    /// <summary>
    /// Gives positional access to the same 72 slots, where index n matches paramSQLfamaster[n] and
    /// the property declared at that position. Each read returns a boxed int, decimal, DateTime or
    /// trimmed string, depending on the slot's type.
    /// </summary>
    public object this[int index] {
      get {
        switch (index) {
          case 0:
            // Index 0 returns a boxed int. Casting the result straight to long or decimal throws
            // InvalidCastException; it has to be unboxed as int first.
            return Convert.ToInt32(paramSQLfamaster[0].Value);
          case 1:
            return paramSQLfamaster[1].Value.ToString().TrimEnd();
          case 2:
            return paramSQLfamaster[2].Value.ToString().TrimEnd();
          case 3:
            return paramSQLfamaster[3].Value.ToString().TrimEnd();
          case 4:
            return paramSQLfamaster[4].Value.ToString().TrimEnd();
          case 5:
            return paramSQLfamaster[5].Value.ToString().TrimEnd();
          case 6:
            return paramSQLfamaster[6].Value.ToString().TrimEnd();
          case 7:
            return paramSQLfamaster[7].Value.ToString().TrimEnd();
          case 8:
            // Numeric cases return a boxed decimal, so a caller casting the result must cast to
            // decimal.
            return Convert.ToDecimal(paramSQLfamaster[8].Value);
          case 9:
            return paramSQLfamaster[9].Value.ToString().TrimEnd();
          case 10:
            return Convert.ToDecimal(paramSQLfamaster[10].Value);
          case 11:
            return Convert.ToDateTime(paramSQLfamaster[11].Value);
          case 12:
            return Convert.ToDecimal(paramSQLfamaster[12].Value);
          case 13:
            return Convert.ToDecimal(paramSQLfamaster[13].Value);
          case 14:
            return Convert.ToDecimal(paramSQLfamaster[14].Value);
          case 15:
            return Convert.ToDecimal(paramSQLfamaster[15].Value);
          case 16:
            return Convert.ToDateTime(paramSQLfamaster[16].Value);
          case 17:
            return Convert.ToDecimal(paramSQLfamaster[17].Value);
          case 18:
            return paramSQLfamaster[18].Value.ToString().TrimEnd();
          case 19:
            return paramSQLfamaster[19].Value.ToString().TrimEnd();
          case 20:
            return paramSQLfamaster[20].Value.ToString().TrimEnd();
          case 21:
            return paramSQLfamaster[21].Value.ToString().TrimEnd();
          case 22:
            return Convert.ToDecimal(paramSQLfamaster[22].Value);
          case 23:
            return Convert.ToDateTime(paramSQLfamaster[23].Value);
          case 24:
            return paramSQLfamaster[24].Value.ToString().TrimEnd();
          case 25:
            return Convert.ToDateTime(paramSQLfamaster[25].Value);
          case 26:
            return Convert.ToDecimal(paramSQLfamaster[26].Value);
          case 27:
            return Convert.ToDecimal(paramSQLfamaster[27].Value);
          case 28:
            return paramSQLfamaster[28].Value.ToString().TrimEnd();
          case 29:
            return paramSQLfamaster[29].Value.ToString().TrimEnd();
          case 30:
            return paramSQLfamaster[30].Value.ToString().TrimEnd();
          case 31:
            return paramSQLfamaster[31].Value.ToString().TrimEnd();
          case 32:
            return paramSQLfamaster[32].Value.ToString().TrimEnd();
          case 33:
            return paramSQLfamaster[33].Value.ToString().TrimEnd();
          case 34:
            return paramSQLfamaster[34].Value.ToString().TrimEnd();
          case 35:
            return paramSQLfamaster[35].Value.ToString().TrimEnd();
          case 36:
            return paramSQLfamaster[36].Value.ToString().TrimEnd();
          case 37:
            return paramSQLfamaster[37].Value.ToString().TrimEnd();
          case 38:
            return paramSQLfamaster[38].Value.ToString().TrimEnd();
          case 39:
            return paramSQLfamaster[39].Value.ToString().TrimEnd();
          case 40:
            return paramSQLfamaster[40].Value.ToString().TrimEnd();
          case 41:
            return paramSQLfamaster[41].Value.ToString().TrimEnd();
          case 42:
            return paramSQLfamaster[42].Value.ToString().TrimEnd();
          case 43:
            return paramSQLfamaster[43].Value.ToString().TrimEnd();
          case 44:
            return paramSQLfamaster[44].Value.ToString().TrimEnd();
          case 45:
            return paramSQLfamaster[45].Value.ToString().TrimEnd();
          case 46:
            return paramSQLfamaster[46].Value.ToString().TrimEnd();
          case 47:
            return paramSQLfamaster[47].Value.ToString().TrimEnd();
          case 48:
            return paramSQLfamaster[48].Value.ToString().TrimEnd();
          case 49:
            return paramSQLfamaster[49].Value.ToString().TrimEnd();
          case 50:
            return paramSQLfamaster[50].Value.ToString().TrimEnd();
          case 51:
            return paramSQLfamaster[51].Value.ToString().TrimEnd();
          case 52:
            return paramSQLfamaster[52].Value.ToString().TrimEnd();
          case 53:
            return paramSQLfamaster[53].Value.ToString().TrimEnd();
          case 54:
            return paramSQLfamaster[54].Value.ToString().TrimEnd();
          case 55:
            return paramSQLfamaster[55].Value.ToString().TrimEnd();
          case 56:
            return paramSQLfamaster[56].Value.ToString().TrimEnd();
          case 57:
            return Convert.ToDateTime(paramSQLfamaster[57].Value);
          case 58:
            return Convert.ToDecimal(paramSQLfamaster[58].Value);
          case 59:
            return Convert.ToDateTime(paramSQLfamaster[59].Value);
          case 60:
            return Convert.ToDecimal(paramSQLfamaster[60].Value);
          case 61:
            return Convert.ToDateTime(paramSQLfamaster[61].Value);
          case 62:
            return Convert.ToDateTime(paramSQLfamaster[62].Value);
          case 63:
            return paramSQLfamaster[63].Value.ToString().TrimEnd();
          case 64:
            return Convert.ToDateTime(paramSQLfamaster[64].Value);
          case 65:
            return paramSQLfamaster[65].Value.ToString().TrimEnd();
          case 66:
            return paramSQLfamaster[66].Value.ToString().TrimEnd();
          case 67:
            return paramSQLfamaster[67].Value.ToString().TrimEnd();
          case 68:
            return Convert.ToDecimal(paramSQLfamaster[68].Value);
          case 69:
            return Convert.ToDecimal(paramSQLfamaster[69].Value);
          case 70:
            return Convert.ToDecimal(paramSQLfamaster[70].Value);
          case 71:
            return paramSQLfamaster[71].Value.ToString().TrimEnd();
          // Any index outside 0 to 71, including negative ones, returns an empty string instead of
          // throwing.
          default:
            return string.Empty;
        }
      }
      // Stores the object as given, without converting it to the slot's type. For example, this[8]
      // = "5" keeps the string "5", and a later read converts it to 5m, while "abc" would make
      // that later read throw FormatException. An index outside 0 to 71 matches no case, so the
      // assignment is ignored.
      set {
        switch (index) {
          case 0:
            paramSQLfamaster[0].Value = value;
            break;
          case 1:
            paramSQLfamaster[1].Value = value;
            break;
          case 2:
            paramSQLfamaster[2].Value = value;
            break;
          case 3:
            paramSQLfamaster[3].Value = value;
            break;
          case 4:
            paramSQLfamaster[4].Value = value;
            break;
          case 5:
            paramSQLfamaster[5].Value = value;
            break;
          case 6:
            paramSQLfamaster[6].Value = value;
            break;
          case 7:
            paramSQLfamaster[7].Value = value;
            break;
          case 8:
            paramSQLfamaster[8].Value = value;
            break;
          case 9:
            paramSQLfamaster[9].Value = value;
            break;
          case 10:
            paramSQLfamaster[10].Value = value;
            break;
          case 11:
            // Date cases convert the object only to compare it. Null becomes DateTime.MinValue and
            // is stored as _sqlMinDate. A parsable string later than 1753-01-01 passes the check
            // but is stored as the original string. A type that cannot convert, such as an int,
            // throws InvalidCastException.
            paramSQLfamaster[11].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 12:
            paramSQLfamaster[12].Value = value;
            break;
          case 13:
            paramSQLfamaster[13].Value = value;
            break;
          case 14:
            paramSQLfamaster[14].Value = value;
            break;
          case 15:
            paramSQLfamaster[15].Value = value;
            break;
          case 16:
            paramSQLfamaster[16].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 17:
            paramSQLfamaster[17].Value = value;
            break;
          case 18:
            paramSQLfamaster[18].Value = value;
            break;
          case 19:
            paramSQLfamaster[19].Value = value;
            break;
          case 20:
            paramSQLfamaster[20].Value = value;
            break;
          case 21:
            paramSQLfamaster[21].Value = value;
            break;
          case 22:
            paramSQLfamaster[22].Value = value;
            break;
          case 23:
            paramSQLfamaster[23].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 24:
            paramSQLfamaster[24].Value = value;
            break;
          case 25:
            paramSQLfamaster[25].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 26:
            paramSQLfamaster[26].Value = value;
            break;
          case 27:
            paramSQLfamaster[27].Value = value;
            break;
          case 28:
            paramSQLfamaster[28].Value = value;
            break;
          case 29:
            paramSQLfamaster[29].Value = value;
            break;
          case 30:
            paramSQLfamaster[30].Value = value;
            break;
          case 31:
            paramSQLfamaster[31].Value = value;
            break;
          case 32:
            paramSQLfamaster[32].Value = value;
            break;
          case 33:
            paramSQLfamaster[33].Value = value;
            break;
          case 34:
            paramSQLfamaster[34].Value = value;
            break;
          case 35:
            paramSQLfamaster[35].Value = value;
            break;
          case 36:
            paramSQLfamaster[36].Value = value;
            break;
          case 37:
            paramSQLfamaster[37].Value = value;
            break;
          case 38:
            paramSQLfamaster[38].Value = value;
            break;
          case 39:
            paramSQLfamaster[39].Value = value;
            break;
          case 40:
            paramSQLfamaster[40].Value = value;
            break;
          case 41:
            paramSQLfamaster[41].Value = value;
            break;
          case 42:
            paramSQLfamaster[42].Value = value;
            break;
          case 43:
            paramSQLfamaster[43].Value = value;
            break;
          case 44:
            paramSQLfamaster[44].Value = value;
            break;
          case 45:
            paramSQLfamaster[45].Value = value;
            break;
          case 46:
            paramSQLfamaster[46].Value = value;
            break;
          case 47:
            paramSQLfamaster[47].Value = value;
            break;
          case 48:
            paramSQLfamaster[48].Value = value;
            break;
          case 49:
            paramSQLfamaster[49].Value = value;
            break;
          case 50:
            paramSQLfamaster[50].Value = value;
            break;
          case 51:
            paramSQLfamaster[51].Value = value;
            break;
          case 52:
            paramSQLfamaster[52].Value = value;
            break;
          case 53:
            paramSQLfamaster[53].Value = value;
            break;
          case 54:
            paramSQLfamaster[54].Value = value;
            break;
          case 55:
            paramSQLfamaster[55].Value = value;
            break;
          case 56:
            paramSQLfamaster[56].Value = value;
            break;
          case 57:
            // Same clamp as case 11, matching the START_DEP_DATE property setter.
            paramSQLfamaster[57].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 58:
            paramSQLfamaster[58].Value = value;
            break;
          case 59:
            paramSQLfamaster[59].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 60:
            paramSQLfamaster[60].Value = value;
            break;
          case 61:
            paramSQLfamaster[61].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 62:
            paramSQLfamaster[62].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 63:
            paramSQLfamaster[63].Value = value;
            break;
          case 64:
            paramSQLfamaster[64].Value = Convert.ToDateTime(value)>_sqlMinDate?value:_sqlMinDate;
            break;
          case 65:
            paramSQLfamaster[65].Value = value;
            break;
          case 66:
            paramSQLfamaster[66].Value = value;
            break;
          case 67:
            paramSQLfamaster[67].Value = value;
            break;
          case 68:
            paramSQLfamaster[68].Value = value;
            break;
          case 69:
            paramSQLfamaster[69].Value = value;
            break;
          case 70:
            paramSQLfamaster[70].Value = value;
            break;
          // Last case. A column added to the buffer needs its own case here and in the getter;
          // otherwise reads return an empty string and writes are ignored.
          case 71:
            paramSQLfamaster[71].Value = value;
            break;
          }
        }
    }
    #endregion
  }
}
