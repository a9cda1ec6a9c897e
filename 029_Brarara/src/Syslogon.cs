/*
 * Holds one row of the syslogon table as an array of 101 SqlParameter objects and moves that row
 * to and from the database through a shared SqlInterface. The constructor declares the parameters
 * in column order and Clear gives each a typed default; the named properties and the integer
 * indexer read and write the same slots by position, so slot n of the array, the n-th property and
 * indexer case n all refer to one column. Open must run first, because it obtains the table number
 * that the record and statistics calls pass along. Find, Reread and Save set _found and _status
 * from the boolean their SqlInterface method returns, while Clear, Close, Delete and ZeroFile
 * reset both to false.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Syslogon
    /// </summary>
    public class Syslogon : AbstractTable
    {
        /// <summary>
        /// Shared data-access object supplied by the caller. Every database operation in this class
        /// goes through it, and Contains and Ordinal also read its NexusFieldNames list, so all
        /// Syslogon instances built on the same SqlInterface share that state.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; no other member shown here changes it, and no
        /// record call checks it before contacting the database.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the most recent Find, Reread or Save. Found returns it and Find copies it into
        /// the caller's flag. Clear, Close, Delete and ZeroFile reset it to false, while Open
        /// leaves it as it was.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Whether the buffer is taken to hold a row that came from or went to the table. Reread
        /// only contacts the database while this is true. Find, Reread and Save set it from their
        /// results; Open, Clear, Close, Delete and ZeroFile set it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every per-table SqlInterface call,
        /// to Contains and Ordinal, and returned by TableNumber. As an int field it is 0 until Open
        /// runs.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Takes the value 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// succeeds; FileStat reports it. A failed Find leaves whatever value was there before, for
        /// example 1 right after Open.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Default that Clear writes into both DateTime slots, 15 and 19. It is later than
        /// _sqlMinDate, so it would pass the setters' clamp unchanged, although Clear assigns it
        /// directly without going through the setters.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound used by the DATE and PROG_DATE setters and by indexer cases 15 and 19. It
        /// matches the earliest value the SQL Server datetime type can hold, so an earlier
        /// DateTime, such as DateTime.MinValue from an unset variable, is replaced by this value
        /// before it reaches a parameter.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Helper instance that does the DataTable building, column lookup and length, precision
        /// and scale work for the methods in the Helper Methods region; each of those methods
        /// passes it the parameter array or the field-name list.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        
        /// <summary>
        /// Name that FileStat reports and that CreateDataTable passes to Utilities as the DataTable
        /// name.
        /// </summary>
        internal string _fileName = "syslogon";
        /// <summary>
        /// Record buffer with one SqlParameter per column: 101 slots, indexes 0 to 100. The whole
        /// array is passed by reference to each SqlInterface record call, and because SqlParameter
        /// is a reference type the callee works on the very parameter objects whose Value the
        /// properties read and write.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsyslogon = new SqlParameter[101];
        /// <summary>
        /// Empty, so the column count given to Contains and Ordinal is 101 + 0 = 101.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Constructor for Syslogon
        /// </summary>
        public Syslogon (ref SqlInterface SQLInt)
        {
            // Only the reference is stored. The ref modifier lets the constructor reach the
            // caller's variable, but this field keeps the object it pointed to at construction
            // time and does not follow a later reassignment of that variable.
            this.SqlInterface = SQLInt;
            
            // Parameters are created in column order. The slot number is the contract shared with
            // Clear, the named properties and both halves of the indexer, so adding or reordering
            // a column means renumbering all of those places. String columns carry a VarChar
            // length, which travels with the array into the Utilities helpers; the Decimal
            // parameters get no precision or scale here.
            paramSQLsyslogon[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsyslogon[1] = new SqlParameter("@LOGNAME", SqlDbType.VarChar, 10);
            paramSQLsyslogon[2] = new SqlParameter("@DISPNAME", SqlDbType.VarChar, 30);
            paramSQLsyslogon[3] = new SqlParameter("@ADDRESS", SqlDbType.VarChar, 30);
            paramSQLsyslogon[4] = new SqlParameter("@SUBURB", SqlDbType.VarChar, 15);
            paramSQLsyslogon[5] = new SqlParameter("@POST_CODE", SqlDbType.VarChar, 10);
            paramSQLsyslogon[6] = new SqlParameter("@PHONE", SqlDbType.VarChar, 15);
            paramSQLsyslogon[7] = new SqlParameter("@PASSWORD", SqlDbType.VarChar, 10);
            paramSQLsyslogon[8] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            // First Decimal column. Like every Decimal slot, Clear seeds it with a boxed int 0,
            // and the getter's Convert.ToDecimal turns that into 0m.
            paramSQLsyslogon[9] = new SqlParameter("@INSTANCE", SqlDbType.Decimal);
            paramSQLsyslogon[10] = new SqlParameter("@GROUP_CODE", SqlDbType.VarChar, 10);
            paramSQLsyslogon[11] = new SqlParameter("@GROUP_ID", SqlDbType.VarChar, 1);
            paramSQLsyslogon[12] = new SqlParameter("@SQL_USER", SqlDbType.VarChar, 20);
            paramSQLsyslogon[13] = new SqlParameter("@SQL_PASSWORD", SqlDbType.VarChar, 20);
            paramSQLsyslogon[14] = new SqlParameter("@BRANCH_LIST", SqlDbType.VarChar, 36);
            // One of two DateTime columns, the other being slot 19. Both pass through the
            // _sqlMinDate clamp on each write made through a property or the indexer.
            paramSQLsyslogon[15] = new SqlParameter("@DATE", SqlDbType.DateTime);
            paramSQLsyslogon[16] = new SqlParameter("@IS_USED", SqlDbType.VarChar, 1);
            paramSQLsyslogon[17] = new SqlParameter("@INSTANCE_COUNT", SqlDbType.Decimal);
            paramSQLsyslogon[18] = new SqlParameter("@LAST_PROG", SqlDbType.VarChar, 8);
            paramSQLsyslogon[19] = new SqlParameter("@PROG_DATE", SqlDbType.DateTime);
            paramSQLsyslogon[20] = new SqlParameter("@PROG_HRS", SqlDbType.Decimal);
            paramSQLsyslogon[21] = new SqlParameter("@PROG_MINS", SqlDbType.Decimal);
            paramSQLsyslogon[22] = new SqlParameter("@PROG_SECS", SqlDbType.Decimal);
            paramSQLsyslogon[23] = new SqlParameter("@LAST_PROG_1", SqlDbType.VarChar, 8);
            paramSQLsyslogon[24] = new SqlParameter("@AUTO_RETURN", SqlDbType.VarChar, 1);
            paramSQLsyslogon[25] = new SqlParameter("@PRIVATE_MENU_NO", SqlDbType.Decimal);
            paramSQLsyslogon[26] = new SqlParameter("@UTSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[27] = new SqlParameter("@GLSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[28] = new SqlParameter("@CBSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[29] = new SqlParameter("@ARSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[30] = new SqlParameter("@APSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[31] = new SqlParameter("@SASECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[32] = new SqlParameter("@SOSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[33] = new SqlParameter("@POSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[34] = new SqlParameter("@JCSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[35] = new SqlParameter("@PRSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[36] = new SqlParameter("@FASECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[37] = new SqlParameter("@CDSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[38] = new SqlParameter("@PCSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[39] = new SqlParameter("@NRSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[40] = new SqlParameter("@SMSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[41] = new SqlParameter("@CMSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[42] = new SqlParameter("@RMSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[43] = new SqlParameter("@BASECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[44] = new SqlParameter("@FESECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[45] = new SqlParameter("@SQSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[46] = new SqlParameter("@EQSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[47] = new SqlParameter("@ELSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[48] = new SqlParameter("@ESSECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[49] = new SqlParameter("@S1SECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[50] = new SqlParameter("@S2SECLEVEL", SqlDbType.Decimal);
            paramSQLsyslogon[51] = new SqlParameter("@DEFAULT_PRINTER", SqlDbType.VarChar, 10);
            paramSQLsyslogon[52] = new SqlParameter("@DEFAULT_CONSOLE", SqlDbType.VarChar, 10);
            paramSQLsyslogon[53] = new SqlParameter("@ONLY_BRANCH", SqlDbType.VarChar, 1);
            paramSQLsyslogon[54] = new SqlParameter("@DEFAULT_BRANCH", SqlDbType.VarChar, 5);
            // First of the eight one-character spare flag columns, slots 83 to 90; each has its
            // own property and indexer case like any other text column.
            paramSQLsyslogon[55] = new SqlParameter("@DEFAULT_WH", SqlDbType.VarChar, 5);
            paramSQLsyslogon[56] = new SqlParameter("@DEFAULT_BANK", SqlDbType.VarChar, 5);
            paramSQLsyslogon[57] = new SqlParameter("@BRANCH_FOR_BANK", SqlDbType.VarChar, 5);
            paramSQLsyslogon[58] = new SqlParameter("@CASH_DRIVER", SqlDbType.VarChar, 10);
            paramSQLsyslogon[59] = new SqlParameter("@DEFAULT_VIEWER", SqlDbType.VarChar, 60);
            paramSQLsyslogon[60] = new SqlParameter("@EMAIL", SqlDbType.VarChar, 50);
            paramSQLsyslogon[61] = new SqlParameter("@FAX", SqlDbType.VarChar, 15);
            paramSQLsyslogon[62] = new SqlParameter("@PM_CALL_STACK", SqlDbType.VarChar, 30);
            paramSQLsyslogon[63] = new SqlParameter("@CHANGE_PRICES", SqlDbType.VarChar, 1);
            paramSQLsyslogon[64] = new SqlParameter("@GIVE_DISCOUNTS", SqlDbType.VarChar, 1);
            paramSQLsyslogon[65] = new SqlParameter("@VIEW_COSTS", SqlDbType.VarChar, 1);
            paramSQLsyslogon[66] = new SqlParameter("@NR_NEG_SALES", SqlDbType.VarChar, 1);
            paramSQLsyslogon[67] = new SqlParameter("@PRIV_MEN_ACC", SqlDbType.VarChar, 1);
            paramSQLsyslogon[68] = new SqlParameter("@ERR_DISP_COUNT", SqlDbType.Decimal);
            paramSQLsyslogon[69] = new SqlParameter("@REC_INV", SqlDbType.VarChar, 1);
            paramSQLsyslogon[70] = new SqlParameter("@REC_STK", SqlDbType.VarChar, 1);
            paramSQLsyslogon[71] = new SqlParameter("@CHG_PRICES_AP", SqlDbType.VarChar, 1);
            paramSQLsyslogon[72] = new SqlParameter("@MAX_SESSIONS", SqlDbType.Decimal);
            paramSQLsyslogon[73] = new SqlParameter("@SPAWN_PROGRAM", SqlDbType.VarChar, 50);
            paramSQLsyslogon[74] = new SqlParameter("@USE_GUI_MENU", SqlDbType.VarChar, 1);
            paramSQLsyslogon[75] = new SqlParameter("@USE_GUI_PROMPTS", SqlDbType.VarChar, 1);
            paramSQLsyslogon[76] = new SqlParameter("@MOD_DESKTOP", SqlDbType.VarChar, 1);
            paramSQLsyslogon[77] = new SqlParameter("@USE_INI_FILE", SqlDbType.VarChar, 12);
            paramSQLsyslogon[78] = new SqlParameter("@BUTTONS_ONLY", SqlDbType.VarChar, 1);
            paramSQLsyslogon[79] = new SqlParameter("@WINDOW_HANDLE", SqlDbType.VarChar, 8);
            paramSQLsyslogon[80] = new SqlParameter("@MACROS_ACTIVE", SqlDbType.VarChar, 1);
            paramSQLsyslogon[81] = new SqlParameter("@MACRO_KEY", SqlDbType.Decimal);
            paramSQLsyslogon[82] = new SqlParameter("@REPORT_OUTPUT", SqlDbType.VarChar, 60);
            paramSQLsyslogon[83] = new SqlParameter("@SPARE_FLAG_1", SqlDbType.VarChar, 1);
            paramSQLsyslogon[84] = new SqlParameter("@SPARE_FLAG_2", SqlDbType.VarChar, 1);
            paramSQLsyslogon[85] = new SqlParameter("@SPARE_FLAG_3", SqlDbType.VarChar, 1);
            paramSQLsyslogon[86] = new SqlParameter("@SPARE_FLAG_4", SqlDbType.VarChar, 1);
            paramSQLsyslogon[87] = new SqlParameter("@SPARE_FLAG_5", SqlDbType.VarChar, 1);
            paramSQLsyslogon[88] = new SqlParameter("@SPARE_FLAG_6", SqlDbType.VarChar, 1);
            paramSQLsyslogon[89] = new SqlParameter("@SPARE_FLAG_7", SqlDbType.VarChar, 1);
            paramSQLsyslogon[90] = new SqlParameter("@SPARE_FLAG_8", SqlDbType.VarChar, 1);
            // Declared Decimal, unlike the Int parameter in slot 0, so its property returns
            // decimal rather than int.
            paramSQLsyslogon[91] = new SqlParameter("@PARAM_RECNUM", SqlDbType.Decimal);
            paramSQLsyslogon[92] = new SqlParameter("@LOGIN_ENABLED", SqlDbType.VarChar, 1);
            paramSQLsyslogon[93] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsyslogon[94] = new SqlParameter("@SIGNON_STR", SqlDbType.VarChar, 80);
            paramSQLsyslogon[95] = new SqlParameter("@SCANNER", SqlDbType.VarChar, 1);
            paramSQLsyslogon[96] = new SqlParameter("@CRC_ALLOW_CRN", SqlDbType.VarChar, 1);
            paramSQLsyslogon[97] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Slots 98 and 99 are Int, like slot 0, so their getters use Convert.ToInt32 instead
            // of Convert.ToDecimal.
            paramSQLsyslogon[98] = new SqlParameter("@DEF_CULTURE", SqlDbType.Int);
            paramSQLsyslogon[99] = new SqlParameter("@ALT_CULTURE", SqlDbType.Int);
            // Last slot. It fixes the array length of 101 that the indexer's case range 0 to 100
            // and the column count in Contains and Ordinal both rely on.
            paramSQLsyslogon[100] = new SqlParameter("@DELETED", SqlDbType.VarChar, 1);
            // Clear must run here so every Value is non-null before the first read: the string
            // getters call ToString on Value, which would throw NullReferenceException on a null,
            // and the numeric getters would return 0 for null rather than a real value.
            Clear();
        }

        /// <summary>
        /// Clear Buffer
        /// </summary>
        public override void Clear()
        {
            // Resets the buffer slot by slot to a default that matches each parameter's type from
            // the constructor: Int and Decimal slots get 0, VarChar slots an empty string and
            // DateTime slots _baseDate. A new column needs its default added here under the same
            // index, or its Value stays null.
            paramSQLsyslogon[0].Value = 0;
            paramSQLsyslogon[1].Value = string.Empty;
            paramSQLsyslogon[2].Value = string.Empty;
            paramSQLsyslogon[3].Value = string.Empty;
            paramSQLsyslogon[4].Value = string.Empty;
            paramSQLsyslogon[5].Value = string.Empty;
            paramSQLsyslogon[6].Value = string.Empty;
            paramSQLsyslogon[7].Value = string.Empty;
            paramSQLsyslogon[8].Value = string.Empty;
            paramSQLsyslogon[9].Value = 0;
            paramSQLsyslogon[10].Value = string.Empty;
            paramSQLsyslogon[11].Value = string.Empty;
            paramSQLsyslogon[12].Value = string.Empty;
            paramSQLsyslogon[13].Value = string.Empty;
            paramSQLsyslogon[14].Value = string.Empty;
            // Assigned directly, bypassing the DATE setter and its clamp; the same holds for slot
            // 19 below.
            paramSQLsyslogon[15].Value = _baseDate;
            paramSQLsyslogon[16].Value = string.Empty;
            paramSQLsyslogon[17].Value = 0;
            paramSQLsyslogon[18].Value = string.Empty;
            paramSQLsyslogon[19].Value = _baseDate;
            paramSQLsyslogon[20].Value = 0;
            paramSQLsyslogon[21].Value = 0;
            paramSQLsyslogon[22].Value = 0;
            paramSQLsyslogon[23].Value = string.Empty;
            paramSQLsyslogon[24].Value = string.Empty;
            paramSQLsyslogon[25].Value = 0;
            paramSQLsyslogon[26].Value = 0;
            paramSQLsyslogon[27].Value = 0;
            paramSQLsyslogon[28].Value = 0;
            paramSQLsyslogon[29].Value = 0;
            paramSQLsyslogon[30].Value = 0;
            paramSQLsyslogon[31].Value = 0;
            paramSQLsyslogon[32].Value = 0;
            paramSQLsyslogon[33].Value = 0;
            paramSQLsyslogon[34].Value = 0;
            paramSQLsyslogon[35].Value = 0;
            paramSQLsyslogon[36].Value = 0;
            paramSQLsyslogon[37].Value = 0;
            paramSQLsyslogon[38].Value = 0;
            paramSQLsyslogon[39].Value = 0;
            paramSQLsyslogon[40].Value = 0;
            paramSQLsyslogon[41].Value = 0;
            paramSQLsyslogon[42].Value = 0;
            paramSQLsyslogon[43].Value = 0;
            paramSQLsyslogon[44].Value = 0;
            paramSQLsyslogon[45].Value = 0;
            paramSQLsyslogon[46].Value = 0;
            paramSQLsyslogon[47].Value = 0;
            paramSQLsyslogon[48].Value = 0;
            paramSQLsyslogon[49].Value = 0;
            paramSQLsyslogon[50].Value = 0;
            paramSQLsyslogon[51].Value = string.Empty;
            paramSQLsyslogon[52].Value = string.Empty;
            paramSQLsyslogon[53].Value = string.Empty;
            paramSQLsyslogon[54].Value = string.Empty;
            paramSQLsyslogon[55].Value = string.Empty;
            paramSQLsyslogon[56].Value = string.Empty;
            paramSQLsyslogon[57].Value = string.Empty;
            paramSQLsyslogon[58].Value = string.Empty;
            paramSQLsyslogon[59].Value = string.Empty;
            paramSQLsyslogon[60].Value = string.Empty;
            paramSQLsyslogon[61].Value = string.Empty;
            paramSQLsyslogon[62].Value = string.Empty;
            paramSQLsyslogon[63].Value = string.Empty;
            paramSQLsyslogon[64].Value = string.Empty;
            paramSQLsyslogon[65].Value = string.Empty;
            paramSQLsyslogon[66].Value = string.Empty;
            paramSQLsyslogon[67].Value = string.Empty;
            paramSQLsyslogon[68].Value = 0;
            paramSQLsyslogon[69].Value = string.Empty;
            paramSQLsyslogon[70].Value = string.Empty;
            paramSQLsyslogon[71].Value = string.Empty;
            paramSQLsyslogon[72].Value = 0;
            paramSQLsyslogon[73].Value = string.Empty;
            paramSQLsyslogon[74].Value = string.Empty;
            paramSQLsyslogon[75].Value = string.Empty;
            paramSQLsyslogon[76].Value = string.Empty;
            paramSQLsyslogon[77].Value = string.Empty;
            paramSQLsyslogon[78].Value = string.Empty;
            paramSQLsyslogon[79].Value = string.Empty;
            paramSQLsyslogon[80].Value = string.Empty;
            paramSQLsyslogon[81].Value = 0;
            paramSQLsyslogon[82].Value = string.Empty;
            paramSQLsyslogon[83].Value = string.Empty;
            paramSQLsyslogon[84].Value = string.Empty;
            paramSQLsyslogon[85].Value = string.Empty;
            paramSQLsyslogon[86].Value = string.Empty;
            paramSQLsyslogon[87].Value = string.Empty;
            paramSQLsyslogon[88].Value = string.Empty;
            paramSQLsyslogon[89].Value = string.Empty;
            paramSQLsyslogon[90].Value = string.Empty;
            paramSQLsyslogon[91].Value = 0;
            paramSQLsyslogon[92].Value = string.Empty;
            paramSQLsyslogon[93].Value = 0;
            paramSQLsyslogon[94].Value = string.Empty;
            paramSQLsyslogon[95].Value = string.Empty;
            paramSQLsyslogon[96].Value = string.Empty;
            paramSQLsyslogon[97].Value = string.Empty;
            paramSQLsyslogon[98].Value = 0;
            paramSQLsyslogon[99].Value = 0;
            paramSQLsyslogon[100].Value = string.Empty;
            // Clearing the buffer also drops both flags, so a Reread right after Clear makes no
            // database call and Found returns false until the next Find or Save succeeds.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Close Table
        /// </summary>
        public override void Close()
        {
            // Only resets local state. No SqlInterface call is made and _tableNumber is left
            // unchanged, as is the buffer content.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Delete Current Record
        /// </summary>
        public override void Delete()
        {
            // Hands the whole buffer and the table number to SqlDeleteRecord; this class passes no
            // separate key, so the row affected depends on what that method reads from the
            // parameters. The buffer values are kept, and only the flags are reset, which disables
            // Reread until the next successful Find or Save.
            this.SqlInterface.SqlDeleteRecord(ref paramSQLsyslogon, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter overload supplies throwaway locals for the outputs the caller did not
            // ask for and forwards to the seven-argument version. Here only CurrentNumberOfRows
            // reaches the caller.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // Same forwarding pattern: the caller receives the current and maximum row counts,
            // while the column count, row length, flags, version and compression table stay local.
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // Adds the column count to what the caller receives; the other four outputs are
            // discarded.
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // The caller now also gets the row length; Flags, FileVersion and CompressionTable are
            // still discarded.
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Flags is returned too, always as 0, because the full overload overwrites it.
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Only CompressionTable stays local; FileVersion comes back as 1.
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Get Table Statistics
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are fixed whatever the caller passed in: Flags 0, FileVersion 1
            // and an empty CompressionTable. A caller passing Flags = 7, for example, gets 0 back.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The four counts come from SqlGetTableStats for the handle obtained in Open; before
            // Open has run, _tableNumber is 0 and that is the number sent.
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// FileStat
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // Forwards to the three-argument overload with a local for FileMode, so the mode is
            // dropped and only the name and open status reach the caller.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// FileStat
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports cached state only, without a database call: the fixed table name, the open
            // status last set by Open, Find, Close or ZeroFile, and the file mode field.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Find Function
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index go unchanged to SqlGetRecord, and its boolean becomes
            // both _found and _status, so a failed lookup also disables Reread. Because the array
            // is passed by reference, values the callee sets on the parameters are what the
            // properties return afterwards.
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLsyslogon, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Status 3 is set only on success; a miss leaves _openStatus as it was.
                _openStatus = 3;
            }
            // The caller's ref flag mirrors _found, so FOUND and Found() agree right after the
            // call.
            FOUND = _found;
        }

        /// <summary>
        /// Open table
        /// </summary>
        public override void Open()
        {
            // The handle comes from SqlOpenTable under the literal table name. Every later call
            // that needs a table uses this value, so Open must come before Find, Save, Delete,
            // Reread, ZeroFile, FileDef, Contains and Ordinal.
            _tableNumber = this.SqlInterface.SqlOpenTable("syslogon");
            _fileIsOpen = true;
            // Opening leaves the buffer and _found untouched; only _status is reset, so Reread
            // makes no database call until a Find or Save succeeds.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Relate - Blank function for use with "Utilities"
        /// </summary>
        public override void Relate() { }

        /// <summary>
        /// Reread Record
        /// </summary>
        public override void Reread()
        {
            // Contacts the database only when the last operation left _status true. Example: a
            // Find succeeds, setting _status true; Reread then gets false from SqlReread, so
            // _found becomes false and the next line makes _status false as well.
            if (_status)
            {
                _found = this.SqlInterface.SqlReread(ref paramSQLsyslogon, _tableNumber);
            }
            // Runs on both paths. After a skipped reread it copies the unchanged _found into
            // _status; since Open resets only _status, a _found still true from an earlier Find
            // sets _status back to true here without any database call.
            _status = _found;
        }

        /// <summary>
        /// Save Contents of Buffer 
        /// </summary>
        public override void Save()
        {
            // SqlPutRecord receives the whole buffer, and this class makes no insert-or-update
            // choice of its own. Its boolean becomes _found and _status, so a successful save
            // enables Reread and makes Found return true.
            _found = this.SqlInterface.SqlPutRecord(ref paramSQLsyslogon, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Unlock
        /// </summary>
        public override void Unlock() 
        {
            // Takes no table number, so nothing in the call itself ties it to this table's handle;
            // the flags and the buffer are left as they are.
            this.SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// ZeroFile
        /// </summary>
        public override void ZeroFile()
        {
            // Empties the table through SqlTruncateTable, then resets both flags, returns
            // _openStatus to 1 as after Open, and clears the buffer so no values from a removed
            // row remain.
            _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        #region Helper Methods

        /// <summary>
        /// Add current row to given DataTable
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Appends the buffer's current values to dt through Utilities. A table made by
            // CreateDataTable is built from the same parameter array, so its columns follow the
            // same order.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyslogon);
        }

        /// <summary>
        /// contains - check if column name exists in table
        /// </summary>
        public bool Contains(string ColumnName)
        {
            // Looks the name up in SqlInterface.NexusFieldNames for this table number, giving
            // Utilities a field count of 101 (101 parameters plus 0 overlap fields). Because
            // _tableNumber is part of the lookup, the answer depends on Open having run.
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLsyslogon.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Create datatable for this table
        /// </summary>
        public DataTable CreateDataTable()
        {
            // Builds a DataTable named by _fileName from the parameter array; it pairs with
            // AddCurrentRowToTable, which fills rows from the same parameters.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyslogon);
        }

        /// <summary>
        /// retrieve the success status of the last "FIND" request or last I/O operation.
        /// </summary>
        public bool Found()
        {
            // Reflects the last Find, Reread or Save, or false after Clear, Close, Delete or
            // ZeroFile.
            return _found;
        }
        

        /// <summary>
        /// Get max length for given Column
        /// </summary> 
        public int MaxLength(string ColumnName)
        {
            // Unlike Contains and Ordinal, this works from the parameter array alone, without the
            // table number or the shared field-name list, so it does not depend on Open.
            return Utilities.MaxLength(ColumnName, ref paramSQLsyslogon);
        }

        /// <summary>
        /// Get column index for given Column
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            // Uses the same inputs as Contains, the shared field-name list, the table number and a
            // count of 101, so a name Contains accepts has its ordinal taken from the same list.
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLsyslogon.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Get decimal precision for given Column
        /// </summary>
        public int Precision(string ColumnName)
        {
            // Answers from the parameter array; this class sets no precision on the Decimal
            // parameters, so the result reflects whatever the parameters carry when called.
            return Utilities.Precision(ColumnName, ref paramSQLsyslogon);
        }

        /// <summary>
        /// Get decimal scale for given Column
        /// </summary>
        public int Scale(string ColumnName)
        {
            // Scale comes from the same array; as with Precision, no scale is set on the Decimal
            // parameters by this class.
            return Utilities.Scale(ColumnName, ref paramSQLsyslogon);
        }

        /// <summary>
        /// get the table number
        /// </summary>
        public int TableNumber()
        {
            // Returns the handle from Open, or 0 before Open has run.
            return _tableNumber;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Syslogon.RECNUM property (SQL Column = RECNUM)
        /// </summary>
        public int RECNUM
        {
            // Slot 0 is an Int parameter; Convert.ToInt32 turns the boxed value back into an int,
            // and Clear's default reads as 0. The setter stores any int given, with no check
            // against existing rows.
            get { return Convert.ToInt32(paramSQLsyslogon[0].Value); }
            set { paramSQLsyslogon[0].Value = value;}
        }

        /// <summary>
        /// Syslogon.LOGNAME property (SQL Column = LOGNAME)
        /// </summary>
        public string LOGNAME
        {
            // String getters call ToString and then TrimEnd, so padded values lose only trailing
            // spaces: a stored "AB   " reads as "AB" while leading spaces stay. DBNull.Value would
            // read as an empty string.
            get { return paramSQLsyslogon[1].Value.ToString().TrimEnd(); }
            // The setter stores the string as given, untrimmed; a null stored here would make the
            // next read throw, because the getter calls ToString on Value.
            set { paramSQLsyslogon[1].Value = value;}
        }

        /// <summary>
        /// Syslogon.DISPNAME property (SQL Column = DISPNAME)
        /// </summary>
        public string DISPNAME
        {
            // Slot 2, declared VarChar of 30; same trimmed read and unchecked write as slot 1.
            get { return paramSQLsyslogon[2].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[2].Value = value;}
        }

        /// <summary>
        /// Syslogon.ADDRESS property (SQL Column = ADDRESS)
        /// </summary>
        public string ADDRESS
        {
            get { return paramSQLsyslogon[3].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[3].Value = value;}
        }

        /// <summary>
        /// Syslogon.SUBURB property (SQL Column = SUBURB)
        /// </summary>
        public string SUBURB
        {
            get { return paramSQLsyslogon[4].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[4].Value = value;}
        }

        /// <summary>
        /// Syslogon.POST_CODE property (SQL Column = POST_CODE)
        /// </summary>
        public string POST_CODE
        {
            get { return paramSQLsyslogon[5].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[5].Value = value;}
        }

        /// <summary>
        /// Syslogon.PHONE property (SQL Column = PHONE)
        /// </summary>
        public string PHONE
        {
            get { return paramSQLsyslogon[6].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[6].Value = value;}
        }

        /// <summary>
        /// Syslogon.PASSWORD property (SQL Column = PASSWORD)
        /// </summary>
        public string PASSWORD
        {
            // Slot 7, declared VarChar of 10; read and written like the other text columns, with
            // trailing spaces trimmed on read and no transformation on write.
            get { return paramSQLsyslogon[7].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[7].Value = value;}
        }

        /// <summary>
        /// Syslogon.TYPE property (SQL Column = TYPE)
        /// </summary>
        public string TYPE
        {
            get { return paramSQLsyslogon[8].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[8].Value = value;}
        }

        /// <summary>
        /// Syslogon.INSTANCE property (SQL Column = INSTANCE)
        /// </summary>
        public decimal INSTANCE
        {
            // Decimal getter: Convert.ToDecimal accepts the int 0 that Clear stores, giving 0m,
            // and also any other numeric or numeric-string value placed in the slot.
            get { return Convert.ToDecimal(paramSQLsyslogon[9].Value); }
            // The setter boxes the decimal as given; no rounding or range check is applied before
            // it reaches the parameter.
            set { paramSQLsyslogon[9].Value = value;}
        }

        /// <summary>
        /// Syslogon.GROUP_CODE property (SQL Column = GROUP_CODE)
        /// </summary>
        public string GROUP_CODE
        {
            get { return paramSQLsyslogon[10].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[10].Value = value;}
        }

        /// <summary>
        /// Syslogon.GROUP_ID property (SQL Column = GROUP_ID)
        /// </summary>
        public string GROUP_ID
        {
            get { return paramSQLsyslogon[11].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[11].Value = value;}
        }

        /// <summary>
        /// Syslogon.SQL_USER property (SQL Column = SQL_USER)
        /// </summary>
        public string SQL_USER
        {
            get { return paramSQLsyslogon[12].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[12].Value = value;}
        }

        /// <summary>
        /// Syslogon.SQL_PASSWORD property (SQL Column = SQL_PASSWORD)
        /// </summary>
        public string SQL_PASSWORD
        {
            // Slot 13, VarChar of 20, twice the length declared for slot 7; handled like any other
            // text column.
            get { return paramSQLsyslogon[13].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[13].Value = value;}
        }

        /// <summary>
        /// Syslogon.BRANCH_LIST property (SQL Column = BRANCH_LIST)
        /// </summary>
        public string BRANCH_LIST
        {
            get { return paramSQLsyslogon[14].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[14].Value = value;}
        }

        /// <summary>
        /// Syslogon.DATE property (SQL Column = DATE)
        /// </summary>
        public DateTime DATE
        {
            // Reads slot 15 with Convert.ToDateTime, which also handles a date string stored there
            // through the indexer by parsing it.
            get { return Convert.ToDateTime(paramSQLsyslogon[15].Value); }
            // Clamp: a value not later than _sqlMinDate is replaced by it, so DateTime.MinValue,
            // the default of an unset DateTime, is saved as the SQL Server minimum instead. A
            // value exactly equal to _sqlMinDate takes the replacement branch but stores the same
            // instant.
            set { paramSQLsyslogon[15].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;}
        }

        /// <summary>
        /// Syslogon.IS_USED property (SQL Column = IS_USED)
        /// </summary>
        public string IS_USED
        {
            get { return paramSQLsyslogon[16].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[16].Value = value;}
        }

        /// <summary>
        /// Syslogon.INSTANCE_COUNT property (SQL Column = INSTANCE_COUNT)
        /// </summary>
        public decimal INSTANCE_COUNT
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[17].Value); }
            set { paramSQLsyslogon[17].Value = value;}
        }

        /// <summary>
        /// Syslogon.LAST_PROG property (SQL Column = LAST_PROG)
        /// </summary>
        public string LAST_PROG
        {
            get { return paramSQLsyslogon[18].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[18].Value = value;}
        }

        /// <summary>
        /// Syslogon.PROG_DATE property (SQL Column = PROG_DATE)
        /// </summary>
        public DateTime PROG_DATE
        {
            // Same conversion as DATE, applied to slot 19.
            get { return Convert.ToDateTime(paramSQLsyslogon[19].Value); }
            // Same clamp as DATE, applied to slot 19.
            set { paramSQLsyslogon[19].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;}
        }

        /// <summary>
        /// Syslogon.PROG_HRS property (SQL Column = PROG_HRS)
        /// </summary>
        public decimal PROG_HRS
        {
            // Slots 20, 21 and 22 are three separate Decimal columns; nothing here combines them
            // or keeps them in range, so a value such as 75 assigned to PROG_MINS is stored as
            // given.
            get { return Convert.ToDecimal(paramSQLsyslogon[20].Value); }
            set { paramSQLsyslogon[20].Value = value;}
        }

        /// <summary>
        /// Syslogon.PROG_MINS property (SQL Column = PROG_MINS)
        /// </summary>
        public decimal PROG_MINS
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[21].Value); }
            set { paramSQLsyslogon[21].Value = value;}
        }

        /// <summary>
        /// Syslogon.PROG_SECS property (SQL Column = PROG_SECS)
        /// </summary>
        public decimal PROG_SECS
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[22].Value); }
            set { paramSQLsyslogon[22].Value = value;}
        }

        /// <summary>
        /// Syslogon.LAST_PROG_1 property (SQL Column = LAST_PROG_1)
        /// </summary>
        public string LAST_PROG_1
        {
            get { return paramSQLsyslogon[23].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[23].Value = value;}
        }

        /// <summary>
        /// Syslogon.AUTO_RETURN property (SQL Column = AUTO_RETURN)
        /// </summary>
        public string AUTO_RETURN
        {
            get { return paramSQLsyslogon[24].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[24].Value = value;}
        }

        /// <summary>
        /// Syslogon.PRIVATE_MENU_NO property (SQL Column = PRIVATE_MENU_NO)
        /// </summary>
        public decimal PRIVATE_MENU_NO
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[25].Value); }
            set { paramSQLsyslogon[25].Value = value;}
        }

        /// <summary>
        /// Syslogon.UTSECLEVEL property (SQL Column = UTSECLEVEL)
        /// </summary>
        public decimal UTSECLEVEL
        {
            // Begins a run of 25 Decimal slots, 26 through 50, whose accessors all have the same
            // shape; only the index distinguishes them, so each must match its constructor line.
            get { return Convert.ToDecimal(paramSQLsyslogon[26].Value); }
            set { paramSQLsyslogon[26].Value = value;}
        }

        /// <summary>
        /// Syslogon.GLSECLEVEL property (SQL Column = GLSECLEVEL)
        /// </summary>
        public decimal GLSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[27].Value); }
            set { paramSQLsyslogon[27].Value = value;}
        }

        /// <summary>
        /// Syslogon.CBSECLEVEL property (SQL Column = CBSECLEVEL)
        /// </summary>
        public decimal CBSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[28].Value); }
            set { paramSQLsyslogon[28].Value = value;}
        }

        /// <summary>
        /// Syslogon.ARSECLEVEL property (SQL Column = ARSECLEVEL)
        /// </summary>
        public decimal ARSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[29].Value); }
            set { paramSQLsyslogon[29].Value = value;}
        }

        /// <summary>
        /// Syslogon.APSECLEVEL property (SQL Column = APSECLEVEL)
        /// </summary>
        public decimal APSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[30].Value); }
            set { paramSQLsyslogon[30].Value = value;}
        }

        /// <summary>
        /// Syslogon.SASECLEVEL property (SQL Column = SASECLEVEL)
        /// </summary>
        public decimal SASECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[31].Value); }
            set { paramSQLsyslogon[31].Value = value;}
        }

        /// <summary>
        /// Syslogon.SOSECLEVEL property (SQL Column = SOSECLEVEL)
        /// </summary>
        public decimal SOSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[32].Value); }
            set { paramSQLsyslogon[32].Value = value;}
        }

        /// <summary>
        /// Syslogon.POSECLEVEL property (SQL Column = POSECLEVEL)
        /// </summary>
        public decimal POSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[33].Value); }
            set { paramSQLsyslogon[33].Value = value;}
        }

        /// <summary>
        /// Syslogon.JCSECLEVEL property (SQL Column = JCSECLEVEL)
        /// </summary>
        public decimal JCSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[34].Value); }
            set { paramSQLsyslogon[34].Value = value;}
        }

        /// <summary>
        /// Syslogon.PRSECLEVEL property (SQL Column = PRSECLEVEL)
        /// </summary>
        public decimal PRSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[35].Value); }
            set { paramSQLsyslogon[35].Value = value;}
        }

        /// <summary>
        /// Syslogon.FASECLEVEL property (SQL Column = FASECLEVEL)
        /// </summary>
        public decimal FASECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[36].Value); }
            set { paramSQLsyslogon[36].Value = value;}
        }

        /// <summary>
        /// Syslogon.CDSECLEVEL property (SQL Column = CDSECLEVEL)
        /// </summary>
        public decimal CDSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[37].Value); }
            set { paramSQLsyslogon[37].Value = value;}
        }

        /// <summary>
        /// Syslogon.PCSECLEVEL property (SQL Column = PCSECLEVEL)
        /// </summary>
        public decimal PCSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[38].Value); }
            set { paramSQLsyslogon[38].Value = value;}
        }

        /// <summary>
        /// Syslogon.NRSECLEVEL property (SQL Column = NRSECLEVEL)
        /// </summary>
        public decimal NRSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[39].Value); }
            set { paramSQLsyslogon[39].Value = value;}
        }

        /// <summary>
        /// Syslogon.SMSECLEVEL property (SQL Column = SMSECLEVEL)
        /// </summary>
        public decimal SMSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[40].Value); }
            set { paramSQLsyslogon[40].Value = value;}
        }

        /// <summary>
        /// Syslogon.CMSECLEVEL property (SQL Column = CMSECLEVEL)
        /// </summary>
        public decimal CMSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[41].Value); }
            set { paramSQLsyslogon[41].Value = value;}
        }

        /// <summary>
        /// Syslogon.RMSECLEVEL property (SQL Column = RMSECLEVEL)
        /// </summary>
        public decimal RMSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[42].Value); }
            set { paramSQLsyslogon[42].Value = value;}
        }

        /// <summary>
        /// Syslogon.BASECLEVEL property (SQL Column = BASECLEVEL)
        /// </summary>
        public decimal BASECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[43].Value); }
            set { paramSQLsyslogon[43].Value = value;}
        }

        /// <summary>
        /// Syslogon.FESECLEVEL property (SQL Column = FESECLEVEL)
        /// </summary>
        public decimal FESECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[44].Value); }
            set { paramSQLsyslogon[44].Value = value;}
        }

        /// <summary>
        /// Syslogon.SQSECLEVEL property (SQL Column = SQSECLEVEL)
        /// </summary>
        public decimal SQSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[45].Value); }
            set { paramSQLsyslogon[45].Value = value;}
        }

        /// <summary>
        /// Syslogon.EQSECLEVEL property (SQL Column = EQSECLEVEL)
        /// </summary>
        public decimal EQSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[46].Value); }
            set { paramSQLsyslogon[46].Value = value;}
        }

        /// <summary>
        /// Syslogon.ELSECLEVEL property (SQL Column = ELSECLEVEL)
        /// </summary>
        public decimal ELSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[47].Value); }
            set { paramSQLsyslogon[47].Value = value;}
        }

        /// <summary>
        /// Syslogon.ESSECLEVEL property (SQL Column = ESSECLEVEL)
        /// </summary>
        public decimal ESSECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[48].Value); }
            set { paramSQLsyslogon[48].Value = value;}
        }

        /// <summary>
        /// Syslogon.S1SECLEVEL property (SQL Column = S1SECLEVEL)
        /// </summary>
        public decimal S1SECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[49].Value); }
            set { paramSQLsyslogon[49].Value = value;}
        }

        /// <summary>
        /// Syslogon.S2SECLEVEL property (SQL Column = S2SECLEVEL)
        /// </summary>
        public decimal S2SECLEVEL
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[50].Value); }
            // Last of the Decimal run; slot 51 starts a block of VarChar columns that continues up
            // to slot 67.
            set { paramSQLsyslogon[50].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEFAULT_PRINTER property (SQL Column = DEFAULT_PRINTER)
        /// </summary>
        public string DEFAULT_PRINTER
        {
            get { return paramSQLsyslogon[51].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[51].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEFAULT_CONSOLE property (SQL Column = DEFAULT_CONSOLE)
        /// </summary>
        public string DEFAULT_CONSOLE
        {
            get { return paramSQLsyslogon[52].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[52].Value = value;}
        }

        /// <summary>
        /// Syslogon.ONLY_BRANCH property (SQL Column = ONLY_BRANCH)
        /// </summary>
        public string ONLY_BRANCH
        {
            // Single-character column; it reads as an empty string while it still holds Clear's
            // default.
            get { return paramSQLsyslogon[53].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[53].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEFAULT_BRANCH property (SQL Column = DEFAULT_BRANCH)
        /// </summary>
        public string DEFAULT_BRANCH
        {
            get { return paramSQLsyslogon[54].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[54].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEFAULT_WH property (SQL Column = DEFAULT_WH)
        /// </summary>
        public string DEFAULT_WH
        {
            get { return paramSQLsyslogon[55].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[55].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEFAULT_BANK property (SQL Column = DEFAULT_BANK)
        /// </summary>
        public string DEFAULT_BANK
        {
            get { return paramSQLsyslogon[56].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[56].Value = value;}
        }

        /// <summary>
        /// Syslogon.BRANCH_FOR_BANK property (SQL Column = BRANCH_FOR_BANK)
        /// </summary>
        public string BRANCH_FOR_BANK
        {
            get { return paramSQLsyslogon[57].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[57].Value = value;}
        }

        /// <summary>
        /// Syslogon.CASH_DRIVER property (SQL Column = CASH_DRIVER)
        /// </summary>
        public string CASH_DRIVER
        {
            get { return paramSQLsyslogon[58].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[58].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEFAULT_VIEWER property (SQL Column = DEFAULT_VIEWER)
        /// </summary>
        public string DEFAULT_VIEWER
        {
            // Slot 59 is declared VarChar of 60, one of the longer text columns alongside slot 82.
            get { return paramSQLsyslogon[59].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[59].Value = value;}
        }

        /// <summary>
        /// Syslogon.EMAIL property (SQL Column = EMAIL)
        /// </summary>
        public string EMAIL
        {
            get { return paramSQLsyslogon[60].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[60].Value = value;}
        }

        /// <summary>
        /// Syslogon.FAX property (SQL Column = FAX)
        /// </summary>
        public string FAX
        {
            get { return paramSQLsyslogon[61].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[61].Value = value;}
        }

        /// <summary>
        /// Syslogon.PM_CALL_STACK property (SQL Column = PM_CALL_STACK)
        /// </summary>
        public string PM_CALL_STACK
        {
            get { return paramSQLsyslogon[62].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[62].Value = value;}
        }

        /// <summary>
        /// Syslogon.CHANGE_PRICES property (SQL Column = CHANGE_PRICES)
        /// </summary>
        public string CHANGE_PRICES
        {
            get { return paramSQLsyslogon[63].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[63].Value = value;}
        }

        /// <summary>
        /// Syslogon.GIVE_DISCOUNTS property (SQL Column = GIVE_DISCOUNTS)
        /// </summary>
        public string GIVE_DISCOUNTS
        {
            get { return paramSQLsyslogon[64].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[64].Value = value;}
        }

        /// <summary>
        /// Syslogon.VIEW_COSTS property (SQL Column = VIEW_COSTS)
        /// </summary>
        public string VIEW_COSTS
        {
            get { return paramSQLsyslogon[65].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[65].Value = value;}
        }

        /// <summary>
        /// Syslogon.NR_NEG_SALES property (SQL Column = NR_NEG_SALES)
        /// </summary>
        public string NR_NEG_SALES
        {
            get { return paramSQLsyslogon[66].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[66].Value = value;}
        }

        /// <summary>
        /// Syslogon.PRIV_MEN_ACC property (SQL Column = PRIV_MEN_ACC)
        /// </summary>
        public string PRIV_MEN_ACC
        {
            get { return paramSQLsyslogon[67].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[67].Value = value;}
        }

        /// <summary>
        /// Syslogon.ERR_DISP_COUNT property (SQL Column = ERR_DISP_COUNT)
        /// </summary>
        public decimal ERR_DISP_COUNT
        {
            // Slot 68 breaks the VarChar block with a Decimal; its getter returns 0m after Clear.
            get { return Convert.ToDecimal(paramSQLsyslogon[68].Value); }
            set { paramSQLsyslogon[68].Value = value;}
        }

        /// <summary>
        /// Syslogon.REC_INV property (SQL Column = REC_INV)
        /// </summary>
        public string REC_INV
        {
            get { return paramSQLsyslogon[69].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[69].Value = value;}
        }

        /// <summary>
        /// Syslogon.REC_STK property (SQL Column = REC_STK)
        /// </summary>
        public string REC_STK
        {
            get { return paramSQLsyslogon[70].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[70].Value = value;}
        }

        /// <summary>
        /// Syslogon.CHG_PRICES_AP property (SQL Column = CHG_PRICES_AP)
        /// </summary>
        public string CHG_PRICES_AP
        {
            get { return paramSQLsyslogon[71].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[71].Value = value;}
        }

        /// <summary>
        /// Syslogon.MAX_SESSIONS property (SQL Column = MAX_SESSIONS)
        /// </summary>
        public decimal MAX_SESSIONS
        {
            // Slot 72, Decimal; stored as given, with no lower or upper bound checked here.
            get { return Convert.ToDecimal(paramSQLsyslogon[72].Value); }
            set { paramSQLsyslogon[72].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPAWN_PROGRAM property (SQL Column = SPAWN_PROGRAM)
        /// </summary>
        public string SPAWN_PROGRAM
        {
            get { return paramSQLsyslogon[73].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[73].Value = value;}
        }

        /// <summary>
        /// Syslogon.USE_GUI_MENU property (SQL Column = USE_GUI_MENU)
        /// </summary>
        public string USE_GUI_MENU
        {
            get { return paramSQLsyslogon[74].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[74].Value = value;}
        }

        /// <summary>
        /// Syslogon.USE_GUI_PROMPTS property (SQL Column = USE_GUI_PROMPTS)
        /// </summary>
        public string USE_GUI_PROMPTS
        {
            get { return paramSQLsyslogon[75].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[75].Value = value;}
        }

        /// <summary>
        /// Syslogon.MOD_DESKTOP property (SQL Column = MOD_DESKTOP)
        /// </summary>
        public string MOD_DESKTOP
        {
            get { return paramSQLsyslogon[76].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[76].Value = value;}
        }

        /// <summary>
        /// Syslogon.USE_INI_FILE property (SQL Column = USE_INI_FILE)
        /// </summary>
        public string USE_INI_FILE
        {
            // Declared VarChar of 12, unlike the one-character columns around it, so it can hold a
            // short text value rather than a flag.
            get { return paramSQLsyslogon[77].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[77].Value = value;}
        }

        /// <summary>
        /// Syslogon.BUTTONS_ONLY property (SQL Column = BUTTONS_ONLY)
        /// </summary>
        public string BUTTONS_ONLY
        {
            get { return paramSQLsyslogon[78].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[78].Value = value;}
        }

        /// <summary>
        /// Syslogon.WINDOW_HANDLE property (SQL Column = WINDOW_HANDLE)
        /// </summary>
        public string WINDOW_HANDLE
        {
            get { return paramSQLsyslogon[79].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[79].Value = value;}
        }

        /// <summary>
        /// Syslogon.MACROS_ACTIVE property (SQL Column = MACROS_ACTIVE)
        /// </summary>
        public string MACROS_ACTIVE
        {
            get { return paramSQLsyslogon[80].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[80].Value = value;}
        }

        /// <summary>
        /// Syslogon.MACRO_KEY property (SQL Column = MACRO_KEY)
        /// </summary>
        public decimal MACRO_KEY
        {
            get { return Convert.ToDecimal(paramSQLsyslogon[81].Value); }
            set { paramSQLsyslogon[81].Value = value;}
        }

        /// <summary>
        /// Syslogon.REPORT_OUTPUT property (SQL Column = REPORT_OUTPUT)
        /// </summary>
        public string REPORT_OUTPUT
        {
            get { return paramSQLsyslogon[82].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[82].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_1 property (SQL Column = SPARE_FLAG_1)
        /// </summary>
        public string SPARE_FLAG_1
        {
            // First of eight spare one-character flags in slots 83 to 90; each follows the same
            // trimmed read and unchecked write.
            get { return paramSQLsyslogon[83].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[83].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_2 property (SQL Column = SPARE_FLAG_2)
        /// </summary>
        public string SPARE_FLAG_2
        {
            get { return paramSQLsyslogon[84].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[84].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_3 property (SQL Column = SPARE_FLAG_3)
        /// </summary>
        public string SPARE_FLAG_3
        {
            get { return paramSQLsyslogon[85].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[85].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_4 property (SQL Column = SPARE_FLAG_4)
        /// </summary>
        public string SPARE_FLAG_4
        {
            get { return paramSQLsyslogon[86].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[86].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_5 property (SQL Column = SPARE_FLAG_5)
        /// </summary>
        public string SPARE_FLAG_5
        {
            get { return paramSQLsyslogon[87].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[87].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_6 property (SQL Column = SPARE_FLAG_6)
        /// </summary>
        public string SPARE_FLAG_6
        {
            get { return paramSQLsyslogon[88].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[88].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_7 property (SQL Column = SPARE_FLAG_7)
        /// </summary>
        public string SPARE_FLAG_7
        {
            get { return paramSQLsyslogon[89].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[89].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_FLAG_8 property (SQL Column = SPARE_FLAG_8)
        /// </summary>
        public string SPARE_FLAG_8
        {
            get { return paramSQLsyslogon[90].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[90].Value = value;}
        }

        /// <summary>
        /// Syslogon.PARAM_RECNUM property (SQL Column = PARAM_RECNUM)
        /// </summary>
        public decimal PARAM_RECNUM
        {
            // Decimal even though RECNUM in slot 0 is int, so the two record numbers come back as
            // different types.
            get { return Convert.ToDecimal(paramSQLsyslogon[91].Value); }
            set { paramSQLsyslogon[91].Value = value;}
        }

        /// <summary>
        /// Syslogon.LOGIN_ENABLED property (SQL Column = LOGIN_ENABLED)
        /// </summary>
        public string LOGIN_ENABLED
        {
            get { return paramSQLsyslogon[92].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[92].Value = value;}
        }

        /// <summary>
        /// Syslogon.EDIT_STATUS property (SQL Column = EDIT_STATUS)
        /// </summary>
        public decimal EDIT_STATUS
        {
            // Slot 93, Decimal; reads as 0m after Clear.
            get { return Convert.ToDecimal(paramSQLsyslogon[93].Value); }
            set { paramSQLsyslogon[93].Value = value;}
        }

        /// <summary>
        /// Syslogon.SIGNON_STR property (SQL Column = SIGNON_STR)
        /// </summary>
        public string SIGNON_STR
        {
            // Slot 94, VarChar of 80; trailing spaces are trimmed on read like every text column.
            get { return paramSQLsyslogon[94].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[94].Value = value;}
        }

        /// <summary>
        /// Syslogon.SCANNER property (SQL Column = SCANNER)
        /// </summary>
        public string SCANNER
        {
            get { return paramSQLsyslogon[95].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[95].Value = value;}
        }

        /// <summary>
        /// Syslogon.CRC_ALLOW_CRN property (SQL Column = CRC_ALLOW_CRN)
        /// </summary>
        public string CRC_ALLOW_CRN
        {
            get { return paramSQLsyslogon[96].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[96].Value = value;}
        }

        /// <summary>
        /// Syslogon.SPARE_STR property (SQL Column = SPARE_STR)
        /// </summary>
        public string SPARE_STR
        {
            // Slot 97, VarChar of 100, the longest declared text column in the buffer.
            get { return paramSQLsyslogon[97].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[97].Value = value;}
        }

        /// <summary>
        /// Syslogon.DEF_CULTURE property (SQL Column = DEF_CULTURE)
        /// </summary>
        public int DEF_CULTURE
        {
            // Int slot read with Convert.ToInt32; if the indexer stored a decimal here, that
            // conversion rounds to the nearest even integer, so 2.5m reads back as 2.
            get { return Convert.ToInt32(paramSQLsyslogon[98].Value); }
            set { paramSQLsyslogon[98].Value = value;}
        }

        /// <summary>
        /// Syslogon.ALT_CULTURE property (SQL Column = ALT_CULTURE)
        /// </summary>
        public int ALT_CULTURE
        {
            // Slot 99, same Int handling as slot 98.
            get { return Convert.ToInt32(paramSQLsyslogon[99].Value); }
            set { paramSQLsyslogon[99].Value = value;}
        }

        /// <summary>
        /// Syslogon.DELETED property (SQL Column = DELETED)
        /// </summary>
        public string DELETED
        {
            // Last property, slot 100, VarChar of 1; reads as an empty string after Clear.
            get { return paramSQLsyslogon[100].Value.ToString().TrimEnd(); }
            set { paramSQLsyslogon[100].Value = value;}
        }
 
        /// <summary>
        /// Syslogon.this[] property (Get or Set Field Value by Index)
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Returns the same typed, trimmed value as the matching named property, boxed as
                // object, so callers must unbox to the slot's type, for example (int)this[0] but
                // (decimal)this[9].
                switch (index)
                {
                // Case n reads slot n; this case list is the indexer's only mapping and must stay
                // in line with the constructor's order.
                case 0: return Convert.ToInt32(paramSQLsyslogon[0].Value);
                case 1: return paramSQLsyslogon[1].Value.ToString().TrimEnd();
                case 2: return paramSQLsyslogon[2].Value.ToString().TrimEnd();
                case 3: return paramSQLsyslogon[3].Value.ToString().TrimEnd();
                case 4: return paramSQLsyslogon[4].Value.ToString().TrimEnd();
                case 5: return paramSQLsyslogon[5].Value.ToString().TrimEnd();
                case 6: return paramSQLsyslogon[6].Value.ToString().TrimEnd();
                case 7: return paramSQLsyslogon[7].Value.ToString().TrimEnd();
                case 8: return paramSQLsyslogon[8].Value.ToString().TrimEnd();
                case 9: return Convert.ToDecimal(paramSQLsyslogon[9].Value);
                case 10: return paramSQLsyslogon[10].Value.ToString().TrimEnd();
                case 11: return paramSQLsyslogon[11].Value.ToString().TrimEnd();
                case 12: return paramSQLsyslogon[12].Value.ToString().TrimEnd();
                case 13: return paramSQLsyslogon[13].Value.ToString().TrimEnd();
                case 14: return paramSQLsyslogon[14].Value.ToString().TrimEnd();
                // DateTime cases use Convert.ToDateTime, so a string stored by the setter comes
                // back as a DateTime.
                case 15: return Convert.ToDateTime(paramSQLsyslogon[15].Value);
                case 16: return paramSQLsyslogon[16].Value.ToString().TrimEnd();
                case 17: return Convert.ToDecimal(paramSQLsyslogon[17].Value);
                case 18: return paramSQLsyslogon[18].Value.ToString().TrimEnd();
                case 19: return Convert.ToDateTime(paramSQLsyslogon[19].Value);
                case 20: return Convert.ToDecimal(paramSQLsyslogon[20].Value);
                case 21: return Convert.ToDecimal(paramSQLsyslogon[21].Value);
                case 22: return Convert.ToDecimal(paramSQLsyslogon[22].Value);
                case 23: return paramSQLsyslogon[23].Value.ToString().TrimEnd();
                case 24: return paramSQLsyslogon[24].Value.ToString().TrimEnd();
                case 25: return Convert.ToDecimal(paramSQLsyslogon[25].Value);
                case 26: return Convert.ToDecimal(paramSQLsyslogon[26].Value);
                case 27: return Convert.ToDecimal(paramSQLsyslogon[27].Value);
                case 28: return Convert.ToDecimal(paramSQLsyslogon[28].Value);
                case 29: return Convert.ToDecimal(paramSQLsyslogon[29].Value);
                case 30: return Convert.ToDecimal(paramSQLsyslogon[30].Value);
                case 31: return Convert.ToDecimal(paramSQLsyslogon[31].Value);
                case 32: return Convert.ToDecimal(paramSQLsyslogon[32].Value);
                case 33: return Convert.ToDecimal(paramSQLsyslogon[33].Value);
                case 34: return Convert.ToDecimal(paramSQLsyslogon[34].Value);
                case 35: return Convert.ToDecimal(paramSQLsyslogon[35].Value);
                case 36: return Convert.ToDecimal(paramSQLsyslogon[36].Value);
                case 37: return Convert.ToDecimal(paramSQLsyslogon[37].Value);
                case 38: return Convert.ToDecimal(paramSQLsyslogon[38].Value);
                case 39: return Convert.ToDecimal(paramSQLsyslogon[39].Value);
                case 40: return Convert.ToDecimal(paramSQLsyslogon[40].Value);
                case 41: return Convert.ToDecimal(paramSQLsyslogon[41].Value);
                case 42: return Convert.ToDecimal(paramSQLsyslogon[42].Value);
                case 43: return Convert.ToDecimal(paramSQLsyslogon[43].Value);
                case 44: return Convert.ToDecimal(paramSQLsyslogon[44].Value);
                case 45: return Convert.ToDecimal(paramSQLsyslogon[45].Value);
                case 46: return Convert.ToDecimal(paramSQLsyslogon[46].Value);
                case 47: return Convert.ToDecimal(paramSQLsyslogon[47].Value);
                case 48: return Convert.ToDecimal(paramSQLsyslogon[48].Value);
                case 49: return Convert.ToDecimal(paramSQLsyslogon[49].Value);
                case 50: return Convert.ToDecimal(paramSQLsyslogon[50].Value);
                case 51: return paramSQLsyslogon[51].Value.ToString().TrimEnd();
                case 52: return paramSQLsyslogon[52].Value.ToString().TrimEnd();
                case 53: return paramSQLsyslogon[53].Value.ToString().TrimEnd();
                case 54: return paramSQLsyslogon[54].Value.ToString().TrimEnd();
                case 55: return paramSQLsyslogon[55].Value.ToString().TrimEnd();
                case 56: return paramSQLsyslogon[56].Value.ToString().TrimEnd();
                case 57: return paramSQLsyslogon[57].Value.ToString().TrimEnd();
                case 58: return paramSQLsyslogon[58].Value.ToString().TrimEnd();
                case 59: return paramSQLsyslogon[59].Value.ToString().TrimEnd();
                case 60: return paramSQLsyslogon[60].Value.ToString().TrimEnd();
                case 61: return paramSQLsyslogon[61].Value.ToString().TrimEnd();
                case 62: return paramSQLsyslogon[62].Value.ToString().TrimEnd();
                case 63: return paramSQLsyslogon[63].Value.ToString().TrimEnd();
                case 64: return paramSQLsyslogon[64].Value.ToString().TrimEnd();
                case 65: return paramSQLsyslogon[65].Value.ToString().TrimEnd();
                case 66: return paramSQLsyslogon[66].Value.ToString().TrimEnd();
                case 67: return paramSQLsyslogon[67].Value.ToString().TrimEnd();
                case 68: return Convert.ToDecimal(paramSQLsyslogon[68].Value);
                case 69: return paramSQLsyslogon[69].Value.ToString().TrimEnd();
                case 70: return paramSQLsyslogon[70].Value.ToString().TrimEnd();
                case 71: return paramSQLsyslogon[71].Value.ToString().TrimEnd();
                case 72: return Convert.ToDecimal(paramSQLsyslogon[72].Value);
                case 73: return paramSQLsyslogon[73].Value.ToString().TrimEnd();
                case 74: return paramSQLsyslogon[74].Value.ToString().TrimEnd();
                case 75: return paramSQLsyslogon[75].Value.ToString().TrimEnd();
                case 76: return paramSQLsyslogon[76].Value.ToString().TrimEnd();
                case 77: return paramSQLsyslogon[77].Value.ToString().TrimEnd();
                case 78: return paramSQLsyslogon[78].Value.ToString().TrimEnd();
                case 79: return paramSQLsyslogon[79].Value.ToString().TrimEnd();
                case 80: return paramSQLsyslogon[80].Value.ToString().TrimEnd();
                case 81: return Convert.ToDecimal(paramSQLsyslogon[81].Value);
                case 82: return paramSQLsyslogon[82].Value.ToString().TrimEnd();
                case 83: return paramSQLsyslogon[83].Value.ToString().TrimEnd();
                case 84: return paramSQLsyslogon[84].Value.ToString().TrimEnd();
                case 85: return paramSQLsyslogon[85].Value.ToString().TrimEnd();
                case 86: return paramSQLsyslogon[86].Value.ToString().TrimEnd();
                case 87: return paramSQLsyslogon[87].Value.ToString().TrimEnd();
                case 88: return paramSQLsyslogon[88].Value.ToString().TrimEnd();
                case 89: return paramSQLsyslogon[89].Value.ToString().TrimEnd();
                case 90: return paramSQLsyslogon[90].Value.ToString().TrimEnd();
                case 91: return Convert.ToDecimal(paramSQLsyslogon[91].Value);
                case 92: return paramSQLsyslogon[92].Value.ToString().TrimEnd();
                case 93: return Convert.ToDecimal(paramSQLsyslogon[93].Value);
                case 94: return paramSQLsyslogon[94].Value.ToString().TrimEnd();
                case 95: return paramSQLsyslogon[95].Value.ToString().TrimEnd();
                case 96: return paramSQLsyslogon[96].Value.ToString().TrimEnd();
                case 97: return paramSQLsyslogon[97].Value.ToString().TrimEnd();
                case 98: return Convert.ToInt32(paramSQLsyslogon[98].Value);
                case 99: return Convert.ToInt32(paramSQLsyslogon[99].Value);
                case 100: return paramSQLsyslogon[100].Value.ToString().TrimEnd();
                // Any index outside 0 to 100, such as -1 or 101, returns an empty string instead
                // of throwing, the same result an empty text column gives.
                default: return string.Empty;
                }
            }
            set
            {
                // The setter stores the object as given, with no conversion to the column's type,
                // and only slots 15 and 19 are checked. A string "5" assigned to slot 9 stays a
                // string in the parameter, and the decimal getter later converts it with
                // Convert.ToDecimal.
                switch (index)
                {
                // Slot 0 takes any object unchanged; its getter's Convert.ToInt32 decides what is
                // read back.
                case 0: paramSQLsyslogon[0].Value = value; break;
                case 1: paramSQLsyslogon[1].Value = value; break;
                case 2: paramSQLsyslogon[2].Value = value; break;
                case 3: paramSQLsyslogon[3].Value = value; break;
                case 4: paramSQLsyslogon[4].Value = value; break;
                case 5: paramSQLsyslogon[5].Value = value; break;
                case 6: paramSQLsyslogon[6].Value = value; break;
                case 7: paramSQLsyslogon[7].Value = value; break;
                case 8: paramSQLsyslogon[8].Value = value; break;
                case 9: paramSQLsyslogon[9].Value = value; break;
                case 10: paramSQLsyslogon[10].Value = value; break;
                case 11: paramSQLsyslogon[11].Value = value; break;
                case 12: paramSQLsyslogon[12].Value = value; break;
                case 13: paramSQLsyslogon[13].Value = value; break;
                case 14: paramSQLsyslogon[14].Value = value; break;
                // Convert.ToDateTime runs on the object, so a string is parsed first and a null
                // converts to DateTime.MinValue, which ends up as _sqlMinDate. When the date
                // passes the check, the original object, not the converted DateTime, is what gets
                // stored.
                case 15: paramSQLsyslogon[15].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                case 16: paramSQLsyslogon[16].Value = value; break;
                case 17: paramSQLsyslogon[17].Value = value; break;
                case 18: paramSQLsyslogon[18].Value = value; break;
                // Same rule for slot 19; a string that cannot be parsed throws FormatException
                // here before anything is stored.
                case 19: paramSQLsyslogon[19].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                case 20: paramSQLsyslogon[20].Value = value; break;
                case 21: paramSQLsyslogon[21].Value = value; break;
                case 22: paramSQLsyslogon[22].Value = value; break;
                case 23: paramSQLsyslogon[23].Value = value; break;
                case 24: paramSQLsyslogon[24].Value = value; break;
                case 25: paramSQLsyslogon[25].Value = value; break;
                case 26: paramSQLsyslogon[26].Value = value; break;
                case 27: paramSQLsyslogon[27].Value = value; break;
                case 28: paramSQLsyslogon[28].Value = value; break;
                case 29: paramSQLsyslogon[29].Value = value; break;
                case 30: paramSQLsyslogon[30].Value = value; break;
                case 31: paramSQLsyslogon[31].Value = value; break;
                case 32: paramSQLsyslogon[32].Value = value; break;
                case 33: paramSQLsyslogon[33].Value = value; break;
                case 34: paramSQLsyslogon[34].Value = value; break;
                case 35: paramSQLsyslogon[35].Value = value; break;
                case 36: paramSQLsyslogon[36].Value = value; break;
                case 37: paramSQLsyslogon[37].Value = value; break;
                case 38: paramSQLsyslogon[38].Value = value; break;
                case 39: paramSQLsyslogon[39].Value = value; break;
                case 40: paramSQLsyslogon[40].Value = value; break;
                case 41: paramSQLsyslogon[41].Value = value; break;
                case 42: paramSQLsyslogon[42].Value = value; break;
                case 43: paramSQLsyslogon[43].Value = value; break;
                case 44: paramSQLsyslogon[44].Value = value; break;
                case 45: paramSQLsyslogon[45].Value = value; break;
                case 46: paramSQLsyslogon[46].Value = value; break;
                case 47: paramSQLsyslogon[47].Value = value; break;
                case 48: paramSQLsyslogon[48].Value = value; break;
                case 49: paramSQLsyslogon[49].Value = value; break;
                case 50: paramSQLsyslogon[50].Value = value; break;
                case 51: paramSQLsyslogon[51].Value = value; break;
                case 52: paramSQLsyslogon[52].Value = value; break;
                case 53: paramSQLsyslogon[53].Value = value; break;
                case 54: paramSQLsyslogon[54].Value = value; break;
                case 55: paramSQLsyslogon[55].Value = value; break;
                case 56: paramSQLsyslogon[56].Value = value; break;
                case 57: paramSQLsyslogon[57].Value = value; break;
                case 58: paramSQLsyslogon[58].Value = value; break;
                case 59: paramSQLsyslogon[59].Value = value; break;
                case 60: paramSQLsyslogon[60].Value = value; break;
                case 61: paramSQLsyslogon[61].Value = value; break;
                case 62: paramSQLsyslogon[62].Value = value; break;
                case 63: paramSQLsyslogon[63].Value = value; break;
                case 64: paramSQLsyslogon[64].Value = value; break;
                case 65: paramSQLsyslogon[65].Value = value; break;
                case 66: paramSQLsyslogon[66].Value = value; break;
                case 67: paramSQLsyslogon[67].Value = value; break;
                case 68: paramSQLsyslogon[68].Value = value; break;
                case 69: paramSQLsyslogon[69].Value = value; break;
                case 70: paramSQLsyslogon[70].Value = value; break;
                case 71: paramSQLsyslogon[71].Value = value; break;
                case 72: paramSQLsyslogon[72].Value = value; break;
                case 73: paramSQLsyslogon[73].Value = value; break;
                case 74: paramSQLsyslogon[74].Value = value; break;
                case 75: paramSQLsyslogon[75].Value = value; break;
                case 76: paramSQLsyslogon[76].Value = value; break;
                case 77: paramSQLsyslogon[77].Value = value; break;
                case 78: paramSQLsyslogon[78].Value = value; break;
                case 79: paramSQLsyslogon[79].Value = value; break;
                case 80: paramSQLsyslogon[80].Value = value; break;
                case 81: paramSQLsyslogon[81].Value = value; break;
                case 82: paramSQLsyslogon[82].Value = value; break;
                case 83: paramSQLsyslogon[83].Value = value; break;
                case 84: paramSQLsyslogon[84].Value = value; break;
                case 85: paramSQLsyslogon[85].Value = value; break;
                case 86: paramSQLsyslogon[86].Value = value; break;
                case 87: paramSQLsyslogon[87].Value = value; break;
                case 88: paramSQLsyslogon[88].Value = value; break;
                case 89: paramSQLsyslogon[89].Value = value; break;
                case 90: paramSQLsyslogon[90].Value = value; break;
                case 91: paramSQLsyslogon[91].Value = value; break;
                case 92: paramSQLsyslogon[92].Value = value; break;
                case 93: paramSQLsyslogon[93].Value = value; break;
                case 94: paramSQLsyslogon[94].Value = value; break;
                case 95: paramSQLsyslogon[95].Value = value; break;
                case 96: paramSQLsyslogon[96].Value = value; break;
                case 97: paramSQLsyslogon[97].Value = value; break;
                // The Int slots 98 and 99 accept any object as well; the getter's Convert.ToInt32
                // decides the result on read.
                case 98: paramSQLsyslogon[98].Value = value; break;
                case 99: paramSQLsyslogon[99].Value = value; break;
                // There is no default case, so indexes outside 0 to 100 are ignored on write,
                // matching the getter's empty-string fallback.
                case 100: paramSQLsyslogon[100].Value = value; break;
                }
            }
        }

        #endregion
    }
}
