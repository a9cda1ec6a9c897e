/*
 * Holds one row of the sysdisct table in an array of 75 SqlParameter objects and moves that row to
 * and from the database through the SqlInterface passed to the constructor. Open asks SqlInterface
 * for a table number. Find, Reread, Save, Delete, ZeroFile and FileDef all pass that number
 * together with the parameter array, so Open must run first; until then they pass the default 0.
 * Typed properties and an integer indexer read and write the parameter values directly. The
 * indexer exposes 78 positions because three overlay views, DEBTOR, CREDITOR and WH_AND_STKCODE,
 * sit at extra positions 6, 7 and 10. The _found and _status flags record whether the last lookup
 * or write succeeded, and Clear resets both along with every column value.
 */
using Brarara;

namespace Brarara
{
    /// <summary>
    /// Concrete AbstractTable for sysdisct. Every override below either forwards to SqlInterface
    /// with paramSQLsysdisct and _tableNumber or only resets local flags. The parameter array is
    /// therefore both the record buffer that callers fill or read and the argument list handed to
    /// every database call.
    /// </summary>
    public class Sysdisct  : AbstractTable
    {
        /// <summary>
        /// Gateway supplied by the constructor. Every read, write, delete, truncate, unlock and
        /// statistics request goes through it, and Contains and Ordinal also read its
        /// NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; no member of this class reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the bool returned by the last SqlGetRecord, SqlReread or SqlPutRecord call, and is
        /// what Found() and Find's FOUND argument report. Clear, Close, Delete and ZeroFile set it
        /// false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gates Reread: the buffer is refreshed from the database only while this is true. Find,
        /// Reread and Save set it equal to _found. Open, Clear, Close, Delete and ZeroFile set it
        /// false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Table number returned by SqlInterface.SqlOpenTable in Open. It stays 0 until Open runs
        /// and is passed to every SqlInterface call that targets this table, as well as to Contains
        /// and Ordinal.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat. No member of this class assigns it, so within this class it keeps
        /// the int default 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat. Close sets 0, Open and ZeroFile set 1, and a successful Find sets
        /// 3; a failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Helper for the DataTable and column-metadata methods. Each Sysdisct creates its own
        /// instance through this initializer.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer with one SqlParameter per column: index 0 is RECNUM, 1 to 8 are the key
        /// and identity columns, 9 to 68 are ten blocks of six discount columns, and 69 to 74 are
        /// the trailing columns. The whole array is passed by ref to SqlInterface for each database
        /// operation. The properties and the indexer hard-code these indexes, so reordering or
        /// resizing the array breaks both.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsysdisct = new System.Data.SqlClient.SqlParameter[75];
        /// <summary>
        /// Value Clear writes into every date column. It is assigned directly to the parameters, so
        /// the date setters' clamp to _sqlMinDate never applies to it.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound used by every date setter, equal to the smallest value the SQL Server
        /// datetime type accepts. A setter keeps a date only if it is strictly later than this; an
        /// equal or earlier date is replaced by this value.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysdisct";
        /// <summary>
        /// Indexer positions that are overlay views rather than stored columns: 6 (DEBTOR), 7
        /// (CREDITOR) and 10 (WH_AND_STKCODE). Contains and Ordinal add its length of 3 to the 75
        /// parameters, giving 78, the same count as indexer positions 0 to 77.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]
   {
      6,
      7,
      10
   };

        /// <summary>
        /// Keeps the caller's SqlInterface, builds all 75 parameters with their SQL types and
        /// VarChar sizes, then calls Clear. The Clear call matters because a new SqlParameter has a
        /// null Value. The string getters call Value.ToString(), so reading any of them before a
        /// value was set would throw NullReferenceException.
        /// </summary>
        public Sysdisct(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // Each name is the column name with the @ prefix that SqlClient parameters use.
            // Decimal parameters here get no precision or scale, while VarChar parameters get an
            // explicit size.
            paramSQLsysdisct[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysdisct[1] = new System.Data.SqlClient.SqlParameter("@RECORD_TYPE", System.Data.SqlDbType.VarChar, 2);
            paramSQLsysdisct[2] = new System.Data.SqlClient.SqlParameter("@GROUP_CATEGORY", System.Data.SqlDbType.VarChar, 5);
            paramSQLsysdisct[3] = new System.Data.SqlClient.SqlParameter("@PRODUCT_GROUP", System.Data.SqlDbType.VarChar, 5);
            paramSQLsysdisct[4] = new System.Data.SqlClient.SqlParameter("@CUST_CATEGORY", System.Data.SqlDbType.VarChar, 5);
            // KEY_FIELD is 10 characters wide, the same width that DEBTOR and CREDITOR pad and cut
            // to, so each overlay covers the whole column.
            paramSQLsysdisct[5] = new System.Data.SqlClient.SqlParameter("@KEY_FIELD", System.Data.SqlDbType.VarChar, 10);
            // WAREHOUSE (5) and STOCK_CODE (25) together make up the 30 characters that
            // WH_AND_STKCODE splits its value into.
            paramSQLsysdisct[6] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsysdisct[7] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLsysdisct[8] = new System.Data.SqlClient.SqlParameter("@DR_DISC", System.Data.SqlDbType.VarChar, 1);
            // From here the columns repeat in blocks of six numbered 1 to 10: QTY_FROM, QTY_TO,
            // DATE_FROM, DATE_TO, TYPE and DISCOUNT. Block n starts at index 9 + 6 × (n − 1), so
            // block 4 starts at 27 and block 10 at 63.
            paramSQLsysdisct[9] = new System.Data.SqlClient.SqlParameter("@QTY_FROM1", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[10] = new System.Data.SqlClient.SqlParameter("@QTY_TO1", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[11] = new System.Data.SqlClient.SqlParameter("@DATE_FROM1", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[12] = new System.Data.SqlClient.SqlParameter("@DATE_TO1", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[13] = new System.Data.SqlClient.SqlParameter("@TYPE1", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[14] = new System.Data.SqlClient.SqlParameter("@DISCOUNT1", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[15] = new System.Data.SqlClient.SqlParameter("@QTY_FROM2", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[16] = new System.Data.SqlClient.SqlParameter("@QTY_TO2", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[17] = new System.Data.SqlClient.SqlParameter("@DATE_FROM2", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[18] = new System.Data.SqlClient.SqlParameter("@DATE_TO2", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[19] = new System.Data.SqlClient.SqlParameter("@TYPE2", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[20] = new System.Data.SqlClient.SqlParameter("@DISCOUNT2", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[21] = new System.Data.SqlClient.SqlParameter("@QTY_FROM3", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[22] = new System.Data.SqlClient.SqlParameter("@QTY_TO3", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[23] = new System.Data.SqlClient.SqlParameter("@DATE_FROM3", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[24] = new System.Data.SqlClient.SqlParameter("@DATE_TO3", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[25] = new System.Data.SqlClient.SqlParameter("@TYPE3", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[26] = new System.Data.SqlClient.SqlParameter("@DISCOUNT3", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[27] = new System.Data.SqlClient.SqlParameter("@QTY_FROM4", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[28] = new System.Data.SqlClient.SqlParameter("@QTY_TO4", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[29] = new System.Data.SqlClient.SqlParameter("@DATE_FROM4", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[30] = new System.Data.SqlClient.SqlParameter("@DATE_TO4", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[31] = new System.Data.SqlClient.SqlParameter("@TYPE4", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[32] = new System.Data.SqlClient.SqlParameter("@DISCOUNT4", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[33] = new System.Data.SqlClient.SqlParameter("@QTY_FROM5", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[34] = new System.Data.SqlClient.SqlParameter("@QTY_TO5", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[35] = new System.Data.SqlClient.SqlParameter("@DATE_FROM5", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[36] = new System.Data.SqlClient.SqlParameter("@DATE_TO5", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[37] = new System.Data.SqlClient.SqlParameter("@TYPE5", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[38] = new System.Data.SqlClient.SqlParameter("@DISCOUNT5", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[39] = new System.Data.SqlClient.SqlParameter("@QTY_FROM6", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[40] = new System.Data.SqlClient.SqlParameter("@QTY_TO6", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[41] = new System.Data.SqlClient.SqlParameter("@DATE_FROM6", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[42] = new System.Data.SqlClient.SqlParameter("@DATE_TO6", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[43] = new System.Data.SqlClient.SqlParameter("@TYPE6", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[44] = new System.Data.SqlClient.SqlParameter("@DISCOUNT6", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[45] = new System.Data.SqlClient.SqlParameter("@QTY_FROM7", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[46] = new System.Data.SqlClient.SqlParameter("@QTY_TO7", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[47] = new System.Data.SqlClient.SqlParameter("@DATE_FROM7", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[48] = new System.Data.SqlClient.SqlParameter("@DATE_TO7", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[49] = new System.Data.SqlClient.SqlParameter("@TYPE7", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[50] = new System.Data.SqlClient.SqlParameter("@DISCOUNT7", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[51] = new System.Data.SqlClient.SqlParameter("@QTY_FROM8", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[52] = new System.Data.SqlClient.SqlParameter("@QTY_TO8", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[53] = new System.Data.SqlClient.SqlParameter("@DATE_FROM8", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[54] = new System.Data.SqlClient.SqlParameter("@DATE_TO8", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[55] = new System.Data.SqlClient.SqlParameter("@TYPE8", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[56] = new System.Data.SqlClient.SqlParameter("@DISCOUNT8", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[57] = new System.Data.SqlClient.SqlParameter("@QTY_FROM9", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[58] = new System.Data.SqlClient.SqlParameter("@QTY_TO9", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[59] = new System.Data.SqlClient.SqlParameter("@DATE_FROM9", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[60] = new System.Data.SqlClient.SqlParameter("@DATE_TO9", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[61] = new System.Data.SqlClient.SqlParameter("@TYPE9", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[62] = new System.Data.SqlClient.SqlParameter("@DISCOUNT9", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[63] = new System.Data.SqlClient.SqlParameter("@QTY_FROM10", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[64] = new System.Data.SqlClient.SqlParameter("@QTY_TO10", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[65] = new System.Data.SqlClient.SqlParameter("@DATE_FROM10", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[66] = new System.Data.SqlClient.SqlParameter("@DATE_TO10", System.Data.SqlDbType.DateTime);
            paramSQLsysdisct[67] = new System.Data.SqlClient.SqlParameter("@TYPE10", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[68] = new System.Data.SqlClient.SqlParameter("@DISCOUNT10", System.Data.SqlDbType.Decimal);
            // Block 10 ends at 68, so the trailing columns begin at 69 and run to the last slot,
            // 74.
            paramSQLsysdisct[69] = new System.Data.SqlClient.SqlParameter("@PROMO_PRICE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsysdisct[70] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[71] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[72] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[73] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsysdisct[74] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 21);
            Clear();
        }

        /// <summary>
        /// Resets the buffer to blank values: 0 for RECNUM and the numeric columns, empty text for
        /// strings, and _baseDate for dates. It also clears _found and _status. _tableNumber,
        /// _openStatus and _fileIsOpen are left as they are, so later calls still target the same
        /// table.
        /// </summary>
        public override void Clear()
        {
            // Numeric slots receive a boxed int 0, not a decimal. The decimal getters still read
            // it as 0m because Convert.ToDecimal accepts any IConvertible.
            paramSQLsysdisct[0].Value = 0;
            paramSQLsysdisct[1].Value = string.Empty;
            paramSQLsysdisct[2].Value = string.Empty;
            paramSQLsysdisct[3].Value = string.Empty;
            paramSQLsysdisct[4].Value = string.Empty;
            paramSQLsysdisct[5].Value = string.Empty;
            paramSQLsysdisct[6].Value = string.Empty;
            paramSQLsysdisct[7].Value = string.Empty;
            paramSQLsysdisct[8].Value = string.Empty;
            paramSQLsysdisct[9].Value = 0;
            paramSQLsysdisct[10].Value = 0;
            // Date slots get _baseDate directly instead of going through the DATE properties, so
            // no clamp is applied here.
            paramSQLsysdisct[11].Value = _baseDate;
            paramSQLsysdisct[12].Value = _baseDate;
            paramSQLsysdisct[13].Value = string.Empty;
            paramSQLsysdisct[14].Value = 0;
            paramSQLsysdisct[15].Value = 0;
            paramSQLsysdisct[16].Value = 0;
            paramSQLsysdisct[17].Value = _baseDate;
            paramSQLsysdisct[18].Value = _baseDate;
            paramSQLsysdisct[19].Value = string.Empty;
            paramSQLsysdisct[20].Value = 0;
            paramSQLsysdisct[21].Value = 0;
            paramSQLsysdisct[22].Value = 0;
            paramSQLsysdisct[23].Value = _baseDate;
            paramSQLsysdisct[24].Value = _baseDate;
            paramSQLsysdisct[25].Value = string.Empty;
            paramSQLsysdisct[26].Value = 0;
            paramSQLsysdisct[27].Value = 0;
            paramSQLsysdisct[28].Value = 0;
            paramSQLsysdisct[29].Value = _baseDate;
            paramSQLsysdisct[30].Value = _baseDate;
            paramSQLsysdisct[31].Value = string.Empty;
            paramSQLsysdisct[32].Value = 0;
            paramSQLsysdisct[33].Value = 0;
            paramSQLsysdisct[34].Value = 0;
            paramSQLsysdisct[35].Value = _baseDate;
            paramSQLsysdisct[36].Value = _baseDate;
            paramSQLsysdisct[37].Value = string.Empty;
            paramSQLsysdisct[38].Value = 0;
            paramSQLsysdisct[39].Value = 0;
            paramSQLsysdisct[40].Value = 0;
            paramSQLsysdisct[41].Value = _baseDate;
            paramSQLsysdisct[42].Value = _baseDate;
            paramSQLsysdisct[43].Value = string.Empty;
            paramSQLsysdisct[44].Value = 0;
            paramSQLsysdisct[45].Value = 0;
            paramSQLsysdisct[46].Value = 0;
            paramSQLsysdisct[47].Value = _baseDate;
            paramSQLsysdisct[48].Value = _baseDate;
            paramSQLsysdisct[49].Value = string.Empty;
            paramSQLsysdisct[50].Value = 0;
            paramSQLsysdisct[51].Value = 0;
            paramSQLsysdisct[52].Value = 0;
            paramSQLsysdisct[53].Value = _baseDate;
            paramSQLsysdisct[54].Value = _baseDate;
            paramSQLsysdisct[55].Value = string.Empty;
            paramSQLsysdisct[56].Value = 0;
            paramSQLsysdisct[57].Value = 0;
            paramSQLsysdisct[58].Value = 0;
            paramSQLsysdisct[59].Value = _baseDate;
            paramSQLsysdisct[60].Value = _baseDate;
            paramSQLsysdisct[61].Value = string.Empty;
            paramSQLsysdisct[62].Value = 0;
            paramSQLsysdisct[63].Value = 0;
            paramSQLsysdisct[64].Value = 0;
            paramSQLsysdisct[65].Value = _baseDate;
            paramSQLsysdisct[66].Value = _baseDate;
            paramSQLsysdisct[67].Value = string.Empty;
            paramSQLsysdisct[68].Value = 0;
            paramSQLsysdisct[69].Value = string.Empty;
            paramSQLsysdisct[70].Value = 0;
            paramSQLsysdisct[71].Value = 0;
            paramSQLsysdisct[72].Value = 0;
            paramSQLsysdisct[73].Value = 0;
            paramSQLsysdisct[74].Value = string.Empty;
            // With _status now false, a following Reread makes no database call and keeps the
            // cleared values.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Marks the table closed with _openStatus 0 and clears the flags. It makes no SqlInterface
        /// call and keeps both the buffer values and _tableNumber.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the current buffer and table number to SqlDeleteRecord, then sets both flags
        /// false. Found() is false afterwards whatever the call did, and the buffer still holds the
        /// deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysdisct, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares local placeholders for the arguments it lacks and
        /// forwards to the seven-argument form. Here only CurrentNumberOfRows reaches the caller;
        /// the other figures are discarded with the locals.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0; int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Same forwarding, returning the current and maximum row counts.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Same forwarding, returning the two row counts and the column count.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0; int Flags = 0; int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Same forwarding, additionally returning the row length.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0; int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Same forwarding, additionally returning Flags, which the full form always sets to 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Same forwarding, additionally returning FileVersion, which the full form always sets to
        /// 1.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty text. The four size
        /// figures are filled by SqlGetTableStats for _tableNumber, which is still 0 if Open has
        /// not run.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument form with a throwaway FileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Copies the stored name, open status and file mode into the caller's variables without
        /// any database call. OpenStatus therefore shows only what Open, Find, Close or ZeroFile
        /// last set.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Looks up a record through SqlGetRecord, which receives the buffer by ref along with
        /// relativeOperator and index passed through unchanged. The returned bool becomes _found,
        /// _status and the caller's FOUND. A hit also sets _openStatus to 3, and a miss keeps the
        /// previous _openStatus.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysdisct, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Gets the table number for sysdisct and sets _openStatus to 1. It sets _status false but
        /// does not reset _found, so Found() still reports the previous operation and the buffer
        /// keeps its values.
        /// </summary>
        public override void Open()
        {
            // The table name is written out here as a literal, separate from _fileName, so
            // changing one does not change the other.
            _tableNumber = SqlInterface.SqlOpenTable("sysdisct");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Overrides the base member with an empty body; calling it leaves the buffer and all flags
        /// unchanged.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer through SqlReread only when _status shows that the last Find, Save
        /// or Reread succeeded. Otherwise no database call is made and _status just takes the
        /// current _found. After Clear, Close, Delete or ZeroFile that value is false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysdisct, _tableNumber);
            }
            // On the refresh path this copies the new result; on the skip path it copies whatever
            // _found already held.
            _status = _found;
        }

        /// <summary>
        /// Writes the whole buffer through SqlPutRecord, and its bool result sets both _found and
        /// _status. After a successful save, Reread will query the database again.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysdisct, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// SqlUnlock is called without _tableNumber, so this call is not tied to this table by
        /// anything in this method.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table through SqlTruncateTable, then sets both flags false and _openStatus
        /// to 1, the value Open sets. It then clears the buffer so no values from the removed rows
        /// remain in memory.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>
        /// Hands dt and the current buffer to Utilities to add a row. CreateDataTable builds its
        /// table from this same parameter array.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysdisct);
        }

        /// <summary>
        /// Checks a column name against SqlInterface.NexusFieldNames for this table number, passing
        /// 78 as the field count: 75 parameters plus the 3 overlap positions.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            bool returnValue = Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdisct.Length + overlapFieldNumbers.Length);
            return returnValue;
        }

        /// <summary>
        /// Has Utilities build a DataTable from _fileName and the parameter array.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            System.Data.DataTable returnValue = Utilities.CreateDataTable(_fileName, ref paramSQLsysdisct);
            return returnValue;
        }

        /// <summary>
        /// True after a successful Find, Reread or Save; false after Clear, Close, Delete,
        /// ZeroFile, or a failed lookup or write.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Passes the name and the parameter array to Utilities. That array holds only the 75
        /// stored columns, so overlay names such as DEBTOR or WH_AND_STKCODE are not among its
        /// entries.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            int returnValue = Utilities.MaxLength(ColumnName, ref paramSQLsysdisct);
            return returnValue;
        }

        /// <summary>
        /// Like Contains, this uses NexusFieldNames, this table number and the count 78, rather
        /// than the parameter array that MaxLength, Precision and Scale use.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            int returnValue = Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdisct.Length + overlapFieldNumbers.Length);
            return returnValue;
        }

        /// <summary>
        /// Same lookup path as MaxLength, over the 75-entry parameter array.
        /// </summary>
        public int Precision(string ColumnName)
        {
            int returnValue = Utilities.Precision(ColumnName, ref paramSQLsysdisct);
            return returnValue;
        }

        /// <summary>
        /// Same lookup path as MaxLength, over the 75-entry parameter array.
        /// </summary>
        public int Scale(string ColumnName)
        {
            int returnValue = Utilities.Scale(ColumnName, ref paramSQLsysdisct);
            return returnValue;
        }

        /// <summary>
        /// The value Open obtained, or 0 before Open.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Convert.ToInt32 converts the stored object instead of casting it, so a boxed int,
        /// decimal or numeric string all read as an int. The setter stores the int unchanged.
        /// </summary>
        public int RECNUM
        {
            get { return System.Convert.ToInt32(paramSQLsysdisct[0].Value); }
            set { paramSQLsysdisct[0].Value = value; }
        }

        /// <summary>
        /// String getters drop trailing spaces. Text stored padded, as the overlay setters store
        /// it, therefore reads back without the padding.
        /// </summary>
        public string RECORD_TYPE
        {
            get { return paramSQLsysdisct[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[1].Value = value; }
        }

        public string GROUP_CATEGORY
        {
            get { return paramSQLsysdisct[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[2].Value = value; }
        }

        public string PRODUCT_GROUP
        {
            get { return paramSQLsysdisct[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[3].Value = value; }
        }

        public string CUST_CATEGORY
        {
            get { return paramSQLsysdisct[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[4].Value = value; }
        }

        /// <summary>
        /// This is also the column behind DEBTOR and CREDITOR, which both read and write its full
        /// 10-character width.
        /// </summary>
        public string KEY_FIELD
        {
            get { return paramSQLsysdisct[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[5].Value = value; }
        }

        /// <summary>
        /// The getter pads KEY_FIELD to 10, takes the first 10 characters and trims, so for up to
        /// 10 characters it equals KEY_FIELD. The setter pads the value to 10 and cuts it at 10,
        /// then stores that. Setting "AB12" stores "AB12" plus six spaces, which reads back as
        /// "AB12"; an 11-character value loses its last character. A null value throws
        /// NullReferenceException from ToString.
        /// </summary>
        public string DEBTOR
        {
            get { return KEY_FIELD.PadRight(10).Substring(0, 10).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 10); }
        }

        /// <summary>
        /// Same code as DEBTOR. Both read and write the same 10 characters of KEY_FIELD, so setting
        /// one changes what the other returns.
        /// </summary>
        public string CREDITOR
        {
            get { return KEY_FIELD.PadRight(10).Substring(0, 10).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 10); }
        }

        /// <summary>
        /// Holds the first 5 characters of WH_AND_STKCODE.
        /// </summary>
        public string WAREHOUSE
        {
            get { return paramSQLsysdisct[6].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[6].Value = value; }
        }

        /// <summary>
        /// Holds characters 6 to 30 of WH_AND_STKCODE.
        /// </summary>
        public string STOCK_CODE
        {
            get { return paramSQLsysdisct[7].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[7].Value = value; }
        }

        /// <summary>
        /// The getter joins WAREHOUSE padded or cut to exactly 5 characters with STOCK_CODE cut to
        /// 25, then trims the end: "01" and "A7" give "01   A7". The setter pads the value to 30
        /// and stores characters 0 to 4 as WAREHOUSE and 5 to 29 as STOCK_CODE, so "01   A7" splits
        /// back into the same pair. A value of 5 or fewer characters leaves STOCK_CODE blank,
        /// characters past the 30th are dropped, and null throws.
        /// </summary>
        public string WH_AND_STKCODE
        {
            get { return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(); }
            set { WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5); STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); }
        }

        /// <summary>
        /// One-character column; like the other string setters it stores the value without checking
        /// its length.
        /// </summary>
        public string DR_DISC
        {
            get { return paramSQLsysdisct[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[8].Value = value; }
        }

        /// <summary>
        /// Block 1 uses parameters 9 to 14, and each later block repeats the same six columns six
        /// indexes further on. The decimal getters use Convert.ToDecimal, so the boxed int 0 left
        /// by Clear reads as 0m.
        /// </summary>
        public decimal QTY_FROM1
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[9].Value); }
            set { paramSQLsysdisct[9].Value = value; }
        }

        public decimal QTY_TO1
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[10].Value); }
            set { paramSQLsysdisct[10].Value = value; }
        }

        /// <summary>
        /// The setter keeps the value only if it is strictly later than _sqlMinDate. Any equal or
        /// earlier date, including default(DateTime), is stored as _sqlMinDate. The getter does no
        /// clamping, so _baseDate from Clear reads back unchanged.
        /// </summary>
        public System.DateTime DATE_FROM1
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[11].Value); }
            set { paramSQLsysdisct[11].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        /// <summary>
        /// Same clamp as DATE_FROM1. The two dates are set independently, and nothing here checks
        /// that DATE_TO1 is not before DATE_FROM1.
        /// </summary>
        public System.DateTime DATE_TO1
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[12].Value); }
            set { paramSQLsysdisct[12].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        /// <summary>
        /// The parameter is sized for 1 character, but the setter stores whatever string it is
        /// given.
        /// </summary>
        public string TYPE1
        {
            get { return paramSQLsysdisct[13].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[13].Value = value; }
        }

        /// <summary>
        /// Last column of block 1, at index 14; block 2 starts right after, at 15.
        /// </summary>
        public decimal DISCOUNT1
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[14].Value); }
            set { paramSQLsysdisct[14].Value = value; }
        }

        /// <summary>
        /// Block 2 uses parameters 15 to 20 (9 + 6 × 1 = 15).
        /// </summary>
        public decimal QTY_FROM2
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[15].Value); }
            set { paramSQLsysdisct[15].Value = value; }
        }

        public decimal QTY_TO2
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[16].Value); }
            set { paramSQLsysdisct[16].Value = value; }
        }

        /// <summary>
        /// Same clamp to _sqlMinDate as the block 1 dates; every DATE setter in all ten blocks uses
        /// it.
        /// </summary>
        public System.DateTime DATE_FROM2
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[17].Value); }
            set { paramSQLsysdisct[17].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO2
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[18].Value); }
            set { paramSQLsysdisct[18].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE2
        {
            get { return paramSQLsysdisct[19].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[19].Value = value; }
        }

        public decimal DISCOUNT2
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[20].Value); }
            set { paramSQLsysdisct[20].Value = value; }
        }

        /// <summary>
        /// Block 3 uses parameters 21 to 26 (9 + 6 × 2 = 21).
        /// </summary>
        public decimal QTY_FROM3
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[21].Value); }
            set { paramSQLsysdisct[21].Value = value; }
        }

        public decimal QTY_TO3
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[22].Value); }
            set { paramSQLsysdisct[22].Value = value; }
        }

        public System.DateTime DATE_FROM3
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[23].Value); }
            set { paramSQLsysdisct[23].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO3
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[24].Value); }
            set { paramSQLsysdisct[24].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE3
        {
            get { return paramSQLsysdisct[25].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[25].Value = value; }
        }

        public decimal DISCOUNT3
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[26].Value); }
            set { paramSQLsysdisct[26].Value = value; }
        }

        /// <summary>
        /// Block 4 uses parameters 27 to 32 (9 + 6 × 3 = 27).
        /// </summary>
        public decimal QTY_FROM4
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[27].Value); }
            set { paramSQLsysdisct[27].Value = value; }
        }

        public decimal QTY_TO4
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[28].Value); }
            set { paramSQLsysdisct[28].Value = value; }
        }

        public System.DateTime DATE_FROM4
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[29].Value); }
            set { paramSQLsysdisct[29].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO4
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[30].Value); }
            set { paramSQLsysdisct[30].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE4
        {
            get { return paramSQLsysdisct[31].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[31].Value = value; }
        }

        public decimal DISCOUNT4
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[32].Value); }
            set { paramSQLsysdisct[32].Value = value; }
        }

        /// <summary>
        /// Block 5 uses parameters 33 to 38 (9 + 6 × 4 = 33).
        /// </summary>
        public decimal QTY_FROM5
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[33].Value); }
            set { paramSQLsysdisct[33].Value = value; }
        }

        public decimal QTY_TO5
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[34].Value); }
            set { paramSQLsysdisct[34].Value = value; }
        }

        public System.DateTime DATE_FROM5
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[35].Value); }
            set { paramSQLsysdisct[35].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO5
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[36].Value); }
            set { paramSQLsysdisct[36].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE5
        {
            get { return paramSQLsysdisct[37].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[37].Value = value; }
        }

        public decimal DISCOUNT5
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[38].Value); }
            set { paramSQLsysdisct[38].Value = value; }
        }

        /// <summary>
        /// Block 6 uses parameters 39 to 44 (9 + 6 × 5 = 39).
        /// </summary>
        public decimal QTY_FROM6
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[39].Value); }
            set { paramSQLsysdisct[39].Value = value; }
        }

        public decimal QTY_TO6
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[40].Value); }
            set { paramSQLsysdisct[40].Value = value; }
        }

        public System.DateTime DATE_FROM6
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[41].Value); }
            set { paramSQLsysdisct[41].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO6
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[42].Value); }
            set { paramSQLsysdisct[42].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE6
        {
            get { return paramSQLsysdisct[43].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[43].Value = value; }
        }

        public decimal DISCOUNT6
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[44].Value); }
            set { paramSQLsysdisct[44].Value = value; }
        }

        /// <summary>
        /// Block 7 uses parameters 45 to 50 (9 + 6 × 6 = 45).
        /// </summary>
        public decimal QTY_FROM7
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[45].Value); }
            set { paramSQLsysdisct[45].Value = value; }
        }

        public decimal QTY_TO7
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[46].Value); }
            set { paramSQLsysdisct[46].Value = value; }
        }

        public System.DateTime DATE_FROM7
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[47].Value); }
            set { paramSQLsysdisct[47].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO7
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[48].Value); }
            set { paramSQLsysdisct[48].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE7
        {
            get { return paramSQLsysdisct[49].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[49].Value = value; }
        }

        public decimal DISCOUNT7
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[50].Value); }
            set { paramSQLsysdisct[50].Value = value; }
        }

        /// <summary>
        /// Block 8 uses parameters 51 to 56 (9 + 6 × 7 = 51).
        /// </summary>
        public decimal QTY_FROM8
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[51].Value); }
            set { paramSQLsysdisct[51].Value = value; }
        }

        public decimal QTY_TO8
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[52].Value); }
            set { paramSQLsysdisct[52].Value = value; }
        }

        public System.DateTime DATE_FROM8
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[53].Value); }
            set { paramSQLsysdisct[53].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO8
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[54].Value); }
            set { paramSQLsysdisct[54].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE8
        {
            get { return paramSQLsysdisct[55].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[55].Value = value; }
        }

        public decimal DISCOUNT8
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[56].Value); }
            set { paramSQLsysdisct[56].Value = value; }
        }

        /// <summary>
        /// Block 9 uses parameters 57 to 62 (9 + 6 × 8 = 57).
        /// </summary>
        public decimal QTY_FROM9
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[57].Value); }
            set { paramSQLsysdisct[57].Value = value; }
        }

        public decimal QTY_TO9
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[58].Value); }
            set { paramSQLsysdisct[58].Value = value; }
        }

        public System.DateTime DATE_FROM9
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[59].Value); }
            set { paramSQLsysdisct[59].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO9
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[60].Value); }
            set { paramSQLsysdisct[60].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE9
        {
            get { return paramSQLsysdisct[61].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[61].Value = value; }
        }

        public decimal DISCOUNT9
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[62].Value); }
            set { paramSQLsysdisct[62].Value = value; }
        }

        /// <summary>
        /// Block 10, the last, uses parameters 63 to 68 (9 + 6 × 9 = 63).
        /// </summary>
        public decimal QTY_FROM10
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[63].Value); }
            set { paramSQLsysdisct[63].Value = value; }
        }

        public decimal QTY_TO10
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[64].Value); }
            set { paramSQLsysdisct[64].Value = value; }
        }

        public System.DateTime DATE_FROM10
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[65].Value); }
            set { paramSQLsysdisct[65].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime DATE_TO10
        {
            get { return System.Convert.ToDateTime(paramSQLsysdisct[66].Value); }
            set { paramSQLsysdisct[66].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string TYPE10
        {
            get { return paramSQLsysdisct[67].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[67].Value = value; }
        }

        public decimal DISCOUNT10
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[68].Value); }
            set { paramSQLsysdisct[68].Value = value; }
        }

        /// <summary>
        /// First column after the ten blocks, at index 69 and indexer position 72.
        /// </summary>
        public string PROMO_PRICE
        {
            get { return paramSQLsysdisct[69].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[69].Value = value; }
        }

        /// <summary>
        /// Stored as a Decimal parameter, so it reads and writes through the same Convert.ToDecimal
        /// path as the quantity and discount columns.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[70].Value); }
            set { paramSQLsysdisct[70].Value = value; }
        }

        /// <summary>
        /// Indexes 71 to 73 hold three decimal columns, which sit at indexer positions 74 to 76.
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[71].Value); }
            set { paramSQLsysdisct[71].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[72].Value); }
            set { paramSQLsysdisct[72].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return System.Convert.ToDecimal(paramSQLsysdisct[73].Value); }
            set { paramSQLsysdisct[73].Value = value; }
        }

        /// <summary>
        /// Last parameter, index 74, a VarChar of size 21; it appears at indexer position 77.
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLsysdisct[74].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisct[74].Value = value; }
        }

        /// <summary>
        /// Positional access over 78 positions. Positions 0 to 5 are parameters 0 to 5, 6 and 7 are
        /// DEBTOR and CREDITOR, 8 and 9 are parameters 6 and 7, and 10 is WH_AND_STKCODE. From 11
        /// on, position p is parameter p − 3, so position 14 is DATE_FROM1 at parameter 11 and
        /// position 77 is parameter 74. Values come back boxed as int, string, decimal or DateTime
        /// depending on the column.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case repeats the conversion its property getter uses, so a value read here
                // matches the property's value.
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(paramSQLsysdisct[0].Value);
                    case 1:
                        return paramSQLsysdisct[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsysdisct[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsysdisct[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsysdisct[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsysdisct[5].Value.ToString().TrimEnd();
                    // Positions 6 and 7 both compute the same view of KEY_FIELD, so they always
                    // return identical text.
                    case 6:
                        return KEY_FIELD.PadRight(10).Substring(0, 10).TrimEnd();
                    case 7:
                        return KEY_FIELD.PadRight(10).Substring(0, 10).TrimEnd();
                    case 8:
                        return paramSQLsysdisct[6].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsysdisct[7].Value.ToString().TrimEnd();
                    // Position 10 rebuilds WH_AND_STKCODE from the two columns it overlays rather
                    // than reading a stored value.
                    case 10:
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
                    // From here a shift of 3 applies: position 11 reads parameter 8 because three
                    // overlay positions precede it.
                    case 11:
                        return paramSQLsysdisct[8].Value.ToString().TrimEnd();
                    case 12:
                        return System.Convert.ToDecimal(paramSQLsysdisct[9].Value);
                    case 13:
                        return System.Convert.ToDecimal(paramSQLsysdisct[10].Value);
                    // Date positions convert the stored object with Convert.ToDateTime. If the
                    // indexer setter stored a string, it is parsed here with the current culture.
                    case 14:
                        return System.Convert.ToDateTime(paramSQLsysdisct[11].Value);
                    case 15:
                        return System.Convert.ToDateTime(paramSQLsysdisct[12].Value);
                    case 16:
                        return paramSQLsysdisct[13].Value.ToString().TrimEnd();
                    case 17:
                        return System.Convert.ToDecimal(paramSQLsysdisct[14].Value);
                    case 18:
                        return System.Convert.ToDecimal(paramSQLsysdisct[15].Value);
                    case 19:
                        return System.Convert.ToDecimal(paramSQLsysdisct[16].Value);
                    case 20:
                        return System.Convert.ToDateTime(paramSQLsysdisct[17].Value);
                    case 21:
                        return System.Convert.ToDateTime(paramSQLsysdisct[18].Value);
                    case 22:
                        return paramSQLsysdisct[19].Value.ToString().TrimEnd();
                    case 23:
                        return System.Convert.ToDecimal(paramSQLsysdisct[20].Value);
                    case 24:
                        return System.Convert.ToDecimal(paramSQLsysdisct[21].Value);
                    case 25:
                        return System.Convert.ToDecimal(paramSQLsysdisct[22].Value);
                    case 26:
                        return System.Convert.ToDateTime(paramSQLsysdisct[23].Value);
                    case 27:
                        return System.Convert.ToDateTime(paramSQLsysdisct[24].Value);
                    case 28:
                        return paramSQLsysdisct[25].Value.ToString().TrimEnd();
                    case 29:
                        return System.Convert.ToDecimal(paramSQLsysdisct[26].Value);
                    case 30:
                        return System.Convert.ToDecimal(paramSQLsysdisct[27].Value);
                    case 31:
                        return System.Convert.ToDecimal(paramSQLsysdisct[28].Value);
                    case 32:
                        return System.Convert.ToDateTime(paramSQLsysdisct[29].Value);
                    case 33:
                        return System.Convert.ToDateTime(paramSQLsysdisct[30].Value);
                    case 34:
                        return paramSQLsysdisct[31].Value.ToString().TrimEnd();
                    case 35:
                        return System.Convert.ToDecimal(paramSQLsysdisct[32].Value);
                    case 36:
                        return System.Convert.ToDecimal(paramSQLsysdisct[33].Value);
                    case 37:
                        return System.Convert.ToDecimal(paramSQLsysdisct[34].Value);
                    case 38:
                        return System.Convert.ToDateTime(paramSQLsysdisct[35].Value);
                    case 39:
                        return System.Convert.ToDateTime(paramSQLsysdisct[36].Value);
                    case 40:
                        return paramSQLsysdisct[37].Value.ToString().TrimEnd();
                    case 41:
                        return System.Convert.ToDecimal(paramSQLsysdisct[38].Value);
                    case 42:
                        return System.Convert.ToDecimal(paramSQLsysdisct[39].Value);
                    case 43:
                        return System.Convert.ToDecimal(paramSQLsysdisct[40].Value);
                    case 44:
                        return System.Convert.ToDateTime(paramSQLsysdisct[41].Value);
                    case 45:
                        return System.Convert.ToDateTime(paramSQLsysdisct[42].Value);
                    case 46:
                        return paramSQLsysdisct[43].Value.ToString().TrimEnd();
                    case 47:
                        return System.Convert.ToDecimal(paramSQLsysdisct[44].Value);
                    case 48:
                        return System.Convert.ToDecimal(paramSQLsysdisct[45].Value);
                    case 49:
                        return System.Convert.ToDecimal(paramSQLsysdisct[46].Value);
                    case 50:
                        return System.Convert.ToDateTime(paramSQLsysdisct[47].Value);
                    case 51:
                        return System.Convert.ToDateTime(paramSQLsysdisct[48].Value);
                    case 52:
                        return paramSQLsysdisct[49].Value.ToString().TrimEnd();
                    case 53:
                        return System.Convert.ToDecimal(paramSQLsysdisct[50].Value);
                    case 54:
                        return System.Convert.ToDecimal(paramSQLsysdisct[51].Value);
                    case 55:
                        return System.Convert.ToDecimal(paramSQLsysdisct[52].Value);
                    case 56:
                        return System.Convert.ToDateTime(paramSQLsysdisct[53].Value);
                    case 57:
                        return System.Convert.ToDateTime(paramSQLsysdisct[54].Value);
                    case 58:
                        return paramSQLsysdisct[55].Value.ToString().TrimEnd();
                    case 59:
                        return System.Convert.ToDecimal(paramSQLsysdisct[56].Value);
                    case 60:
                        return System.Convert.ToDecimal(paramSQLsysdisct[57].Value);
                    case 61:
                        return System.Convert.ToDecimal(paramSQLsysdisct[58].Value);
                    case 62:
                        return System.Convert.ToDateTime(paramSQLsysdisct[59].Value);
                    case 63:
                        return System.Convert.ToDateTime(paramSQLsysdisct[60].Value);
                    case 64:
                        return paramSQLsysdisct[61].Value.ToString().TrimEnd();
                    case 65:
                        return System.Convert.ToDecimal(paramSQLsysdisct[62].Value);
                    case 66:
                        return System.Convert.ToDecimal(paramSQLsysdisct[63].Value);
                    case 67:
                        return System.Convert.ToDecimal(paramSQLsysdisct[64].Value);
                    case 68:
                        return System.Convert.ToDateTime(paramSQLsysdisct[65].Value);
                    case 69:
                        return System.Convert.ToDateTime(paramSQLsysdisct[66].Value);
                    case 70:
                        return paramSQLsysdisct[67].Value.ToString().TrimEnd();
                    case 71:
                        return System.Convert.ToDecimal(paramSQLsysdisct[68].Value);
                    // Positions 72 to 77 map to the trailing parameters 69 to 74.
                    case 72:
                        return paramSQLsysdisct[69].Value.ToString().TrimEnd();
                    case 73:
                        return System.Convert.ToDecimal(paramSQLsysdisct[70].Value);
                    case 74:
                        return System.Convert.ToDecimal(paramSQLsysdisct[71].Value);
                    case 75:
                        return System.Convert.ToDecimal(paramSQLsysdisct[72].Value);
                    case 76:
                        return System.Convert.ToDecimal(paramSQLsysdisct[73].Value);
                    case 77:
                        return paramSQLsysdisct[74].Value.ToString().TrimEnd();
                }
                // Any position outside 0 to 77, including negative ones, returns empty text
                // instead of throwing.
                return string.Empty;
            }
            // For most positions the object is stored in its parameter without converting it to
            // the column type, and the getters convert on read. For example, an int written to
            // position 17 reads back as a decimal through Convert.ToDecimal. Positions outside 0
            // to 77 fall through the switch and are ignored.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsysdisct[0].Value = value;
                        break;
                    case 1:
                        paramSQLsysdisct[1].Value = value;
                        break;
                    case 2:
                        paramSQLsysdisct[2].Value = value;
                        break;
                    case 3:
                        paramSQLsysdisct[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysdisct[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysdisct[5].Value = value;
                        break;
                    // Same update as the DEBTOR and CREDITOR setters: the value is padded or cut
                    // to 10 characters and replaces KEY_FIELD.
                    case 6:
                        KEY_FIELD = KEY_FIELD.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 10);
                        break;
                    case 7:
                        KEY_FIELD = KEY_FIELD.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 10);
                        break;
                    // Positions 8 and 9 fill parameters 6 and 7; the offset of 2 comes from the
                    // overlay positions 6 and 7.
                    case 8:
                        paramSQLsysdisct[6].Value = value;
                        break;
                    case 9:
                        paramSQLsysdisct[7].Value = value;
                        break;
                    // Splits the value as the WH_AND_STKCODE setter does: the first 5 characters
                    // of the 30-padded text go to WAREHOUSE and the next 25 to STOCK_CODE.
                    case 10:
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;
                    // From position 11 on, each case writes parameter index − 3.
                    case 11:
                        paramSQLsysdisct[8].Value = value;
                        break;
                    case 12:
                        paramSQLsysdisct[9].Value = value;
                        break;
                    case 13:
                        paramSQLsysdisct[10].Value = value;
                        break;
                    // Applies the same clamp as the properties, but Convert.ToDateTime is used
                    // only for the comparison. When the date is later than _sqlMinDate, the
                    // original object, possibly a string, is what gets stored. A null value
                    // converts to DateTime.MinValue and so stores _sqlMinDate. An object that
                    // cannot be converted throws before anything is written.
                    case 14:
                        paramSQLsysdisct[11].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 15:
                        paramSQLsysdisct[12].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 16:
                        paramSQLsysdisct[13].Value = value;
                        break;
                    case 17:
                        paramSQLsysdisct[14].Value = value;
                        break;
                    case 18:
                        paramSQLsysdisct[15].Value = value;
                        break;
                    case 19:
                        paramSQLsysdisct[16].Value = value;
                        break;
                    case 20:
                        paramSQLsysdisct[17].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 21:
                        paramSQLsysdisct[18].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 22:
                        paramSQLsysdisct[19].Value = value;
                        break;
                    case 23:
                        paramSQLsysdisct[20].Value = value;
                        break;
                    case 24:
                        paramSQLsysdisct[21].Value = value;
                        break;
                    case 25:
                        paramSQLsysdisct[22].Value = value;
                        break;
                    case 26:
                        paramSQLsysdisct[23].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 27:
                        paramSQLsysdisct[24].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 28:
                        paramSQLsysdisct[25].Value = value;
                        break;
                    case 29:
                        paramSQLsysdisct[26].Value = value;
                        break;
                    case 30:
                        paramSQLsysdisct[27].Value = value;
                        break;
                    case 31:
                        paramSQLsysdisct[28].Value = value;
                        break;
                    case 32:
                        paramSQLsysdisct[29].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 33:
                        paramSQLsysdisct[30].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 34:
                        paramSQLsysdisct[31].Value = value;
                        break;
                    case 35:
                        paramSQLsysdisct[32].Value = value;
                        break;
                    case 36:
                        paramSQLsysdisct[33].Value = value;
                        break;
                    case 37:
                        paramSQLsysdisct[34].Value = value;
                        break;
                    case 38:
                        paramSQLsysdisct[35].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 39:
                        paramSQLsysdisct[36].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 40:
                        paramSQLsysdisct[37].Value = value;
                        break;
                    case 41:
                        paramSQLsysdisct[38].Value = value;
                        break;
                    case 42:
                        paramSQLsysdisct[39].Value = value;
                        break;
                    case 43:
                        paramSQLsysdisct[40].Value = value;
                        break;
                    case 44:
                        paramSQLsysdisct[41].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 45:
                        paramSQLsysdisct[42].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 46:
                        paramSQLsysdisct[43].Value = value;
                        break;
                    case 47:
                        paramSQLsysdisct[44].Value = value;
                        break;
                    case 48:
                        paramSQLsysdisct[45].Value = value;
                        break;
                    case 49:
                        paramSQLsysdisct[46].Value = value;
                        break;
                    case 50:
                        paramSQLsysdisct[47].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 51:
                        paramSQLsysdisct[48].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 52:
                        paramSQLsysdisct[49].Value = value;
                        break;
                    case 53:
                        paramSQLsysdisct[50].Value = value;
                        break;
                    case 54:
                        paramSQLsysdisct[51].Value = value;
                        break;
                    case 55:
                        paramSQLsysdisct[52].Value = value;
                        break;
                    case 56:
                        paramSQLsysdisct[53].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 57:
                        paramSQLsysdisct[54].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 58:
                        paramSQLsysdisct[55].Value = value;
                        break;
                    case 59:
                        paramSQLsysdisct[56].Value = value;
                        break;
                    case 60:
                        paramSQLsysdisct[57].Value = value;
                        break;
                    case 61:
                        paramSQLsysdisct[58].Value = value;
                        break;
                    case 62:
                        paramSQLsysdisct[59].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 63:
                        paramSQLsysdisct[60].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 64:
                        paramSQLsysdisct[61].Value = value;
                        break;
                    case 65:
                        paramSQLsysdisct[62].Value = value;
                        break;
                    case 66:
                        paramSQLsysdisct[63].Value = value;
                        break;
                    case 67:
                        paramSQLsysdisct[64].Value = value;
                        break;
                    case 68:
                        paramSQLsysdisct[65].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 69:
                        paramSQLsysdisct[66].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 70:
                        paramSQLsysdisct[67].Value = value;
                        break;
                    case 71:
                        paramSQLsysdisct[68].Value = value;
                        break;
                    // Positions 72 to 77 fill the trailing parameters 69 to 74 with the object as
                    // given.
                    case 72:
                        paramSQLsysdisct[69].Value = value;
                        break;
                    case 73:
                        paramSQLsysdisct[70].Value = value;
                        break;
                    case 74:
                        paramSQLsysdisct[71].Value = value;
                        break;
                    case 75:
                        paramSQLsysdisct[72].Value = value;
                        break;
                    case 76:
                        paramSQLsysdisct[73].Value = value;
                        break;
                    // Position 77 writes the last parameter, 74, which ends the mapping; higher
                    // positions change nothing.
                    case 77:
                        paramSQLsysdisct[74].Value = value;
                        break;
                }
            }
        }
    }
}
