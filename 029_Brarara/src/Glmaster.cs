/*
 * Holds one row of the glmaster table in memory as 105 SqlParameter objects and exposes each
 * column as a typed property and through an integer indexer, while an SqlInterface instance does
 * the database work. The constructor builds the parameters and calls Clear. Open asks SqlInterface
 * for a table number, and Find, Reread, Save, Delete and ZeroFile pass the whole parameter array
 * along with that number, which stays 0 until Open runs. The _found and _status flags record
 * whether the last call succeeded, and _openStatus moves between 0, 1 and 3 across Close, Open and
 * a successful Find. A composite of the first two text columns sits at indexer position 3, so
 * every later position is one above its array slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Brarara
{
    /// <summary>
    /// Overrides the AbstractTable operations for the glmaster table. All state lives in the fields
    /// below and is shared by every method, so one instance carries one current row at a time in
    /// its parameter buffer.
    /// </summary>
    public class Glmaster : AbstractTable
    {
        /// <summary>
        /// Wrapper supplied to the constructor. Every database call in this class goes through it,
        /// and Contains and Ordinal also read its NexusFieldNames list.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; nothing in this class reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find, Reread or Save. Clear, Close, Delete and ZeroFile
        /// reset it to false, and Found returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread. Reread only queries the database while this
        /// is true, so it decides whether the current row can be refreshed.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call. It is 0
        /// until Open runs, and Close leaves it unchanged.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported through FileStat as the file mode.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Open state reported by FileStat. Close sets 0, Open and ZeroFile set 1, and a successful
        /// Find sets 3; a failed Find leaves the previous value in place.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Helper instance that the data-table, metadata and column-lookup methods delegate to.
        /// Each call passes it either the parameter array or the shared field-name list.
        /// </summary>
        internal Brarara.Utilities Utilities = new Brarara.Utilities();
        /// <summary>
        /// The row buffer: one SqlParameter per column in slots 0 to 104, whose Value holds the
        /// current column value. Properties, the indexer, Clear and every SqlInterface call read
        /// and write these same objects, so slot numbers must stay the same everywhere they are
        /// used.
        /// </summary>
        internal SqlParameter[] paramSQLglmaster = new SqlParameter[105];
        /// <summary>
        /// Default that Clear writes into the three DateTime slots. It is later than _sqlMinDate,
        /// so it needs no clamping.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for dates written through the date setters: any value not strictly after it
        /// is replaced by it, since SQL Server datetime cannot hold earlier dates.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name handed back by FileStat and used by CreateDataTable to name the DataTable it
        /// builds.
        /// </summary>
        internal string _fileName = "glmaster";
        /// <summary>
        /// Indexer positions that hold a composite column instead of a parameter slot; here only
        /// position 3. Its length is added to the parameter count, so Contains and Ordinal pass 105
        /// + 1 = 106, the number of indexer positions 0 to 105.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]
        {
          3,
        };

        /// <summary>
        /// Stores the SqlInterface, creates all 105 parameters with their SQL names, types and text
        /// sizes, then calls Clear so every Value starts at a typed default. No database call is
        /// made here; the table number is obtained later by Open.
        /// </summary>
        public Glmaster(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // Slot 0 is the only Int parameter. Every later slot is VarChar with a size, Decimal
            // or DateTime, and the properties and the indexer reach a column only by its slot
            // number.
            paramSQLglmaster[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLglmaster[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLglmaster[2] = new SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15);
            paramSQLglmaster[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            paramSQLglmaster[4] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
            // Decimal parameters are created without precision or scale. Precision and Scale pass
            // these same parameter objects to Utilities.
            paramSQLglmaster[5] = new SqlParameter("@USAGE", SqlDbType.Decimal);
            paramSQLglmaster[6] = new SqlParameter("@USER_LIST", SqlDbType.VarChar, 30);
            paramSQLglmaster[7] = new SqlParameter("@USER_CATEGORY_1", SqlDbType.VarChar, 5);
            paramSQLglmaster[8] = new SqlParameter("@USER_CATEGORY_2", SqlDbType.VarChar, 5);
            paramSQLglmaster[9] = new SqlParameter("@USER_CATEGORY_3", SqlDbType.VarChar, 5);
            paramSQLglmaster[10] = new SqlParameter("@USER_CATEGORY_4", SqlDbType.VarChar, 5);
            paramSQLglmaster[11] = new SqlParameter("@USER_CATEGORY_5", SqlDbType.VarChar, 5);
            paramSQLglmaster[12] = new SqlParameter("@USER_CATEGORY_6", SqlDbType.VarChar, 5);
            paramSQLglmaster[13] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
            paramSQLglmaster[14] = new SqlParameter("@TOTAL", SqlDbType.Decimal);
            paramSQLglmaster[15] = new SqlParameter("@LINK", SqlDbType.VarChar, 15);
            paramSQLglmaster[16] = new SqlParameter("@LYTOTAL", SqlDbType.Decimal);
            paramSQLglmaster[17] = new SqlParameter("@BUDGET_MONTH01", SqlDbType.Decimal);
            paramSQLglmaster[18] = new SqlParameter("@BUDGET_MONTH02", SqlDbType.Decimal);
            paramSQLglmaster[19] = new SqlParameter("@BUDGET_MONTH03", SqlDbType.Decimal);
            paramSQLglmaster[20] = new SqlParameter("@BUDGET_MONTH04", SqlDbType.Decimal);
            paramSQLglmaster[21] = new SqlParameter("@BUDGET_MONTH05", SqlDbType.Decimal);
            paramSQLglmaster[22] = new SqlParameter("@BUDGET_MONTH06", SqlDbType.Decimal);
            paramSQLglmaster[23] = new SqlParameter("@BUDGET_MONTH07", SqlDbType.Decimal);
            paramSQLglmaster[24] = new SqlParameter("@BUDGET_MONTH08", SqlDbType.Decimal);
            paramSQLglmaster[25] = new SqlParameter("@BUDGET_MONTH09", SqlDbType.Decimal);
            paramSQLglmaster[26] = new SqlParameter("@BUDGET_MONTH10", SqlDbType.Decimal);
            paramSQLglmaster[27] = new SqlParameter("@BUDGET_MONTH11", SqlDbType.Decimal);
            paramSQLglmaster[28] = new SqlParameter("@BUDGET_MONTH12", SqlDbType.Decimal);
            paramSQLglmaster[29] = new SqlParameter("@BUDGET_MONTH13", SqlDbType.Decimal);
            paramSQLglmaster[30] = new SqlParameter("@BUDGET_OMONTH01", SqlDbType.Decimal);
            paramSQLglmaster[31] = new SqlParameter("@BUDGET_OMONTH02", SqlDbType.Decimal);
            paramSQLglmaster[32] = new SqlParameter("@BUDGET_OMONTH03", SqlDbType.Decimal);
            paramSQLglmaster[33] = new SqlParameter("@BUDGET_OMONTH04", SqlDbType.Decimal);
            paramSQLglmaster[34] = new SqlParameter("@BUDGET_OMONTH05", SqlDbType.Decimal);
            paramSQLglmaster[35] = new SqlParameter("@BUDGET_OMONTH06", SqlDbType.Decimal);
            paramSQLglmaster[36] = new SqlParameter("@BUDGET_OMONTH07", SqlDbType.Decimal);
            paramSQLglmaster[37] = new SqlParameter("@BUDGET_OMONTH08", SqlDbType.Decimal);
            paramSQLglmaster[38] = new SqlParameter("@BUDGET_OMONTH09", SqlDbType.Decimal);
            paramSQLglmaster[39] = new SqlParameter("@BUDGET_OMONTH10", SqlDbType.Decimal);
            paramSQLglmaster[40] = new SqlParameter("@BUDGET_OMONTH11", SqlDbType.Decimal);
            paramSQLglmaster[41] = new SqlParameter("@BUDGET_OMONTH12", SqlDbType.Decimal);
            paramSQLglmaster[42] = new SqlParameter("@BUDGET_OMONTH13", SqlDbType.Decimal);
            paramSQLglmaster[43] = new SqlParameter("@BUDGET_PMONTH01", SqlDbType.Decimal);
            paramSQLglmaster[44] = new SqlParameter("@BUDGET_PMONTH02", SqlDbType.Decimal);
            paramSQLglmaster[45] = new SqlParameter("@BUDGET_PMONTH03", SqlDbType.Decimal);
            paramSQLglmaster[46] = new SqlParameter("@BUDGET_PMONTH04", SqlDbType.Decimal);
            paramSQLglmaster[47] = new SqlParameter("@BUDGET_PMONTH05", SqlDbType.Decimal);
            paramSQLglmaster[48] = new SqlParameter("@BUDGET_PMONTH06", SqlDbType.Decimal);
            paramSQLglmaster[49] = new SqlParameter("@BUDGET_PMONTH07", SqlDbType.Decimal);
            paramSQLglmaster[50] = new SqlParameter("@BUDGET_PMONTH08", SqlDbType.Decimal);
            paramSQLglmaster[51] = new SqlParameter("@BUDGET_PMONTH09", SqlDbType.Decimal);
            paramSQLglmaster[52] = new SqlParameter("@BUDGET_PMONTH10", SqlDbType.Decimal);
            paramSQLglmaster[53] = new SqlParameter("@BUDGET_PMONTH11", SqlDbType.Decimal);
            paramSQLglmaster[54] = new SqlParameter("@BUDGET_PMONTH12", SqlDbType.Decimal);
            paramSQLglmaster[55] = new SqlParameter("@BUDGET_PMONTH13", SqlDbType.Decimal);
            paramSQLglmaster[56] = new SqlParameter("@BUDGET_YEAR", SqlDbType.Decimal);
            paramSQLglmaster[57] = new SqlParameter("@BUDGET_PR_YEAR", SqlDbType.Decimal);
            paramSQLglmaster[58] = new SqlParameter("@MONTH01", SqlDbType.Decimal);
            paramSQLglmaster[59] = new SqlParameter("@MONTH02", SqlDbType.Decimal);
            paramSQLglmaster[60] = new SqlParameter("@MONTH03", SqlDbType.Decimal);
            paramSQLglmaster[61] = new SqlParameter("@MONTH04", SqlDbType.Decimal);
            paramSQLglmaster[62] = new SqlParameter("@MONTH05", SqlDbType.Decimal);
            paramSQLglmaster[63] = new SqlParameter("@MONTH06", SqlDbType.Decimal);
            paramSQLglmaster[64] = new SqlParameter("@MONTH07", SqlDbType.Decimal);
            paramSQLglmaster[65] = new SqlParameter("@MONTH08", SqlDbType.Decimal);
            paramSQLglmaster[66] = new SqlParameter("@MONTH09", SqlDbType.Decimal);
            paramSQLglmaster[67] = new SqlParameter("@MONTH10", SqlDbType.Decimal);
            paramSQLglmaster[68] = new SqlParameter("@MONTH11", SqlDbType.Decimal);
            paramSQLglmaster[69] = new SqlParameter("@MONTH12", SqlDbType.Decimal);
            paramSQLglmaster[70] = new SqlParameter("@MONTH13", SqlDbType.Decimal);
            paramSQLglmaster[71] = new SqlParameter("@MONTH14", SqlDbType.Decimal);
            paramSQLglmaster[72] = new SqlParameter("@MONTH15", SqlDbType.Decimal);
            paramSQLglmaster[73] = new SqlParameter("@MONTH16", SqlDbType.Decimal);
            paramSQLglmaster[74] = new SqlParameter("@MONTH17", SqlDbType.Decimal);
            paramSQLglmaster[75] = new SqlParameter("@MONTH18", SqlDbType.Decimal);
            paramSQLglmaster[76] = new SqlParameter("@MONTH19", SqlDbType.Decimal);
            paramSQLglmaster[77] = new SqlParameter("@MONTH20", SqlDbType.Decimal);
            paramSQLglmaster[78] = new SqlParameter("@MONTH21", SqlDbType.Decimal);
            paramSQLglmaster[79] = new SqlParameter("@MONTH22", SqlDbType.Decimal);
            paramSQLglmaster[80] = new SqlParameter("@MONTH23", SqlDbType.Decimal);
            paramSQLglmaster[81] = new SqlParameter("@MONTH24", SqlDbType.Decimal);
            paramSQLglmaster[82] = new SqlParameter("@MONTH25", SqlDbType.Decimal);
            paramSQLglmaster[83] = new SqlParameter("@MONTH26", SqlDbType.Decimal);
            // Slot 84 is the first of three DateTime slots, with 100 and 101. These are the only
            // columns whose setters clamp to _sqlMinDate.
            paramSQLglmaster[84] = new SqlParameter("@OPEN_BAL_DATE", SqlDbType.DateTime);
            paramSQLglmaster[85] = new SqlParameter("@LAST_YTD", SqlDbType.Decimal);
            paramSQLglmaster[86] = new SqlParameter("@CONS_TO_DATE", SqlDbType.Decimal);
            paramSQLglmaster[87] = new SqlParameter("@COMMITMENT", SqlDbType.Decimal);
            paramSQLglmaster[88] = new SqlParameter("@COMMITMENT_CONS", SqlDbType.Decimal);
            paramSQLglmaster[89] = new SqlParameter("@CONS_ACCOUNT", SqlDbType.VarChar, 15);
            paramSQLglmaster[90] = new SqlParameter("@RUN_NUMBER", SqlDbType.Decimal);
            paramSQLglmaster[91] = new SqlParameter("@LINK_NUMBER", SqlDbType.Decimal);
            paramSQLglmaster[92] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
            paramSQLglmaster[93] = new SqlParameter("@STATUS", SqlDbType.VarChar, 5);
            paramSQLglmaster[94] = new SqlParameter("@RSEQ", SqlDbType.VarChar, 15);
            paramSQLglmaster[95] = new SqlParameter("@RTREE", SqlDbType.VarChar, 15);
            paramSQLglmaster[96] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLglmaster[97] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLglmaster[98] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLglmaster[99] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLglmaster[100] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLglmaster[101] = new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            paramSQLglmaster[102] = new SqlParameter("@SPARE_STR_1", SqlDbType.VarChar, 10);
            paramSQLglmaster[103] = new SqlParameter("@SPARE_STR_2", SqlDbType.VarChar, 20);
            // Slot 104 is the last, matching the array length of 105 fixed in the field
            // declaration. Clear, the properties and both indexer switches all address slots by
            // these same numbers.
            paramSQLglmaster[104] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 50);
      
            // Without this call every Value would be null. The string getters would then throw on
            // ToString, while Convert would turn null into 0 or DateTime.MinValue for the numeric
            // and date getters.
            Clear();
        }

        /// <summary>
        /// Resets the row buffer without touching the database. Text slots get an empty string,
        /// numeric slots 0 and date slots _baseDate, and then the success flags are cleared. The
        /// constructor and ZeroFile both call it.
        /// </summary>
        public override void Clear()
        {
            paramSQLglmaster[0].Value = 0;
            paramSQLglmaster[1].Value = string.Empty;
            paramSQLglmaster[2].Value = string.Empty;
            paramSQLglmaster[3].Value = string.Empty;
            paramSQLglmaster[4].Value = string.Empty;
            // Decimal slots receive a boxed int 0 rather than 0m. Their getters go through
            // Convert.ToDecimal, so reading them still yields 0m.
            paramSQLglmaster[5].Value = 0;
            paramSQLglmaster[6].Value = string.Empty;
            paramSQLglmaster[7].Value = string.Empty;
            paramSQLglmaster[8].Value = string.Empty;
            paramSQLglmaster[9].Value = string.Empty;
            paramSQLglmaster[10].Value = string.Empty;
            paramSQLglmaster[11].Value = string.Empty;
            paramSQLglmaster[12].Value = string.Empty;
            paramSQLglmaster[13].Value = 0;
            paramSQLglmaster[14].Value = 0;
            paramSQLglmaster[15].Value = string.Empty;
            paramSQLglmaster[16].Value = 0;
            paramSQLglmaster[17].Value = 0;
            paramSQLglmaster[18].Value = 0;
            paramSQLglmaster[19].Value = 0;
            paramSQLglmaster[20].Value = 0;
            paramSQLglmaster[21].Value = 0;
            paramSQLglmaster[22].Value = 0;
            paramSQLglmaster[23].Value = 0;
            paramSQLglmaster[24].Value = 0;
            paramSQLglmaster[25].Value = 0;
            paramSQLglmaster[26].Value = 0;
            paramSQLglmaster[27].Value = 0;
            paramSQLglmaster[28].Value = 0;
            paramSQLglmaster[29].Value = 0;
            paramSQLglmaster[30].Value = 0;
            paramSQLglmaster[31].Value = 0;
            paramSQLglmaster[32].Value = 0;
            paramSQLglmaster[33].Value = 0;
            paramSQLglmaster[34].Value = 0;
            paramSQLglmaster[35].Value = 0;
            paramSQLglmaster[36].Value = 0;
            paramSQLglmaster[37].Value = 0;
            paramSQLglmaster[38].Value = 0;
            paramSQLglmaster[39].Value = 0;
            paramSQLglmaster[40].Value = 0;
            paramSQLglmaster[41].Value = 0;
            paramSQLglmaster[42].Value = 0;
            paramSQLglmaster[43].Value = 0;
            paramSQLglmaster[44].Value = 0;
            paramSQLglmaster[45].Value = 0;
            paramSQLglmaster[46].Value = 0;
            paramSQLglmaster[47].Value = 0;
            paramSQLglmaster[48].Value = 0;
            paramSQLglmaster[49].Value = 0;
            paramSQLglmaster[50].Value = 0;
            paramSQLglmaster[51].Value = 0;
            paramSQLglmaster[52].Value = 0;
            paramSQLglmaster[53].Value = 0;
            paramSQLglmaster[54].Value = 0;
            paramSQLglmaster[55].Value = 0;
            paramSQLglmaster[56].Value = 0;
            paramSQLglmaster[57].Value = 0;
            paramSQLglmaster[58].Value = 0;
            paramSQLglmaster[59].Value = 0;
            paramSQLglmaster[60].Value = 0;
            paramSQLglmaster[61].Value = 0;
            paramSQLglmaster[62].Value = 0;
            paramSQLglmaster[63].Value = 0;
            paramSQLglmaster[64].Value = 0;
            paramSQLglmaster[65].Value = 0;
            paramSQLglmaster[66].Value = 0;
            paramSQLglmaster[67].Value = 0;
            paramSQLglmaster[68].Value = 0;
            paramSQLglmaster[69].Value = 0;
            paramSQLglmaster[70].Value = 0;
            paramSQLglmaster[71].Value = 0;
            paramSQLglmaster[72].Value = 0;
            paramSQLglmaster[73].Value = 0;
            paramSQLglmaster[74].Value = 0;
            paramSQLglmaster[75].Value = 0;
            paramSQLglmaster[76].Value = 0;
            paramSQLglmaster[77].Value = 0;
            paramSQLglmaster[78].Value = 0;
            paramSQLglmaster[79].Value = 0;
            paramSQLglmaster[80].Value = 0;
            paramSQLglmaster[81].Value = 0;
            paramSQLglmaster[82].Value = 0;
            paramSQLglmaster[83].Value = 0;
            // Date slots get _baseDate directly, bypassing the clamp in the property setters; the
            // value is above _sqlMinDate in any case.
            paramSQLglmaster[84].Value = _baseDate;
            paramSQLglmaster[85].Value = 0;
            paramSQLglmaster[86].Value = 0;
            paramSQLglmaster[87].Value = 0;
            paramSQLglmaster[88].Value = 0;
            paramSQLglmaster[89].Value = string.Empty;
            paramSQLglmaster[90].Value = 0;
            paramSQLglmaster[91].Value = 0;
            paramSQLglmaster[92].Value = string.Empty;
            paramSQLglmaster[93].Value = string.Empty;
            paramSQLglmaster[94].Value = string.Empty;
            paramSQLglmaster[95].Value = string.Empty;
            paramSQLglmaster[96].Value = 0;
            paramSQLglmaster[97].Value = 0;
            paramSQLglmaster[98].Value = 0;
            paramSQLglmaster[99].Value = 0;
            paramSQLglmaster[100].Value = _baseDate;
            paramSQLglmaster[101].Value = _baseDate;
            paramSQLglmaster[102].Value = string.Empty;
            paramSQLglmaster[103].Value = string.Empty;
            paramSQLglmaster[104].Value = string.Empty;

            // With both flags false, a following Reread makes no database call until a Find or
            // Save succeeds again.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only the in-memory flags and sets the open state to 0. It makes no SqlInterface
        /// call, and both the parameter buffer and _tableNumber keep their values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and the table number to SqlDeleteRecord, then marks the row as
        /// not found. The buffer is not cleared, so the values last loaded stay readable through
        /// the properties afterwards.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLglmaster, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it omits with local dummies and
        /// forwards to the seven-argument overload, which holds the only logic. Whatever is written
        /// into the dummies is discarded.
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

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Reports fixed metadata (Flags 0, FileVersion 1, empty CompressionTable) and asks
        /// SqlGetTableStats for the row, column and length figures, passing the four ref arguments
        /// straight through.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // Uses the handle stored by Open; before Open it is 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument overload with a local for the file mode, which is then
        /// dropped.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies stored fields only and makes no database call. The open status therefore reflects
        /// the last Open, Close, ZeroFile or successful Find on this instance.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// Looks up a row in the opened table using a comparison mode and key number chosen by the
        /// caller, both passed unchanged to SqlGetRecord. The boolean outcome goes into _found and
        /// _status and is copied to FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // Receives the buffer by ref along with the table number, relative operator and index.
            // Its boolean result drives every flag set below.
            _found = SqlInterface.SqlGetRecord(ref paramSQLglmaster, _tableNumber, relativeOperator, index);
            _status = _found;

            // Only a successful lookup raises the open status to 3. On failure the status keeps
            // its previous value, for example 1 after Open.
            if (_found)
                _openStatus = 3;
            // The caller gets the same result through this ref argument and later through Found().
            FOUND = _found;
        }

        /// <summary>
        /// Obtains the table number for the literal name glmaster, which equals _fileName, and
        /// marks the instance open with status 1. It clears _status but leaves the buffer and
        /// _found as they were.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("glmaster");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Calls SqlUnlock with no table number or row, so nothing in this class narrows the call
        /// to the glmaster table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Refreshes the current row from the database only when the previous operation succeeded.
        /// Otherwise no call is made, and _status simply takes the current value of _found.
        /// </summary>
        public override void Reread()
        {
            // SqlReread receives the same buffer and table number, and its result replaces _found.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLglmaster, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Writes the whole buffer to the opened table through SqlPutRecord. Its boolean result
        /// sets both _found and _status, so a Reread after a successful Save does query the
        /// database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLglmaster, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Empties the opened table through SqlTruncateTable, then resets local state: both flags
        /// false, open status 1 and the buffer cleared to defaults.
        /// </summary>
        public override void ZeroFile()
        {
            // Whatever this returns, _found is set to false just after, so ZeroFile reports no
            // success value to the caller.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clearing last means the buffer holds no values from before the truncate.
            Clear();
        }

        /// <summary>
        /// Hands dt and the parameter buffer to Utilities.AddCurrentRowToTable, so the row added
        /// reflects the buffer at the moment of the call.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglmaster);
        }

        /// <summary>
        /// Looks the column name up through Utilities, using the shared NexusFieldNames list, this
        /// table's number and a count of 106: the 105 parameters plus the one composite position.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglmaster.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a DataTable named after _fileName from the parameter definitions, through
        /// Utilities.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLglmaster);
        }

        /// <summary>
        /// Returns the result of the most recent Find, Reread or Save, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found() => _found;

        /// <summary>
        /// Integer slot 0, indexer position 0. Convert.ToInt32 turns the stored object back into an
        /// int, so a numeric string written through the indexer is parsed when read.
        /// </summary>
        public Int32 RECNUM
        {
            get => Convert.ToInt32(paramSQLglmaster[0].Value);
            set => paramSQLglmaster[0].Value = value;
        }


        /// <summary>
        /// Text slot 1, indexer position 1; also supplies the first five characters of
        /// BRANCH_ACCOUNT.
        /// </summary>
        public string BRANCH
        {
            // Trailing spaces are trimmed on read, so a value stored padded, as the BRANCH_ACCOUNT
            // setter stores it, reads back without them.
            get => paramSQLglmaster[1].Value.ToString().TrimEnd();
            // Stored as given, with no length check against the VarChar size of 5.
            set => paramSQLglmaster[1].Value = value;
        }


        /// <summary>
        /// Text slot 2, indexer position 2; also supplies the last fifteen characters of
        /// BRANCH_ACCOUNT and is read back with trailing spaces trimmed.
        /// </summary>
        public string ACCOUNT
        {
            get => paramSQLglmaster[2].Value.ToString().TrimEnd();
            set => paramSQLglmaster[2].Value = value;
        }


        /// <summary>
        /// Composite of BRANCH and ACCOUNT with no slot of its own. It is the value at indexer
        /// position 3, which is why overlapFieldNumbers lists 3 and why every later indexer
        /// position is one higher than its slot.
        /// </summary>
        public string BRANCH_ACCOUNT
        {
            // BRANCH is padded or cut to exactly five characters and ACCOUNT to fifteen, and only
            // the ACCOUNT part is trimmed. Example: BRANCH "01" with ACCOUNT "4000" gives "01
            // 4000", and with an empty ACCOUNT it gives "01" followed by three spaces.
            get => BRANCH.PadRight(5).Substring(0, 5)
                    + ACCOUNT.PadRight(15).Substring(0, 15).TrimEnd();
            // Splits the value by fixed positions after padding it to 20 characters: characters 0
            // to 4 go to BRANCH and 5 to 19 go to ACCOUNT, and anything past 20 is dropped. A null
            // value throws on ToString before either column changes.
            set
            {
                // Remove(0, 5) on the padded old BRANCH leaves an empty string, so the old value
                // has no effect and the result is the first five characters of the new value,
                // stored with its spaces. Example: "02   5100" gives BRANCH "02   ", which reads
                // back as "02".
                BRANCH = BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(20).Substring(0, 5)).Substring(0, 5);
                // Same pattern for ACCOUNT: "02   5100" padded to 20 yields "5100" plus eleven
                // spaces at positions 5 to 19. A short value such as "AB" leaves ACCOUNT as
                // fifteen spaces, which reads back as an empty string.
                ACCOUNT = ACCOUNT.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(20).Substring(5, 15)).Substring(0, 15);
            }
        }


        /// <summary>
        /// Text slot 3 but indexer position 4; this is the first column shifted by the composite at
        /// position 3.
        /// </summary>
        public string DESCRIPTION
        {
            get => paramSQLglmaster[3].Value.ToString().TrimEnd();
            set => paramSQLglmaster[3].Value = value;
        }


        public string TYPE
        {
            get => paramSQLglmaster[4].Value.ToString().TrimEnd();
            set => paramSQLglmaster[4].Value = value;
        }


        /// <summary>
        /// Decimal slot 5, indexer position 6. Convert.ToDecimal accepts the boxed int 0 that Clear
        /// stores.
        /// </summary>
        public decimal USAGE
        {
            get => Convert.ToDecimal(paramSQLglmaster[5].Value);
            set => paramSQLglmaster[5].Value = value;
        }


        /// <summary>
        /// Text slot 6, indexer position 7. The six USER_CATEGORY columns that follow use slots 7
        /// to 12 and positions 8 to 13.
        /// </summary>
        public string USER_LIST
        {
            get => paramSQLglmaster[6].Value.ToString().TrimEnd();
            set => paramSQLglmaster[6].Value = value;
        }


        public string USER_CATEGORY_1
        {
            get => paramSQLglmaster[7].Value.ToString().TrimEnd();
            set => paramSQLglmaster[7].Value = value;
        }


        public string USER_CATEGORY_2
        {
            get => paramSQLglmaster[8].Value.ToString().TrimEnd();
            set => paramSQLglmaster[8].Value = value;
        }


        public string USER_CATEGORY_3
        {
            get => paramSQLglmaster[9].Value.ToString().TrimEnd();
            set => paramSQLglmaster[9].Value = value;
        }


        public string USER_CATEGORY_4
        {
            get => paramSQLglmaster[10].Value.ToString().TrimEnd();
            set => paramSQLglmaster[10].Value = value;
        }


        public string USER_CATEGORY_5
        {
            get => paramSQLglmaster[11].Value.ToString().TrimEnd();
            set => paramSQLglmaster[11].Value = value;
        }


        public string USER_CATEGORY_6
        {
            get => paramSQLglmaster[12].Value.ToString().TrimEnd();
            set => paramSQLglmaster[12].Value = value;
        }


        /// <summary>
        /// PERIOD and TOTAL are decimal slots 13 and 14, at positions 14 and 15. LINK follows as
        /// text slot 15 and LYTOTAL as decimal slot 16.
        /// </summary>
        public decimal PERIOD
        {
            get => Convert.ToDecimal(paramSQLglmaster[13].Value);
            set => paramSQLglmaster[13].Value = value;
        }


        public decimal TOTAL
        {
            get => Convert.ToDecimal(paramSQLglmaster[14].Value);
            set => paramSQLglmaster[14].Value = value;
        }


        public string LINK
        {
            get => paramSQLglmaster[15].Value.ToString().TrimEnd();
            set => paramSQLglmaster[15].Value = value;
        }


        public decimal LYTOTAL
        {
            get => Convert.ToDecimal(paramSQLglmaster[16].Value);
            set => paramSQLglmaster[16].Value = value;
        }


        /// <summary>
        /// First of thirteen decimal columns in slots 17 to 29, at indexer positions 18 to 30.
        /// </summary>
        public decimal BUDGET_MONTH01
        {
            get => Convert.ToDecimal(paramSQLglmaster[17].Value);
            set => paramSQLglmaster[17].Value = value;
        }


        public decimal BUDGET_MONTH02
        {
            get => Convert.ToDecimal(paramSQLglmaster[18].Value);
            set => paramSQLglmaster[18].Value = value;
        }


        public decimal BUDGET_MONTH03
        {
            get => Convert.ToDecimal(paramSQLglmaster[19].Value);
            set => paramSQLglmaster[19].Value = value;
        }


        public decimal BUDGET_MONTH04
        {
            get => Convert.ToDecimal(paramSQLglmaster[20].Value);
            set => paramSQLglmaster[20].Value = value;
        }


        public decimal BUDGET_MONTH05
        {
            get => Convert.ToDecimal(paramSQLglmaster[21].Value);
            set => paramSQLglmaster[21].Value = value;
        }


        public decimal BUDGET_MONTH06
        {
            get => Convert.ToDecimal(paramSQLglmaster[22].Value);
            set => paramSQLglmaster[22].Value = value;
        }


        public decimal BUDGET_MONTH07
        {
            get => Convert.ToDecimal(paramSQLglmaster[23].Value);
            set => paramSQLglmaster[23].Value = value;
        }


        public decimal BUDGET_MONTH08
        {
            get => Convert.ToDecimal(paramSQLglmaster[24].Value);
            set => paramSQLglmaster[24].Value = value;
        }


        public decimal BUDGET_MONTH09
        {
            get => Convert.ToDecimal(paramSQLglmaster[25].Value);
            set => paramSQLglmaster[25].Value = value;
        }


        public decimal BUDGET_MONTH10
        {
            get => Convert.ToDecimal(paramSQLglmaster[26].Value);
            set => paramSQLglmaster[26].Value = value;
        }


        public decimal BUDGET_MONTH11
        {
            get => Convert.ToDecimal(paramSQLglmaster[27].Value);
            set => paramSQLglmaster[27].Value = value;
        }


        public decimal BUDGET_MONTH12
        {
            get => Convert.ToDecimal(paramSQLglmaster[28].Value);
            set => paramSQLglmaster[28].Value = value;
        }


        public decimal BUDGET_MONTH13
        {
            get => Convert.ToDecimal(paramSQLglmaster[29].Value);
            set => paramSQLglmaster[29].Value = value;
        }


        /// <summary>
        /// First of thirteen decimal columns in slots 30 to 42, at indexer positions 31 to 43.
        /// </summary>
        public decimal BUDGET_OMONTH01
        {
            get => Convert.ToDecimal(paramSQLglmaster[30].Value);
            set => paramSQLglmaster[30].Value = value;
        }


        public decimal BUDGET_OMONTH02
        {
            get => Convert.ToDecimal(paramSQLglmaster[31].Value);
            set => paramSQLglmaster[31].Value = value;
        }


        public decimal BUDGET_OMONTH03
        {
            get => Convert.ToDecimal(paramSQLglmaster[32].Value);
            set => paramSQLglmaster[32].Value = value;
        }


        public decimal BUDGET_OMONTH04
        {
            get => Convert.ToDecimal(paramSQLglmaster[33].Value);
            set => paramSQLglmaster[33].Value = value;
        }


        public decimal BUDGET_OMONTH05
        {
            get => Convert.ToDecimal(paramSQLglmaster[34].Value);
            set => paramSQLglmaster[34].Value = value;
        }


        public decimal BUDGET_OMONTH06
        {
            get => Convert.ToDecimal(paramSQLglmaster[35].Value);
            set => paramSQLglmaster[35].Value = value;
        }


        public decimal BUDGET_OMONTH07
        {
            get => Convert.ToDecimal(paramSQLglmaster[36].Value);
            set => paramSQLglmaster[36].Value = value;
        }


        public decimal BUDGET_OMONTH08
        {
            get => Convert.ToDecimal(paramSQLglmaster[37].Value);
            set => paramSQLglmaster[37].Value = value;
        }


        public decimal BUDGET_OMONTH09
        {
            get => Convert.ToDecimal(paramSQLglmaster[38].Value);
            set => paramSQLglmaster[38].Value = value;
        }


        public decimal BUDGET_OMONTH10
        {
            get => Convert.ToDecimal(paramSQLglmaster[39].Value);
            set => paramSQLglmaster[39].Value = value;
        }


        public decimal BUDGET_OMONTH11
        {
            get => Convert.ToDecimal(paramSQLglmaster[40].Value);
            set => paramSQLglmaster[40].Value = value;
        }


        public decimal BUDGET_OMONTH12
        {
            get => Convert.ToDecimal(paramSQLglmaster[41].Value);
            set => paramSQLglmaster[41].Value = value;
        }


        public decimal BUDGET_OMONTH13
        {
            get => Convert.ToDecimal(paramSQLglmaster[42].Value);
            set => paramSQLglmaster[42].Value = value;
        }


        /// <summary>
        /// First of thirteen decimal columns in slots 43 to 55, at indexer positions 44 to 56.
        /// </summary>
        public decimal BUDGET_PMONTH01
        {
            get => Convert.ToDecimal(paramSQLglmaster[43].Value);
            set => paramSQLglmaster[43].Value = value;
        }


        public decimal BUDGET_PMONTH02
        {
            get => Convert.ToDecimal(paramSQLglmaster[44].Value);
            set => paramSQLglmaster[44].Value = value;
        }


        public decimal BUDGET_PMONTH03
        {
            get => Convert.ToDecimal(paramSQLglmaster[45].Value);
            set => paramSQLglmaster[45].Value = value;
        }


        public decimal BUDGET_PMONTH04
        {
            get => Convert.ToDecimal(paramSQLglmaster[46].Value);
            set => paramSQLglmaster[46].Value = value;
        }


        public decimal BUDGET_PMONTH05
        {
            get => Convert.ToDecimal(paramSQLglmaster[47].Value);
            set => paramSQLglmaster[47].Value = value;
        }


        public decimal BUDGET_PMONTH06
        {
            get => Convert.ToDecimal(paramSQLglmaster[48].Value);
            set => paramSQLglmaster[48].Value = value;
        }


        public decimal BUDGET_PMONTH07
        {
            get => Convert.ToDecimal(paramSQLglmaster[49].Value);
            set => paramSQLglmaster[49].Value = value;
        }


        public decimal BUDGET_PMONTH08
        {
            get => Convert.ToDecimal(paramSQLglmaster[50].Value);
            set => paramSQLglmaster[50].Value = value;
        }


        public decimal BUDGET_PMONTH09
        {
            get => Convert.ToDecimal(paramSQLglmaster[51].Value);
            set => paramSQLglmaster[51].Value = value;
        }


        public decimal BUDGET_PMONTH10
        {
            get => Convert.ToDecimal(paramSQLglmaster[52].Value);
            set => paramSQLglmaster[52].Value = value;
        }


        public decimal BUDGET_PMONTH11
        {
            get => Convert.ToDecimal(paramSQLglmaster[53].Value);
            set => paramSQLglmaster[53].Value = value;
        }


        public decimal BUDGET_PMONTH12
        {
            get => Convert.ToDecimal(paramSQLglmaster[54].Value);
            set => paramSQLglmaster[54].Value = value;
        }


        public decimal BUDGET_PMONTH13
        {
            get => Convert.ToDecimal(paramSQLglmaster[55].Value);
            set => paramSQLglmaster[55].Value = value;
        }


        /// <summary>
        /// Decimal slot 56, position 57; the column after it uses slot 57, position 58.
        /// </summary>
        public decimal BUDGET_YEAR
        {
            get => Convert.ToDecimal(paramSQLglmaster[56].Value);
            set => paramSQLglmaster[56].Value = value;
        }


        public decimal BUDGET_PR_YEAR
        {
            get => Convert.ToDecimal(paramSQLglmaster[57].Value);
            set => paramSQLglmaster[57].Value = value;
        }


        /// <summary>
        /// First of twenty-six decimal columns in slots 58 to 83, at indexer positions 59 to 84.
        /// </summary>
        public decimal MONTH01
        {
            get => Convert.ToDecimal(paramSQLglmaster[58].Value);
            set => paramSQLglmaster[58].Value = value;
        }


        public decimal MONTH02
        {
            get => Convert.ToDecimal(paramSQLglmaster[59].Value);
            set => paramSQLglmaster[59].Value = value;
        }


        public decimal MONTH03
        {
            get => Convert.ToDecimal(paramSQLglmaster[60].Value);
            set => paramSQLglmaster[60].Value = value;
        }


        public decimal MONTH04
        {
            get => Convert.ToDecimal(paramSQLglmaster[61].Value);
            set => paramSQLglmaster[61].Value = value;
        }


        public decimal MONTH05
        {
            get => Convert.ToDecimal(paramSQLglmaster[62].Value);
            set => paramSQLglmaster[62].Value = value;
        }


        public decimal MONTH06
        {
            get => Convert.ToDecimal(paramSQLglmaster[63].Value);
            set => paramSQLglmaster[63].Value = value;
        }


        public decimal MONTH07
        {
            get => Convert.ToDecimal(paramSQLglmaster[64].Value);
            set => paramSQLglmaster[64].Value = value;
        }


        public decimal MONTH08
        {
            get => Convert.ToDecimal(paramSQLglmaster[65].Value);
            set => paramSQLglmaster[65].Value = value;
        }


        public decimal MONTH09
        {
            get => Convert.ToDecimal(paramSQLglmaster[66].Value);
            set => paramSQLglmaster[66].Value = value;
        }


        public decimal MONTH10
        {
            get => Convert.ToDecimal(paramSQLglmaster[67].Value);
            set => paramSQLglmaster[67].Value = value;
        }


        public decimal MONTH11
        {
            get => Convert.ToDecimal(paramSQLglmaster[68].Value);
            set => paramSQLglmaster[68].Value = value;
        }


        public decimal MONTH12
        {
            get => Convert.ToDecimal(paramSQLglmaster[69].Value);
            set => paramSQLglmaster[69].Value = value;
        }


        public decimal MONTH13
        {
            get => Convert.ToDecimal(paramSQLglmaster[70].Value);
            set => paramSQLglmaster[70].Value = value;
        }


        public decimal MONTH14
        {
            get => Convert.ToDecimal(paramSQLglmaster[71].Value);
            set => paramSQLglmaster[71].Value = value;
        }


        public decimal MONTH15
        {
            get => Convert.ToDecimal(paramSQLglmaster[72].Value);
            set => paramSQLglmaster[72].Value = value;
        }


        public decimal MONTH16
        {
            get => Convert.ToDecimal(paramSQLglmaster[73].Value);
            set => paramSQLglmaster[73].Value = value;
        }


        public decimal MONTH17
        {
            get => Convert.ToDecimal(paramSQLglmaster[74].Value);
            set => paramSQLglmaster[74].Value = value;
        }


        public decimal MONTH18
        {
            get => Convert.ToDecimal(paramSQLglmaster[75].Value);
            set => paramSQLglmaster[75].Value = value;
        }


        public decimal MONTH19
        {
            get => Convert.ToDecimal(paramSQLglmaster[76].Value);
            set => paramSQLglmaster[76].Value = value;
        }


        public decimal MONTH20
        {
            get => Convert.ToDecimal(paramSQLglmaster[77].Value);
            set => paramSQLglmaster[77].Value = value;
        }


        public decimal MONTH21
        {
            get => Convert.ToDecimal(paramSQLglmaster[78].Value);
            set => paramSQLglmaster[78].Value = value;
        }


        public decimal MONTH22
        {
            get => Convert.ToDecimal(paramSQLglmaster[79].Value);
            set => paramSQLglmaster[79].Value = value;
        }


        public decimal MONTH23
        {
            get => Convert.ToDecimal(paramSQLglmaster[80].Value);
            set => paramSQLglmaster[80].Value = value;
        }


        public decimal MONTH24
        {
            get => Convert.ToDecimal(paramSQLglmaster[81].Value);
            set => paramSQLglmaster[81].Value = value;
        }


        public decimal MONTH25
        {
            get => Convert.ToDecimal(paramSQLglmaster[82].Value);
            set => paramSQLglmaster[82].Value = value;
        }


        /// <summary>
        /// Last of that run, slot 83. The next slot, 84, is the first date column.
        /// </summary>
        public decimal MONTH26
        {
            get => Convert.ToDecimal(paramSQLglmaster[83].Value);
            set => paramSQLglmaster[83].Value = value;
        }


        /// <summary>
        /// Date slot 84, indexer position 85. The getter converts whatever object is stored, so a
        /// date written as a string through the indexer is parsed on each read.
        /// </summary>
        public DateTime OPEN_BAL_DATE
        {
            get => Convert.ToDateTime(paramSQLglmaster[84].Value);
            // Dates not strictly after 1753-01-01 are replaced by that minimum. Example:
            // 0001-01-01, the DateTime default, is stored as 1753-01-01 00:00:00, while 1900-01-01
            // is kept as given.
            set => paramSQLglmaster[84].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }


        /// <summary>
        /// LAST_YTD through COMMITMENT_CONS are decimal slots 85 to 88, at indexer positions 86 to
        /// 89.
        /// </summary>
        public decimal LAST_YTD
        {
            get => Convert.ToDecimal(paramSQLglmaster[85].Value);
            set => paramSQLglmaster[85].Value = value;
        }


        public decimal CONS_TO_DATE
        {
            get => Convert.ToDecimal(paramSQLglmaster[86].Value);
            set => paramSQLglmaster[86].Value = value;
        }


        public decimal COMMITMENT
        {
            get => Convert.ToDecimal(paramSQLglmaster[87].Value);
            set => paramSQLglmaster[87].Value = value;
        }


        public decimal COMMITMENT_CONS
        {
            get => Convert.ToDecimal(paramSQLglmaster[88].Value);
            set => paramSQLglmaster[88].Value = value;
        }


        /// <summary>
        /// Text slot 89, indexer position 90, with a VarChar size of 15 like ACCOUNT and LINK.
        /// </summary>
        public string CONS_ACCOUNT
        {
            get => paramSQLglmaster[89].Value.ToString().TrimEnd();
            set => paramSQLglmaster[89].Value = value;
        }


        /// <summary>
        /// RUN_NUMBER and LINK_NUMBER are decimal slots 90 and 91, read through Convert.ToDecimal
        /// like the other numeric columns.
        /// </summary>
        public decimal RUN_NUMBER
        {
            get => Convert.ToDecimal(paramSQLglmaster[90].Value);
            set => paramSQLglmaster[90].Value = value;
        }


        public decimal LINK_NUMBER
        {
            get => Convert.ToDecimal(paramSQLglmaster[91].Value);
            set => paramSQLglmaster[91].Value = value;
        }


        /// <summary>
        /// Text slot 92 with a VarChar size of 1; the setter does not check the length.
        /// </summary>
        public string ACTIVE
        {
            get => paramSQLglmaster[92].Value.ToString().TrimEnd();
            set => paramSQLglmaster[92].Value = value;
        }


        /// <summary>
        /// Text slot 93, indexer position 94. It is a column value and is separate from the _status
        /// flag, which records whether an operation succeeded.
        /// </summary>
        public string STATUS
        {
            get => paramSQLglmaster[93].Value.ToString().TrimEnd();
            set => paramSQLglmaster[93].Value = value;
        }


        /// <summary>
        /// RSEQ and RTREE are text slots 94 and 95, both VarChar 15.
        /// </summary>
        public string RSEQ
        {
            get => paramSQLglmaster[94].Value.ToString().TrimEnd();
            set => paramSQLglmaster[94].Value = value;
        }


        public string RTREE
        {
            get => paramSQLglmaster[95].Value.ToString().TrimEnd();
            set => paramSQLglmaster[95].Value = value;
        }


        /// <summary>
        /// Decimal slot 96, position 97. The three SPARE_NUM columns after it take slots 97 to 99.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get => Convert.ToDecimal(paramSQLglmaster[96].Value);
            set => paramSQLglmaster[96].Value = value;
        }


        public decimal SPARE_NUM_1
        {
            get => Convert.ToDecimal(paramSQLglmaster[97].Value);
            set => paramSQLglmaster[97].Value = value;
        }


        public decimal SPARE_NUM_2
        {
            get => Convert.ToDecimal(paramSQLglmaster[98].Value);
            set => paramSQLglmaster[98].Value = value;
        }


        public decimal SPARE_NUM_3
        {
            get => Convert.ToDecimal(paramSQLglmaster[99].Value);
            set => paramSQLglmaster[99].Value = value;
        }


        /// <summary>
        /// Date slot 100, indexer position 101. Its setter applies the same clamp to _sqlMinDate as
        /// OPEN_BAL_DATE, and Clear starts it at _baseDate.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get => Convert.ToDateTime(paramSQLglmaster[100].Value);
            set => paramSQLglmaster[100].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }


        /// <summary>
        /// Date slot 101, indexer position 102, clamped the same way.
        /// </summary>
        public DateTime SPARE_DATE_2
        {
            get => Convert.ToDateTime(paramSQLglmaster[101].Value);
            set => paramSQLglmaster[101].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }


        /// <summary>
        /// SPARE_STR_1 and SPARE_STR_2 are text slots 102 and 103, with sizes 10 and 20.
        /// </summary>
        public string SPARE_STR_1
        {
            get => paramSQLglmaster[102].Value.ToString().TrimEnd();
            set => paramSQLglmaster[102].Value = value;
        }


        public string SPARE_STR_2
        {
            get => paramSQLglmaster[103].Value.ToString().TrimEnd();
            set => paramSQLglmaster[103].Value = value;
        }


        /// <summary>
        /// Text slot 104, the last slot, read at indexer position 105, which is the highest
        /// position either indexer branch handles.
        /// </summary>
        public string SPARE_STR
        {
            get => paramSQLglmaster[104].Value.ToString().TrimEnd();
            set => paramSQLglmaster[104].Value = value;
        }


        /// <summary>
        /// MaxLength, Precision and Scale pass only the column name and the parameter array to
        /// Utilities, so they work from the parameter definitions built in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLglmaster);
        }

        /// <summary>
        /// Like Contains, looks the name up in SqlInterface.NexusFieldNames for this table number
        /// with a field count of 106, covering positions 0 to 105 including the composite.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglmaster.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLglmaster);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLglmaster);
        }

        /// <summary>
        /// Exposes the handle obtained by Open; it is 0 before Open.
        /// </summary>
        public int TableNumber() => _tableNumber;


        /// <summary>
        /// Positional access to every column. Positions 0 to 2 equal slots 0 to 2, position 3 is
        /// the BRANCH_ACCOUNT composite, and positions 4 to 105 map to slots 3 to 104. Example:
        /// position 85 is slot 84, the first date column.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case converts like the matching property getter: ints with Convert.ToInt32,
                // decimals with Convert.ToDecimal, dates with Convert.ToDateTime and text with
                // ToString and TrimEnd, so the boxed result carries the column's type.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLglmaster[0].Value);
                    case 1:
                        return paramSQLglmaster[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLglmaster[2].Value.ToString().TrimEnd();
                    case 3:
                        // Same expression as the BRANCH_ACCOUNT getter; the two must change
                        // together.
                        return BRANCH.PadRight(5).Substring(0, 5)
                            + ACCOUNT.PadRight(15).Substring(0, 15).TrimEnd();
                    // From here on, position n reads slot n minus 1.
                    case 4:
                        return paramSQLglmaster[3].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLglmaster[4].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLglmaster[5].Value);
                    case 7:
                        return paramSQLglmaster[6].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLglmaster[7].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLglmaster[8].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLglmaster[9].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLglmaster[10].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLglmaster[11].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLglmaster[12].Value.ToString().TrimEnd();
                    case 14:
                        return Convert.ToDecimal(paramSQLglmaster[13].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLglmaster[14].Value);
                    case 16:
                        return paramSQLglmaster[15].Value.ToString().TrimEnd();
                    case 17:
                        return Convert.ToDecimal(paramSQLglmaster[16].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLglmaster[17].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLglmaster[18].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLglmaster[19].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLglmaster[20].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLglmaster[21].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLglmaster[22].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLglmaster[23].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLglmaster[24].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLglmaster[25].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLglmaster[26].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLglmaster[27].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLglmaster[28].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLglmaster[29].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLglmaster[30].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLglmaster[31].Value);
                    case 33:
                        return Convert.ToDecimal(paramSQLglmaster[32].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLglmaster[33].Value);
                    case 35:
                        return Convert.ToDecimal(paramSQLglmaster[34].Value);
                    case 36:
                        return Convert.ToDecimal(paramSQLglmaster[35].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLglmaster[36].Value);
                    case 38:
                        return Convert.ToDecimal(paramSQLglmaster[37].Value);
                    case 39:
                        return Convert.ToDecimal(paramSQLglmaster[38].Value);
                    case 40:
                        return Convert.ToDecimal(paramSQLglmaster[39].Value);
                    case 41:
                        return Convert.ToDecimal(paramSQLglmaster[40].Value);
                    case 42:
                        return Convert.ToDecimal(paramSQLglmaster[41].Value);
                    case 43:
                        return Convert.ToDecimal(paramSQLglmaster[42].Value);
                    case 44:
                        return Convert.ToDecimal(paramSQLglmaster[43].Value);
                    case 45:
                        return Convert.ToDecimal(paramSQLglmaster[44].Value);
                    case 46:
                        return Convert.ToDecimal(paramSQLglmaster[45].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLglmaster[46].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLglmaster[47].Value);
                    case 49:
                        return Convert.ToDecimal(paramSQLglmaster[48].Value);
                    case 50:
                        return Convert.ToDecimal(paramSQLglmaster[49].Value);
                    case 51:
                        return Convert.ToDecimal(paramSQLglmaster[50].Value);
                    case 52:
                        return Convert.ToDecimal(paramSQLglmaster[51].Value);
                    case 53:
                        return Convert.ToDecimal(paramSQLglmaster[52].Value);
                    case 54:
                        return Convert.ToDecimal(paramSQLglmaster[53].Value);
                    case 55:
                        return Convert.ToDecimal(paramSQLglmaster[54].Value);
                    case 56:
                        return Convert.ToDecimal(paramSQLglmaster[55].Value);
                    case 57:
                        return Convert.ToDecimal(paramSQLglmaster[56].Value);
                    case 58:
                        return Convert.ToDecimal(paramSQLglmaster[57].Value);
                    case 59:
                        return Convert.ToDecimal(paramSQLglmaster[58].Value);
                    case 60:
                        return Convert.ToDecimal(paramSQLglmaster[59].Value);
                    case 61:
                        return Convert.ToDecimal(paramSQLglmaster[60].Value);
                    case 62:
                        return Convert.ToDecimal(paramSQLglmaster[61].Value);
                    case 63:
                        return Convert.ToDecimal(paramSQLglmaster[62].Value);
                    case 64:
                        return Convert.ToDecimal(paramSQLglmaster[63].Value);
                    case 65:
                        return Convert.ToDecimal(paramSQLglmaster[64].Value);
                    case 66:
                        return Convert.ToDecimal(paramSQLglmaster[65].Value);
                    case 67:
                        return Convert.ToDecimal(paramSQLglmaster[66].Value);
                    case 68:
                        return Convert.ToDecimal(paramSQLglmaster[67].Value);
                    case 69:
                        return Convert.ToDecimal(paramSQLglmaster[68].Value);
                    case 70:
                        return Convert.ToDecimal(paramSQLglmaster[69].Value);
                    case 71:
                        return Convert.ToDecimal(paramSQLglmaster[70].Value);
                    case 72:
                        return Convert.ToDecimal(paramSQLglmaster[71].Value);
                    case 73:
                        return Convert.ToDecimal(paramSQLglmaster[72].Value);
                    case 74:
                        return Convert.ToDecimal(paramSQLglmaster[73].Value);
                    case 75:
                        return Convert.ToDecimal(paramSQLglmaster[74].Value);
                    case 76:
                        return Convert.ToDecimal(paramSQLglmaster[75].Value);
                    case 77:
                        return Convert.ToDecimal(paramSQLglmaster[76].Value);
                    case 78:
                        return Convert.ToDecimal(paramSQLglmaster[77].Value);
                    case 79:
                        return Convert.ToDecimal(paramSQLglmaster[78].Value);
                    case 80:
                        return Convert.ToDecimal(paramSQLglmaster[79].Value);
                    case 81:
                        return Convert.ToDecimal(paramSQLglmaster[80].Value);
                    case 82:
                        return Convert.ToDecimal(paramSQLglmaster[81].Value);
                    case 83:
                        return Convert.ToDecimal(paramSQLglmaster[82].Value);
                    case 84:
                        return Convert.ToDecimal(paramSQLglmaster[83].Value);
                    // Position 85 is the first date column and is returned as a DateTime.
                    case 85:
                        return Convert.ToDateTime(paramSQLglmaster[84].Value);
                    case 86:
                        return Convert.ToDecimal(paramSQLglmaster[85].Value);
                    case 87:
                        return Convert.ToDecimal(paramSQLglmaster[86].Value);
                    case 88:
                        return Convert.ToDecimal(paramSQLglmaster[87].Value);
                    case 89:
                        return Convert.ToDecimal(paramSQLglmaster[88].Value);
                    case 90:
                        return paramSQLglmaster[89].Value.ToString().TrimEnd();
                    case 91:
                        return Convert.ToDecimal(paramSQLglmaster[90].Value);
                    case 92:
                        return Convert.ToDecimal(paramSQLglmaster[91].Value);
                    case 93:
                        return paramSQLglmaster[92].Value.ToString().TrimEnd();
                    case 94:
                        return paramSQLglmaster[93].Value.ToString().TrimEnd();
                    case 95:
                        return paramSQLglmaster[94].Value.ToString().TrimEnd();
                    case 96:
                        return paramSQLglmaster[95].Value.ToString().TrimEnd();
                    case 97:
                        return Convert.ToDecimal(paramSQLglmaster[96].Value);
                    case 98:
                        return Convert.ToDecimal(paramSQLglmaster[97].Value);
                    case 99:
                        return Convert.ToDecimal(paramSQLglmaster[98].Value);
                    case 100:
                        return Convert.ToDecimal(paramSQLglmaster[99].Value);
                    case 101:
                        return Convert.ToDateTime(paramSQLglmaster[100].Value);
                    case 102:
                        return Convert.ToDateTime(paramSQLglmaster[101].Value);
                    case 103:
                        return paramSQLglmaster[102].Value.ToString().TrimEnd();
                    case 104:
                        return paramSQLglmaster[103].Value.ToString().TrimEnd();
                    // Position 105 reads slot 104, the final column.
                    case 105:
                        return paramSQLglmaster[104].Value.ToString().TrimEnd();
                }
                // Any position outside 0 to 105, including a negative one, returns an empty string
                // rather than throwing.
                return string.Empty;
            }
            // Stores the object as given, with no conversion. The matching getter converts it on
            // read, so a value that cannot be converted, such as non-numeric text in a decimal
            // slot, fails at that later read and not here.
            set
            {
                // Positions outside 0 to 105 match no case and are ignored without error.
                switch (index)
                {
                    // Positions 0 to 2 write slots 0 to 2 directly; the composite shift starts
                    // after them.
                    case 0:
                        paramSQLglmaster[0].Value = value;
                        break;
                    case 1:
                        paramSQLglmaster[1].Value = value;
                        break;
                    case 2:
                        paramSQLglmaster[2].Value = value;
                        break;
                    // Writing the composite position splits the value into BRANCH and ACCOUNT
                    // exactly as the BRANCH_ACCOUNT setter does, so both paths store the same
                    // result.
                    case 3:
                        // A null value throws here on ToString before either column changes.
                        BRANCH = BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(20).Substring(0, 5)).Substring(0, 5);
                        ACCOUNT = ACCOUNT.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(20).Substring(5, 15)).Substring(0, 15);
                        break;
                    // From position 4 on, position n writes slot n minus 1, mirroring the getter.
                    case 4:
                        paramSQLglmaster[3].Value = value;
                        break;
                    case 5:
                        paramSQLglmaster[4].Value = value;
                        break;
                    case 6:
                        paramSQLglmaster[5].Value = value;
                        break;
                    case 7:
                        paramSQLglmaster[6].Value = value;
                        break;
                    case 8:
                        paramSQLglmaster[7].Value = value;
                        break;
                    case 9:
                        paramSQLglmaster[8].Value = value;
                        break;
                    case 10:
                        paramSQLglmaster[9].Value = value;
                        break;
                    case 11:
                        paramSQLglmaster[10].Value = value;
                        break;
                    case 12:
                        paramSQLglmaster[11].Value = value;
                        break;
                    case 13:
                        paramSQLglmaster[12].Value = value;
                        break;
                    case 14:
                        paramSQLglmaster[13].Value = value;
                        break;
                    case 15:
                        paramSQLglmaster[14].Value = value;
                        break;
                    case 16:
                        paramSQLglmaster[15].Value = value;
                        break;
                    case 17:
                        paramSQLglmaster[16].Value = value;
                        break;
                    case 18:
                        paramSQLglmaster[17].Value = value;
                        break;
                    case 19:
                        paramSQLglmaster[18].Value = value;
                        break;
                    case 20:
                        paramSQLglmaster[19].Value = value;
                        break;
                    case 21:
                        paramSQLglmaster[20].Value = value;
                        break;
                    case 22:
                        paramSQLglmaster[21].Value = value;
                        break;
                    case 23:
                        paramSQLglmaster[22].Value = value;
                        break;
                    case 24:
                        paramSQLglmaster[23].Value = value;
                        break;
                    case 25:
                        paramSQLglmaster[24].Value = value;
                        break;
                    case 26:
                        paramSQLglmaster[25].Value = value;
                        break;
                    case 27:
                        paramSQLglmaster[26].Value = value;
                        break;
                    case 28:
                        paramSQLglmaster[27].Value = value;
                        break;
                    case 29:
                        paramSQLglmaster[28].Value = value;
                        break;
                    case 30:
                        paramSQLglmaster[29].Value = value;
                        break;
                    case 31:
                        paramSQLglmaster[30].Value = value;
                        break;
                    case 32:
                        paramSQLglmaster[31].Value = value;
                        break;
                    case 33:
                        paramSQLglmaster[32].Value = value;
                        break;
                    case 34:
                        paramSQLglmaster[33].Value = value;
                        break;
                    case 35:
                        paramSQLglmaster[34].Value = value;
                        break;
                    case 36:
                        paramSQLglmaster[35].Value = value;
                        break;
                    case 37:
                        paramSQLglmaster[36].Value = value;
                        break;
                    case 38:
                        paramSQLglmaster[37].Value = value;
                        break;
                    case 39:
                        paramSQLglmaster[38].Value = value;
                        break;
                    case 40:
                        paramSQLglmaster[39].Value = value;
                        break;
                    case 41:
                        paramSQLglmaster[40].Value = value;
                        break;
                    case 42:
                        paramSQLglmaster[41].Value = value;
                        break;
                    case 43:
                        paramSQLglmaster[42].Value = value;
                        break;
                    case 44:
                        paramSQLglmaster[43].Value = value;
                        break;
                    case 45:
                        paramSQLglmaster[44].Value = value;
                        break;
                    case 46:
                        paramSQLglmaster[45].Value = value;
                        break;
                    case 47:
                        paramSQLglmaster[46].Value = value;
                        break;
                    case 48:
                        paramSQLglmaster[47].Value = value;
                        break;
                    case 49:
                        paramSQLglmaster[48].Value = value;
                        break;
                    case 50:
                        paramSQLglmaster[49].Value = value;
                        break;
                    case 51:
                        paramSQLglmaster[50].Value = value;
                        break;
                    case 52:
                        paramSQLglmaster[51].Value = value;
                        break;
                    case 53:
                        paramSQLglmaster[52].Value = value;
                        break;
                    case 54:
                        paramSQLglmaster[53].Value = value;
                        break;
                    case 55:
                        paramSQLglmaster[54].Value = value;
                        break;
                    case 56:
                        paramSQLglmaster[55].Value = value;
                        break;
                    case 57:
                        paramSQLglmaster[56].Value = value;
                        break;
                    case 58:
                        paramSQLglmaster[57].Value = value;
                        break;
                    case 59:
                        paramSQLglmaster[58].Value = value;
                        break;
                    case 60:
                        paramSQLglmaster[59].Value = value;
                        break;
                    case 61:
                        paramSQLglmaster[60].Value = value;
                        break;
                    case 62:
                        paramSQLglmaster[61].Value = value;
                        break;
                    case 63:
                        paramSQLglmaster[62].Value = value;
                        break;
                    case 64:
                        paramSQLglmaster[63].Value = value;
                        break;
                    case 65:
                        paramSQLglmaster[64].Value = value;
                        break;
                    case 66:
                        paramSQLglmaster[65].Value = value;
                        break;
                    case 67:
                        paramSQLglmaster[66].Value = value;
                        break;
                    case 68:
                        paramSQLglmaster[67].Value = value;
                        break;
                    case 69:
                        paramSQLglmaster[68].Value = value;
                        break;
                    case 70:
                        paramSQLglmaster[69].Value = value;
                        break;
                    case 71:
                        paramSQLglmaster[70].Value = value;
                        break;
                    case 72:
                        paramSQLglmaster[71].Value = value;
                        break;
                    case 73:
                        paramSQLglmaster[72].Value = value;
                        break;
                    case 74:
                        paramSQLglmaster[73].Value = value;
                        break;
                    case 75:
                        paramSQLglmaster[74].Value = value;
                        break;
                    case 76:
                        paramSQLglmaster[75].Value = value;
                        break;
                    case 77:
                        paramSQLglmaster[76].Value = value;
                        break;
                    case 78:
                        paramSQLglmaster[77].Value = value;
                        break;
                    case 79:
                        paramSQLglmaster[78].Value = value;
                        break;
                    case 80:
                        paramSQLglmaster[79].Value = value;
                        break;
                    case 81:
                        paramSQLglmaster[80].Value = value;
                        break;
                    case 82:
                        paramSQLglmaster[81].Value = value;
                        break;
                    case 83:
                        paramSQLglmaster[82].Value = value;
                        break;
                    case 84:
                        paramSQLglmaster[83].Value = value;
                        break;
                    case 85:
                        // Positions 85, 101 and 102 apply the same clamp as the date properties. A
                        // string value is parsed by Convert.ToDateTime only for the comparison,
                        // and the original string is what gets stored when it passes.
                        paramSQLglmaster[84].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 86:
                        paramSQLglmaster[85].Value = value;
                        break;
                    case 87:
                        paramSQLglmaster[86].Value = value;
                        break;
                    case 88:
                        paramSQLglmaster[87].Value = value;
                        break;
                    case 89:
                        paramSQLglmaster[88].Value = value;
                        break;
                    case 90:
                        paramSQLglmaster[89].Value = value;
                        break;
                    case 91:
                        paramSQLglmaster[90].Value = value;
                        break;
                    case 92:
                        paramSQLglmaster[91].Value = value;
                        break;
                    case 93:
                        paramSQLglmaster[92].Value = value;
                        break;
                    case 94:
                        paramSQLglmaster[93].Value = value;
                        break;
                    case 95:
                        paramSQLglmaster[94].Value = value;
                        break;
                    case 96:
                        paramSQLglmaster[95].Value = value;
                        break;
                    case 97:
                        paramSQLglmaster[96].Value = value;
                        break;
                    case 98:
                        paramSQLglmaster[97].Value = value;
                        break;
                    case 99:
                        paramSQLglmaster[98].Value = value;
                        break;
                    case 100:
                        paramSQLglmaster[99].Value = value;
                        break;
                    case 101:
                        paramSQLglmaster[100].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 102:
                        paramSQLglmaster[101].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 103:
                        paramSQLglmaster[102].Value = value;
                        break;
                    case 104:
                        paramSQLglmaster[103].Value = value;
                        break;
                    // Position 105 writes slot 104, the final column.
                    case 105:
                        paramSQLglmaster[104].Value = value;
                        break;
                }
            }
        }
    }
}
