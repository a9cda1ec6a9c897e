/*
 * Holds one row of a SQL table in an array of 86 SqlParameter objects. Typed properties and an
 * integer indexer read and write that array, and the table methods pass the whole array, with a
 * table number, to a shared SqlInterface to fetch, save, reread, delete or truncate. The
 * constructor builds and blanks the parameters. Open must run before any database call because it
 * supplies the table number those calls pass. Find, Save, Reread, Delete, Clear and ZeroFile keep
 * the _found and _status flags in step. The indexer has 87 ordinals because ordinal 13 combines
 * the warehouse and item columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable members for this table. All column data lives in
    /// paramSQLsodetail, so an instance holds at most one current row at a time. Every Find, Clear
    /// or ZeroFile changes what the properties return afterwards.
    /// </summary>
    public class Sodetail : AbstractTable
    {
        /// <summary>
        /// The gateway every database call goes through. Open uses it for the table-number lookup,
        /// and Contains and Ordinal use its NexusFieldNames list. It is assigned once, in the
        /// constructor.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// The name FileStat reports and that CreateDataTable hands to Utilities. Open passes its
        /// own literal with the same text, so editing this field does not change which table Open
        /// asks for.
        /// </summary>
        internal string _fileName = "sodetail";

        /// <summary>
        /// The row buffer, with one parameter per stored column in slots 0 to 85. Each typed
        /// property reads and writes one fixed slot. The indexer maps ordinals onto slots with a
        /// shift of one after ordinal 13. Adding, removing or reordering a slot therefore means
        /// updating this size, the constructor, Clear, the property and both indexer switches
        /// together.
        /// </summary>
        internal SqlParameter[] paramSQLsodetail = new System.Data.SqlClient.SqlParameter[86];

        /// <summary>
        /// Set true by Open and false by Close. The database methods below run whatever its value.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread call. It is reset to false by Clear, Close,
        /// Delete and ZeroFile, but not by Open.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, and acts as the gate in Reread. The database
        /// is asked again only while this is true. Clear, Close, Delete, Open and ZeroFile set it
        /// false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable. It is 0 until Open runs, and every SqlInterface call,
        /// Contains, Ordinal and FileDef pass it along.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Starts at 0 and becomes 0 again after Close. Open and ZeroFile set it to 1, and a Find
        /// that succeeds sets it to 3. A Find that misses leaves it unchanged. FileStat hands the
        /// value back to callers.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Value that Clear writes into every date slot, so a blank row carries 1900-01-01 rather
        /// than a null or DateTime.MinValue.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for every date setter, matching the lower limit of the SQL Server datetime type. A
        /// date on or before this one is stored as exactly 1753-01-01 00:00:00. For example,
        /// DateTime.MinValue becomes 1753-01-01, while 1900-01-01 passes through unchanged.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Indexer ordinals that have no parameter slot of their own; here only ordinal 13, the
        /// WH_AND_ITEM composite. Contains and Ordinal add this array's length to the 86
        /// parameters, giving 87 positions that match the indexer range 0 to 86.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 13 };

        /// <summary>
        /// Helper behind CreateDataTable, AddCurrentRowToTable and the column metadata queries.
        /// Each table object creates its own.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        // Constructor
        public Sodetail(ref SqlInterface SQLInt)
        {
            // Stores the caller's gateway. The ref parameter is only read, so the caller's
            // variable is left as it was.
            SqlInterface = SQLInt;

            // Each slot gets its SQL type here. Parameter names are the column name prefixed with
            // @. VarChar sizes are the declared lengths, such as 10 for ORDER_NO. Decimal
            // parameters get no precision or scale, so those answers come from Utilities working
            // on these objects.
            paramSQLsodetail[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsodetail[1] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar, 10);
            // LINE_NO is Decimal rather than Int. Only RECNUM and SUB_REASON_CODE use Int, and
            // only those two getters convert with Convert.ToInt32.
            paramSQLsodetail[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLsodetail[3] = new SqlParameter("@L_TYPE", SqlDbType.VarChar, 1);
            paramSQLsodetail[4] = new SqlParameter("@L_SRL", SqlDbType.VarChar, 1);
            paramSQLsodetail[5] = new SqlParameter("@L_HIST", SqlDbType.VarChar, 1);
            paramSQLsodetail[6] = new SqlParameter("@L_PRINT", SqlDbType.VarChar, 1);
            paramSQLsodetail[7] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLsodetail[8] = new SqlParameter("@ON_BACK_ORDER", SqlDbType.VarChar, 1);
            paramSQLsodetail[9] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLsodetail[10] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            // WAREHOUSE (5) here and ITEM (25) in slot 12 together supply the 30 characters that
            // the WH_AND_ITEM composite reads and splits.
            paramSQLsodetail[11] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsodetail[12] = new SqlParameter("@ITEM", SqlDbType.VarChar, 25);
            // DESCRIPTION sits in slot 13, the same number as the composite indexer ordinal. From
            // this slot on, the indexer ordinal is always one higher than the slot.
            paramSQLsodetail[13] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLsodetail[14] = new SqlParameter("@ORIG_ORD_QTY", SqlDbType.Decimal);
            paramSQLsodetail[15] = new SqlParameter("@ORD_QTY", SqlDbType.Decimal);
            paramSQLsodetail[16] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
            paramSQLsodetail[17] = new SqlParameter("@BO_QTY", SqlDbType.Decimal);
            paramSQLsodetail[18] = new SqlParameter("@ALT_QTY", SqlDbType.Decimal);
            paramSQLsodetail[19] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
            // DateTime parameters are in slots 20, 45, 49, 63 to 66 and 84. Those are the slots
            // that Clear fills with _baseDate and whose setters apply the _sqlMinDate floor.
            paramSQLsodetail[20] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
            paramSQLsodetail[21] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
            paramSQLsodetail[22] = new SqlParameter("@RELEASE", SqlDbType.VarChar, 1);
            paramSQLsodetail[23] = new SqlParameter("@REFRESH_PRICE", SqlDbType.VarChar, 1);
            paramSQLsodetail[24] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
            paramSQLsodetail[25] = new SqlParameter("@PRICE", SqlDbType.Decimal);
            paramSQLsodetail[26] = new SqlParameter("@GROSS", SqlDbType.Decimal);
            paramSQLsodetail[27] = new SqlParameter("@TAX", SqlDbType.Decimal);
            paramSQLsodetail[28] = new SqlParameter("@BULK_DISC_PERC", SqlDbType.Decimal);
            paramSQLsodetail[29] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
            paramSQLsodetail[30] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
            paramSQLsodetail[31] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
            paramSQLsodetail[32] = new SqlParameter("@COST", SqlDbType.Decimal);
            paramSQLsodetail[33] = new SqlParameter("@ORIG_COST", SqlDbType.Decimal);
            paramSQLsodetail[34] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar, 1);
            paramSQLsodetail[35] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
            paramSQLsodetail[36] = new SqlParameter("@DISSECTION_COS", SqlDbType.VarChar, 10);
            paramSQLsodetail[37] = new SqlParameter("@WEIGHT", SqlDbType.Decimal);
            paramSQLsodetail[38] = new SqlParameter("@VOLUME", SqlDbType.Decimal);
            paramSQLsodetail[39] = new SqlParameter("@WH_TRANSFER_QTY", SqlDbType.Decimal);
            paramSQLsodetail[40] = new SqlParameter("@BACK_ORDER", SqlDbType.VarChar, 1);
            paramSQLsodetail[41] = new SqlParameter("@SUPP_SA_EXTRA", SqlDbType.VarChar, 1);
            paramSQLsodetail[42] = new SqlParameter("@PRICE_OVERRIDE", SqlDbType.VarChar, 1);
            paramSQLsodetail[43] = new SqlParameter("@CREATE_LINK", SqlDbType.Decimal);
            paramSQLsodetail[44] = new SqlParameter("@PICK_OPERATOR", SqlDbType.VarChar, 10);
            paramSQLsodetail[45] = new SqlParameter("@PICK_DATE", SqlDbType.DateTime);
            // PICK_TIME, like CREATE_TIME in slot 50, is an 8-character string held apart from its
            // date column. No code in this class joins the two or checks the time format.
            paramSQLsodetail[46] = new SqlParameter("@PICK_TIME", SqlDbType.VarChar, 8);
            paramSQLsodetail[47] = new SqlParameter("@RELEASE_COUNT", SqlDbType.Decimal);
            paramSQLsodetail[48] = new SqlParameter("@CREATE_OPERATOR", SqlDbType.VarChar, 10);
            paramSQLsodetail[49] = new SqlParameter("@CREATE_DATE", SqlDbType.DateTime);
            paramSQLsodetail[50] = new SqlParameter("@CREATE_TIME", SqlDbType.VarChar, 8);
            paramSQLsodetail[51] = new SqlParameter("@USED_PRICE", SqlDbType.VarChar, 1);
            paramSQLsodetail[52] = new SqlParameter("@CUST_PRICE", SqlDbType.Decimal);
            paramSQLsodetail[53] = new SqlParameter("@CUST_ORD_QTY", SqlDbType.Decimal);
            paramSQLsodetail[54] = new SqlParameter("@CUST_SHIP_QTY", SqlDbType.Decimal);
            paramSQLsodetail[55] = new SqlParameter("@CUST_VOLUME", SqlDbType.Decimal);
            paramSQLsodetail[56] = new SqlParameter("@CUST_DEC_PLACES", SqlDbType.Decimal);
            paramSQLsodetail[57] = new SqlParameter("@PRICING_UNIT", SqlDbType.Decimal);
            paramSQLsodetail[58] = new SqlParameter("@PRINT_BOTTOM", SqlDbType.VarChar, 1);
            paramSQLsodetail[59] = new SqlParameter("@SALES_UNIT", SqlDbType.VarChar, 5);
            paramSQLsodetail[60] = new SqlParameter("@WARRANTY", SqlDbType.VarChar, 1);
            paramSQLsodetail[61] = new SqlParameter("@WARRANTY_LINK", SqlDbType.VarChar, 20);
            paramSQLsodetail[62] = new SqlParameter("@WARRANTY_SERIAL", SqlDbType.VarChar, 20);
            paramSQLsodetail[63] = new SqlParameter("@WARRANTY_START", SqlDbType.DateTime);
            paramSQLsodetail[64] = new SqlParameter("@WARRANTY_END", SqlDbType.DateTime);
            paramSQLsodetail[65] = new SqlParameter("@FAILURE_DATE", SqlDbType.DateTime);
            paramSQLsodetail[66] = new SqlParameter("@REPAIR_DATE", SqlDbType.DateTime);
            paramSQLsodetail[67] = new SqlParameter("@CLAIM_AMOUNT", SqlDbType.Decimal);
            paramSQLsodetail[68] = new SqlParameter("@EQUIPMENT_CODE", SqlDbType.VarChar, 25);
            paramSQLsodetail[69] = new SqlParameter("@EQUIPMENT_SERL", SqlDbType.VarChar, 20);
            paramSQLsodetail[70] = new SqlParameter("@PROMO_PRICE", SqlDbType.VarChar, 1);
            paramSQLsodetail[71] = new SqlParameter("@CONV_FACT_BASE", SqlDbType.Decimal);
            paramSQLsodetail[72] = new SqlParameter("@ALT_QTY_ENTERED", SqlDbType.Decimal);
            paramSQLsodetail[73] = new SqlParameter("@ORIGINAL_LINE", SqlDbType.Decimal);
            paramSQLsodetail[74] = new SqlParameter("@ORIGINAL_QTY", SqlDbType.Decimal);
            // The second Int column. Its getter truncates nothing but converts with
            // Convert.ToInt32, which rounds a stored decimal: a 2.5m placed through the indexer
            // reads back as 2, and 3.5m as 4.
            paramSQLsodetail[75] = new SqlParameter("@SUB_REASON_CODE", SqlDbType.Int);
            paramSQLsodetail[76] = new SqlParameter("@SUB_REASON_DESC", SqlDbType.VarChar, 50);
            paramSQLsodetail[77] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsodetail[78] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsodetail[79] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsodetail[80] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsodetail[81] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsodetail[82] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
            paramSQLsodetail[83] = new SqlParameter("@SPARE_NUM_6", SqlDbType.Decimal);
            paramSQLsodetail[84] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            // Slot 85 is the last entry. Growing the column list means enlarging the array size in
            // the field declaration as well, or this assignment pattern throws
            // IndexOutOfRangeException.
            paramSQLsodetail[85] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 58);

            // Runs only after every slot holds a parameter, because Clear sets the Value of all 86
            // slots and would throw NullReferenceException on an empty slot.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to a blank row and clears _found and _status, so a following Reread
        /// makes no database call. It leaves _tableNumber, _openStatus and _fileIsOpen alone, so
        /// the table stays open and the next Find can use the same handle.
        /// </summary>
        public override void Clear()
        {
            // Values are written straight into the parameters, not through the properties, so the
            // date floor is bypassed. This is harmless because _baseDate (1900-01-01) is already
            // later than _sqlMinDate (1753-01-01). Numbers get an int 0, strings an empty string.
            paramSQLsodetail[0].Value = 0;
            paramSQLsodetail[1].Value = String.Empty;
            paramSQLsodetail[2].Value = 0;
            paramSQLsodetail[3].Value = String.Empty;
            paramSQLsodetail[4].Value = String.Empty;
            paramSQLsodetail[5].Value = String.Empty;
            paramSQLsodetail[6].Value = String.Empty;
            paramSQLsodetail[7].Value = 0;
            paramSQLsodetail[8].Value = String.Empty;
            paramSQLsodetail[9].Value = String.Empty;
            paramSQLsodetail[10].Value = String.Empty;
            paramSQLsodetail[11].Value = String.Empty;
            paramSQLsodetail[12].Value = String.Empty;
            paramSQLsodetail[13].Value = String.Empty;
            paramSQLsodetail[14].Value = 0;
            paramSQLsodetail[15].Value = 0;
            paramSQLsodetail[16].Value = 0;
            paramSQLsodetail[17].Value = 0;
            paramSQLsodetail[18].Value = 0;
            paramSQLsodetail[19].Value = 0;
            paramSQLsodetail[20].Value = _baseDate;
            paramSQLsodetail[21].Value = 0;
            paramSQLsodetail[22].Value = String.Empty;
            paramSQLsodetail[23].Value = String.Empty;
            paramSQLsodetail[24].Value = 0;
            paramSQLsodetail[25].Value = 0;
            paramSQLsodetail[26].Value = 0;
            paramSQLsodetail[27].Value = 0;
            paramSQLsodetail[28].Value = 0;
            paramSQLsodetail[29].Value = 0;
            paramSQLsodetail[30].Value = 0;
            paramSQLsodetail[31].Value = 0;
            paramSQLsodetail[32].Value = 0;
            paramSQLsodetail[33].Value = 0;
            paramSQLsodetail[34].Value = String.Empty;
            paramSQLsodetail[35].Value = String.Empty;
            paramSQLsodetail[36].Value = String.Empty;
            paramSQLsodetail[37].Value = 0;
            paramSQLsodetail[38].Value = 0;
            paramSQLsodetail[39].Value = 0;
            paramSQLsodetail[40].Value = String.Empty;
            paramSQLsodetail[41].Value = String.Empty;
            paramSQLsodetail[42].Value = String.Empty;
            paramSQLsodetail[43].Value = 0;
            paramSQLsodetail[44].Value = String.Empty;
            paramSQLsodetail[45].Value = _baseDate;
            paramSQLsodetail[46].Value = String.Empty;
            paramSQLsodetail[47].Value = 0;
            paramSQLsodetail[48].Value = String.Empty;
            paramSQLsodetail[49].Value = _baseDate;
            paramSQLsodetail[50].Value = String.Empty;
            paramSQLsodetail[51].Value = String.Empty;
            paramSQLsodetail[52].Value = 0;
            paramSQLsodetail[53].Value = 0;
            paramSQLsodetail[54].Value = 0;
            paramSQLsodetail[55].Value = 0;
            paramSQLsodetail[56].Value = 0;
            paramSQLsodetail[57].Value = 0;
            paramSQLsodetail[58].Value = String.Empty;
            paramSQLsodetail[59].Value = String.Empty;
            paramSQLsodetail[60].Value = String.Empty;
            paramSQLsodetail[61].Value = String.Empty;
            paramSQLsodetail[62].Value = String.Empty;
            paramSQLsodetail[63].Value = _baseDate;
            paramSQLsodetail[64].Value = _baseDate;
            paramSQLsodetail[65].Value = _baseDate;
            paramSQLsodetail[66].Value = _baseDate;
            paramSQLsodetail[67].Value = 0;
            paramSQLsodetail[68].Value = String.Empty;
            paramSQLsodetail[69].Value = String.Empty;
            paramSQLsodetail[70].Value = String.Empty;
            paramSQLsodetail[71].Value = 0;
            paramSQLsodetail[72].Value = 0;
            paramSQLsodetail[73].Value = 0;
            paramSQLsodetail[74].Value = 0;
            paramSQLsodetail[75].Value = 0;
            paramSQLsodetail[76].Value = String.Empty;
            paramSQLsodetail[77].Value = 0;
            paramSQLsodetail[78].Value = 0;
            paramSQLsodetail[79].Value = 0;
            paramSQLsodetail[80].Value = 0;
            paramSQLsodetail[81].Value = 0;
            paramSQLsodetail[82].Value = 0;
            paramSQLsodetail[83].Value = 0;
            paramSQLsodetail[84].Value = _baseDate;
            paramSQLsodetail[85].Value = String.Empty;

            // Dropping both flags marks the buffer as holding no located row; Found() now returns
            // false.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Touches only local state and makes no SqlInterface call. Flags and _openStatus go to 0,
        /// while _tableNumber and the buffer are kept, so the properties still return the last row
        /// read.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The row to remove is identified entirely from the buffer and the table number, normally
        /// the values left by the last Find. The buffer keeps those values afterwards. Both flags
        /// fall to false, so a following Reread will not try to fetch the deleted row.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsodetail, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter overload fills locals for the outputs it does not expose and forwards to
        /// the seven-argument version. All overloads therefore run the same SqlGetTableStats call,
        /// and callers receive only the arguments they passed.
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
        /// Same forwarding as the one-argument overload, with the maximum row count also returned
        /// to the caller.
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
        /// Same forwarding, adding the column count to what the caller sees.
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
        /// Same forwarding, adding the row length; Flags, FileVersion and CompressionTable stay
        /// local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Same forwarding; Flags comes back as 0, set by the full overload.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Same forwarding; FileVersion comes back as 1 and only CompressionTable stays local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed in this method (0, 1 and an empty
        /// string) rather than read from the database. Only the four counts come from
        /// SqlGetTableStats for _tableNumber, so Open must have run for them to describe this
        /// table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) 
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
 
        /// <summary>
        /// Supplies a local FileMode and forwards, so the caller gets only the name and the open
        /// status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Answers from cached fields with no database call. Right after a successful Find this
        /// reports "sodetail" and 3, and right after Open it reports "sodetail" and 1.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index to SqlGetRecord unchanged, with the buffer by
        /// reference. Whatever key values were set through the properties before the call are what
        /// SqlInterface receives. The boolean result lands in _found, _status and the FOUND
        /// argument, so all three always agree when Find returns.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLsodetail, _tableNumber, relativeOperator, index);

            _status = _found;

            // _openStatus only moves to 3 on success; a miss leaves 1 after Open, or 3 from an
            // earlier hit.
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Obtains the handle that Find, Save, Delete, Reread, FileDef, ZeroFile, Contains and
        /// Ordinal all pass on, so it must come before any of them. It sets _status false but
        /// leaves _found and the buffer values untouched.
        /// </summary>
        public override void Open()
        {
            // Uses its own literal table name rather than _fileName.
            _tableNumber = SqlInterface.SqlOpenTable("sodetail");         
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }
      
        /// <summary>
        /// Calls SqlReread with the buffer only when _status is true, then copies _found into
        /// _status either way. When _status is false, no call is made and _status takes the
        /// existing _found. Because Open resets _status but not _found, calling Open after a
        /// successful Find and then Reread sets _status true without touching the database.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = this.SqlInterface.SqlReread(ref paramSQLsodetail, _tableNumber);
            }

            _status = _found;

        }

        /// <summary>
        /// Sends the whole buffer to SqlPutRecord. The boolean result goes into both flags, so a
        /// successful Save allows a following Reread and a failed one blocks it. Nothing in this
        /// method chooses between inserting and updating; that choice is made inside SqlPutRecord.
        /// </summary>
        public override void Save()
        {
            _found = this.SqlInterface.SqlPutRecord(ref paramSQLsodetail, _tableNumber);

            _status = _found;
        }

        /// <summary>
        /// SqlUnlock takes no table number, so this call is not tied to this object's handle or
        /// buffer.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates through SqlTruncateTable, then sets both flags false, sets _openStatus to 1
        /// and blanks the buffer. Afterwards the object looks freshly opened with an empty row. The
        /// method returns nothing, so callers get no success indication from it.
        /// </summary>
        public override void ZeroFile()
        {
            _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;

            _openStatus = 1;

            // Runs last, so no column values from before the truncate remain in the buffer for
            // Save to write back.
            Clear();
        }

        /// <summary>
        /// Adds the buffer's current values to dt through Utilities. CreateDataTable builds its
        /// table from the same parameter array, so a table from there lines up with the slots.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsodetail);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number with a field
        /// count of 87: the 86 slots plus one for the composite ordinal. The composite position is
        /// therefore included. _tableNumber is 0 until Open has run.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsodetail.Length + overlapFieldNumbers.Length));
        }

        // Creates a Datatable based upon the parameter fields of this table
        public DataTable CreateDataTable()
        {

            // Gets the table name from _fileName and only the parameter array for columns. No
            // overlap information reaches Utilities, unlike Contains and Ordinal.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsodetail);
        }

        /// <summary>
        /// Returns the flag left by the last Find, Save, Reread, Clear, Close, Delete or ZeroFile,
        /// without querying the database.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale hand Utilities only the column name and the parameter
        /// array. They work from the 86 parameter definitions and not from the 87-position field
        /// list.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsodetail);
        }

        /// <summary>
        /// Works over the same 87-position list as Contains, which is the same count the indexer
        /// accepts. In that numbering, every position after 13 is one above the matching parameter
        /// slot.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsodetail.Length + overlapFieldNumbers.Length));
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsodetail);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsodetail);
        }

        /// <summary>
        /// Exposes the handle from Open, which stays 0 before Open.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }


        // Field Definition
        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 turns the stored object into an int; after Clear the stored int
                // 0 reads back as 0.
                return Convert.ToInt32(paramSQLsodetail[0].Value);
            }
            set
            {
                paramSQLsodetail[0].Value = value;
            }
        }

        /// <summary>
        /// String getters trim trailing spaces, so a stored "SO1   " reads as "SO1". Setters store
        /// the string exactly as given, with no trimming and no cutting to the VarChar size.
        /// Assigning null stores null, and the next get then throws NullReferenceException at
        /// ToString.
        /// </summary>
        public string ORDER_NO
        {
            get
            {
                return paramSQLsodetail[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[1].Value = value;
            }
        }

        /// <summary>
        /// Decimal getters use Convert.ToDecimal, so the int 0 stored by Clear reads back as 0m.
        /// Setters store the decimal as passed, with no rounding to any scale.
        /// </summary>
        public decimal LINE_NO
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[2].Value);
            }
            set
            {
                paramSQLsodetail[2].Value = value;
            }
        }

        /// <summary>
        /// This and the other one-character VarChar flags are plain strings here. Any length or
        /// value is accepted by the setter and only trimmed on read.
        /// </summary>
        public string L_TYPE
        {
            get
            {
                return paramSQLsodetail[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[3].Value = value;
            }
        }

        public string L_SRL
        {
            get
            {
                return paramSQLsodetail[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[4].Value = value;
            }
        }

        public string L_HIST
        {
            get
            {
                return paramSQLsodetail[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[5].Value = value;
            }
        }

        public string L_PRINT
        {
            get
            {
                return paramSQLsodetail[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[6].Value = value;
            }
        }

        public decimal STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[7].Value);
            }
            set
            {
                paramSQLsodetail[7].Value = value;
            }
        }

        public string ON_BACK_ORDER
        {
            get
            {
                return paramSQLsodetail[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[8].Value = value;
            }
        }

        public string DEBTOR
        {
            get
            {
                return paramSQLsodetail[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[9].Value = value;
            }
        }

        public string BRANCH
        {
            get
            {
                return paramSQLsodetail[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[10].Value = value;
            }
        }

        /// <summary>
        /// WAREHOUSE also supplies the first five characters of WH_AND_ITEM. A longer value is
        /// stored whole here, but only its first five characters appear in the composite.
        /// </summary>
        public string WAREHOUSE
        {
            get
            {
                return paramSQLsodetail[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[11].Value = value;
            }
        }

        /// <summary>
        /// ITEM also supplies characters 5 to 29 of WH_AND_ITEM. Anything past 25 characters is
        /// kept here but cut from the composite.
        /// </summary>
        public string ITEM
        {
            get
            {
                return paramSQLsodetail[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[12].Value = value;
            }
        }

        /// <summary>
        /// A 30-character composite of WAREHOUSE and ITEM with no slot of its own. It is indexer
        /// ordinal 13 and the single entry in overlapFieldNumbers, and it exists only through the
        /// two underlying columns.
        /// </summary>
        public string WH_AND_ITEM
        {
            get
            {
                // The WAREHOUSE value is padded and cut to exactly 5 characters, so ITEM always
                // starts at position 5. TrimEnd applies only to the ITEM part. WAREHOUSE "MEL"
                // with ITEM "AB12" gives "MEL  AB12", "MEL" with an empty item gives "MEL  ", and
                // a blank row gives five spaces rather than an empty string.
                return (WAREHOUSE.PadRight(5)).Substring(0, 5) + (ITEM.PadRight(25)).Substring(0, 25).TrimEnd();
            }
            set
            {
                // Characters 0 to 4 of the value, padded to 30, become WAREHOUSE. The Remove and
                // Insert on the old value discard all of it, so the result never depends on the
                // previous warehouse. "MEL  AB12" stores "MEL  " with its padding, which the
                // WAREHOUSE getter then reads as "MEL". A null value throws at ToString before
                // either column changes.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Characters 5 to 29 become ITEM, stored padded to 25: "MEL  AB12" stores "AB12"
                // followed by 21 spaces. Characters beyond position 29 are ignored, and a value
                // shorter than 5 characters leaves ITEM as 25 spaces.
                ITEM = ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        /// <summary>
        /// Slot 13, whose indexer ordinal is 14, because ordinal 13 is taken by the composite
        /// above.
        /// </summary>
        public string DESCRIPTION
        {
            get
            {
                return paramSQLsodetail[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[13].Value = value;
            }
        }

        public decimal ORIG_ORD_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[14].Value);
            }
            set
            {
                paramSQLsodetail[14].Value = value;
            }
        }

        public decimal ORD_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[15].Value);
            }
            set
            {
                paramSQLsodetail[15].Value = value;
            }
        }

        public decimal QUANTITY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[16].Value);
            }
            set
            {
                paramSQLsodetail[16].Value = value;
            }
        }

        public decimal BO_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[17].Value);
            }
            set
            {
                paramSQLsodetail[17].Value = value;
            }
        }

        public decimal ALT_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[18].Value);
            }
            set
            {
                paramSQLsodetail[18].Value = value;
            }
        }

        public decimal CONV_FACTOR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[19].Value);
            }
            set
            {
                paramSQLsodetail[19].Value = value;
            }
        }

        /// <summary>
        /// Returns whatever is stored: 1900-01-01 after Clear, or 1753-01-01 when an earlier value
        /// was raised to the floor.
        /// </summary>
        public DateTime DELIVERY_DATE
        {
            get
            {
                // Convert.ToDateTime on the stored object. If the indexer stored a date string, it
                // is parsed here using the current culture.
                return Convert.ToDateTime(paramSQLsodetail[20].Value);
            }
            set
            {
                // Applies the floor: a value on or before 1753-01-01 is stored as 1753-01-01. An
                // unset DateTime, which is DateTime.MinValue, therefore never reaches the
                // parameter.
                paramSQLsodetail[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal DECIMAL_PLACES
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[21].Value);
            }
            set
            {
                paramSQLsodetail[21].Value = value;
            }
        }

        public string RELEASE
        {
            get
            {
                return paramSQLsodetail[22].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[22].Value = value;
            }
        }

        public string REFRESH_PRICE
        {
            get
            {
                return paramSQLsodetail[23].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[23].Value = value;
            }
        }

        public decimal PRICE_CODE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[24].Value);
            }
            set
            {
                paramSQLsodetail[24].Value = value;
            }
        }

        public decimal PRICE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[25].Value);
            }
            set
            {
                paramSQLsodetail[25].Value = value;
            }
        }

        public decimal GROSS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[26].Value);
            }
            set
            {
                paramSQLsodetail[26].Value = value;
            }
        }

        public decimal TAX
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[27].Value);
            }
            set
            {
                paramSQLsodetail[27].Value = value;
            }
        }

        public decimal BULK_DISC_PERC
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[28].Value);
            }
            set
            {
                paramSQLsodetail[28].Value = value;
            }
        }

        public decimal DISC_PERCENT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[29].Value);
            }
            set
            {
                paramSQLsodetail[29].Value = value;
            }
        }

        public decimal DISCOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[30].Value);
            }
            set
            {
                paramSQLsodetail[30].Value = value;
            }
        }

        public decimal EXTENSION
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[31].Value);
            }
            set
            {
                paramSQLsodetail[31].Value = value;
            }
        }

        public decimal COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[32].Value);
            }
            set
            {
                paramSQLsodetail[32].Value = value;
            }
        }

        public decimal ORIG_COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[33].Value);
            }
            set
            {
                paramSQLsodetail[33].Value = value;
            }
        }

        public string CHARGE_TYPE
        {
            get
            {
                return paramSQLsodetail[34].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[34].Value = value;
            }
        }

        public string DISSECTION
        {
            get
            {
                return paramSQLsodetail[35].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[35].Value = value;
            }
        }

        public string DISSECTION_COS
        {
            get
            {
                return paramSQLsodetail[36].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[36].Value = value;
            }
        }

        public decimal WEIGHT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[37].Value);
            }
            set
            {
                paramSQLsodetail[37].Value = value;
            }
        }

        public decimal VOLUME
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[38].Value);
            }
            set
            {
                paramSQLsodetail[38].Value = value;
            }
        }

        public decimal WH_TRANSFER_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[39].Value);
            }
            set
            {
                paramSQLsodetail[39].Value = value;
            }
        }

        public string BACK_ORDER
        {
            get
            {
                return paramSQLsodetail[40].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[40].Value = value;
            }
        }

        public string SUPP_SA_EXTRA
        {
            get
            {
                return paramSQLsodetail[41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[41].Value = value;
            }
        }

        public string PRICE_OVERRIDE
        {
            get
            {
                return paramSQLsodetail[42].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[42].Value = value;
            }
        }

        public decimal CREATE_LINK
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[43].Value);
            }
            set
            {
                paramSQLsodetail[43].Value = value;
            }
        }

        public string PICK_OPERATOR
        {
            get
            {
                return paramSQLsodetail[44].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[44].Value = value;
            }
        }

        public DateTime PICK_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[45].Value);
            }
            set
            {
                // Same floor as DELIVERY_DATE; the time of day is kept separately in PICK_TIME.
                paramSQLsodetail[45].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string PICK_TIME
        {
            get
            {
                return paramSQLsodetail[46].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[46].Value = value;
            }
        }

        public decimal RELEASE_COUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[47].Value);
            }
            set
            {
                paramSQLsodetail[47].Value = value;
            }
        }

        public string CREATE_OPERATOR
        {
            get
            {
                return paramSQLsodetail[48].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[48].Value = value;
            }
        }

        public DateTime CREATE_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[49].Value);
            }
            set
            {
                // Same floor; CREATE_TIME holds the time separately as an 8-character string.
                paramSQLsodetail[49].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string CREATE_TIME
        {
            get
            {
                return paramSQLsodetail[50].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[50].Value = value;
            }
        }

        public string USED_PRICE
        {
            get
            {
                return paramSQLsodetail[51].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[51].Value = value;
            }
        }

        public decimal CUST_PRICE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[52].Value);
            }
            set
            {
                paramSQLsodetail[52].Value = value;
            }
        }

        public decimal CUST_ORD_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[53].Value);
            }
            set
            {
                paramSQLsodetail[53].Value = value;
            }
        }

        public decimal CUST_SHIP_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[54].Value);
            }
            set
            {
                paramSQLsodetail[54].Value = value;
            }
        }

        public decimal CUST_VOLUME
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[55].Value);
            }
            set
            {
                paramSQLsodetail[55].Value = value;
            }
        }

        public decimal CUST_DEC_PLACES
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[56].Value);
            }
            set
            {
                paramSQLsodetail[56].Value = value;
            }
        }

        public decimal PRICING_UNIT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[57].Value);
            }
            set
            {
                paramSQLsodetail[57].Value = value;
            }
        }

        public string PRINT_BOTTOM
        {
            get
            {
                return paramSQLsodetail[58].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[58].Value = value;
            }
        }

        public string SALES_UNIT
        {
            get
            {
                return paramSQLsodetail[59].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[59].Value = value;
            }
        }

        public string WARRANTY
        {
            get
            {
                return paramSQLsodetail[60].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[60].Value = value;
            }
        }

        public string WARRANTY_LINK
        {
            get
            {
                return paramSQLsodetail[61].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[61].Value = value;
            }
        }

        public string WARRANTY_SERIAL
        {
            get
            {
                return paramSQLsodetail[62].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[62].Value = value;
            }
        }

        public DateTime WARRANTY_START
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[63].Value);
            }
            set
            {
                // Warranty and repair dates in slots 63 to 66 all apply the same floor. No
                // ordering between start, end, failure and repair dates is checked.
                paramSQLsodetail[63].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime WARRANTY_END
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[64].Value);
            }
            set
            {
                paramSQLsodetail[64].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime FAILURE_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[65].Value);
            }
            set
            {
                paramSQLsodetail[65].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime REPAIR_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[66].Value);
            }
            set
            {
                paramSQLsodetail[66].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal CLAIM_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[67].Value);
            }
            set
            {
                paramSQLsodetail[67].Value = value;
            }
        }

        public string EQUIPMENT_CODE
        {
            get
            {
                return paramSQLsodetail[68].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[68].Value = value;
            }
        }

        public string EQUIPMENT_SERL
        {
            get
            {
                return paramSQLsodetail[69].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[69].Value = value;
            }
        }

        public string PROMO_PRICE
        {
            get
            {
                return paramSQLsodetail[70].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[70].Value = value;
            }
        }

        public decimal CONV_FACT_BASE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[71].Value);
            }
            set
            {
                paramSQLsodetail[71].Value = value;
            }
        }

        public decimal ALT_QTY_ENTERED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[72].Value);
            }
            set
            {
                paramSQLsodetail[72].Value = value;
            }
        }

        public decimal ORIGINAL_LINE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[73].Value);
            }
            set
            {
                paramSQLsodetail[73].Value = value;
            }
        }

        public decimal ORIGINAL_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[74].Value);
            }
            set
            {
                paramSQLsodetail[74].Value = value;
            }
        }

        /// <summary>
        /// Int column. The setter stores the int as given, and the getter converts with
        /// Convert.ToInt32, so values placed through the indexer as other numeric types are rounded
        /// on read.
        /// </summary>
        public int SUB_REASON_CODE
        {
            get
            {
                return Convert.ToInt32(paramSQLsodetail[75].Value);
            }
            set
            {
                paramSQLsodetail[75].Value = value;
            }
        }

        public string SUB_REASON_DESC
        {
            get
            {
                return paramSQLsodetail[76].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[76].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[77].Value);
            }
            set
            {
                paramSQLsodetail[77].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[78].Value);
            }
            set
            {
                paramSQLsodetail[78].Value = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[79].Value);
            }
            set
            {
                paramSQLsodetail[79].Value = value;
            }
        }

        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[80].Value);
            }
            set
            {
                paramSQLsodetail[80].Value = value;
            }
        }

        public decimal SPARE_NUM_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[81].Value);
            }
            set
            {
                paramSQLsodetail[81].Value = value;
            }
        }

        public decimal SPARE_NUM_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[82].Value);
            }
            set
            {
                paramSQLsodetail[82].Value = value;
            }
        }

        public decimal SPARE_NUM_6
        {
            get
            {
                return Convert.ToDecimal(paramSQLsodetail[83].Value);
            }
            set
            {
                paramSQLsodetail[83].Value = value;
            }
        }

        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsodetail[84].Value);
            }
            set
            {
                // Last date column, with the same floor as the others.
                paramSQLsodetail[84].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Final slot, 85, declared as VarChar(58).
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLsodetail[85].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsodetail[85].Value = value;
            }
        }

        /// <summary>
        /// Ordinal access over 87 positions. Ordinals 0 to 12 use the same slot number, 13 is the
        /// WH_AND_ITEM composite, and 14 to 86 use slot ordinal minus one. For example, this[14] is
        /// DESCRIPTION in slot 13 and this[86] is SPARE_STR in slot 85.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case converts its slot the same way as the matching typed property and
                // boxes the result. Callers receive an int, decimal, DateTime or string object
                // depending on the ordinal.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsodetail[0].Value);
                    case 1:
                        return paramSQLsodetail[1].Value.ToString().TrimEnd();
                    case 2:
                        return Convert.ToDecimal(paramSQLsodetail[2].Value);
                    case 3:
                        return paramSQLsodetail[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsodetail[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsodetail[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLsodetail[6].Value.ToString().TrimEnd();
                    case 7:
                        return Convert.ToDecimal(paramSQLsodetail[7].Value);
                    case 8:
                        return paramSQLsodetail[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsodetail[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsodetail[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLsodetail[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLsodetail[12].Value.ToString().TrimEnd();
                    // Same expression as the WH_AND_ITEM getter, returning five spaces for a blank
                    // row.
                    case 13:
                        return (WAREHOUSE.PadRight(5)).Substring(0, 5) + (ITEM.PadRight(25)).Substring(0, 25).TrimEnd();
                    // From here every case reads slot index minus one; the shift comes from the
                    // composite above.
                    case 14:
                        return paramSQLsodetail[13].Value.ToString().TrimEnd();
                    case 15:
                        return Convert.ToDecimal(paramSQLsodetail[14].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsodetail[15].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsodetail[16].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsodetail[17].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLsodetail[18].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLsodetail[19].Value);
                    // Ordinal 21 reads slot 20, DELIVERY_DATE, as a DateTime.
                    case 21:
                        return Convert.ToDateTime(paramSQLsodetail[20].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLsodetail[21].Value);
                    case 23:
                        return paramSQLsodetail[22].Value.ToString().TrimEnd();
                    case 24:
                        return paramSQLsodetail[23].Value.ToString().TrimEnd();
                    case 25:
                        return Convert.ToDecimal(paramSQLsodetail[24].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLsodetail[25].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLsodetail[26].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLsodetail[27].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLsodetail[28].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLsodetail[29].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLsodetail[30].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLsodetail[31].Value);
                    case 33:
                        return Convert.ToDecimal(paramSQLsodetail[32].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLsodetail[33].Value);
                    case 35:
                        return paramSQLsodetail[34].Value.ToString().TrimEnd();
                    case 36:
                        return paramSQLsodetail[35].Value.ToString().TrimEnd();
                    case 37:
                        return paramSQLsodetail[36].Value.ToString().TrimEnd();
                    case 38:
                        return Convert.ToDecimal(paramSQLsodetail[37].Value);
                    case 39:
                        return Convert.ToDecimal(paramSQLsodetail[38].Value);
                    case 40:
                        return Convert.ToDecimal(paramSQLsodetail[39].Value);
                    case 41:
                        return paramSQLsodetail[40].Value.ToString().TrimEnd();
                    case 42:
                        return paramSQLsodetail[41].Value.ToString().TrimEnd();
                    case 43:
                        return paramSQLsodetail[42].Value.ToString().TrimEnd();
                    case 44:
                        return Convert.ToDecimal(paramSQLsodetail[43].Value);
                    case 45:
                        return paramSQLsodetail[44].Value.ToString().TrimEnd();
                    case 46:
                        return Convert.ToDateTime(paramSQLsodetail[45].Value);
                    case 47:
                        return paramSQLsodetail[46].Value.ToString().TrimEnd();
                    case 48:
                        return Convert.ToDecimal(paramSQLsodetail[47].Value);
                    case 49:
                        return paramSQLsodetail[48].Value.ToString().TrimEnd();
                    case 50:
                        return Convert.ToDateTime(paramSQLsodetail[49].Value);
                    case 51:
                        return paramSQLsodetail[50].Value.ToString().TrimEnd();
                    case 52:
                        return paramSQLsodetail[51].Value.ToString().TrimEnd();
                    case 53:
                        return Convert.ToDecimal(paramSQLsodetail[52].Value);
                    case 54:
                        return Convert.ToDecimal(paramSQLsodetail[53].Value);
                    case 55:
                        return Convert.ToDecimal(paramSQLsodetail[54].Value);
                    case 56:
                        return Convert.ToDecimal(paramSQLsodetail[55].Value);
                    case 57:
                        return Convert.ToDecimal(paramSQLsodetail[56].Value);
                    case 58:
                        return Convert.ToDecimal(paramSQLsodetail[57].Value);
                    case 59:
                        return paramSQLsodetail[58].Value.ToString().TrimEnd();
                    case 60:
                        return paramSQLsodetail[59].Value.ToString().TrimEnd();
                    case 61:
                        return paramSQLsodetail[60].Value.ToString().TrimEnd();
                    case 62:
                        return paramSQLsodetail[61].Value.ToString().TrimEnd();
                    case 63:
                        return paramSQLsodetail[62].Value.ToString().TrimEnd();
                    case 64:
                        return Convert.ToDateTime(paramSQLsodetail[63].Value);
                    case 65:
                        return Convert.ToDateTime(paramSQLsodetail[64].Value);
                    case 66:
                        return Convert.ToDateTime(paramSQLsodetail[65].Value);
                    case 67:
                        return Convert.ToDateTime(paramSQLsodetail[66].Value);
                    case 68:
                        return Convert.ToDecimal(paramSQLsodetail[67].Value);
                    case 69:
                        return paramSQLsodetail[68].Value.ToString().TrimEnd();
                    case 70:
                        return paramSQLsodetail[69].Value.ToString().TrimEnd();
                    case 71:
                        return paramSQLsodetail[70].Value.ToString().TrimEnd();
                    case 72:
                        return Convert.ToDecimal(paramSQLsodetail[71].Value);
                    case 73:
                        return Convert.ToDecimal(paramSQLsodetail[72].Value);
                    case 74:
                        return Convert.ToDecimal(paramSQLsodetail[73].Value);
                    case 75:
                        return Convert.ToDecimal(paramSQLsodetail[74].Value);
                    // Ordinal 76 is SUB_REASON_CODE in slot 75, the only int conversion besides
                    // ordinal 0.
                    case 76:
                        return Convert.ToInt32(paramSQLsodetail[75].Value);
                    case 77:
                        return paramSQLsodetail[76].Value.ToString().TrimEnd();
                    case 78:
                        return Convert.ToDecimal(paramSQLsodetail[77].Value);
                    case 79:
                        return Convert.ToDecimal(paramSQLsodetail[78].Value);
                    case 80:
                        return Convert.ToDecimal(paramSQLsodetail[79].Value);
                    case 81:
                        return Convert.ToDecimal(paramSQLsodetail[80].Value);
                    case 82:
                        return Convert.ToDecimal(paramSQLsodetail[81].Value);
                    case 83:
                        return Convert.ToDecimal(paramSQLsodetail[82].Value);
                    case 84:
                        return Convert.ToDecimal(paramSQLsodetail[83].Value);
                    case 85:
                        return Convert.ToDateTime(paramSQLsodetail[84].Value);
                    case 86:
                        return paramSQLsodetail[85].Value.ToString().TrimEnd();
                    // Any ordinal outside 0 to 86, such as -1 or 87, reads as an empty string
                    // rather than throwing.
                    default:
                        return string.Empty;
                }

            }
            set
            {
                // Values are stored as passed, without conversion to the column type, except for
                // the composite and the date ordinals. A string put into a decimal ordinal stays a
                // string until a getter's Convert.ToDecimal parses it or throws.
                switch (index)
                {
                    case 0:
                        paramSQLsodetail[0].Value = value;
                        break;
                    case 1:
                        paramSQLsodetail[1].Value = value;
                        break;
                    case 2:
                        paramSQLsodetail[2].Value = value;
                        break;
                    case 3:
                        paramSQLsodetail[3].Value = value;
                        break;
                    case 4:
                        paramSQLsodetail[4].Value = value;
                        break;
                    case 5:
                        paramSQLsodetail[5].Value = value;
                        break;
                    case 6:
                        paramSQLsodetail[6].Value = value;
                        break;
                    case 7:
                        paramSQLsodetail[7].Value = value;
                        break;
                    case 8:
                        paramSQLsodetail[8].Value = value;
                        break;
                    case 9:
                        paramSQLsodetail[9].Value = value;
                        break;
                    case 10:
                        paramSQLsodetail[10].Value = value;
                        break;
                    case 11:
                        paramSQLsodetail[11].Value = value;
                        break;
                    case 12:
                        paramSQLsodetail[12].Value = value;
                        break;
                    // Splits the value into WAREHOUSE and ITEM exactly as the WH_AND_ITEM setter
                    // does. A null value throws at ToString before either column changes.
                    case 13:
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        ITEM = ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;
                    case 14:
                        paramSQLsodetail[13].Value = value;
                        break;
                    case 15:
                        paramSQLsodetail[14].Value = value;
                        break;
                    case 16:
                        paramSQLsodetail[15].Value = value;
                        break;
                    case 17:
                        paramSQLsodetail[16].Value = value;
                        break;
                    case 18:
                        paramSQLsodetail[17].Value = value;
                        break;
                    case 19:
                        paramSQLsodetail[18].Value = value;
                        break;
                    case 20:
                        paramSQLsodetail[19].Value = value;
                        break;
                    case 21:
                        // Applies the same floor as the DELIVERY_DATE property. A later value is
                        // stored as the original object, so a date string stays a string in the
                        // parameter. A null value converts to DateTime.MinValue and is stored as
                        // 1753-01-01.
                        paramSQLsodetail[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 22:
                        paramSQLsodetail[21].Value = value;
                        break;
                    case 23:
                        paramSQLsodetail[22].Value = value;
                        break;
                    case 24:
                        paramSQLsodetail[23].Value = value;
                        break;
                    case 25:
                        paramSQLsodetail[24].Value = value;
                        break;
                    case 26:
                        paramSQLsodetail[25].Value = value;
                        break;
                    case 27:
                        paramSQLsodetail[26].Value = value;
                        break;
                    case 28:
                        paramSQLsodetail[27].Value = value;
                        break;
                    case 29:
                        paramSQLsodetail[28].Value = value;
                        break;
                    case 30:
                        paramSQLsodetail[29].Value = value;
                        break;
                    case 31:
                        paramSQLsodetail[30].Value = value;
                        break;
                    case 32:
                        paramSQLsodetail[31].Value = value;
                        break;
                    case 33:
                        paramSQLsodetail[32].Value = value;
                        break;
                    case 34:
                        paramSQLsodetail[33].Value = value;
                        break;
                    case 35:
                        paramSQLsodetail[34].Value = value;
                        break;
                    case 36:
                        paramSQLsodetail[35].Value = value;
                        break;
                    case 37:
                        paramSQLsodetail[36].Value = value;
                        break;
                    case 38:
                        paramSQLsodetail[37].Value = value;
                        break;
                    case 39:
                        paramSQLsodetail[38].Value = value;
                        break;
                    case 40:
                        paramSQLsodetail[39].Value = value;
                        break;
                    case 41:
                        paramSQLsodetail[40].Value = value;
                        break;
                    case 42:
                        paramSQLsodetail[41].Value = value;
                        break;
                    case 43:
                        paramSQLsodetail[42].Value = value;
                        break;
                    case 44:
                        paramSQLsodetail[43].Value = value;
                        break;
                    case 45:
                        paramSQLsodetail[44].Value = value;
                        break;
                    case 46:
                        // Ordinal 46 is PICK_DATE in slot 45, with the same floor and the same
                        // storing of the original object.
                        paramSQLsodetail[45].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 47:
                        paramSQLsodetail[46].Value = value;
                        break;
                    case 48:
                        paramSQLsodetail[47].Value = value;
                        break;
                    case 49:
                        paramSQLsodetail[48].Value = value;
                        break;
                    case 50:
                        // Ordinal 50 is CREATE_DATE in slot 49, floored the same way.
                        paramSQLsodetail[49].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 51:
                        paramSQLsodetail[50].Value = value;
                        break;
                    case 52:
                        paramSQLsodetail[51].Value = value;
                        break;
                    case 53:
                        paramSQLsodetail[52].Value = value;
                        break;
                    case 54:
                        paramSQLsodetail[53].Value = value;
                        break;
                    case 55:
                        paramSQLsodetail[54].Value = value;
                        break;
                    case 56:
                        paramSQLsodetail[55].Value = value;
                        break;
                    case 57:
                        paramSQLsodetail[56].Value = value;
                        break;
                    case 58:
                        paramSQLsodetail[57].Value = value;
                        break;
                    case 59:
                        paramSQLsodetail[58].Value = value;
                        break;
                    case 60:
                        paramSQLsodetail[59].Value = value;
                        break;
                    case 61:
                        paramSQLsodetail[60].Value = value;
                        break;
                    case 62:
                        paramSQLsodetail[61].Value = value;
                        break;
                    case 63:
                        paramSQLsodetail[62].Value = value;
                        break;
                    case 64:
                        // Ordinals 64 to 67 cover the warranty and repair dates in slots 63 to 66,
                        // each floored separately.
                        paramSQLsodetail[63].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 65:
                        paramSQLsodetail[64].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 66:
                        paramSQLsodetail[65].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 67:
                        paramSQLsodetail[66].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 68:
                        paramSQLsodetail[67].Value = value;
                        break;
                    case 69:
                        paramSQLsodetail[68].Value = value;
                        break;
                    case 70:
                        paramSQLsodetail[69].Value = value;
                        break;
                    case 71:
                        paramSQLsodetail[70].Value = value;
                        break;
                    case 72:
                        paramSQLsodetail[71].Value = value;
                        break;
                    case 73:
                        paramSQLsodetail[72].Value = value;
                        break;
                    case 74:
                        paramSQLsodetail[73].Value = value;
                        break;
                    case 75:
                        paramSQLsodetail[74].Value = value;
                        break;
                    case 76:
                        paramSQLsodetail[75].Value = value;
                        break;
                    case 77:
                        paramSQLsodetail[76].Value = value;
                        break;
                    case 78:
                        paramSQLsodetail[77].Value = value;
                        break;
                    case 79:
                        paramSQLsodetail[78].Value = value;
                        break;
                    case 80:
                        paramSQLsodetail[79].Value = value;
                        break;
                    case 81:
                        paramSQLsodetail[80].Value = value;
                        break;
                    case 82:
                        paramSQLsodetail[81].Value = value;
                        break;
                    case 83:
                        paramSQLsodetail[82].Value = value;
                        break;
                    case 84:
                        paramSQLsodetail[83].Value = value;
                        break;
                    case 85:
                        // Ordinal 85 is SPARE_DATE_1 in slot 84, the last date with the floor.
                        paramSQLsodetail[84].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    // Ordinal 86 is the highest handled. Any other ordinal matches no case, so the
                    // assignment does nothing and raises no error.
                    case 86:
                        paramSQLsodetail[85].Value = value;
                        break;
                }
            }
        }

    }
}
