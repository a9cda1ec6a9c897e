/*
 * Keeps one row of the sysbank table in memory as an array of 88 typed SqlParameter objects and
 * moves it to and from the database through a shared SqlInterface. Open obtains a table number
 * from SqlInterface. Find, Save, Reread, Delete and ZeroFile then pass that number with the same
 * parameter array, so a fetched row lands in the array and a saved row is taken from it. Typed
 * properties and an integer indexer read and write single slots, trimming strings and flooring
 * dates at 1753-01-01. Clear resets every slot to a blank of its type, and the _found and _status
 * flags record whether the last database call succeeded.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Overrides the AbstractTable operations for the sysbank table. The current row and the flags
    /// belong to each instance, so two Sysbank objects built over the same SqlInterface each hold
    /// their own buffer, but both read the same SqlInterface state, such as NexusFieldNames.
    /// </summary>
    public class Sysbank : AbstractTable
    {
        /// <summary>
        /// Set once by the constructor. Every database call in this class goes through it, and
        /// Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close. Nothing in this class checks it before a database
        /// call, so it only records what the caller has done.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile set it false,
        /// and Found() returns it without going to the database.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True only while the buffer is backed by a row that the last Find or Save reached. Reread
        /// goes to the database only when this is true, and Open, Clear, Close, Delete and ZeroFile
        /// set it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every table-level SqlInterface
        /// call. It stays 0 until Open runs, and Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat. Nothing in this class assigns it, so from here it stays at its
        /// default of 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Takes three values in this class: 0 after construction or Close, 1 after Open or
        /// ZeroFile, and 3 after a successful Find. A failed Find leaves it as it was. FileStat
        /// reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The current row, with one SqlParameter per column at the index fixed by the constructor.
        /// It is passed by ref to SqlInterface and Utilities, so those calls read and fill these
        /// same objects. Every property and indexer case depends on each index staying where it is.
        /// </summary>
        internal SqlParameter[] paramSQLsysbank = new SqlParameter[88];
        /// <summary>
        /// Blank value that Clear writes into each of the 15 DateTime slots: OPENING_DATE,
        /// OPEN_STAT_DATE and the thirteen MONTHnn_DATE slots.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor used by every date setter. A date not strictly later than this is stored as this
        /// value, so DateTime.MinValue (0001-01-01) is saved as 1753-01-01 00:00:00. This matches
        /// the smallest value the SQL Server datetime type accepts.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and handed to Utilities.CreateDataTable. Open passes its own
        /// "sysbank" literal to SqlOpenTable and does not read this field.
        /// </summary>
        internal string _fileName = "sysbank";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 88 + 0 = 88.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Stores the SqlInterface and builds the 88 parameters in column order, then calls Clear.
        /// After Clear no slot has a null Value, and the string getters need that because they call
        /// Value.ToString().
        /// </summary>
        public Sysbank(ref Brarara.SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            // Slot 0, RECNUM, is the only SqlDbType.Int column. The indexer returns it as an int,
            // while every other numeric slot comes back as a decimal.
            this.paramSQLsysbank[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The third argument sets the VarChar Size, which ranges from 3 to 100 across the
            // string columns. Per SqlParameter.Size, a longer string is cut to this length when
            // sent, but the Value itself keeps the full text until a reread.
            this.paramSQLsysbank[1] = new SqlParameter("@BANK_CODE", SqlDbType.VarChar, 5);
            this.paramSQLsysbank[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            this.paramSQLsysbank[3] = new SqlParameter("@BANK", SqlDbType.VarChar, 15);
            this.paramSQLsysbank[4] = new SqlParameter("@BANK_BRANCH", SqlDbType.VarChar, 15);
            this.paramSQLsysbank[5] = new SqlParameter("@ACCOUNT_NO", SqlDbType.VarChar, 15);
            this.paramSQLsysbank[6] = new SqlParameter("@BSB_NO", SqlDbType.VarChar, 10);
            this.paramSQLsysbank[7] = new SqlParameter("@BANK_ID", SqlDbType.VarChar, 3);
            this.paramSQLsysbank[8] = new SqlParameter("@EFT_USER_ID", SqlDbType.VarChar, 10);
            this.paramSQLsysbank[9] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLsysbank[10] = new SqlParameter("@GL_BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLsysbank[11] = new SqlParameter("@GL_ACCOUNT", SqlDbType.VarChar, 15);
            this.paramSQLsysbank[12] = new SqlParameter("@RECEIPTS_DISSEC", SqlDbType.VarChar, 10);
            this.paramSQLsysbank[13] = new SqlParameter("@PAYMENT_DISSEC", SqlDbType.VarChar, 10);
            this.paramSQLsysbank[14] = new SqlParameter("@REFUND_DISSEC", SqlDbType.VarChar, 10);
            this.paramSQLsysbank[15] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
            // Decimal parameters here and below are created without an explicit Precision or
            // Scale, so from this class both stay at their defaults.
            this.paramSQLsysbank[16] = new SqlParameter("@OPENING_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[17] = new SqlParameter("@OPENING_BALANCE", SqlDbType.Decimal);
            this.paramSQLsysbank[18] = new SqlParameter("@OPEN_STAT_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[19] = new SqlParameter("@OPEN_STAT_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[20] = new SqlParameter("@MTD_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[21] = new SqlParameter("@MTD_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[22] = new SqlParameter("@BALANCE", SqlDbType.Decimal);
            this.paramSQLsysbank[23] = new SqlParameter("@FUTURE_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[24] = new SqlParameter("@FUTURE_EXPENSE", SqlDbType.Decimal);
            // MONTH01 to MONTH13 form 13 blocks of four slots (DATE, BAL, INCOME, EXPENSE). Block
            // n starts at 25 + 4*(n-1), so MONTH05 starts at 41 and MONTH13 at 73, and the last
            // block ends at slot 76.
            this.paramSQLsysbank[25] = new SqlParameter("@MONTH01_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[26] = new SqlParameter("@MONTH01_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[27] = new SqlParameter("@MONTH01_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[28] = new SqlParameter("@MONTH01_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[29] = new SqlParameter("@MONTH02_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[30] = new SqlParameter("@MONTH02_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[31] = new SqlParameter("@MONTH02_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[32] = new SqlParameter("@MONTH02_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[33] = new SqlParameter("@MONTH03_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[34] = new SqlParameter("@MONTH03_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[35] = new SqlParameter("@MONTH03_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[36] = new SqlParameter("@MONTH03_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[37] = new SqlParameter("@MONTH04_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[38] = new SqlParameter("@MONTH04_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[39] = new SqlParameter("@MONTH04_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[40] = new SqlParameter("@MONTH04_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[41] = new SqlParameter("@MONTH05_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[42] = new SqlParameter("@MONTH05_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[43] = new SqlParameter("@MONTH05_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[44] = new SqlParameter("@MONTH05_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[45] = new SqlParameter("@MONTH06_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[46] = new SqlParameter("@MONTH06_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[47] = new SqlParameter("@MONTH06_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[48] = new SqlParameter("@MONTH06_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[49] = new SqlParameter("@MONTH07_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[50] = new SqlParameter("@MONTH07_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[51] = new SqlParameter("@MONTH07_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[52] = new SqlParameter("@MONTH07_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[53] = new SqlParameter("@MONTH08_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[54] = new SqlParameter("@MONTH08_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[55] = new SqlParameter("@MONTH08_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[56] = new SqlParameter("@MONTH08_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[57] = new SqlParameter("@MONTH09_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[58] = new SqlParameter("@MONTH09_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[59] = new SqlParameter("@MONTH09_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[60] = new SqlParameter("@MONTH09_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[61] = new SqlParameter("@MONTH10_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[62] = new SqlParameter("@MONTH10_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[63] = new SqlParameter("@MONTH10_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[64] = new SqlParameter("@MONTH10_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[65] = new SqlParameter("@MONTH11_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[66] = new SqlParameter("@MONTH11_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[67] = new SqlParameter("@MONTH11_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[68] = new SqlParameter("@MONTH11_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[69] = new SqlParameter("@MONTH12_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[70] = new SqlParameter("@MONTH12_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[71] = new SqlParameter("@MONTH12_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[72] = new SqlParameter("@MONTH12_EXPENSE", SqlDbType.Decimal);
            this.paramSQLsysbank[73] = new SqlParameter("@MONTH13_DATE", SqlDbType.DateTime);
            this.paramSQLsysbank[74] = new SqlParameter("@MONTH13_BAL", SqlDbType.Decimal);
            this.paramSQLsysbank[75] = new SqlParameter("@MONTH13_INCOME", SqlDbType.Decimal);
            this.paramSQLsysbank[76] = new SqlParameter("@MONTH13_EXPENSE", SqlDbType.Decimal);
            // Slots 77 to 87 follow the monthly blocks and are all decimals except NEXT_CHEQUE_NUM
            // at 79 and SPARE_STR at 85.
            this.paramSQLsysbank[77] = new SqlParameter("@CURR_BATCH_NO", SqlDbType.Decimal);
            this.paramSQLsysbank[78] = new SqlParameter("@NEXT_TRAN_NO", SqlDbType.Decimal);
            // NEXT_CHEQUE_NUM is text, so Clear resets it to "" rather than 0, and its getter
            // trims it instead of converting it.
            this.paramSQLsysbank[79] = new SqlParameter("@NEXT_CHEQUE_NUM", SqlDbType.VarChar, 10);
            this.paramSQLsysbank[80] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            this.paramSQLsysbank[81] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            this.paramSQLsysbank[82] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            this.paramSQLsysbank[83] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            this.paramSQLsysbank[84] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            this.paramSQLsysbank[85] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            this.paramSQLsysbank[86] = new SqlParameter("@MAX_TRAN_NO", SqlDbType.Decimal);
            this.paramSQLsysbank[87] = new SqlParameter("@MIN_TRAN_NO", SqlDbType.Decimal);
            // Gives every slot a typed blank, so properties can be read before any Find without
            // meeting a null Value.
            this.Clear();
        }

        /// <summary>
        /// Resets the buffer by slot type: strings become "", dates become _baseDate, and numbers
        /// become a boxed int 0, which the decimal getters turn into 0m. It clears _found and
        /// _status but leaves _tableNumber, _fileIsOpen and _openStatus alone, so the table stays
        /// open.
        /// </summary>
        public override void Clear()
        {
            this.paramSQLsysbank[0].Value = 0;
            this.paramSQLsysbank[1].Value = "";
            this.paramSQLsysbank[2].Value = "";
            this.paramSQLsysbank[3].Value = "";
            this.paramSQLsysbank[4].Value = "";
            this.paramSQLsysbank[5].Value = "";
            this.paramSQLsysbank[6].Value = "";
            this.paramSQLsysbank[7].Value = "";
            this.paramSQLsysbank[8].Value = "";
            this.paramSQLsysbank[9].Value = "";
            this.paramSQLsysbank[10].Value = "";
            this.paramSQLsysbank[11].Value = "";
            this.paramSQLsysbank[12].Value = "";
            this.paramSQLsysbank[13].Value = "";
            this.paramSQLsysbank[14].Value = "";
            this.paramSQLsysbank[15].Value = "";
            // Dates are written straight to Value here, not through the setters, so the 1753 floor
            // does not apply. 1900-01-01 lies above it in any case.
            this.paramSQLsysbank[16].Value = this._baseDate;
            this.paramSQLsysbank[17].Value = 0;
            this.paramSQLsysbank[18].Value = this._baseDate;
            this.paramSQLsysbank[19].Value = 0;
            this.paramSQLsysbank[20].Value = 0;
            this.paramSQLsysbank[21].Value = 0;
            this.paramSQLsysbank[22].Value = 0;
            this.paramSQLsysbank[23].Value = 0;
            this.paramSQLsysbank[24].Value = 0;
            this.paramSQLsysbank[25].Value = this._baseDate;
            this.paramSQLsysbank[26].Value = 0;
            this.paramSQLsysbank[27].Value = 0;
            this.paramSQLsysbank[28].Value = 0;
            this.paramSQLsysbank[29].Value = this._baseDate;
            this.paramSQLsysbank[30].Value = 0;
            this.paramSQLsysbank[31].Value = 0;
            this.paramSQLsysbank[32].Value = 0;
            this.paramSQLsysbank[33].Value = this._baseDate;
            this.paramSQLsysbank[34].Value = 0;
            this.paramSQLsysbank[35].Value = 0;
            this.paramSQLsysbank[36].Value = 0;
            this.paramSQLsysbank[37].Value = this._baseDate;
            this.paramSQLsysbank[38].Value = 0;
            this.paramSQLsysbank[39].Value = 0;
            this.paramSQLsysbank[40].Value = 0;
            this.paramSQLsysbank[41].Value = this._baseDate;
            this.paramSQLsysbank[42].Value = 0;
            this.paramSQLsysbank[43].Value = 0;
            this.paramSQLsysbank[44].Value = 0;
            this.paramSQLsysbank[45].Value = this._baseDate;
            this.paramSQLsysbank[46].Value = 0;
            this.paramSQLsysbank[47].Value = 0;
            this.paramSQLsysbank[48].Value = 0;
            this.paramSQLsysbank[49].Value = this._baseDate;
            this.paramSQLsysbank[50].Value = 0;
            this.paramSQLsysbank[51].Value = 0;
            this.paramSQLsysbank[52].Value = 0;
            this.paramSQLsysbank[53].Value = this._baseDate;
            this.paramSQLsysbank[54].Value = 0;
            this.paramSQLsysbank[55].Value = 0;
            this.paramSQLsysbank[56].Value = 0;
            this.paramSQLsysbank[57].Value = this._baseDate;
            this.paramSQLsysbank[58].Value = 0;
            this.paramSQLsysbank[59].Value = 0;
            this.paramSQLsysbank[60].Value = 0;
            this.paramSQLsysbank[61].Value = this._baseDate;
            this.paramSQLsysbank[62].Value = 0;
            this.paramSQLsysbank[63].Value = 0;
            this.paramSQLsysbank[64].Value = 0;
            this.paramSQLsysbank[65].Value = this._baseDate;
            this.paramSQLsysbank[66].Value = 0;
            this.paramSQLsysbank[67].Value = 0;
            this.paramSQLsysbank[68].Value = 0;
            this.paramSQLsysbank[69].Value = this._baseDate;
            this.paramSQLsysbank[70].Value = 0;
            this.paramSQLsysbank[71].Value = 0;
            this.paramSQLsysbank[72].Value = 0;
            this.paramSQLsysbank[73].Value = this._baseDate;
            this.paramSQLsysbank[74].Value = 0;
            this.paramSQLsysbank[75].Value = 0;
            this.paramSQLsysbank[76].Value = 0;
            // Counters, spare fields and the transaction range get numeric blanks. The two text
            // slots in this range, 79 and 85, get "".
            this.paramSQLsysbank[77].Value = 0;
            this.paramSQLsysbank[78].Value = 0;
            this.paramSQLsysbank[79].Value = "";
            this.paramSQLsysbank[80].Value = 0;
            this.paramSQLsysbank[81].Value = 0;
            this.paramSQLsysbank[82].Value = 0;
            this.paramSQLsysbank[83].Value = 0;
            this.paramSQLsysbank[84].Value = 0;
            this.paramSQLsysbank[85].Value = "";
            this.paramSQLsysbank[86].Value = 0;
            this.paramSQLsysbank[87].Value = 0;
            // With both flags false, a Reread straight after Clear makes no database call.
            this._status = false;
            this._found = false;
        }

        /// <summary>
        /// Resets only the in-memory flags. It makes no SqlInterface call and keeps _tableNumber
        /// and the buffer contents, so the last row's values can still be read after Close.
        /// </summary>
        public override void Close()
        {
            this._status = false;
            this._found = false;
            this._fileIsOpen = false;
            // 0 is the value FileStat reports for a closed table.
            this._openStatus = 0;
        }

        /// <summary>
        /// Hands the whole parameter array to SqlDeleteRecord, so the row that goes is chosen by
        /// SqlInterface from the buffer's current values. The field values stay in the buffer
        /// afterwards, and only the flags drop.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref this.paramSQLsysbank, this._tableNumber);
            // The flags drop whatever happened inside SqlDeleteRecord, so a Reread straight after
            // Delete makes no database call.
            this._status = false;
            this._found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares locals for the outputs it does not expose and
        /// forwards to the seven-argument form, so every variant shares one implementation and
        /// discards the extra values.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Returns CurrentNumberOfRows and MaximumNumberOfRows. The other five outputs are computed
        /// into locals and dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Adds NumberOfColumns, which SqlGetTableStats fills. It is not taken from
        /// paramSQLsysbank.Length.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Adds RowLength. Flags, FileVersion and CompressionTable stay locals whose fixed values
        /// are thrown away.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Exposes Flags as well, which the full overload sets to 0 on every call.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = "";
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Exposes FileVersion, which the full overload sets to 1. Only CompressionTable is
        /// discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = "";
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Sets the three format outputs to constants (Flags 0, FileVersion 1, CompressionTable "")
        /// and leaves the four size outputs to SqlGetTableStats for _tableNumber. Whatever the
        /// caller passed in for the three format outputs is overwritten.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = "";
            // _tableNumber is 0 until Open runs, so a call made earlier asks SqlInterface about
            // table number 0.
            this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a local FileMode, so the caller gets only the file name and open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached state only and makes no database call. Filename gets _fileName ("sysbank"
        /// as initialised), OpenStatus gets 0, 1 or 3 as set by Close, Open, ZeroFile and Find, and
        /// FileMode gets _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// Calls SqlGetRecord with the buffer, the table number, and relativeOperator and index
        /// passed through unchanged; SqlInterface defines what those codes mean. On success the
        /// parameter objects hold the fetched row. _found and _status both take the result, and
        /// FOUND mirrors _found so a caller can use either.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            this._found = this.SqlInterface.SqlGetRecord(ref this.paramSQLsysbank, this._tableNumber, relativeOperator, index);
            this._status = this._found;
            // A miss leaves _openStatus alone. After Open followed by a failed Find it still reads
            // 1, and after an earlier hit it stays 3.
            if (this._found)
            {
                this._openStatus = 3;
            }
            FOUND = this._found;
        }

        /// <summary>
        /// Obtains the table number and marks the file open. It does not call Clear or touch
        /// _found, so buffer contents and _found from before survive a reopen.
        /// </summary>
        public override void Open()
        {
            this._tableNumber = this.SqlInterface.SqlOpenTable("sysbank");
            this._fileIsOpen = true;
            // With _status false, Reread makes no database call until a Find or Save succeeds.
            this._status = false;
            this._openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer from the database only when _status is true, which means the last
        /// Find or Save succeeded and nothing has cleared it since. _status always ends equal to
        /// _found. After a good reread both are true, and if the row can no longer be read both
        /// become false. When _status starts false, no call is made and _status simply takes
        /// _found's current value.
        /// </summary>
        public override void Reread()
        {
            if (this._status)
            {
                this._found = this.SqlInterface.SqlReread(ref this.paramSQLsysbank, this._tableNumber);
            }
            this._status = this._found;
        }

        /// <summary>
        /// Writes the whole buffer through SqlPutRecord. On success _found and _status become true,
        /// so a following Reread refreshes from the database. On failure both become false. The
        /// buffer is not cleared either way.
        /// </summary>
        public override void Save()
        {
            this._found = this.SqlInterface.SqlPutRecord(ref this.paramSQLsysbank, this._tableNumber);
            this._status = this._found;
        }

        /// <summary>
        /// SqlUnlock receives no table number, so what it releases is decided by SqlInterface and
        /// not tied to this table's handle.
        /// </summary>
        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table through SqlTruncateTable, then returns the object to the just-opened
        /// state: both flags false, _openStatus 1 and a blank buffer through Clear. _tableNumber is
        /// kept, so the table can be used again without another Open.
        /// </summary>
        public override void ZeroFile()
        {
            this._found = this.SqlInterface.SqlTruncateTable(this._tableNumber);
            this._status = false;
            this._found = false;
            this._openStatus = 1;
            this.Clear();
        }

        /// <summary>
        /// Appends the buffer's current values to dt through Utilities. dt is passed by ref, and
        /// CreateDataTable builds a table from the same parameter array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLsysbank);
        }

        /// <summary>
        /// Looks ColumnName up in SqlInterface.NexusFieldNames for this table number, bounded by a
        /// count of 88 (the parameters plus the empty overlap list). The answer depends on Open
        /// having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysbank.Length + this.overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a DataTable through Utilities from _fileName and the parameter array, without
        /// touching the database.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(this._fileName, ref this.paramSQLsysbank);
        }

        /// <summary>
        /// Returns the cached flag from the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return this._found;
        }

        /// <summary>
        /// Resolved by Utilities from the parameter array alone. Unlike Contains and Ordinal it
        /// does not pass _tableNumber, so it gives the same answer before Open.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref this.paramSQLsysbank);
        }

        /// <summary>
        /// Takes the same inputs as Contains (NexusFieldNames, _tableNumber and a count of 88) and
        /// returns a position rather than a bool.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysbank.Length + this.overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Read from the parameter array like MaxLength. The decimal parameters were created
        /// without an explicit precision.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref this.paramSQLsysbank);
        }

        /// <summary>
        /// Same source as Precision. The constructor sets no scale on any decimal parameter.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref this.paramSQLsysbank);
        }

        /// <summary>
        /// Returns 0 before Open; after Open it is the handle SqlOpenTable returned, which Close
        /// leaves in place.
        /// </summary>
        public int TableNumber()
        {
            return this._tableNumber;
        }

        /// <summary>
        /// Slot 0. The getter uses Convert.ToInt32, so a decimal or long placed there is converted,
        /// and a value beyond int range throws OverflowException.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(this.paramSQLsysbank[0].Value);
            }
            set
            {
                this.paramSQLsysbank[0].Value = value;
            }
        }

        /// <summary>
        /// Slot 1, VarChar 5. Each string getter calls ToString and then TrimEnd with an empty char
        /// array, which trims trailing white space, so "AB   " comes back as "AB". The setter
        /// stores the string as given, and a null stored here makes the getter throw
        /// NullReferenceException.
        /// </summary>
        public string BANK_CODE
        {
            get
            {
                return this.paramSQLsysbank[1].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[1].Value = value;
            }
        }

        /// <summary>
        /// Slot 2, VarChar 30, the widest of the first fifteen text slots. A 40-character value is
        /// held whole in Value but cut to 30 when sent.
        /// </summary>
        public string DESCRIPTION
        {
            get
            {
                return this.paramSQLsysbank[2].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[2].Value = value;
            }
        }

        /// <summary>
        /// Slot 3, VarChar 15. It reads back trimmed like every string slot.
        /// </summary>
        public string BANK
        {
            get
            {
                return this.paramSQLsysbank[3].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[3].Value = value;
            }
        }

        /// <summary>
        /// Slot 4, VarChar 15.
        /// </summary>
        public string BANK_BRANCH
        {
            get
            {
                return this.paramSQLsysbank[4].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[4].Value = value;
            }
        }

        /// <summary>
        /// Slot 5, VarChar 15. It is kept as text, so leading zeros in the value survive a round
        /// trip.
        /// </summary>
        public string ACCOUNT_NO
        {
            get
            {
                return this.paramSQLsysbank[5].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[5].Value = value;
            }
        }

        /// <summary>
        /// Slot 6, VarChar 10. It is stored as text, not a number.
        /// </summary>
        public string BSB_NO
        {
            get
            {
                return this.paramSQLsysbank[6].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[6].Value = value;
            }
        }

        /// <summary>
        /// Slot 7, VarChar 3, one of the two narrowest columns along with EXCHANGE_CODE.
        /// </summary>
        public string BANK_ID
        {
            get
            {
                return this.paramSQLsysbank[7].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[7].Value = value;
            }
        }

        /// <summary>
        /// Slot 8, VarChar 10.
        /// </summary>
        public string EFT_USER_ID
        {
            get
            {
                return this.paramSQLsysbank[8].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[8].Value = value;
            }
        }

        /// <summary>
        /// Slot 9, VarChar 5. It is a separate column from BANK_BRANCH at slot 4 and GL_BRANCH at
        /// slot 10.
        /// </summary>
        public string BRANCH
        {
            get
            {
                return this.paramSQLsysbank[9].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[9].Value = value;
            }
        }

        /// <summary>
        /// Slot 10, VarChar 5.
        /// </summary>
        public string GL_BRANCH
        {
            get
            {
                return this.paramSQLsysbank[10].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[10].Value = value;
            }
        }

        /// <summary>
        /// Slot 11, VarChar 15.
        /// </summary>
        public string GL_ACCOUNT
        {
            get
            {
                return this.paramSQLsysbank[11].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[11].Value = value;
            }
        }

        /// <summary>
        /// Slot 12, VarChar 10. RECEIPTS_DISSEC, PAYMENT_DISSEC and REFUND_DISSEC occupy slots 12
        /// to 14 and share this size.
        /// </summary>
        public string RECEIPTS_DISSEC
        {
            get
            {
                return this.paramSQLsysbank[12].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[12].Value = value;
            }
        }

        /// <summary>
        /// Slot 13, VarChar 10.
        /// </summary>
        public string PAYMENT_DISSEC
        {
            get
            {
                return this.paramSQLsysbank[13].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[13].Value = value;
            }
        }

        /// <summary>
        /// Slot 14, VarChar 10.
        /// </summary>
        public string REFUND_DISSEC
        {
            get
            {
                return this.paramSQLsysbank[14].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[14].Value = value;
            }
        }

        /// <summary>
        /// Slot 15, VarChar 3, the last of the leading string block. Slot 16 begins the dates and
        /// amounts.
        /// </summary>
        public string EXCHANGE_CODE
        {
            get
            {
                return this.paramSQLsysbank[15].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[15].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x10 (16). The setter keeps a value strictly later than 1753-01-01 00:00:00 and
        /// stores anything else as that instant, including the instant itself. The getter converts
        /// with Convert.ToDateTime, so a cleared row reads as 1900-01-01.
        /// </summary>
        public DateTime OPENING_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x10].Value);
            }
            set
            {
                // Both arms are cast to object so the conditional has one type. On a DateTime,
                // Convert.ToDateTime returns the value unchanged.
                this.paramSQLsysbank[0x10].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        /// <summary>
        /// Slot 0x11 (17). Decimal getters use Convert.ToDecimal, so the boxed int 0 written by
        /// Clear reads as 0m. The setters box the decimal as given.
        /// </summary>
        public decimal OPENING_BALANCE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x11].Value);
            }
            set
            {
                this.paramSQLsysbank[0x11].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x12 (18), the second date outside the monthly blocks. It has the same 1753 floor
        /// as OPENING_DATE.
        /// </summary>
        public DateTime OPEN_STAT_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x12].Value);
            }
            set
            {
                this.paramSQLsysbank[0x12].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        /// <summary>
        /// Slot 0x13 (19). It pairs with OPEN_STAT_DATE just before it.
        /// </summary>
        public decimal OPEN_STAT_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x13].Value);
            }
            set
            {
                this.paramSQLsysbank[0x13].Value = value;
            }
        }

        public decimal MTD_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[20].Value);
            }
            set
            {
                this.paramSQLsysbank[20].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x15 (21).
        /// </summary>
        public decimal MTD_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x15].Value);
            }
            set
            {
                this.paramSQLsysbank[0x15].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x16 (22). The class stores it as given and derives nothing from the income and
        /// expense slots.
        /// </summary>
        public decimal BALANCE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x16].Value);
            }
            set
            {
                this.paramSQLsysbank[0x16].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x17 (23).
        /// </summary>
        public decimal FUTURE_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x17].Value);
            }
            set
            {
                this.paramSQLsysbank[0x17].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x18 (24), the last slot before the monthly blocks begin at 25.
        /// </summary>
        public decimal FUTURE_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x18].Value);
            }
            set
            {
                this.paramSQLsysbank[0x18].Value = value;
            }
        }

        /// <summary>
        /// Start of the MONTH01 block, slots 0x19 to 0x1c (25 to 28). Every MONTHnn_DATE setter
        /// applies the same 1753 floor as OPENING_DATE.
        /// </summary>
        public DateTime MONTH01_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x19].Value);
            }
            set
            {
                this.paramSQLsysbank[0x19].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        /// <summary>
        /// Slot 0x1a (26). Each BAL, INCOME and EXPENSE slot in the monthly blocks is a plain
        /// decimal with no range check.
        /// </summary>
        public decimal MONTH01_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x1a].Value);
            }
            set
            {
                this.paramSQLsysbank[0x1a].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x1b (27).
        /// </summary>
        public decimal MONTH01_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x1b].Value);
            }
            set
            {
                this.paramSQLsysbank[0x1b].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x1c (28), the end of the MONTH01 block.
        /// </summary>
        public decimal MONTH01_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x1c].Value);
            }
            set
            {
                this.paramSQLsysbank[0x1c].Value = value;
            }
        }

        /// <summary>
        /// MONTH02 block, slots 0x1d to 0x20 (29 to 32).
        /// </summary>
        public DateTime MONTH02_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x1d].Value);
            }
            set
            {
                this.paramSQLsysbank[0x1d].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        /// <summary>
        /// Slot 0x1e (30). The indexer labels this case 30 but reads the same slot.
        /// </summary>
        public decimal MONTH02_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x1e].Value);
            }
            set
            {
                this.paramSQLsysbank[0x1e].Value = value;
            }
        }

        public decimal MONTH02_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x1f].Value);
            }
            set
            {
                this.paramSQLsysbank[0x1f].Value = value;
            }
        }

        public decimal MONTH02_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x20].Value);
            }
            set
            {
                this.paramSQLsysbank[0x20].Value = value;
            }
        }

        /// <summary>
        /// MONTH03 block, slots 0x21 to 0x24 (33 to 36).
        /// </summary>
        public DateTime MONTH03_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x21].Value);
            }
            set
            {
                this.paramSQLsysbank[0x21].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH03_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x22].Value);
            }
            set
            {
                this.paramSQLsysbank[0x22].Value = value;
            }
        }

        public decimal MONTH03_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x23].Value);
            }
            set
            {
                this.paramSQLsysbank[0x23].Value = value;
            }
        }

        public decimal MONTH03_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x24].Value);
            }
            set
            {
                this.paramSQLsysbank[0x24].Value = value;
            }
        }

        /// <summary>
        /// MONTH04 block, slots 0x25 to 0x28 (37 to 40). Its EXPENSE slot is written as the decimal
        /// 40.
        /// </summary>
        public DateTime MONTH04_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x25].Value);
            }
            set
            {
                this.paramSQLsysbank[0x25].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH04_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x26].Value);
            }
            set
            {
                this.paramSQLsysbank[0x26].Value = value;
            }
        }

        public decimal MONTH04_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x27].Value);
            }
            set
            {
                this.paramSQLsysbank[0x27].Value = value;
            }
        }

        public decimal MONTH04_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[40].Value);
            }
            set
            {
                this.paramSQLsysbank[40].Value = value;
            }
        }

        /// <summary>
        /// MONTH05 block, slots 0x29 to 0x2c (41 to 44), matching 25 + 4*4 = 41.
        /// </summary>
        public DateTime MONTH05_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x29].Value);
            }
            set
            {
                this.paramSQLsysbank[0x29].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH05_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x2a].Value);
            }
            set
            {
                this.paramSQLsysbank[0x2a].Value = value;
            }
        }

        public decimal MONTH05_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x2b].Value);
            }
            set
            {
                this.paramSQLsysbank[0x2b].Value = value;
            }
        }

        public decimal MONTH05_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x2c].Value);
            }
            set
            {
                this.paramSQLsysbank[0x2c].Value = value;
            }
        }

        /// <summary>
        /// MONTH06 block, slots 0x2d to 0x30 (45 to 48).
        /// </summary>
        public DateTime MONTH06_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x2d].Value);
            }
            set
            {
                this.paramSQLsysbank[0x2d].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH06_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x2e].Value);
            }
            set
            {
                this.paramSQLsysbank[0x2e].Value = value;
            }
        }

        public decimal MONTH06_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x2f].Value);
            }
            set
            {
                this.paramSQLsysbank[0x2f].Value = value;
            }
        }

        public decimal MONTH06_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x30].Value);
            }
            set
            {
                this.paramSQLsysbank[0x30].Value = value;
            }
        }

        /// <summary>
        /// MONTH07 block, slots 0x31 to 0x34 (49 to 52). Its BAL slot is written as the decimal 50.
        /// </summary>
        public DateTime MONTH07_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x31].Value);
            }
            set
            {
                this.paramSQLsysbank[0x31].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH07_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[50].Value);
            }
            set
            {
                this.paramSQLsysbank[50].Value = value;
            }
        }

        public decimal MONTH07_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x33].Value);
            }
            set
            {
                this.paramSQLsysbank[0x33].Value = value;
            }
        }

        public decimal MONTH07_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x34].Value);
            }
            set
            {
                this.paramSQLsysbank[0x34].Value = value;
            }
        }

        /// <summary>
        /// MONTH08 block, slots 0x35 to 0x38 (53 to 56).
        /// </summary>
        public DateTime MONTH08_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x35].Value);
            }
            set
            {
                this.paramSQLsysbank[0x35].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH08_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x36].Value);
            }
            set
            {
                this.paramSQLsysbank[0x36].Value = value;
            }
        }

        public decimal MONTH08_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x37].Value);
            }
            set
            {
                this.paramSQLsysbank[0x37].Value = value;
            }
        }

        public decimal MONTH08_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x38].Value);
            }
            set
            {
                this.paramSQLsysbank[0x38].Value = value;
            }
        }

        /// <summary>
        /// MONTH09 block, slots 0x39 to 0x3c (57 to 60). Its EXPENSE slot is written as the decimal
        /// 60.
        /// </summary>
        public DateTime MONTH09_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x39].Value);
            }
            set
            {
                this.paramSQLsysbank[0x39].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH09_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x3a].Value);
            }
            set
            {
                this.paramSQLsysbank[0x3a].Value = value;
            }
        }

        public decimal MONTH09_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x3b].Value);
            }
            set
            {
                this.paramSQLsysbank[0x3b].Value = value;
            }
        }

        public decimal MONTH09_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[60].Value);
            }
            set
            {
                this.paramSQLsysbank[60].Value = value;
            }
        }

        /// <summary>
        /// MONTH10 block, slots 0x3d to 0x40 (61 to 64).
        /// </summary>
        public DateTime MONTH10_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x3d].Value);
            }
            set
            {
                this.paramSQLsysbank[0x3d].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH10_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x3e].Value);
            }
            set
            {
                this.paramSQLsysbank[0x3e].Value = value;
            }
        }

        public decimal MONTH10_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x3f].Value);
            }
            set
            {
                this.paramSQLsysbank[0x3f].Value = value;
            }
        }

        public decimal MONTH10_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x40].Value);
            }
            set
            {
                this.paramSQLsysbank[0x40].Value = value;
            }
        }

        /// <summary>
        /// MONTH11 block, slots 0x41 to 0x44 (65 to 68).
        /// </summary>
        public DateTime MONTH11_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x41].Value);
            }
            set
            {
                this.paramSQLsysbank[0x41].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH11_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x42].Value);
            }
            set
            {
                this.paramSQLsysbank[0x42].Value = value;
            }
        }

        public decimal MONTH11_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x43].Value);
            }
            set
            {
                this.paramSQLsysbank[0x43].Value = value;
            }
        }

        public decimal MONTH11_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x44].Value);
            }
            set
            {
                this.paramSQLsysbank[0x44].Value = value;
            }
        }

        /// <summary>
        /// MONTH12 block, slots 0x45 to 0x48 (69 to 72). Its BAL slot is written as the decimal 70.
        /// </summary>
        public DateTime MONTH12_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x45].Value);
            }
            set
            {
                this.paramSQLsysbank[0x45].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH12_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[70].Value);
            }
            set
            {
                this.paramSQLsysbank[70].Value = value;
            }
        }

        public decimal MONTH12_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x47].Value);
            }
            set
            {
                this.paramSQLsysbank[0x47].Value = value;
            }
        }

        public decimal MONTH12_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x48].Value);
            }
            set
            {
                this.paramSQLsysbank[0x48].Value = value;
            }
        }

        /// <summary>
        /// MONTH13 block, slots 0x49 to 0x4c (73 to 76), matching 25 + 4*12 = 73. It is the last
        /// block.
        /// </summary>
        public DateTime MONTH13_DATE
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLsysbank[0x49].Value);
            }
            set
            {
                this.paramSQLsysbank[0x49].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? ((object)value) : ((object)this._sqlMinDate);
            }
        }

        public decimal MONTH13_BAL
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x4a].Value);
            }
            set
            {
                this.paramSQLsysbank[0x4a].Value = value;
            }
        }

        public decimal MONTH13_INCOME
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x4b].Value);
            }
            set
            {
                this.paramSQLsysbank[0x4b].Value = value;
            }
        }

        public decimal MONTH13_EXPENSE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x4c].Value);
            }
            set
            {
                this.paramSQLsysbank[0x4c].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x4d (77). It is a decimal column, and nothing in this class increments it, so any
        /// counting is done by the caller before Save.
        /// </summary>
        public decimal CURR_BATCH_NO
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x4d].Value);
            }
            set
            {
                this.paramSQLsysbank[0x4d].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x4e (78). It is stored and returned as given, like CURR_BATCH_NO.
        /// </summary>
        public decimal NEXT_TRAN_NO
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x4e].Value);
            }
            set
            {
                this.paramSQLsysbank[0x4e].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x4f (79), VarChar 10. It is held as text, so a value such as "000123" keeps its
        /// leading zeros, and only trailing white space is trimmed on read.
        /// </summary>
        public string NEXT_CHEQUE_NUM
        {
            get
            {
                return this.paramSQLsysbank[0x4f].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[0x4f].Value = value;
            }
        }

        /// <summary>
        /// Slot 80, a decimal column rather than a flag type. Any non-zero value is kept exactly.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[80].Value);
            }
            set
            {
                this.paramSQLsysbank[80].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x51 (81). SPARE_NUM_1 to SPARE_NUM_4 fill slots 81 to 84.
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x51].Value);
            }
            set
            {
                this.paramSQLsysbank[0x51].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x52 (82).
        /// </summary>
        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x52].Value);
            }
            set
            {
                this.paramSQLsysbank[0x52].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x53 (83).
        /// </summary>
        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x53].Value);
            }
            set
            {
                this.paramSQLsysbank[0x53].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x54 (84).
        /// </summary>
        public decimal SPARE_NUM_4
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x54].Value);
            }
            set
            {
                this.paramSQLsysbank[0x54].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x55 (85), VarChar 100, the widest column in the row.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return this.paramSQLsysbank[0x55].Value.ToString().TrimEnd(new char[0]);
            }
            set
            {
                this.paramSQLsysbank[0x55].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x56 (86). Nothing here checks it against MIN_TRAN_NO or NEXT_TRAN_NO.
        /// </summary>
        public decimal MAX_TRAN_NO
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x56].Value);
            }
            set
            {
                this.paramSQLsysbank[0x56].Value = value;
            }
        }

        /// <summary>
        /// Slot 0x57 (87), the last parameter in the array.
        /// </summary>
        public decimal MIN_TRAN_NO
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLsysbank[0x57].Value);
            }
            set
            {
                this.paramSQLsysbank[0x57].Value = value;
            }
        }

        /// <summary>
        /// Gives positional access to slots 0 to 87, using the same index as the constructor. The
        /// getter converts like the matching property and returns an int, string, DateTime or
        /// decimal boxed as object. The setter stores the object as passed, with no type
        /// conversion, except that date slots apply the 1753 floor.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Cases follow the column layout: 0 is an int, 1 to 15 are strings, dates sit at
                // 16, 18 and every fourth slot from 25 to 73, strings also sit at 79 and 85, and
                // all other slots are decimals.
                switch (index)
                {
                    case 0:
                        // The only case that returns an int. Every other numeric case returns a
                        // decimal.
                        return Convert.ToInt32(this.paramSQLsysbank[0].Value);

                    case 1:
                        // String cases trim trailing white space exactly as the named properties
                        // do.
                        return this.paramSQLsysbank[1].Value.ToString().TrimEnd(new char[0]);

                    case 2:
                        return this.paramSQLsysbank[2].Value.ToString().TrimEnd(new char[0]);

                    case 3:
                        return this.paramSQLsysbank[3].Value.ToString().TrimEnd(new char[0]);

                    case 4:
                        return this.paramSQLsysbank[4].Value.ToString().TrimEnd(new char[0]);

                    case 5:
                        return this.paramSQLsysbank[5].Value.ToString().TrimEnd(new char[0]);

                    case 6:
                        return this.paramSQLsysbank[6].Value.ToString().TrimEnd(new char[0]);

                    case 7:
                        return this.paramSQLsysbank[7].Value.ToString().TrimEnd(new char[0]);

                    case 8:
                        return this.paramSQLsysbank[8].Value.ToString().TrimEnd(new char[0]);

                    case 9:
                        return this.paramSQLsysbank[9].Value.ToString().TrimEnd(new char[0]);

                    case 10:
                        return this.paramSQLsysbank[10].Value.ToString().TrimEnd(new char[0]);

                    case 11:
                        return this.paramSQLsysbank[11].Value.ToString().TrimEnd(new char[0]);

                    case 12:
                        return this.paramSQLsysbank[12].Value.ToString().TrimEnd(new char[0]);

                    case 13:
                        return this.paramSQLsysbank[13].Value.ToString().TrimEnd(new char[0]);

                    case 14:
                        return this.paramSQLsysbank[14].Value.ToString().TrimEnd(new char[0]);

                    case 15:
                        return this.paramSQLsysbank[15].Value.ToString().TrimEnd(new char[0]);

                    // 0x10 is 16, OPENING_DATE. Hex and decimal case labels are mixed below, but
                    // each case reads the slot its label names.
                    case 0x10:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x10].Value);

                    case 0x11:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x11].Value);

                    case 0x12:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x12].Value);

                    case 0x13:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x13].Value);

                    case 20:
                        return Convert.ToDecimal(this.paramSQLsysbank[20].Value);

                    case 0x15:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x15].Value);

                    case 0x16:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x16].Value);

                    case 0x17:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x17].Value);

                    case 0x18:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x18].Value);

                    case 0x19:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x19].Value);

                    case 0x1a:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x1a].Value);

                    case 0x1b:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x1b].Value);

                    case 0x1c:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x1c].Value);

                    case 0x1d:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x1d].Value);

                    // Case 30 reads slot 0x1e, the same number written two ways.
                    case 30:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x1e].Value);

                    case 0x1f:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x1f].Value);

                    case 0x20:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x20].Value);

                    case 0x21:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x21].Value);

                    case 0x22:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x22].Value);

                    case 0x23:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x23].Value);

                    case 0x24:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x24].Value);

                    case 0x25:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x25].Value);

                    case 0x26:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x26].Value);

                    case 0x27:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x27].Value);

                    case 40:
                        return Convert.ToDecimal(this.paramSQLsysbank[40].Value);

                    case 0x29:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x29].Value);

                    case 0x2a:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x2a].Value);

                    case 0x2b:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x2b].Value);

                    case 0x2c:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x2c].Value);

                    case 0x2d:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x2d].Value);

                    case 0x2e:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x2e].Value);

                    case 0x2f:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x2f].Value);

                    case 0x30:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x30].Value);

                    case 0x31:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x31].Value);

                    case 50:
                        return Convert.ToDecimal(this.paramSQLsysbank[50].Value);

                    case 0x33:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x33].Value);

                    case 0x34:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x34].Value);

                    case 0x35:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x35].Value);

                    case 0x36:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x36].Value);

                    case 0x37:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x37].Value);

                    case 0x38:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x38].Value);

                    case 0x39:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x39].Value);

                    case 0x3a:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x3a].Value);

                    case 0x3b:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x3b].Value);

                    case 60:
                        return Convert.ToDecimal(this.paramSQLsysbank[60].Value);

                    case 0x3d:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x3d].Value);

                    case 0x3e:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x3e].Value);

                    case 0x3f:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x3f].Value);

                    case 0x40:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x40].Value);

                    case 0x41:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x41].Value);

                    case 0x42:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x42].Value);

                    case 0x43:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x43].Value);

                    case 0x44:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x44].Value);

                    case 0x45:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x45].Value);

                    case 70:
                        return Convert.ToDecimal(this.paramSQLsysbank[70].Value);

                    case 0x47:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x47].Value);

                    case 0x48:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x48].Value);

                    case 0x49:
                        return Convert.ToDateTime(this.paramSQLsysbank[0x49].Value);

                    case 0x4a:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x4a].Value);

                    case 0x4b:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x4b].Value);

                    case 0x4c:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x4c].Value);

                    case 0x4d:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x4d].Value);

                    case 0x4e:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x4e].Value);

                    // Slot 79 comes back as trimmed text, not a number, unlike the counters on
                    // either side.
                    case 0x4f:
                        return this.paramSQLsysbank[0x4f].Value.ToString().TrimEnd(new char[0]);

                    case 80:
                        return Convert.ToDecimal(this.paramSQLsysbank[80].Value);

                    case 0x51:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x51].Value);

                    case 0x52:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x52].Value);

                    case 0x53:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x53].Value);

                    case 0x54:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x54].Value);

                    // Slot 85 is the other text slot among the trailing numeric fields.
                    case 0x55:
                        return this.paramSQLsysbank[0x55].Value.ToString().TrimEnd(new char[0]);

                    case 0x56:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x56].Value);

                    case 0x57:
                        return Convert.ToDecimal(this.paramSQLsysbank[0x57].Value);
                }
                // Reached for any index outside 0 to 87, such as this[88] or this[-1]. It yields a
                // string "", so a caller that casts the result to decimal gets
                // InvalidCastException instead of an index error.
                return "";
            }
            set
            {
                // Non-date cases assign the object untouched. For example, this[17] = "12.5"
                // stores a string, and a later OPENING_BALANCE read converts it with
                // Convert.ToDecimal under the current culture.
                switch (index)
                {
                    case 0:
                        // Slot 0 accepts any object, and the RECNUM getter later runs
                        // Convert.ToInt32 on it.
                        this.paramSQLsysbank[0].Value = value;
                        break;

                    case 1:
                        this.paramSQLsysbank[1].Value = value;
                        break;

                    case 2:
                        this.paramSQLsysbank[2].Value = value;
                        break;

                    case 3:
                        this.paramSQLsysbank[3].Value = value;
                        break;

                    case 4:
                        this.paramSQLsysbank[4].Value = value;
                        break;

                    case 5:
                        this.paramSQLsysbank[5].Value = value;
                        break;

                    case 6:
                        this.paramSQLsysbank[6].Value = value;
                        break;

                    case 7:
                        this.paramSQLsysbank[7].Value = value;
                        break;

                    case 8:
                        this.paramSQLsysbank[8].Value = value;
                        break;

                    case 9:
                        this.paramSQLsysbank[9].Value = value;
                        break;

                    case 10:
                        this.paramSQLsysbank[10].Value = value;
                        break;

                    case 11:
                        this.paramSQLsysbank[11].Value = value;
                        break;

                    case 12:
                        this.paramSQLsysbank[12].Value = value;
                        break;

                    case 13:
                        this.paramSQLsysbank[13].Value = value;
                        break;

                    case 14:
                        this.paramSQLsysbank[14].Value = value;
                        break;

                    case 15:
                        this.paramSQLsysbank[15].Value = value;
                        break;

                    case 0x10:
                        // Date cases compare Convert.ToDateTime(value) with the floor but store
                        // the original object when it passes, so a date string stays a string in
                        // the parameter. A null converts to DateTime.MinValue and is replaced by
                        // 1753-01-01.
                        this.paramSQLsysbank[0x10].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x11:
                        this.paramSQLsysbank[0x11].Value = value;
                        break;

                    case 0x12:
                        // OPEN_STAT_DATE gets the same floor check as slot 16.
                        this.paramSQLsysbank[0x12].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x13:
                        this.paramSQLsysbank[0x13].Value = value;
                        break;

                    case 20:
                        this.paramSQLsysbank[20].Value = value;
                        break;

                    case 0x15:
                        this.paramSQLsysbank[0x15].Value = value;
                        break;

                    case 0x16:
                        this.paramSQLsysbank[0x16].Value = value;
                        break;

                    case 0x17:
                        this.paramSQLsysbank[0x17].Value = value;
                        break;

                    case 0x18:
                        this.paramSQLsysbank[0x18].Value = value;
                        break;

                    case 0x19:
                        // The first monthly date slot (25). The nine date cases that follow repeat
                        // this check at every fourth slot up to 73.
                        this.paramSQLsysbank[0x19].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x1a:
                        this.paramSQLsysbank[0x1a].Value = value;
                        break;

                    case 0x1b:
                        this.paramSQLsysbank[0x1b].Value = value;
                        break;

                    case 0x1c:
                        this.paramSQLsysbank[0x1c].Value = value;
                        break;

                    case 0x1d:
                        this.paramSQLsysbank[0x1d].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 30:
                        this.paramSQLsysbank[0x1e].Value = value;
                        break;

                    case 0x1f:
                        this.paramSQLsysbank[0x1f].Value = value;
                        break;

                    case 0x20:
                        this.paramSQLsysbank[0x20].Value = value;
                        break;

                    case 0x21:
                        this.paramSQLsysbank[0x21].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x22:
                        this.paramSQLsysbank[0x22].Value = value;
                        break;

                    case 0x23:
                        this.paramSQLsysbank[0x23].Value = value;
                        break;

                    case 0x24:
                        this.paramSQLsysbank[0x24].Value = value;
                        break;

                    case 0x25:
                        this.paramSQLsysbank[0x25].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x26:
                        this.paramSQLsysbank[0x26].Value = value;
                        break;

                    case 0x27:
                        this.paramSQLsysbank[0x27].Value = value;
                        break;

                    case 40:
                        this.paramSQLsysbank[40].Value = value;
                        break;

                    case 0x29:
                        this.paramSQLsysbank[0x29].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x2a:
                        this.paramSQLsysbank[0x2a].Value = value;
                        break;

                    case 0x2b:
                        this.paramSQLsysbank[0x2b].Value = value;
                        break;

                    case 0x2c:
                        this.paramSQLsysbank[0x2c].Value = value;
                        break;

                    case 0x2d:
                        this.paramSQLsysbank[0x2d].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x2e:
                        this.paramSQLsysbank[0x2e].Value = value;
                        break;

                    case 0x2f:
                        this.paramSQLsysbank[0x2f].Value = value;
                        break;

                    case 0x30:
                        this.paramSQLsysbank[0x30].Value = value;
                        break;

                    case 0x31:
                        this.paramSQLsysbank[0x31].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 50:
                        this.paramSQLsysbank[50].Value = value;
                        break;

                    case 0x33:
                        this.paramSQLsysbank[0x33].Value = value;
                        break;

                    case 0x34:
                        this.paramSQLsysbank[0x34].Value = value;
                        break;

                    case 0x35:
                        this.paramSQLsysbank[0x35].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x36:
                        this.paramSQLsysbank[0x36].Value = value;
                        break;

                    case 0x37:
                        this.paramSQLsysbank[0x37].Value = value;
                        break;

                    case 0x38:
                        this.paramSQLsysbank[0x38].Value = value;
                        break;

                    case 0x39:
                        this.paramSQLsysbank[0x39].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x3a:
                        this.paramSQLsysbank[0x3a].Value = value;
                        break;

                    case 0x3b:
                        this.paramSQLsysbank[0x3b].Value = value;
                        break;

                    case 60:
                        this.paramSQLsysbank[60].Value = value;
                        break;

                    case 0x3d:
                        this.paramSQLsysbank[0x3d].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x3e:
                        this.paramSQLsysbank[0x3e].Value = value;
                        break;

                    case 0x3f:
                        this.paramSQLsysbank[0x3f].Value = value;
                        break;

                    case 0x40:
                        this.paramSQLsysbank[0x40].Value = value;
                        break;

                    case 0x41:
                        this.paramSQLsysbank[0x41].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x42:
                        this.paramSQLsysbank[0x42].Value = value;
                        break;

                    case 0x43:
                        this.paramSQLsysbank[0x43].Value = value;
                        break;

                    case 0x44:
                        this.paramSQLsysbank[0x44].Value = value;
                        break;

                    case 0x45:
                        this.paramSQLsysbank[0x45].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 70:
                        this.paramSQLsysbank[70].Value = value;
                        break;

                    case 0x47:
                        this.paramSQLsysbank[0x47].Value = value;
                        break;

                    case 0x48:
                        this.paramSQLsysbank[0x48].Value = value;
                        break;

                    case 0x49:
                        this.paramSQLsysbank[0x49].Value = (Convert.ToDateTime(value) > this._sqlMinDate) ? value : ((object)this._sqlMinDate);
                        break;

                    case 0x4a:
                        this.paramSQLsysbank[0x4a].Value = value;
                        break;

                    case 0x4b:
                        this.paramSQLsysbank[0x4b].Value = value;
                        break;

                    case 0x4c:
                        this.paramSQLsysbank[0x4c].Value = value;
                        break;

                    case 0x4d:
                        this.paramSQLsysbank[0x4d].Value = value;
                        break;

                    case 0x4e:
                        this.paramSQLsysbank[0x4e].Value = value;
                        break;

                    case 0x4f:
                        // Slot 79 is a string column but is assigned as given, like the numeric
                        // slots, so a number stored here is read back through ToString.
                        this.paramSQLsysbank[0x4f].Value = value;
                        break;

                    case 80:
                        this.paramSQLsysbank[80].Value = value;
                        break;

                    case 0x51:
                        this.paramSQLsysbank[0x51].Value = value;
                        break;

                    case 0x52:
                        this.paramSQLsysbank[0x52].Value = value;
                        break;

                    case 0x53:
                        this.paramSQLsysbank[0x53].Value = value;
                        break;

                    case 0x54:
                        this.paramSQLsysbank[0x54].Value = value;
                        break;

                    case 0x55:
                        // SPARE_STR, the VarChar 100 slot. A longer string stays whole in Value
                        // until it is sent.
                        this.paramSQLsysbank[0x55].Value = value;
                        break;

                    case 0x56:
                        this.paramSQLsysbank[0x56].Value = value;
                        break;

                    case 0x57:
                        // The last slot. Any larger index matches no case, and the assignment is
                        // skipped without an error.
                        this.paramSQLsysbank[0x57].Value = value;
                        break;
                }
            }
        }
    }
}
