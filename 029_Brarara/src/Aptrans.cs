/*
 * Holds one row of the aptrans table as 85 SqlParameter objects in paramSQLaptrans, which serve at
 * once as the record buffer, the column list and the argument set for record-level database calls.
 * Callers first Open the table to get a table number from SqlInterface. They then call Find, Save,
 * Reread or Delete, each of which hands the whole parameter array plus that number to
 * SqlInterface; Find, Save and Reread turn the boolean reply into the _found and _status flags,
 * while Delete clears both. Typed properties and an integer indexer read and write the same slots
 * by position, trimming strings on read and clamping dates on write. Clear and ZeroFile reset the
 * buffer to zeros, empty strings and _baseDate.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Overrides the AbstractTable record operations by delegating each one to the shared
    /// SqlInterface, keeping the current row only in paramSQLaptrans and a few state fields.
    /// </summary>
    public class Aptrans : AbstractTable
    {
        /// <summary>
        /// Data layer used for every record, stats, truncate and unlock call. Only the reference is
        /// copied from the constructor's ref argument, so reassigning the caller's variable later
        /// does not change which SqlInterface this object uses.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the boolean result of the last Find, Save or Reread; Clear, Close, Delete and
        /// ZeroFile force it to false. Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Marks whether the buffer is tied to a located or saved row: Reread contacts the database
        /// only while this is true. Find, Save and Reread copy it from _found.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Comes from SqlOpenTable in Open and is passed to every SqlInterface call that names the
        /// table, as well as to Contains and Ordinal; it holds 0 until Open runs.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Returned as FileMode by FileStat.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Table state reported by FileStat: 0 after Close, 1 after Open or ZeroFile, 3 once Find
        /// locates a row. A Find that finds nothing leaves it as it was.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Helper to which the DataTable and column-metadata methods below delegate.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The record buffer: one SqlParameter per column, in the fixed order set by the
        /// constructor. The properties, the indexer and Clear all address slots by this position,
        /// so adding or reordering a column means changing the size 85 and all three places
        /// together.
        /// </summary>
        internal SqlParameter[] paramSQLaptrans = new SqlParameter[85];

        /// <summary>
        /// Default that Clear writes to all six date slots. Because it lies after _sqlMinDate,
        /// writing it through a date setter would store it unchanged.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for dates; 1753-01-01 is the earliest value SQL Server's datetime type
        /// accepts. Date setters replace any value on or before it with this date, so
        /// DateTime.MinValue is stored as 1753-01-01 00:00:00.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Table name passed to SqlOpenTable, used by CreateDataTable and returned by FileStat.
        /// </summary>
        internal string _fileName = "aptrans";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 85 + 0 = 85.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[0];

        /// <summary>
        /// Creates each parameter once with its SQL type and, for strings, its maximum length. It
        /// then calls Clear, so no slot is left with the null Value a fresh SqlParameter starts
        /// with before a getter or an SqlInterface call sees it.
        /// </summary>
        public Aptrans(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // RECNUM is the only Int column. Every other numeric column is Decimal, and no
            // precision or scale is set on any of them here.
            this.paramSQLaptrans[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            this.paramSQLaptrans[1] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
            this.paramSQLaptrans[2] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLaptrans[3] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
            this.paramSQLaptrans[4] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
            this.paramSQLaptrans[5] = new SqlParameter("@EXPENSE_BRANCH", SqlDbType.VarChar, 5);
            // DateTime slots sit at positions 6, 18, 45, 47, 48 and 83; these are the positions
            // whose setters and indexer cases clamp to _sqlMinDate.
            this.paramSQLaptrans[6] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
            this.paramSQLaptrans[7] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
            this.paramSQLaptrans[8] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
            this.paramSQLaptrans[9] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
            this.paramSQLaptrans[10] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 20);
            this.paramSQLaptrans[11] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            this.paramSQLaptrans[12] = new SqlParameter("@PO_NUMBER", SqlDbType.VarChar, 10);
            this.paramSQLaptrans[13] = new SqlParameter("@RECEIV_PAY_CRED", SqlDbType.VarChar, 10);
            this.paramSQLaptrans[14] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            this.paramSQLaptrans[15] = new SqlParameter("@HOLD", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[16] = new SqlParameter("@AGE", SqlDbType.Decimal);
            this.paramSQLaptrans[17] = new SqlParameter("@HOLD_AGE", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[18] = new SqlParameter("@HOLD_DATE", SqlDbType.DateTime);
            this.paramSQLaptrans[19] = new SqlParameter("@TAX_TYPE", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[20] = new SqlParameter("@TAX_AMOUNT1", SqlDbType.Decimal);
            this.paramSQLaptrans[21] = new SqlParameter("@TAX_AMOUNT2", SqlDbType.Decimal);
            this.paramSQLaptrans[22] = new SqlParameter("@TAX_AMOUNT3", SqlDbType.Decimal);
            this.paramSQLaptrans[23] = new SqlParameter("@TAX_AMOUNT4", SqlDbType.Decimal);
            this.paramSQLaptrans[24] = new SqlParameter("@TAX_AMOUNT5", SqlDbType.Decimal);
            this.paramSQLaptrans[25] = new SqlParameter("@TAX_AMOUNT6", SqlDbType.Decimal);
            this.paramSQLaptrans[26] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal);
            this.paramSQLaptrans[27] = new SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar, 15);
            this.paramSQLaptrans[28] = new SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar, 15);
            this.paramSQLaptrans[29] = new SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar, 15);
            this.paramSQLaptrans[30] = new SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar, 15);
            this.paramSQLaptrans[31] = new SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar, 15);
            this.paramSQLaptrans[32] = new SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar, 15);
            this.paramSQLaptrans[33] = new SqlParameter("@TAX_DEL_STATE", SqlDbType.VarChar, 5);
            this.paramSQLaptrans[34] = new SqlParameter("@TAX_NR_AMOUNT1", SqlDbType.Decimal);
            this.paramSQLaptrans[35] = new SqlParameter("@TAX_NR_AMOUNT2", SqlDbType.Decimal);
            this.paramSQLaptrans[36] = new SqlParameter("@TAX_NR_AMOUNT3", SqlDbType.Decimal);
            this.paramSQLaptrans[37] = new SqlParameter("@TAX_NR_AMOUNT4", SqlDbType.Decimal);
            this.paramSQLaptrans[38] = new SqlParameter("@TAX_NR_AMOUNT5", SqlDbType.Decimal);
            this.paramSQLaptrans[39] = new SqlParameter("@TAX_NR_AMOUNT6", SqlDbType.Decimal);
            this.paramSQLaptrans[40] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal);
            this.paramSQLaptrans[41] = new SqlParameter("@DEFT_TAX_CODE", SqlDbType.Decimal);
            this.paramSQLaptrans[42] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
            this.paramSQLaptrans[43] = new SqlParameter("@INVOICE_RATE", SqlDbType.Decimal);
            this.paramSQLaptrans[44] = new SqlParameter("@REVAL_RATE", SqlDbType.Decimal);
            this.paramSQLaptrans[45] = new SqlParameter("@REVAL_DATE", SqlDbType.DateTime);
            this.paramSQLaptrans[46] = new SqlParameter("@TERMS", SqlDbType.Decimal);
            this.paramSQLaptrans[47] = new SqlParameter("@PAYMENT_DUE", SqlDbType.DateTime);
            this.paramSQLaptrans[48] = new SqlParameter("@DATE_PAID", SqlDbType.DateTime);
            this.paramSQLaptrans[49] = new SqlParameter("@TOTAL_DUE", SqlDbType.Decimal);
            this.paramSQLaptrans[50] = new SqlParameter("@SETTLEMENT_DISC", SqlDbType.Decimal);
            this.paramSQLaptrans[51] = new SqlParameter("@AMOUNT_PAID", SqlDbType.Decimal);
            this.paramSQLaptrans[52] = new SqlParameter("@FUTURE_APPLY", SqlDbType.Decimal);
            this.paramSQLaptrans[53] = new SqlParameter("@BANK_CODE", SqlDbType.VarChar, 5);
            this.paramSQLaptrans[54] = new SqlParameter("@CHEQUE_NO", SqlDbType.VarChar, 20);
            this.paramSQLaptrans[55] = new SqlParameter("@CONTRA_TRANS_NO", SqlDbType.VarChar, 20);
            this.paramSQLaptrans[56] = new SqlParameter("@RET_DUE_PERIOD", SqlDbType.Decimal);
            this.paramSQLaptrans[57] = new SqlParameter("@RET_DUE_YEAR", SqlDbType.Decimal);
            this.paramSQLaptrans[58] = new SqlParameter("@SPLIT_COUNT", SqlDbType.Decimal);
            this.paramSQLaptrans[59] = new SqlParameter("@SPLIT_TYPE", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[60] = new SqlParameter("@PRE_SPLIT_AMT", SqlDbType.Decimal);
            this.paramSQLaptrans[61] = new SqlParameter("@PARENT_INVOICE", SqlDbType.VarChar, 20);
            this.paramSQLaptrans[62] = new SqlParameter("@EXPENSE_VALUE", SqlDbType.Decimal);
            this.paramSQLaptrans[63] = new SqlParameter("@LANDED_PORTION", SqlDbType.Decimal);
            this.paramSQLaptrans[64] = new SqlParameter("@LANDED_APPLIED", SqlDbType.Decimal);
            this.paramSQLaptrans[65] = new SqlParameter("@LANDED_COMP", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[66] = new SqlParameter("@ATO_EFT_CODE", SqlDbType.VarChar, 18);
            this.paramSQLaptrans[67] = new SqlParameter("@OVERRIDE_NAME", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[68] = new SqlParameter("@AUDITED", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[69] = new SqlParameter("@IN_HISTORY", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[70] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[71] = new SqlParameter("@CANCELLED_CW", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[72] = new SqlParameter("@WHT_FLAG", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[73] = new SqlParameter("@WHT_PERCENT", SqlDbType.Decimal);
            this.paramSQLaptrans[74] = new SqlParameter("@WHT_ORIG_AMOUNT", SqlDbType.Decimal);
            this.paramSQLaptrans[75] = new SqlParameter("@PRIVATE_PERCENT", SqlDbType.Decimal);
            this.paramSQLaptrans[76] = new SqlParameter("@ADJ_NOTE", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[77] = new SqlParameter("@PAY_SEL_ACTIVE", SqlDbType.VarChar, 1);
            this.paramSQLaptrans[78] = new SqlParameter("@CHARGE_THRU_INV", SqlDbType.VarChar, 20);
            this.paramSQLaptrans[79] = new SqlParameter("@PAYMENT_RUN", SqlDbType.Decimal);
            this.paramSQLaptrans[80] = new SqlParameter("@RECEIPT_NO", SqlDbType.VarChar, 10);
            this.paramSQLaptrans[81] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            this.paramSQLaptrans[82] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            this.paramSQLaptrans[83] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            // Widest string slot, 100 characters. Index 84 is the last valid position, matching
            // the array size of 85.
            this.paramSQLaptrans[84] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Clear runs last because it writes into every element of paramSQLaptrans, so all 85
            // must already exist.
            this.Clear();
        }

        #region base table methods

        /// <summary>
        /// Resets the buffer to blank-record defaults: 0 for numeric slots, String.Empty for
        /// strings and _baseDate for dates. It then drops _status and _found so a Reread will not
        /// refetch the previous row. The table number and _openStatus are left as they were, so the
        /// open table stays usable.
        /// </summary>
        public override void Clear()
        {
            // A boxed int 0 goes into every numeric slot, including the Decimal ones; the getters'
            // Convert calls turn it into int or decimal when read.
            paramSQLaptrans[0].Value = 0;
            paramSQLaptrans[1].Value = String.Empty;
            paramSQLaptrans[2].Value = String.Empty;
            paramSQLaptrans[3].Value = String.Empty;
            paramSQLaptrans[4].Value = String.Empty;
            paramSQLaptrans[5].Value = String.Empty;
            // Dates are written directly, bypassing the _sqlMinDate clamp; 1900-01-01 is after
            // 1753-01-01, so the clamp would keep it anyway.
            paramSQLaptrans[6].Value = _baseDate;
            paramSQLaptrans[7].Value = 0;
            paramSQLaptrans[8].Value = 0;
            paramSQLaptrans[9].Value = String.Empty;
            paramSQLaptrans[10].Value = String.Empty;
            paramSQLaptrans[11].Value = String.Empty;
            paramSQLaptrans[12].Value = String.Empty;
            paramSQLaptrans[13].Value = String.Empty;
            paramSQLaptrans[14].Value = 0;
            paramSQLaptrans[15].Value = String.Empty;
            paramSQLaptrans[16].Value = 0;
            paramSQLaptrans[17].Value = String.Empty;
            paramSQLaptrans[18].Value = _baseDate;
            paramSQLaptrans[19].Value = String.Empty;
            paramSQLaptrans[20].Value = 0;
            paramSQLaptrans[21].Value = 0;
            paramSQLaptrans[22].Value = 0;
            paramSQLaptrans[23].Value = 0;
            paramSQLaptrans[24].Value = 0;
            paramSQLaptrans[25].Value = 0;
            paramSQLaptrans[26].Value = 0;
            paramSQLaptrans[27].Value = String.Empty;
            paramSQLaptrans[28].Value = String.Empty;
            paramSQLaptrans[29].Value = String.Empty;
            paramSQLaptrans[30].Value = String.Empty;
            paramSQLaptrans[31].Value = String.Empty;
            paramSQLaptrans[32].Value = String.Empty;
            paramSQLaptrans[33].Value = String.Empty;
            paramSQLaptrans[34].Value = 0;
            paramSQLaptrans[35].Value = 0;
            paramSQLaptrans[36].Value = 0;
            paramSQLaptrans[37].Value = 0;
            paramSQLaptrans[38].Value = 0;
            paramSQLaptrans[39].Value = 0;
            paramSQLaptrans[40].Value = 0;
            paramSQLaptrans[41].Value = 0;
            paramSQLaptrans[42].Value = String.Empty;
            paramSQLaptrans[43].Value = 0;
            paramSQLaptrans[44].Value = 0;
            paramSQLaptrans[45].Value = _baseDate;
            paramSQLaptrans[46].Value = 0;
            paramSQLaptrans[47].Value = _baseDate;
            paramSQLaptrans[48].Value = _baseDate;
            paramSQLaptrans[49].Value = 0;
            paramSQLaptrans[50].Value = 0;
            paramSQLaptrans[51].Value = 0;
            paramSQLaptrans[52].Value = 0;
            paramSQLaptrans[53].Value = String.Empty;
            paramSQLaptrans[54].Value = String.Empty;
            paramSQLaptrans[55].Value = String.Empty;
            paramSQLaptrans[56].Value = 0;
            paramSQLaptrans[57].Value = 0;
            paramSQLaptrans[58].Value = 0;
            paramSQLaptrans[59].Value = String.Empty;
            paramSQLaptrans[60].Value = 0;
            paramSQLaptrans[61].Value = String.Empty;
            paramSQLaptrans[62].Value = 0;
            paramSQLaptrans[63].Value = 0;
            paramSQLaptrans[64].Value = 0;
            paramSQLaptrans[65].Value = String.Empty;
            paramSQLaptrans[66].Value = String.Empty;
            paramSQLaptrans[67].Value = String.Empty;
            paramSQLaptrans[68].Value = String.Empty;
            paramSQLaptrans[69].Value = String.Empty;
            paramSQLaptrans[70].Value = String.Empty;
            paramSQLaptrans[71].Value = String.Empty;
            paramSQLaptrans[72].Value = String.Empty;
            paramSQLaptrans[73].Value = 0;
            paramSQLaptrans[74].Value = 0;
            paramSQLaptrans[75].Value = 0;
            paramSQLaptrans[76].Value = String.Empty;
            paramSQLaptrans[77].Value = String.Empty;
            paramSQLaptrans[78].Value = String.Empty;
            paramSQLaptrans[79].Value = 0;
            paramSQLaptrans[80].Value = String.Empty;
            paramSQLaptrans[81].Value = 0;
            paramSQLaptrans[82].Value = 0;
            paramSQLaptrans[83].Value = _baseDate;
            paramSQLaptrans[84].Value = String.Empty;
            // Clearing both flags marks the buffer as no longer tied to any row.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the flags and sets _openStatus to 0. The buffer values, _tableNumber and the
        /// SqlInterface link stay as they were, and no SqlInterface call is made.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Asks SqlInterface to delete, using the current buffer and table number, then clears both
        /// flags without checking any outcome. The column values stay in the buffer, so a following
        /// Save would hand the same values to SqlPutRecord.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLaptrans, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload supplies local placeholders for the arguments it lacks and
        /// forwards to the seven-argument form, so only the figures the caller asked for come back.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            Int32 MaximumNumberOfRows = 0;
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                            ref CompressionTable);
        }

        /// <summary>
        /// Returns the current and maximum row counts; the other outputs are discarded.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
        {
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                            ref CompressionTable);
        }

        /// <summary>
        /// Adds the column count to the two row counts.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
        {
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                            ref CompressionTable);
        }

        /// <summary>
        /// Adds the row length; flags, version and compression outputs are discarded.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, 
            ref Int32 RowLength)
        {
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                            ref CompressionTable);
        }

        /// <summary>
        /// Flags returned here are always 0, set by the seven-argument form.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, 
            ref Int32 RowLength, ref Int32 Flags)
        {
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                            ref CompressionTable);
        }

        /// <summary>
        /// FileVersion returned here is always 1.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, 
            ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
        {
            String CompressionTable = String.Empty;

            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                            ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are overwritten with 0, 1 and an empty string
        /// whatever the caller passed. Only the four size figures come from SqlGetTableStats for
        /// _tableNumber.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, 
            ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            // Runs after the constants are set, so if this call throws, the caller's Flags,
            // FileVersion and CompressionTable have already been replaced.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }

        /// <summary>
        /// Shorter form that discards FileMode.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            Int32 FileMode = 0;

            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);

        }

        /// <summary>
        /// Reports cached state only: the fixed table name, _openStatus (0, 1 or 3 as set by Close,
        /// Open or ZeroFile, and Find) and _fileMode. Nothing is queried from the database.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {

            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;

        }

        /// <summary>
        /// relativeOperator and index pass straight through to SqlGetRecord along with the buffer;
        /// whatever SqlGetRecord leaves in paramSQLaptrans is what the properties read afterwards.
        /// The boolean result feeds _found, _status and the caller's FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, Int32 relativeOperator, Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLaptrans, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only success raises _openStatus to 3; a miss keeps its previous value, for example 1
            // right after Open.
            if (_found)
            {
                _openStatus = 3;
            }
            // FOUND receives the same value Found() will return until the next state change.
            FOUND = _found;
        }
        /// <summary>
        /// Must come before Find, Save, Reread, Delete, FileDef and ZeroFile, since those send
        /// _tableNumber, which is 0 until this assigns it. _status is dropped so a Reread before
        /// any Find makes no database call.
        /// </summary>
        public override void Open()
        {
            // SqlOpenTable turns the name held in _fileName into the number used by all later
            // calls; calling Open again replaces it.
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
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
        /// Refetches only when _status says the buffer holds a row. For example, after a successful
        /// Find (_status true) SqlReread runs and its result sets both flags; after Clear (_found
        /// false) no call is made and _status stays false.
        /// </summary>
        public override void Reread()
        {

            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLaptrans, _tableNumber);
            }

            // Runs in both branches, so when no reread happens _status takes the current _found,
            // which is false after Clear.
            _status = _found;

        }

        /// <summary>
        /// Sends the whole buffer to SqlPutRecord; a true result marks the buffer as tied to a row,
        /// letting a later Reread refetch it. Values are not cleared, so repeated Saves send the
        /// same values.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLaptrans, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Passes neither the table number nor the buffer; flags and values are unchanged.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then resets the object to its state right after Open: both flags
        /// false, _openStatus 1 and the buffer cleared.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            // Because _found is forced to false here, Found() returns false after ZeroFile
            // whatever SqlTruncateTable returned.
            _found = false;
            _openStatus = 1;
            // Empties the buffer so no values from before the truncate are left to be saved back.
            Clear();
        }

        /// <summary>
        /// Hands the buffer and dt to Utilities.AddCurrentRowToTable, so the row added reflects
        /// whatever values the slots hold now.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLaptrans);
        }

        /// <summary>
        /// Resolves the column against SqlInterface.NexusFieldNames for this table number, passing
        /// 85 as the column count (85 parameters plus 0 overlap fields). It depends on Open having
        /// set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaptrans.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds the DataTable from the table name and the parameter array's definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLaptrans);
        }

        /// <summary>
        /// Reports the result of the last Find, Save or Reread, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale receive only the column name and the local parameter
        /// array, not SqlInterface or the table number.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLaptrans);
        }

        /// <summary>
        /// Uses the same lookup inputs as Contains: NexusFieldNames, _tableNumber and a count of
        /// 85.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaptrans.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Looks the column up in the parameter array; the constructor sets no precision on the
        /// Decimal slots.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLaptrans);
        }

        /// <summary>
        /// Looks the column up in the parameter array, like Precision.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLaptrans);
        }

        /// <summary>
        /// Returns 0 until Open assigns the number SqlOpenTable returned.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion

        #region properties

        /// <summary>
        /// Convert.ToInt32 lets the getter handle a value the indexer stored as another numeric
        /// type or as a numeric string; the setter stores the int as given.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLaptrans[0].Value);
            }

            set
            {
                paramSQLaptrans[0].Value = value;
            }
        }

        /// <summary>
        /// String getters trim trailing spaces only, so a stored value of "AB   " reads back as
        /// "AB" while leading spaces stay. Setters store the string as given; the constructor
        /// declares this slot VarChar 10.
        /// </summary>
        public string CREDITOR
        {
            get
            {
                return paramSQLaptrans[1].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[1].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 5, the same width as EXPENSE_BRANCH, TAX_DEL_STATE and BANK_CODE.
        /// </summary>
        public string BRANCH
        {
            get
            {
                return paramSQLaptrans[2].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[2].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 20, like REFERENCE, CHEQUE_NO, CONTRA_TRANS_NO, PARENT_INVOICE and
        /// CHARGE_THRU_INV.
        /// </summary>
        public string TRAN_NO
        {
            get
            {
                return paramSQLaptrans[3].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[3].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 2, the only two-character slot.
        /// </summary>
        public string TYPE
        {
            get
            {
                return paramSQLaptrans[4].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[4].Value = value;
            }
        }

        public string EXPENSE_BRANCH
        {
            get
            {
                return paramSQLaptrans[5].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[5].Value = value;
            }
        }

        /// <summary>
        /// The setter clamps: any date on or before 1753-01-01 00:00:00 is stored as that date, so
        /// assigning DateTime.MinValue reads back as 1753-01-01, while the 1900-01-01 written by
        /// Clear passes through unchanged. The getter applies no clamp.
        /// </summary>
        public DateTime DATE_RAISED
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptrans[6].Value);
            }

            set
            {
                paramSQLaptrans[6].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value;
            }
        }

        /// <summary>
        /// Numeric getters use Convert.ToDecimal, so the boxed int 0 written by Clear reads back as
        /// 0m.
        /// </summary>
        public decimal PERIOD_RAISED
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[7].Value);
            }

            set
            {
                paramSQLaptrans[7].Value = value;
            }
        }

        public decimal YEAR_RAISED
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[8].Value);
            }

            set
            {
                paramSQLaptrans[8].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 10, like CREDITOR, PO_NUMBER, RECEIV_PAY_CRED and RECEIPT_NO.
        /// </summary>
        public string OPERATOR
        {
            get
            {
                return paramSQLaptrans[9].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[9].Value = value;
            }
        }

        public string REFERENCE
        {
            get
            {
                return paramSQLaptrans[10].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[10].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 30; the setter itself does not check the length.
        /// </summary>
        public string DESCRIPTION
        {
            get
            {
                return paramSQLaptrans[11].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[11].Value = value;
            }
        }

        public string PO_NUMBER
        {
            get
            {
                return paramSQLaptrans[12].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[12].Value = value;
            }
        }

        public string RECEIV_PAY_CRED
        {
            get
            {
                return paramSQLaptrans[13].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[13].Value = value;
            }
        }

        /// <summary>
        /// This column is separate from the _status flag: reading or writing it does not touch the
        /// flag, and the flag never changes it.
        /// </summary>
        public decimal STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[14].Value);
            }

            set
            {
                paramSQLaptrans[14].Value = value;
            }
        }

        /// <summary>
        /// One-character column (VarChar 1), like HOLD_AGE, TAX_TYPE and the other single-letter
        /// slots; on a cleared record the getter returns an empty string.
        /// </summary>
        public string HOLD
        {
            get
            {
                return paramSQLaptrans[15].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[15].Value = value;
            }
        }

        public decimal AGE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[16].Value);
            }

            set
            {
                paramSQLaptrans[16].Value = value;
            }
        }

        public string HOLD_AGE
        {
            get
            {
                return paramSQLaptrans[17].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[17].Value = value;
            }
        }

        /// <summary>
        /// Clamped to _sqlMinDate on write, like DATE_RAISED.
        /// </summary>
        public DateTime HOLD_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptrans[18].Value);
            }

            set
            {
                paramSQLaptrans[18].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value;
            }
        }

        public string TAX_TYPE
        {
            get
            {
                return paramSQLaptrans[19].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[19].Value = value;
            }
        }

        public decimal TAX_AMOUNT1
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[20].Value);
            }

            set
            {
                paramSQLaptrans[20].Value = value;
            }
        }

        public decimal TAX_AMOUNT2
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[21].Value);
            }

            set
            {
                paramSQLaptrans[21].Value = value;
            }
        }

        public decimal TAX_AMOUNT3
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[22].Value);
            }

            set
            {
                paramSQLaptrans[22].Value = value;
            }
        }

        public decimal TAX_AMOUNT4
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[23].Value);
            }

            set
            {
                paramSQLaptrans[23].Value = value;
            }
        }

        public decimal TAX_AMOUNT5
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[24].Value);
            }

            set
            {
                paramSQLaptrans[24].Value = value;
            }
        }

        public decimal TAX_AMOUNT6
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[25].Value);
            }

            set
            {
                paramSQLaptrans[25].Value = value;
            }
        }

        /// <summary>
        /// Stored independently of TAX_AMOUNT1 to TAX_AMOUNT6; nothing here sums them, so setting a
        /// numbered amount leaves this one as it was.
        /// </summary>
        public decimal TAX_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[26].Value);
            }

            set
            {
                paramSQLaptrans[26].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 15, as are the other five exemption slots.
        /// </summary>
        public string TAX_EXEMPTION1
        {
            get
            {
                return paramSQLaptrans[27].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[27].Value = value;
            }
        }

        public string TAX_EXEMPTION2
        {
            get
            {
                return paramSQLaptrans[28].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[28].Value = value;
            }
        }

        public string TAX_EXEMPTION3
        {
            get
            {
                return paramSQLaptrans[29].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[29].Value = value;
            }
        }

        public string TAX_EXEMPTION4
        {
            get
            {
                return paramSQLaptrans[30].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[30].Value = value;
            }
        }

        public string TAX_EXEMPTION5
        {
            get
            {
                return paramSQLaptrans[31].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[31].Value = value;
            }
        }

        public string TAX_EXEMPTION6
        {
            get
            {
                return paramSQLaptrans[32].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[32].Value = value;
            }
        }

        public string TAX_DEL_STATE
        {
            get
            {
                return paramSQLaptrans[33].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[33].Value = value;
            }
        }

        public decimal TAX_NR_AMOUNT1
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[34].Value);
            }

            set
            {
                paramSQLaptrans[34].Value = value;
            }
        }

        public decimal TAX_NR_AMOUNT2
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[35].Value);
            }

            set
            {
                paramSQLaptrans[35].Value = value;
            }
        }

        public decimal TAX_NR_AMOUNT3
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[36].Value);
            }

            set
            {
                paramSQLaptrans[36].Value = value;
            }
        }

        public decimal TAX_NR_AMOUNT4
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[37].Value);
            }

            set
            {
                paramSQLaptrans[37].Value = value;
            }
        }

        public decimal TAX_NR_AMOUNT5
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[38].Value);
            }

            set
            {
                paramSQLaptrans[38].Value = value;
            }
        }

        public decimal TAX_NR_AMOUNT6
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[39].Value);
            }

            set
            {
                paramSQLaptrans[39].Value = value;
            }
        }

        /// <summary>
        /// Like TAX_AMOUNT, kept separately from its six numbered counterparts with no derivation
        /// here.
        /// </summary>
        public decimal TAX_NR_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[40].Value);
            }

            set
            {
                paramSQLaptrans[40].Value = value;
            }
        }

        public decimal DEFT_TAX_CODE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[41].Value);
            }

            set
            {
                paramSQLaptrans[41].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 3.
        /// </summary>
        public string EXCHANGE_CODE
        {
            get
            {
                return paramSQLaptrans[42].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[42].Value = value;
            }
        }

        /// <summary>
        /// Decimal slot read through Convert.ToDecimal, so a rate the indexer stored as a numeric
        /// string is parsed on read.
        /// </summary>
        public decimal INVOICE_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[43].Value);
            }

            set
            {
                paramSQLaptrans[43].Value = value;
            }
        }

        public decimal REVAL_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[44].Value);
            }

            set
            {
                paramSQLaptrans[44].Value = value;
            }
        }

        /// <summary>
        /// Clamped to _sqlMinDate on write; reads 1900-01-01 after Clear.
        /// </summary>
        public DateTime REVAL_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptrans[45].Value);
            }

            set
            {
                paramSQLaptrans[45].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value;
            }
        }

        public decimal TERMS
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[46].Value);
            }

            set
            {
                paramSQLaptrans[46].Value = value;
            }
        }

        /// <summary>
        /// Clamped to _sqlMinDate on write, like the other date slots.
        /// </summary>
        public DateTime PAYMENT_DUE
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptrans[47].Value);
            }

            set
            {
                paramSQLaptrans[47].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value;
            }
        }

        /// <summary>
        /// Clamped on write; after Clear it reads 1900-01-01 rather than a null or empty value.
        /// </summary>
        public DateTime DATE_PAID
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptrans[48].Value);
            }

            set
            {
                paramSQLaptrans[48].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value;
            }
        }

        /// <summary>
        /// No relation to AMOUNT_PAID, SETTLEMENT_DISC or FUTURE_APPLY is computed here; each one
        /// is a separate slot.
        /// </summary>
        public decimal TOTAL_DUE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[49].Value);
            }

            set
            {
                paramSQLaptrans[49].Value = value;
            }
        }

        public decimal SETTLEMENT_DISC
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[50].Value);
            }

            set
            {
                paramSQLaptrans[50].Value = value;
            }
        }

        public decimal AMOUNT_PAID
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[51].Value);
            }

            set
            {
                paramSQLaptrans[51].Value = value;
            }
        }

        public decimal FUTURE_APPLY
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[52].Value);
            }

            set
            {
                paramSQLaptrans[52].Value = value;
            }
        }

        public string BANK_CODE
        {
            get
            {
                return paramSQLaptrans[53].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[53].Value = value;
            }
        }

        public string CHEQUE_NO
        {
            get
            {
                return paramSQLaptrans[54].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[54].Value = value;
            }
        }

        public string CONTRA_TRANS_NO
        {
            get
            {
                return paramSQLaptrans[55].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[55].Value = value;
            }
        }

        public decimal RET_DUE_PERIOD
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[56].Value);
            }

            set
            {
                paramSQLaptrans[56].Value = value;
            }
        }

        public decimal RET_DUE_YEAR
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[57].Value);
            }

            set
            {
                paramSQLaptrans[57].Value = value;
            }
        }

        public decimal SPLIT_COUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[58].Value);
            }

            set
            {
                paramSQLaptrans[58].Value = value;
            }
        }

        public string SPLIT_TYPE
        {
            get
            {
                return paramSQLaptrans[59].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[59].Value = value;
            }
        }

        public decimal PRE_SPLIT_AMT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[60].Value);
            }

            set
            {
                paramSQLaptrans[60].Value = value;
            }
        }

        public string PARENT_INVOICE
        {
            get
            {
                return paramSQLaptrans[61].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[61].Value = value;
            }
        }

        public decimal EXPENSE_VALUE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[62].Value);
            }

            set
            {
                paramSQLaptrans[62].Value = value;
            }
        }

        public decimal LANDED_PORTION
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[63].Value);
            }

            set
            {
                paramSQLaptrans[63].Value = value;
            }
        }

        public decimal LANDED_APPLIED
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[64].Value);
            }

            set
            {
                paramSQLaptrans[64].Value = value;
            }
        }

        public string LANDED_COMP
        {
            get
            {
                return paramSQLaptrans[65].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[65].Value = value;
            }
        }

        /// <summary>
        /// Declared VarChar 18, the only slot of that width.
        /// </summary>
        public string ATO_EFT_CODE
        {
            get
            {
                return paramSQLaptrans[66].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[66].Value = value;
            }
        }

        public string OVERRIDE_NAME
        {
            get
            {
                return paramSQLaptrans[67].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[67].Value = value;
            }
        }

        public string AUDITED
        {
            get
            {
                return paramSQLaptrans[68].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[68].Value = value;
            }
        }

        public string IN_HISTORY
        {
            get
            {
                return paramSQLaptrans[69].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[69].Value = value;
            }
        }

        public string ACTIVE
        {
            get
            {
                return paramSQLaptrans[70].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[70].Value = value;
            }
        }

        public string CANCELLED_CW
        {
            get
            {
                return paramSQLaptrans[71].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[71].Value = value;
            }
        }

        public string WHT_FLAG
        {
            get
            {
                return paramSQLaptrans[72].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[72].Value = value;
            }
        }

        public decimal WHT_PERCENT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[73].Value);
            }

            set
            {
                paramSQLaptrans[73].Value = value;
            }
        }

        public decimal WHT_ORIG_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[74].Value);
            }

            set
            {
                paramSQLaptrans[74].Value = value;
            }
        }

        public decimal PRIVATE_PERCENT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[75].Value);
            }

            set
            {
                paramSQLaptrans[75].Value = value;
            }
        }

        public string ADJ_NOTE
        {
            get
            {
                return paramSQLaptrans[76].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[76].Value = value;
            }
        }

        public string PAY_SEL_ACTIVE
        {
            get
            {
                return paramSQLaptrans[77].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[77].Value = value;
            }
        }

        public string CHARGE_THRU_INV
        {
            get
            {
                return paramSQLaptrans[78].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[78].Value = value;
            }
        }

        public decimal PAYMENT_RUN
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[79].Value);
            }

            set
            {
                paramSQLaptrans[79].Value = value;
            }
        }

        public string RECEIPT_NO
        {
            get
            {
                return paramSQLaptrans[80].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[80].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[81].Value);
            }

            set
            {
                paramSQLaptrans[81].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptrans[82].Value);
            }

            set
            {
                paramSQLaptrans[82].Value = value;
            }
        }

        /// <summary>
        /// The last of the six clamped date slots.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptrans[83].Value);
            }

            set
            {
                paramSQLaptrans[83].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value;
            }
        }

        /// <summary>
        /// Declared VarChar 100, the widest string slot.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLaptrans[84].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptrans[84].Value = value;
            }
        }

        /// <summary>
        /// Positional access to the same 85 slots; index n maps to paramSQLaptrans[n] in
        /// constructor order, so this[1] and CREDITOR read and write the same value.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Returns the same typed, trimmed values as the properties, boxed as object.
                switch (index)
                {
                    // Index 0 comes back as a boxed int, matching RECNUM.
                    case 0: return Convert.ToInt32(paramSQLaptrans[0].Value);
                    case 1: return paramSQLaptrans[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLaptrans[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLaptrans[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLaptrans[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLaptrans[5].Value.ToString().TrimEnd();
                    // Date indices come back as boxed DateTime, unclamped.
                    case 6: return Convert.ToDateTime(paramSQLaptrans[6].Value);
                    case 7: return Convert.ToDecimal(paramSQLaptrans[7].Value);
                    case 8: return Convert.ToDecimal(paramSQLaptrans[8].Value);
                    case 9: return paramSQLaptrans[9].Value.ToString().TrimEnd();
                    case 10: return paramSQLaptrans[10].Value.ToString().TrimEnd();
                    case 11: return paramSQLaptrans[11].Value.ToString().TrimEnd();
                    case 12: return paramSQLaptrans[12].Value.ToString().TrimEnd();
                    case 13: return paramSQLaptrans[13].Value.ToString().TrimEnd();
                    case 14: return Convert.ToDecimal(paramSQLaptrans[14].Value);
                    case 15: return paramSQLaptrans[15].Value.ToString().TrimEnd();
                    case 16: return Convert.ToDecimal(paramSQLaptrans[16].Value);
                    case 17: return paramSQLaptrans[17].Value.ToString().TrimEnd();
                    case 18: return Convert.ToDateTime(paramSQLaptrans[18].Value);
                    case 19: return paramSQLaptrans[19].Value.ToString().TrimEnd();
                    case 20: return Convert.ToDecimal(paramSQLaptrans[20].Value);
                    case 21: return Convert.ToDecimal(paramSQLaptrans[21].Value);
                    case 22: return Convert.ToDecimal(paramSQLaptrans[22].Value);
                    case 23: return Convert.ToDecimal(paramSQLaptrans[23].Value);
                    case 24: return Convert.ToDecimal(paramSQLaptrans[24].Value);
                    case 25: return Convert.ToDecimal(paramSQLaptrans[25].Value);
                    case 26: return Convert.ToDecimal(paramSQLaptrans[26].Value);
                    case 27: return paramSQLaptrans[27].Value.ToString().TrimEnd();
                    case 28: return paramSQLaptrans[28].Value.ToString().TrimEnd();
                    case 29: return paramSQLaptrans[29].Value.ToString().TrimEnd();
                    case 30: return paramSQLaptrans[30].Value.ToString().TrimEnd();
                    case 31: return paramSQLaptrans[31].Value.ToString().TrimEnd();
                    case 32: return paramSQLaptrans[32].Value.ToString().TrimEnd();
                    case 33: return paramSQLaptrans[33].Value.ToString().TrimEnd();
                    case 34: return Convert.ToDecimal(paramSQLaptrans[34].Value);
                    case 35: return Convert.ToDecimal(paramSQLaptrans[35].Value);
                    case 36: return Convert.ToDecimal(paramSQLaptrans[36].Value);
                    case 37: return Convert.ToDecimal(paramSQLaptrans[37].Value);
                    case 38: return Convert.ToDecimal(paramSQLaptrans[38].Value);
                    case 39: return Convert.ToDecimal(paramSQLaptrans[39].Value);
                    case 40: return Convert.ToDecimal(paramSQLaptrans[40].Value);
                    case 41: return Convert.ToDecimal(paramSQLaptrans[41].Value);
                    case 42: return paramSQLaptrans[42].Value.ToString().TrimEnd();
                    case 43: return Convert.ToDecimal(paramSQLaptrans[43].Value);
                    case 44: return Convert.ToDecimal(paramSQLaptrans[44].Value);
                    case 45: return Convert.ToDateTime(paramSQLaptrans[45].Value);
                    case 46: return Convert.ToDecimal(paramSQLaptrans[46].Value);
                    case 47: return Convert.ToDateTime(paramSQLaptrans[47].Value);
                    case 48: return Convert.ToDateTime(paramSQLaptrans[48].Value);
                    case 49: return Convert.ToDecimal(paramSQLaptrans[49].Value);
                    case 50: return Convert.ToDecimal(paramSQLaptrans[50].Value);
                    case 51: return Convert.ToDecimal(paramSQLaptrans[51].Value);
                    case 52: return Convert.ToDecimal(paramSQLaptrans[52].Value);
                    case 53: return paramSQLaptrans[53].Value.ToString().TrimEnd();
                    case 54: return paramSQLaptrans[54].Value.ToString().TrimEnd();
                    case 55: return paramSQLaptrans[55].Value.ToString().TrimEnd();
                    case 56: return Convert.ToDecimal(paramSQLaptrans[56].Value);
                    case 57: return Convert.ToDecimal(paramSQLaptrans[57].Value);
                    case 58: return Convert.ToDecimal(paramSQLaptrans[58].Value);
                    case 59: return paramSQLaptrans[59].Value.ToString().TrimEnd();
                    case 60: return Convert.ToDecimal(paramSQLaptrans[60].Value);
                    case 61: return paramSQLaptrans[61].Value.ToString().TrimEnd();
                    case 62: return Convert.ToDecimal(paramSQLaptrans[62].Value);
                    case 63: return Convert.ToDecimal(paramSQLaptrans[63].Value);
                    case 64: return Convert.ToDecimal(paramSQLaptrans[64].Value);
                    case 65: return paramSQLaptrans[65].Value.ToString().TrimEnd();
                    case 66: return paramSQLaptrans[66].Value.ToString().TrimEnd();
                    case 67: return paramSQLaptrans[67].Value.ToString().TrimEnd();
                    case 68: return paramSQLaptrans[68].Value.ToString().TrimEnd();
                    case 69: return paramSQLaptrans[69].Value.ToString().TrimEnd();
                    case 70: return paramSQLaptrans[70].Value.ToString().TrimEnd();
                    case 71: return paramSQLaptrans[71].Value.ToString().TrimEnd();
                    case 72: return paramSQLaptrans[72].Value.ToString().TrimEnd();
                    case 73: return Convert.ToDecimal(paramSQLaptrans[73].Value);
                    case 74: return Convert.ToDecimal(paramSQLaptrans[74].Value);
                    case 75: return Convert.ToDecimal(paramSQLaptrans[75].Value);
                    case 76: return paramSQLaptrans[76].Value.ToString().TrimEnd();
                    case 77: return paramSQLaptrans[77].Value.ToString().TrimEnd();
                    case 78: return paramSQLaptrans[78].Value.ToString().TrimEnd();
                    case 79: return Convert.ToDecimal(paramSQLaptrans[79].Value);
                    case 80: return paramSQLaptrans[80].Value.ToString().TrimEnd();
                    case 81: return Convert.ToDecimal(paramSQLaptrans[81].Value);
                    case 82: return Convert.ToDecimal(paramSQLaptrans[82].Value);
                    case 83: return Convert.ToDateTime(paramSQLaptrans[83].Value);
                    case 84: return paramSQLaptrans[84].Value.ToString().TrimEnd();
                    // Any index outside 0..84, such as -1 or 85, yields String.Empty rather than
                    // an exception, whatever type the caller expected.
                    default: return String.Empty;
                }
            }
            set
            {
                // Stores value as given, with no conversion to the column type: this[14] = "5"
                // puts a string into a Decimal slot, which STATUS then parses through
                // Convert.ToDecimal. Indices outside 0..84 match no case and are ignored without
                // error.
                switch (index)
                {
                    case 0: paramSQLaptrans[0].Value = value; break;
                    case 1: paramSQLaptrans[1].Value = value; break;
                    case 2: paramSQLaptrans[2].Value = value; break;
                    case 3: paramSQLaptrans[3].Value = value; break;
                    case 4: paramSQLaptrans[4].Value = value; break;
                    case 5: paramSQLaptrans[5].Value = value; break;
                    // Date cases run Convert.ToDateTime on the object first: a null value converts
                    // to DateTime.MinValue and is stored as 1753-01-01, and a type Convert cannot
                    // turn into a date throws. A later date passed as a string stays a string in
                    // the slot.
                    case 6: paramSQLaptrans[6].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value; break;
                    case 7: paramSQLaptrans[7].Value = value; break;
                    case 8: paramSQLaptrans[8].Value = value; break;
                    case 9: paramSQLaptrans[9].Value = value; break;
                    case 10: paramSQLaptrans[10].Value = value; break;
                    case 11: paramSQLaptrans[11].Value = value; break;
                    case 12: paramSQLaptrans[12].Value = value; break;
                    case 13: paramSQLaptrans[13].Value = value; break;
                    case 14: paramSQLaptrans[14].Value = value; break;
                    case 15: paramSQLaptrans[15].Value = value; break;
                    case 16: paramSQLaptrans[16].Value = value; break;
                    case 17: paramSQLaptrans[17].Value = value; break;
                    case 18: paramSQLaptrans[18].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value; break;
                    case 19: paramSQLaptrans[19].Value = value; break;
                    case 20: paramSQLaptrans[20].Value = value; break;
                    case 21: paramSQLaptrans[21].Value = value; break;
                    case 22: paramSQLaptrans[22].Value = value; break;
                    case 23: paramSQLaptrans[23].Value = value; break;
                    case 24: paramSQLaptrans[24].Value = value; break;
                    case 25: paramSQLaptrans[25].Value = value; break;
                    case 26: paramSQLaptrans[26].Value = value; break;
                    case 27: paramSQLaptrans[27].Value = value; break;
                    case 28: paramSQLaptrans[28].Value = value; break;
                    case 29: paramSQLaptrans[29].Value = value; break;
                    case 30: paramSQLaptrans[30].Value = value; break;
                    case 31: paramSQLaptrans[31].Value = value; break;
                    case 32: paramSQLaptrans[32].Value = value; break;
                    case 33: paramSQLaptrans[33].Value = value; break;
                    case 34: paramSQLaptrans[34].Value = value; break;
                    case 35: paramSQLaptrans[35].Value = value; break;
                    case 36: paramSQLaptrans[36].Value = value; break;
                    case 37: paramSQLaptrans[37].Value = value; break;
                    case 38: paramSQLaptrans[38].Value = value; break;
                    case 39: paramSQLaptrans[39].Value = value; break;
                    case 40: paramSQLaptrans[40].Value = value; break;
                    case 41: paramSQLaptrans[41].Value = value; break;
                    case 42: paramSQLaptrans[42].Value = value; break;
                    case 43: paramSQLaptrans[43].Value = value; break;
                    case 44: paramSQLaptrans[44].Value = value; break;
                    case 45: paramSQLaptrans[45].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value; break;
                    case 46: paramSQLaptrans[46].Value = value; break;
                    case 47: paramSQLaptrans[47].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value; break;
                    case 48: paramSQLaptrans[48].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value; break;
                    case 49: paramSQLaptrans[49].Value = value; break;
                    case 50: paramSQLaptrans[50].Value = value; break;
                    case 51: paramSQLaptrans[51].Value = value; break;
                    case 52: paramSQLaptrans[52].Value = value; break;
                    case 53: paramSQLaptrans[53].Value = value; break;
                    case 54: paramSQLaptrans[54].Value = value; break;
                    case 55: paramSQLaptrans[55].Value = value; break;
                    case 56: paramSQLaptrans[56].Value = value; break;
                    case 57: paramSQLaptrans[57].Value = value; break;
                    case 58: paramSQLaptrans[58].Value = value; break;
                    case 59: paramSQLaptrans[59].Value = value; break;
                    case 60: paramSQLaptrans[60].Value = value; break;
                    case 61: paramSQLaptrans[61].Value = value; break;
                    case 62: paramSQLaptrans[62].Value = value; break;
                    case 63: paramSQLaptrans[63].Value = value; break;
                    case 64: paramSQLaptrans[64].Value = value; break;
                    case 65: paramSQLaptrans[65].Value = value; break;
                    case 66: paramSQLaptrans[66].Value = value; break;
                    case 67: paramSQLaptrans[67].Value = value; break;
                    case 68: paramSQLaptrans[68].Value = value; break;
                    case 69: paramSQLaptrans[69].Value = value; break;
                    case 70: paramSQLaptrans[70].Value = value; break;
                    case 71: paramSQLaptrans[71].Value = value; break;
                    case 72: paramSQLaptrans[72].Value = value; break;
                    case 73: paramSQLaptrans[73].Value = value; break;
                    case 74: paramSQLaptrans[74].Value = value; break;
                    case 75: paramSQLaptrans[75].Value = value; break;
                    case 76: paramSQLaptrans[76].Value = value; break;
                    case 77: paramSQLaptrans[77].Value = value; break;
                    case 78: paramSQLaptrans[78].Value = value; break;
                    case 79: paramSQLaptrans[79].Value = value; break;
                    case 80: paramSQLaptrans[80].Value = value; break;
                    case 81: paramSQLaptrans[81].Value = value; break;
                    case 82: paramSQLaptrans[82].Value = value; break;
                    case 83: paramSQLaptrans[83].Value = Convert.ToDateTime(value) <= _sqlMinDate ? _sqlMinDate : value; break;
                    // Last valid index; the switch has no default, so nothing happens for larger
                    // indices.
                    case 84: paramSQLaptrans[84].Value = value; break;
                }
            }
        }
        #endregion
    }
}
