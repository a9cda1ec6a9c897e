/*
 * Holds one row of the sysnums table in memory and moves it to and from the database through a
 * shared SqlInterface. The row is an array of 86 SqlParameter objects: the typed properties and
 * the integer indexer read and write their Value slots by fixed position. Find, Save, Reread,
 * Delete and ZeroFile pass that whole array by reference, with the table number, to SqlInterface,
 * and then update the _found and _status flags from the boolean they get back. Open must run
 * first, because it is the only place _tableNumber is set. Until then every database call and
 * every column lookup uses table number 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace Brarara
{
    /// <summary>
    /// Table wrapper whose state is the parameter array (the current row values) plus a few flags.
    /// Callers use it roughly as Open, then Find or Clear and set properties, then Save or Delete,
    /// then Close.
    /// </summary>
    public class Sysnums : AbstractTable {
        /// <summary>
        /// Shared database gateway taken from the constructor. Every record operation and the
        /// column-name lookups in Contains and Ordinal go through this one reference, so several
        /// table objects built with the same instance share it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close. No other method in this class reads it or changes
        /// it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile force it to
        /// false. Found() returns it, and Reread copies it into _status.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Gate for Reread, which only calls the database while this is true. It becomes true only
        /// when Find, Save or Reread succeeds. Open, Clear, Close, Delete and ZeroFile set it to
        /// false.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It stays 0 until Open runs, and it is passed to
        /// every SqlInterface call and to the Utilities column lookups.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by the three-argument FileStat. No method in this class assigns it, so it keeps
        /// its default of 0 unless code outside this class sets the internal field.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Tracks the open state that FileStat reports: 0 after Close, 1 after Open or ZeroFile,
        /// and 3 after a Find that returned a row. A failed Find leaves the previous value in
        /// place.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Each instance gets its own Utilities object. This class uses it only to build DataTables
        /// and to answer column questions about the parameter array.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The current row buffer. Each position is a fixed column: 0 is RECNUM, 85 is EDIT_STATUS,
        /// and 1 to 84 are decimals. The properties, the indexer and Clear all address these slots
        /// by hard-coded number, so inserting or reordering an entry means renumbering all three.
        /// </summary>
        internal SqlParameter[] paramSQLsysnums = new SqlParameter[86];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and used as the DataTable name in CreateDataTable. Open passes its
        /// own literal table name instead of this field, so changing one does not change the other.
        /// </summary>
        internal string _fileName = "sysnums";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 86 + 0 = 86 to Utilities. Any
        /// entries added here would raise that count by the number of entries.
        /// </summary>
        internal int[] overlapFieldNumbers = {};
        /// <summary>
        /// Builds the 86 parameters in column order, then clears them. The SqlInterface argument is
        /// taken by ref, but only the reference is stored, so later reassignment of the caller's
        /// variable does not affect this object.
        /// </summary>
        public Sysnums(ref SqlInterface SQLInt)
        {
            // Must be stored before any record method runs, because each of them dereferences this
            // field.
            this.SqlInterface = SQLInt;
            // Position 0 is the only Int parameter. The RECNUM property and indexer case 0 convert
            // it with Convert.ToInt32, and every other slot is read back as Decimal.
            this.paramSQLsysnums[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // Positions 1 to 3 are three single decimal columns that come before the repeating LO,
            // HI and NO triplets.
            paramSQLsysnums[1] = new SqlParameter("@AUDIT_NO", SqlDbType.Decimal);
            paramSQLsysnums[2] = new SqlParameter("@GL_NXT_BATCH_NO", SqlDbType.Decimal);
            paramSQLsysnums[3] = new SqlParameter("@PC_NXT_BATCH_NO", SqlDbType.Decimal);
            // From here to position 84 the columns come in LO, HI, NO triplets: 4 to 6, 7 to 9,
            // and so on. That gives (84 - 4 + 1) / 3 = 27 triplets, each laid out in the same
            // order.
            paramSQLsysnums[4] = new SqlParameter("@INVOICE_LO", SqlDbType.Decimal);
            paramSQLsysnums[5] = new SqlParameter("@INVOICE_HI", SqlDbType.Decimal);
            paramSQLsysnums[6] = new SqlParameter("@INVOICE_NO", SqlDbType.Decimal);
            paramSQLsysnums[7] = new SqlParameter("@CREDIT_LO", SqlDbType.Decimal);
            paramSQLsysnums[8] = new SqlParameter("@CREDIT_HI", SqlDbType.Decimal);
            paramSQLsysnums[9] = new SqlParameter("@CREDIT_NO", SqlDbType.Decimal);
            paramSQLsysnums[10] = new SqlParameter("@DR_JOURNAL_LO", SqlDbType.Decimal);
            paramSQLsysnums[11] = new SqlParameter("@DR_JOURNAL_HI", SqlDbType.Decimal);
            paramSQLsysnums[12] = new SqlParameter("@DR_JOURNAL_NO", SqlDbType.Decimal);
            paramSQLsysnums[13] = new SqlParameter("@RECEIPT_LO", SqlDbType.Decimal);
            paramSQLsysnums[14] = new SqlParameter("@RECEIPT_HI", SqlDbType.Decimal);
            paramSQLsysnums[15] = new SqlParameter("@RECEIPT_NO", SqlDbType.Decimal);
            paramSQLsysnums[16] = new SqlParameter("@PAYMENT_LO", SqlDbType.Decimal);
            paramSQLsysnums[17] = new SqlParameter("@PAYMENT_HI", SqlDbType.Decimal);
            paramSQLsysnums[18] = new SqlParameter("@PAYMENT_NO", SqlDbType.Decimal);
            paramSQLsysnums[19] = new SqlParameter("@SALES_LO", SqlDbType.Decimal);
            paramSQLsysnums[20] = new SqlParameter("@SALES_HI", SqlDbType.Decimal);
            paramSQLsysnums[21] = new SqlParameter("@SALES_NO", SqlDbType.Decimal);
            paramSQLsysnums[22] = new SqlParameter("@QUOTE_LO", SqlDbType.Decimal);
            paramSQLsysnums[23] = new SqlParameter("@QUOTE_HI", SqlDbType.Decimal);
            paramSQLsysnums[24] = new SqlParameter("@QUOTE_NO", SqlDbType.Decimal);
            paramSQLsysnums[25] = new SqlParameter("@PURCHORD_LO", SqlDbType.Decimal);
            paramSQLsysnums[26] = new SqlParameter("@PURCHORD_HI", SqlDbType.Decimal);
            paramSQLsysnums[27] = new SqlParameter("@PURCHORD_NO", SqlDbType.Decimal);
            paramSQLsysnums[28] = new SqlParameter("@PORET_LO", SqlDbType.Decimal);
            paramSQLsysnums[29] = new SqlParameter("@PORET_HI", SqlDbType.Decimal);
            paramSQLsysnums[30] = new SqlParameter("@PORET_NO", SqlDbType.Decimal);
            paramSQLsysnums[31] = new SqlParameter("@TENDER_LO", SqlDbType.Decimal);
            paramSQLsysnums[32] = new SqlParameter("@TENDER_HI", SqlDbType.Decimal);
            paramSQLsysnums[33] = new SqlParameter("@TENDER_NO", SqlDbType.Decimal);
            paramSQLsysnums[34] = new SqlParameter("@CALL_LO", SqlDbType.Decimal);
            paramSQLsysnums[35] = new SqlParameter("@CALL_HI", SqlDbType.Decimal);
            paramSQLsysnums[36] = new SqlParameter("@CALL_NO", SqlDbType.Decimal);
            paramSQLsysnums[37] = new SqlParameter("@JOB_LO", SqlDbType.Decimal);
            paramSQLsysnums[38] = new SqlParameter("@JOB_HI", SqlDbType.Decimal);
            paramSQLsysnums[39] = new SqlParameter("@JOB_NO", SqlDbType.Decimal);
            paramSQLsysnums[40] = new SqlParameter("@SCHEDULE_LO", SqlDbType.Decimal);
            paramSQLsysnums[41] = new SqlParameter("@SCHEDULE_HI", SqlDbType.Decimal);
            paramSQLsysnums[42] = new SqlParameter("@SCHEDULE_NO", SqlDbType.Decimal);
            paramSQLsysnums[43] = new SqlParameter("@PATIENT_LO", SqlDbType.Decimal);
            paramSQLsysnums[44] = new SqlParameter("@PATIENT_HI", SqlDbType.Decimal);
            paramSQLsysnums[45] = new SqlParameter("@PATIENT_NO", SqlDbType.Decimal);
            paramSQLsysnums[46] = new SqlParameter("@MED_TRAN_LO", SqlDbType.Decimal);
            paramSQLsysnums[47] = new SqlParameter("@MED_TRAN_HI", SqlDbType.Decimal);
            paramSQLsysnums[48] = new SqlParameter("@MED_TRAN_NO", SqlDbType.Decimal);
            paramSQLsysnums[49] = new SqlParameter("@STOCK_BATCH_LO", SqlDbType.Decimal);
            paramSQLsysnums[50] = new SqlParameter("@STOCK_BATCH_HI", SqlDbType.Decimal);
            paramSQLsysnums[51] = new SqlParameter("@STOCK_BATCH_NO", SqlDbType.Decimal);
            paramSQLsysnums[52] = new SqlParameter("@WH_TFER_LO", SqlDbType.Decimal);
            paramSQLsysnums[53] = new SqlParameter("@WH_TFER_HI", SqlDbType.Decimal);
            paramSQLsysnums[54] = new SqlParameter("@WH_TFER_NO", SqlDbType.Decimal);
            paramSQLsysnums[55] = new SqlParameter("@FACTORY_LO", SqlDbType.Decimal);
            paramSQLsysnums[56] = new SqlParameter("@FACTORY_HI", SqlDbType.Decimal);
            paramSQLsysnums[57] = new SqlParameter("@FACTORY_NO", SqlDbType.Decimal);
            paramSQLsysnums[58] = new SqlParameter("@LAY_BY_LO", SqlDbType.Decimal);
            paramSQLsysnums[59] = new SqlParameter("@LAY_BY_HI", SqlDbType.Decimal);
            paramSQLsysnums[60] = new SqlParameter("@LAY_BY_NO", SqlDbType.Decimal);
            paramSQLsysnums[61] = new SqlParameter("@FA_TRAN_LO", SqlDbType.Decimal);
            paramSQLsysnums[62] = new SqlParameter("@FA_TRAN_HI", SqlDbType.Decimal);
            paramSQLsysnums[63] = new SqlParameter("@FA_TRAN_NO", SqlDbType.Decimal);
            paramSQLsysnums[64] = new SqlParameter("@PC_BATCH_LO", SqlDbType.Decimal);
            paramSQLsysnums[65] = new SqlParameter("@PC_BATCH_HI", SqlDbType.Decimal);
            paramSQLsysnums[66] = new SqlParameter("@PC_BATCH_NO", SqlDbType.Decimal);
            paramSQLsysnums[67] = new SqlParameter("@PC_TRAN_LO", SqlDbType.Decimal);
            paramSQLsysnums[68] = new SqlParameter("@PC_TRAN_HI", SqlDbType.Decimal);
            paramSQLsysnums[69] = new SqlParameter("@PC_TRAN_NO", SqlDbType.Decimal);
            paramSQLsysnums[70] = new SqlParameter("@CM_CALL_LO", SqlDbType.Decimal);
            paramSQLsysnums[71] = new SqlParameter("@CM_CALL_HI", SqlDbType.Decimal);
            paramSQLsysnums[72] = new SqlParameter("@CM_CALL_NO", SqlDbType.Decimal);
            paramSQLsysnums[73] = new SqlParameter("@PURCH_REB_LO", SqlDbType.Decimal);
            paramSQLsysnums[74] = new SqlParameter("@PURCH_REB_HI", SqlDbType.Decimal);
            paramSQLsysnums[75] = new SqlParameter("@PURCH_REB_NO", SqlDbType.Decimal);
            // The three SPARE triplets occupy positions 76 to 84. They are built and exposed
            // exactly like the named triplets above them.
            paramSQLsysnums[76] = new SqlParameter("@SPARE1_LO", SqlDbType.Decimal);
            paramSQLsysnums[77] = new SqlParameter("@SPARE1_HI", SqlDbType.Decimal);
            paramSQLsysnums[78] = new SqlParameter("@SPARE1_NO", SqlDbType.Decimal);
            paramSQLsysnums[79] = new SqlParameter("@SPARE2_LO", SqlDbType.Decimal);
            paramSQLsysnums[80] = new SqlParameter("@SPARE2_HI", SqlDbType.Decimal);
            paramSQLsysnums[81] = new SqlParameter("@SPARE2_NO", SqlDbType.Decimal);
            paramSQLsysnums[82] = new SqlParameter("@SPARE3_LO", SqlDbType.Decimal);
            paramSQLsysnums[83] = new SqlParameter("@SPARE3_HI", SqlDbType.Decimal);
            paramSQLsysnums[84] = new SqlParameter("@SPARE3_NO", SqlDbType.Decimal);
            // The last slot, 85, fills the array exactly. The array length of 86 is also the
            // column count that Contains and Ordinal report to Utilities.
            paramSQLsysnums[85] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            // Gives every parameter a non-null Value straight away, so any property getter works
            // on a new object before a Find has filled the row.
            this.Clear();
        }
        /// <summary>
        /// Resets the buffer to an empty row and drops the found state. It does not touch the
        /// database, _tableNumber or _openStatus.
        /// </summary>
        public override void Clear()
        {
            // Stores a boxed int 0 even in the Decimal slots. The getters still return the right
            // type, because Convert.ToDecimal turns the int 0 into 0m and Convert.ToInt32 leaves
            // it as 0.
            paramSQLsysnums[0].Value = 0;
            paramSQLsysnums[1].Value = 0;
            paramSQLsysnums[2].Value = 0;
            paramSQLsysnums[3].Value = 0;
            paramSQLsysnums[4].Value = 0;
            paramSQLsysnums[5].Value = 0;
            paramSQLsysnums[6].Value = 0;
            paramSQLsysnums[7].Value = 0;
            paramSQLsysnums[8].Value = 0;
            paramSQLsysnums[9].Value = 0;
            paramSQLsysnums[10].Value = 0;
            paramSQLsysnums[11].Value = 0;
            paramSQLsysnums[12].Value = 0;
            paramSQLsysnums[13].Value = 0;
            paramSQLsysnums[14].Value = 0;
            paramSQLsysnums[15].Value = 0;
            paramSQLsysnums[16].Value = 0;
            paramSQLsysnums[17].Value = 0;
            paramSQLsysnums[18].Value = 0;
            paramSQLsysnums[19].Value = 0;
            paramSQLsysnums[20].Value = 0;
            paramSQLsysnums[21].Value = 0;
            paramSQLsysnums[22].Value = 0;
            paramSQLsysnums[23].Value = 0;
            paramSQLsysnums[24].Value = 0;
            paramSQLsysnums[25].Value = 0;
            paramSQLsysnums[26].Value = 0;
            paramSQLsysnums[27].Value = 0;
            paramSQLsysnums[28].Value = 0;
            paramSQLsysnums[29].Value = 0;
            paramSQLsysnums[30].Value = 0;
            paramSQLsysnums[31].Value = 0;
            paramSQLsysnums[32].Value = 0;
            paramSQLsysnums[33].Value = 0;
            paramSQLsysnums[34].Value = 0;
            paramSQLsysnums[35].Value = 0;
            paramSQLsysnums[36].Value = 0;
            paramSQLsysnums[37].Value = 0;
            paramSQLsysnums[38].Value = 0;
            paramSQLsysnums[39].Value = 0;
            paramSQLsysnums[40].Value = 0;
            paramSQLsysnums[41].Value = 0;
            paramSQLsysnums[42].Value = 0;
            paramSQLsysnums[43].Value = 0;
            paramSQLsysnums[44].Value = 0;
            paramSQLsysnums[45].Value = 0;
            paramSQLsysnums[46].Value = 0;
            paramSQLsysnums[47].Value = 0;
            paramSQLsysnums[48].Value = 0;
            paramSQLsysnums[49].Value = 0;
            paramSQLsysnums[50].Value = 0;
            paramSQLsysnums[51].Value = 0;
            paramSQLsysnums[52].Value = 0;
            paramSQLsysnums[53].Value = 0;
            paramSQLsysnums[54].Value = 0;
            paramSQLsysnums[55].Value = 0;
            paramSQLsysnums[56].Value = 0;
            paramSQLsysnums[57].Value = 0;
            paramSQLsysnums[58].Value = 0;
            paramSQLsysnums[59].Value = 0;
            paramSQLsysnums[60].Value = 0;
            paramSQLsysnums[61].Value = 0;
            paramSQLsysnums[62].Value = 0;
            paramSQLsysnums[63].Value = 0;
            paramSQLsysnums[64].Value = 0;
            paramSQLsysnums[65].Value = 0;
            paramSQLsysnums[66].Value = 0;
            paramSQLsysnums[67].Value = 0;
            paramSQLsysnums[68].Value = 0;
            paramSQLsysnums[69].Value = 0;
            paramSQLsysnums[70].Value = 0;
            paramSQLsysnums[71].Value = 0;
            paramSQLsysnums[72].Value = 0;
            paramSQLsysnums[73].Value = 0;
            paramSQLsysnums[74].Value = 0;
            paramSQLsysnums[75].Value = 0;
            paramSQLsysnums[76].Value = 0;
            paramSQLsysnums[77].Value = 0;
            paramSQLsysnums[78].Value = 0;
            paramSQLsysnums[79].Value = 0;
            paramSQLsysnums[80].Value = 0;
            paramSQLsysnums[81].Value = 0;
            paramSQLsysnums[82].Value = 0;
            paramSQLsysnums[83].Value = 0;
            paramSQLsysnums[84].Value = 0;
            paramSQLsysnums[85].Value = 0;
            // Dropping _status here means a Reread straight after Clear does not call the
            // database. It also means the zeroed buffer is never overwritten by a stale reread.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets in-memory state. It makes no SqlInterface call, and it leaves the parameter
        /// values and _tableNumber as they were.
        /// </summary>
        public override void Close()
        {
            this._status = false;
            this._found = false;
            _fileIsOpen = false;
            // 0 is the closed state that FileStat reports. Open brings it back to 1.
            this._openStatus = 0;
        }
        /// <summary>
        /// Hands the whole current buffer and the table number to SqlDeleteRecord. The buffer is
        /// not cleared, so the properties still return the deleted row's values until Clear or Find
        /// replaces them.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref this.paramSQLsysnums, this._tableNumber);
            // Turning _status off stops a following Reread from trying to reload the row that was
            // just deleted. Reread then leaves both flags false.
            this._status = false;
            this._found = false;
        }

        /// <summary>
        /// The shorter FileDef overloads each fill the trailing arguments with local variables set
        /// to 0 or empty and forward to the seven-argument version. Values written back into those
        /// locals are dropped, so callers only see the arguments they passed.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            // Only CurrentNumberOfRows reaches the caller. The other six results land in locals
            // that go out of scope on return.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Same forwarding as the one-argument form, with MaximumNumberOfRows also returned to the
        /// caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Forwards with three caller-visible counts. RowLength, Flags, FileVersion and
        /// CompressionTable stay local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Forwards with four caller-visible counts. These are exactly the four that
        /// SqlGetTableStats fills in the full overload.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Adds Flags to what the caller sees. The full overload always sets it to 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Adds FileVersion to what the caller sees. The full overload always sets it to 1.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// The overload all the others reach. Three outputs are fixed constants, and the four size
        /// figures come from SqlGetTableStats for the table chosen in Open.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are set here, whatever the table contains and whatever the
            // caller passed in. For example, a caller passing Flags 5 and FileVersion 9 gets back
            // 0 and 1.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;

            // Whatever the caller passed in for these four counts is handed to SqlGetTableStats by
            // ref. What comes back is decided there. Before Open, table number 0 is used.
            this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Two-argument form. It discards the file mode by passing a local variable.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports the cached name, open status and mode without touching the database. For
        /// example, after Open and a successful Find, OpenStatus is 3, and after Close it is 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Reads a row into the parameter array through SqlGetRecord. relativeOperator and index
        /// are forwarded unchanged, so their meaning is set entirely by SqlInterface.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The buffer goes by reference, so any values SqlGetRecord writes into the parameters
            // become the current row seen by every property getter.
            this._found = this.SqlInterface.SqlGetRecord(ref this.paramSQLsysnums, this._tableNumber, relativeOperator, index);
            // Keeping _status equal to _found makes Reread possible after a hit and blocks it
            // after a miss.
            this._status = this._found;
            if (this._found)
            {
                // A miss leaves _openStatus unchanged. After Open it therefore stays 1 until the
                // first successful Find moves it to 3.
                this._openStatus = 3;
            }
            // The out flag mirrors _found, so the caller can test the result without a separate
            // Found() call.
            FOUND = this._found;
        }
        /// <summary>
        /// Must be called before any record operation, because it is the only place _tableNumber is
        /// assigned.
        /// </summary>
        public override void Open()
        {
            // The number returned here identifies the table in every later SqlInterface call made
            // by this object.
            this._tableNumber = this.SqlInterface.SqlOpenTable("sysnums");
            _fileIsOpen = true;
            // No row is loaded yet, so Reread is blocked until a Find or Save succeeds. The buffer
            // values are left as they are.
            this._status = false;
            this._openStatus = 1;
        }
        /// <summary>
        /// Has no body, so calling it does nothing for this table.
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// Reloads the current row only when the last operation succeeded. Example: after a
        /// successful Find (_status true), SqlReread's result sets both flags. After Delete or
        /// Clear (_status false), no call is made and both flags stay false.
        /// </summary>
        public override void Reread()
        {
            if (this._status)
            {
                // The buffer is passed by ref, so SqlReread can refresh the current parameter
                // values in place.
                this._found = this.SqlInterface.SqlReread(ref this.paramSQLsysnums, this._tableNumber);
            }
            // When the call was skipped, this copies the unchanged _found. That keeps the two
            // flags equal after every Reread.
            this._status = this._found;
        }
        /// <summary>
        /// Writes the current buffer with SqlPutRecord. The boolean it returns becomes both flags,
        /// so a successful Save enables Reread.
        /// </summary>
        public override void Save()
        {
            this._found = this.SqlInterface.SqlPutRecord(ref paramSQLsysnums, this._tableNumber);
            this._status = this._found;
        }
        /// <summary>
        /// Passes no table number, so what gets released is decided wholly by SqlInterface, not by
        /// this object's table.
        /// </summary>
        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table through SqlTruncateTable and then resets this object as if freshly
        /// opened. The flags end false, _openStatus is 1 and the buffer is zeroed, whatever the
        /// truncate call returned.
        /// </summary>
        public override void ZeroFile()
        {
            this._found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            this._status = false;
            this._found = false;
            // Matches the state Open leaves, so FileStat reports 1 after ZeroFile even when a Find
            // had earlier set 3.
            this._openStatus = 1;
            // Zeroes the buffer so the properties no longer show values from a row that the
            // truncate has just removed.
            this.Clear();
        }

        /// <summary>
        /// Lets Utilities copy the current buffer into the caller's DataTable. This is typically
        /// done after a Find, so each call adds whatever row is loaded at that moment.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLsysnums);
        }

        /// <summary>
        /// Asks Utilities whether a column name belongs to this table, using SqlInterface's
        /// field-name list, the table number and a column count of 86.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return (Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysnums.Length + this.overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Builds an empty DataTable named after _fileName, with columns derived from the 86
        /// parameters. Its column layout therefore follows the array order set in the constructor.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return (Utilities.CreateDataTable(this._fileName, ref paramSQLsysnums));
        }

        /// <summary>
        /// Exposes the result of the last Find, Save or Reread. It is false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public Boolean Found()
        {
            return (this._found);
        }

        /// <summary>
        /// MaxLength, Precision and Scale are answered from the parameter array alone. They need no
        /// database call and work before Open.
        /// </summary>
        public Int32 MaxLength(String ColumnName)
        {
            return (Utilities.MaxLength(ColumnName, ref this.paramSQLsysnums));
        }

        /// <summary>
        /// Column position lookup that uses the same inputs as Contains: the shared field-name
        /// list, the table number and a count of 86. It is only meaningful after Open has set the
        /// table number.
        /// </summary>
        public Int32 Ordinal(String ColumnName)
        {
            return (Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLsysnums.Length + this.overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Delegates to Utilities with the parameter array. The constructor sets only a name and an
        /// SqlDbType on each parameter.
        /// </summary>
        public Int32 Precision(String ColumnName)
        {
            return (Utilities.Precision(ColumnName, ref this.paramSQLsysnums));
        }

        /// <summary>
        /// Same delegation as Precision, for the scale of the named column.
        /// </summary>
        public Int32 Scale(String ColumnName)
        {
            return (Utilities.Scale(ColumnName, ref this.paramSQLsysnums));
        }

        /// <summary>
        /// Returns 0 before Open, otherwise the handle that SqlOpenTable returned.
        /// </summary>
        public Int32 TableNumber()
        {
            return (_tableNumber);
        }


        /// <summary>
        /// The only Int32 column. The getter converts whatever object is stored in slot 0.
        /// </summary>
        public Int32 RECNUM {
            // Convert.ToInt32 rounds a stored decimal to the nearest even integer, so 2.5 reads
            // back as 2 and 3.5 as 4. A null Value reads as 0.
            get {return Convert.ToInt32(this.paramSQLsysnums[0].Value); }
            // Stores the int as is, replacing the boxed 0 that Clear put there.
            set { this.paramSQLsysnums[0].Value = value; }
        }
        /// <summary>
        /// From here on, each Decimal property maps one fixed slot. The getter converts and the
        /// setter stores the value without conversion.
        /// </summary>
        public Decimal AUDIT_NO {
            // Convert.ToDecimal turns the int 0 left by Clear into 0m, and a null Value into 0m. A
            // string Value would be parsed using the current culture.
            get {return Convert.ToDecimal(this.paramSQLsysnums[1].Value); }
            // A decimal assigned here stays boxed as decimal until Clear puts an int 0 back.
            set { this.paramSQLsysnums[1].Value = value; }
        }
        /// <summary>
        /// Slot 2, one of the three single decimals before the triplets.
        /// </summary>
        public Decimal GL_NXT_BATCH_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[2].Value); }
            set { this.paramSQLsysnums[2].Value = value; }
        }
        /// <summary>
        /// Slot 3, the last column before the first LO, HI, NO triplet.
        /// </summary>
        public Decimal PC_NXT_BATCH_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[3].Value); }
            set { this.paramSQLsysnums[3].Value = value; }
        }
        /// <summary>
        /// First triplet: INVOICE_LO, INVOICE_HI and INVOICE_NO sit at slots 4, 5 and 6. Every
        /// later triplet continues in steps of three.
        /// </summary>
        public Decimal INVOICE_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[4].Value); }
            set { this.paramSQLsysnums[4].Value = value; }
        }
        public Decimal INVOICE_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[5].Value); }
            set { this.paramSQLsysnums[5].Value = value; }
        }
        public Decimal INVOICE_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[6].Value); }
            set { this.paramSQLsysnums[6].Value = value; }
        }
        /// <summary>
        /// Slots 7, 8 and 9. The slot of any LO property is 4 + 3 × (triplet position counted from
        /// 0), here 4 + 3 × 1 = 7.
        /// </summary>
        public Decimal CREDIT_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[7].Value); }
            set { this.paramSQLsysnums[7].Value = value; }
        }
        public Decimal CREDIT_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[8].Value); }
            set { this.paramSQLsysnums[8].Value = value; }
        }
        public Decimal CREDIT_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[9].Value); }
            set { this.paramSQLsysnums[9].Value = value; }
        }
        /// <summary>
        /// Slots 10, 11 and 12, the third triplet: 4 + 3 × 2 = 10.
        /// </summary>
        public Decimal DR_JOURNAL_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[10].Value); }
            set { this.paramSQLsysnums[10].Value = value; }
        }
        public Decimal DR_JOURNAL_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[11].Value); }
            set { this.paramSQLsysnums[11].Value = value; }
        }
        public Decimal DR_JOURNAL_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[12].Value); }
            set { this.paramSQLsysnums[12].Value = value; }
        }
        /// <summary>
        /// Slots 13, 14 and 15. Getters and setters here follow the same pattern as the INVOICE
        /// triplet.
        /// </summary>
        public Decimal RECEIPT_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[13].Value); }
            set { this.paramSQLsysnums[13].Value = value; }
        }
        public Decimal RECEIPT_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[14].Value); }
            set { this.paramSQLsysnums[14].Value = value; }
        }
        public Decimal RECEIPT_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[15].Value); }
            set { this.paramSQLsysnums[15].Value = value; }
        }
        /// <summary>
        /// Slots 16, 17 and 18.
        /// </summary>
        public Decimal PAYMENT_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[16].Value); }
            set { this.paramSQLsysnums[16].Value = value; }
        }
        public Decimal PAYMENT_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[17].Value); }
            set { this.paramSQLsysnums[17].Value = value; }
        }
        public Decimal PAYMENT_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[18].Value); }
            set { this.paramSQLsysnums[18].Value = value; }
        }
        /// <summary>
        /// Slots 19, 20 and 21, the sixth triplet: 4 + 3 × 5 = 19.
        /// </summary>
        public Decimal SALES_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[19].Value); }
            set { this.paramSQLsysnums[19].Value = value; }
        }
        public Decimal SALES_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[20].Value); }
            set { this.paramSQLsysnums[20].Value = value; }
        }
        public Decimal SALES_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[21].Value); }
            set { this.paramSQLsysnums[21].Value = value; }
        }
        /// <summary>
        /// Slots 22, 23 and 24.
        /// </summary>
        public Decimal QUOTE_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[22].Value); }
            set { this.paramSQLsysnums[22].Value = value; }
        }
        public Decimal QUOTE_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[23].Value); }
            set { this.paramSQLsysnums[23].Value = value; }
        }
        public Decimal QUOTE_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[24].Value); }
            set { this.paramSQLsysnums[24].Value = value; }
        }
        /// <summary>
        /// Slots 25, 26 and 27. The property names keep the column spellings of the parameter names
        /// without the @ prefix.
        /// </summary>
        public Decimal PURCHORD_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[25].Value); }
            set { this.paramSQLsysnums[25].Value = value; }
        }
        public Decimal PURCHORD_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[26].Value); }
            set { this.paramSQLsysnums[26].Value = value; }
        }
        public Decimal PURCHORD_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[27].Value); }
            set { this.paramSQLsysnums[27].Value = value; }
        }
        /// <summary>
        /// Slots 28, 29 and 30.
        /// </summary>
        public Decimal PORET_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[28].Value); }
            set { this.paramSQLsysnums[28].Value = value; }
        }
        public Decimal PORET_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[29].Value); }
            set { this.paramSQLsysnums[29].Value = value; }
        }
        public Decimal PORET_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[30].Value); }
            set { this.paramSQLsysnums[30].Value = value; }
        }
        /// <summary>
        /// Slots 31, 32 and 33, the tenth triplet: 4 + 3 × 9 = 31.
        /// </summary>
        public Decimal TENDER_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[31].Value); }
            set { this.paramSQLsysnums[31].Value = value; }
        }
        public Decimal TENDER_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[32].Value); }
            set { this.paramSQLsysnums[32].Value = value; }
        }
        public Decimal TENDER_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[33].Value); }
            set { this.paramSQLsysnums[33].Value = value; }
        }
        /// <summary>
        /// Slots 34, 35 and 36.
        /// </summary>
        public Decimal CALL_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[34].Value); }
            set { this.paramSQLsysnums[34].Value = value; }
        }
        public Decimal CALL_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[35].Value); }
            set { this.paramSQLsysnums[35].Value = value; }
        }
        public Decimal CALL_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[36].Value); }
            set { this.paramSQLsysnums[36].Value = value; }
        }
        /// <summary>
        /// Slots 37, 38 and 39.
        /// </summary>
        public Decimal JOB_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[37].Value); }
            set { this.paramSQLsysnums[37].Value = value; }
        }
        public Decimal JOB_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[38].Value); }
            set { this.paramSQLsysnums[38].Value = value; }
        }
        public Decimal JOB_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[39].Value); }
            set { this.paramSQLsysnums[39].Value = value; }
        }
        /// <summary>
        /// Slots 40, 41 and 42.
        /// </summary>
        public Decimal SCHEDULE_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[40].Value); }
            set { this.paramSQLsysnums[40].Value = value; }
        }
        public Decimal SCHEDULE_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[41].Value); }
            set { this.paramSQLsysnums[41].Value = value; }
        }
        public Decimal SCHEDULE_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[42].Value); }
            set { this.paramSQLsysnums[42].Value = value; }
        }
        /// <summary>
        /// Slots 43, 44 and 45.
        /// </summary>
        public Decimal PATIENT_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[43].Value); }
            set { this.paramSQLsysnums[43].Value = value; }
        }
        public Decimal PATIENT_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[44].Value); }
            set { this.paramSQLsysnums[44].Value = value; }
        }
        public Decimal PATIENT_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[45].Value); }
            set { this.paramSQLsysnums[45].Value = value; }
        }
        /// <summary>
        /// Slots 46, 47 and 48, the fifteenth triplet: 4 + 3 × 14 = 46.
        /// </summary>
        public Decimal MED_TRAN_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[46].Value); }
            set { this.paramSQLsysnums[46].Value = value; }
        }
        public Decimal MED_TRAN_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[47].Value); }
            set { this.paramSQLsysnums[47].Value = value; }
        }
        public Decimal MED_TRAN_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[48].Value); }
            set { this.paramSQLsysnums[48].Value = value; }
        }
        /// <summary>
        /// Slots 49, 50 and 51.
        /// </summary>
        public Decimal STOCK_BATCH_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[49].Value); }
            set { this.paramSQLsysnums[49].Value = value; }
        }
        public Decimal STOCK_BATCH_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[50].Value); }
            set { this.paramSQLsysnums[50].Value = value; }
        }
        public Decimal STOCK_BATCH_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[51].Value); }
            set { this.paramSQLsysnums[51].Value = value; }
        }
        /// <summary>
        /// Slots 52, 53 and 54.
        /// </summary>
        public Decimal WH_TFER_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[52].Value); }
            set { this.paramSQLsysnums[52].Value = value; }
        }
        public Decimal WH_TFER_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[53].Value); }
            set { this.paramSQLsysnums[53].Value = value; }
        }
        public Decimal WH_TFER_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[54].Value); }
            set { this.paramSQLsysnums[54].Value = value; }
        }
        /// <summary>
        /// Slots 55, 56 and 57.
        /// </summary>
        public Decimal FACTORY_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[55].Value); }
            set { this.paramSQLsysnums[55].Value = value; }
        }
        public Decimal FACTORY_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[56].Value); }
            set { this.paramSQLsysnums[56].Value = value; }
        }
        public Decimal FACTORY_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[57].Value); }
            set { this.paramSQLsysnums[57].Value = value; }
        }
        /// <summary>
        /// Slots 58, 59 and 60.
        /// </summary>
        public Decimal LAY_BY_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[58].Value); }
            set { this.paramSQLsysnums[58].Value = value; }
        }
        public Decimal LAY_BY_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[59].Value); }
            set { this.paramSQLsysnums[59].Value = value; }
        }
        public Decimal LAY_BY_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[60].Value); }
            set { this.paramSQLsysnums[60].Value = value; }
        }
        /// <summary>
        /// Slots 61, 62 and 63, the twentieth triplet: 4 + 3 × 19 = 61.
        /// </summary>
        public Decimal FA_TRAN_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[61].Value); }
            set { this.paramSQLsysnums[61].Value = value; }
        }
        public Decimal FA_TRAN_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[62].Value); }
            set { this.paramSQLsysnums[62].Value = value; }
        }
        public Decimal FA_TRAN_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[63].Value); }
            set { this.paramSQLsysnums[63].Value = value; }
        }
        /// <summary>
        /// Slots 64, 65 and 66. This triplet is separate from the single PC_NXT_BATCH_NO column at
        /// slot 3.
        /// </summary>
        public Decimal PC_BATCH_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[64].Value); }
            set { this.paramSQLsysnums[64].Value = value; }
        }
        public Decimal PC_BATCH_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[65].Value); }
            set { this.paramSQLsysnums[65].Value = value; }
        }
        public Decimal PC_BATCH_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[66].Value); }
            set { this.paramSQLsysnums[66].Value = value; }
        }
        /// <summary>
        /// Slots 67, 68 and 69.
        /// </summary>
        public Decimal PC_TRAN_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[67].Value); }
            set { this.paramSQLsysnums[67].Value = value; }
        }
        public Decimal PC_TRAN_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[68].Value); }
            set { this.paramSQLsysnums[68].Value = value; }
        }
        public Decimal PC_TRAN_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[69].Value); }
            set { this.paramSQLsysnums[69].Value = value; }
        }
        /// <summary>
        /// Slots 70, 71 and 72. This triplet is separate from the CALL triplet at slots 34 to 36.
        /// </summary>
        public Decimal CM_CALL_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[70].Value); }
            set { this.paramSQLsysnums[70].Value = value; }
        }
        public Decimal CM_CALL_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[71].Value); }
            set { this.paramSQLsysnums[71].Value = value; }
        }
        public Decimal CM_CALL_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[72].Value); }
            set { this.paramSQLsysnums[72].Value = value; }
        }
        /// <summary>
        /// Slots 73, 74 and 75, the last named triplet.
        /// </summary>
        public Decimal PURCH_REB_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[73].Value); }
            set { this.paramSQLsysnums[73].Value = value; }
        }
        public Decimal PURCH_REB_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[74].Value); }
            set { this.paramSQLsysnums[74].Value = value; }
        }
        public Decimal PURCH_REB_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[75].Value); }
            set { this.paramSQLsysnums[75].Value = value; }
        }
        /// <summary>
        /// The SPARE triplets start here at slot 76 and behave like every other triplet.
        /// </summary>
        public Decimal SPARE1_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[76].Value); }
            set { this.paramSQLsysnums[76].Value = value; }
        }
        public Decimal SPARE1_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[77].Value); }
            set { this.paramSQLsysnums[77].Value = value; }
        }
        public Decimal SPARE1_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[78].Value); }
            set { this.paramSQLsysnums[78].Value = value; }
        }
        /// <summary>
        /// Slots 79, 80 and 81.
        /// </summary>
        public Decimal SPARE2_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[79].Value); }
            set { this.paramSQLsysnums[79].Value = value; }
        }
        public Decimal SPARE2_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[80].Value); }
            set { this.paramSQLsysnums[80].Value = value; }
        }
        public Decimal SPARE2_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[81].Value); }
            set { this.paramSQLsysnums[81].Value = value; }
        }
        /// <summary>
        /// Slots 82, 83 and 84, the twenty-seventh and last triplet: 4 + 3 × 26 = 82.
        /// </summary>
        public Decimal SPARE3_LO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[82].Value); }
            set { this.paramSQLsysnums[82].Value = value; }
        }
        public Decimal SPARE3_HI {
            get {return Convert.ToDecimal(this.paramSQLsysnums[83].Value); }
            set { this.paramSQLsysnums[83].Value = value; }
        }
        public Decimal SPARE3_NO {
            get {return Convert.ToDecimal(this.paramSQLsysnums[84].Value); }
            set { this.paramSQLsysnums[84].Value = value; }
        }
        /// <summary>
        /// Slot 85, the final array element and the only decimal after the triplets.
        /// </summary>
        public Decimal EDIT_STATUS {
            get {return Convert.ToDecimal(this.paramSQLsysnums[85].Value); }
            set { this.paramSQLsysnums[85].Value = value; }
        }
        /// <summary>
        /// Position-based access to the same 86 slots that the named properties use. It lets
        /// generic code copy a row column by column using the same order as the constructor.
        /// </summary>
        public object this[int index]
        {
            set
            {
                // Stores value without any type check or conversion. An index outside 0 to 85
                // matches no case, so the assignment has no effect and raises no error.
                switch (index)
                {
                    // Index 0 writes RECNUM. Because value is object here, a decimal or string can
                    // be stored, and the getter later converts it with Convert.ToInt32.
                    case 0:
                        { this.paramSQLsysnums[0].Value = value; break; }
                    case 1:
                        { this.paramSQLsysnums[1].Value = value; break; }
                    case 2:
                        { this.paramSQLsysnums[2].Value = value; break; }
                    case 3:
                        { this.paramSQLsysnums[3].Value = value; break; }
                    case 4:
                        { this.paramSQLsysnums[4].Value = value; break; }
                    case 5:
                        { this.paramSQLsysnums[5].Value = value; break; }
                    case 6:
                        { this.paramSQLsysnums[6].Value = value; break; }
                    case 7:
                        { this.paramSQLsysnums[7].Value = value; break; }
                    case 8:
                        { this.paramSQLsysnums[8].Value = value; break; }
                    case 9:
                        { this.paramSQLsysnums[9].Value = value; break; }
                    case 10:
                        { this.paramSQLsysnums[10].Value = value; break; }
                    case 11:
                        { this.paramSQLsysnums[11].Value = value; break; }
                    case 12:
                        { this.paramSQLsysnums[12].Value = value; break; }
                    case 13:
                        { this.paramSQLsysnums[13].Value = value; break; }
                    case 14:
                        { this.paramSQLsysnums[14].Value = value; break; }
                    case 15:
                        { this.paramSQLsysnums[15].Value = value; break; }
                    case 16:
                        { this.paramSQLsysnums[16].Value = value; break; }
                    case 17:
                        { this.paramSQLsysnums[17].Value = value; break; }
                    case 18:
                        { this.paramSQLsysnums[18].Value = value; break; }
                    case 19:
                        { this.paramSQLsysnums[19].Value = value; break; }
                    case 20:
                        { this.paramSQLsysnums[20].Value = value; break; }
                    case 21:
                        { this.paramSQLsysnums[21].Value = value; break; }
                    case 22:
                        { this.paramSQLsysnums[22].Value = value; break; }
                    case 23:
                        { this.paramSQLsysnums[23].Value = value; break; }
                    case 24:
                        { this.paramSQLsysnums[24].Value = value; break; }
                    case 25:
                        { this.paramSQLsysnums[25].Value = value; break; }
                    case 26:
                        { this.paramSQLsysnums[26].Value = value; break; }
                    case 27:
                        { this.paramSQLsysnums[27].Value = value; break; }
                    case 28:
                        { this.paramSQLsysnums[28].Value = value; break; }
                    case 29:
                        { this.paramSQLsysnums[29].Value = value; break; }
                    case 30:
                        { this.paramSQLsysnums[30].Value = value; break; }
                    case 31:
                        { this.paramSQLsysnums[31].Value = value; break; }
                    case 32:
                        { this.paramSQLsysnums[32].Value = value; break; }
                    case 33:
                        { this.paramSQLsysnums[33].Value = value; break; }
                    case 34:
                        { this.paramSQLsysnums[34].Value = value; break; }
                    case 35:
                        { this.paramSQLsysnums[35].Value = value; break; }
                    case 36:
                        { this.paramSQLsysnums[36].Value = value; break; }
                    case 37:
                        { this.paramSQLsysnums[37].Value = value; break; }
                    case 38:
                        { this.paramSQLsysnums[38].Value = value; break; }
                    case 39:
                        { this.paramSQLsysnums[39].Value = value; break; }
                    case 40:
                        { this.paramSQLsysnums[40].Value = value; break; }
                    case 41:
                        { this.paramSQLsysnums[41].Value = value; break; }
                    case 42:
                        { this.paramSQLsysnums[42].Value = value; break; }
                    case 43:
                        { this.paramSQLsysnums[43].Value = value; break; }
                    case 44:
                        { this.paramSQLsysnums[44].Value = value; break; }
                    case 45:
                        { this.paramSQLsysnums[45].Value = value; break; }
                    case 46:
                        { this.paramSQLsysnums[46].Value = value; break; }
                    case 47:
                        { this.paramSQLsysnums[47].Value = value; break; }
                    case 48:
                        { this.paramSQLsysnums[48].Value = value; break; }
                    case 49:
                        { this.paramSQLsysnums[49].Value = value; break; }
                    case 50:
                        { this.paramSQLsysnums[50].Value = value; break; }
                    case 51:
                        { this.paramSQLsysnums[51].Value = value; break; }
                    case 52:
                        { this.paramSQLsysnums[52].Value = value; break; }
                    case 53:
                        { this.paramSQLsysnums[53].Value = value; break; }
                    case 54:
                        { this.paramSQLsysnums[54].Value = value; break; }
                    case 55:
                        { this.paramSQLsysnums[55].Value = value; break; }
                    case 56:
                        { this.paramSQLsysnums[56].Value = value; break; }
                    case 57:
                        { this.paramSQLsysnums[57].Value = value; break; }
                    case 58:
                        { this.paramSQLsysnums[58].Value = value; break; }
                    case 59:
                        { this.paramSQLsysnums[59].Value = value; break; }
                    case 60:
                        { this.paramSQLsysnums[60].Value = value; break; }
                    case 61:
                        { this.paramSQLsysnums[61].Value = value; break; }
                    case 62:
                        { this.paramSQLsysnums[62].Value = value; break; }
                    case 63:
                        { this.paramSQLsysnums[63].Value = value; break; }
                    case 64:
                        { this.paramSQLsysnums[64].Value = value; break; }
                    case 65:
                        { this.paramSQLsysnums[65].Value = value; break; }
                    case 66:
                        { this.paramSQLsysnums[66].Value = value; break; }
                    case 67:
                        { this.paramSQLsysnums[67].Value = value; break; }
                    case 68:
                        { this.paramSQLsysnums[68].Value = value; break; }
                    case 69:
                        { this.paramSQLsysnums[69].Value = value; break; }
                    case 70:
                        { this.paramSQLsysnums[70].Value = value; break; }
                    case 71:
                        { this.paramSQLsysnums[71].Value = value; break; }
                    case 72:
                        { this.paramSQLsysnums[72].Value = value; break; }
                    case 73:
                        { this.paramSQLsysnums[73].Value = value; break; }
                    case 74:
                        { this.paramSQLsysnums[74].Value = value; break; }
                    case 75:
                        { this.paramSQLsysnums[75].Value = value; break; }
                    case 76:
                        { this.paramSQLsysnums[76].Value = value; break; }
                    case 77:
                        { this.paramSQLsysnums[77].Value = value; break; }
                    case 78:
                        { this.paramSQLsysnums[78].Value = value; break; }
                    case 79:
                        { this.paramSQLsysnums[79].Value = value; break; }
                    case 80:
                        { this.paramSQLsysnums[80].Value = value; break; }
                    case 81:
                        { this.paramSQLsysnums[81].Value = value; break; }
                    case 82:
                        { this.paramSQLsysnums[82].Value = value; break; }
                    case 83:
                        { this.paramSQLsysnums[83].Value = value; break; }
                    case 84:
                        { this.paramSQLsysnums[84].Value = value; break; }
                    // Index 85, the last one accepted. Writing index 86 or higher, or a negative
                    // index, is silently ignored.
                    case 85:
                        { this.paramSQLsysnums[85].Value = value; break; }
                }
            }
            // Returns a boxed Int32 for index 0 and a boxed Decimal for 1 to 85, matching the
            // property types. A caller casting the result must use the matching type.
            get
            {
                switch (index)
                {
                    // Same conversion as the RECNUM property, so a stored 7.5m comes back as 8 and
                    // 6.5m as 6.
                    case 0:
                        { return Convert.ToInt32(this.paramSQLsysnums[0].Value);}
                    // Indexes 1 to 85 all take this form: the stored object goes through
                    // Convert.ToDecimal, so the int 0 left by Clear returns as 0m.
                    case 1:
                        { return Convert.ToDecimal(this.paramSQLsysnums[1].Value);}
                    case 2:
                        { return Convert.ToDecimal(this.paramSQLsysnums[2].Value);}
                    case 3:
                        { return Convert.ToDecimal(this.paramSQLsysnums[3].Value);}
                    case 4:
                        { return Convert.ToDecimal(this.paramSQLsysnums[4].Value);}
                    case 5:
                        { return Convert.ToDecimal(this.paramSQLsysnums[5].Value);}
                    case 6:
                        { return Convert.ToDecimal(this.paramSQLsysnums[6].Value);}
                    case 7:
                        { return Convert.ToDecimal(this.paramSQLsysnums[7].Value);}
                    case 8:
                        { return Convert.ToDecimal(this.paramSQLsysnums[8].Value);}
                    case 9:
                        { return Convert.ToDecimal(this.paramSQLsysnums[9].Value);}
                    case 10:
                        { return Convert.ToDecimal(this.paramSQLsysnums[10].Value);}
                    case 11:
                        { return Convert.ToDecimal(this.paramSQLsysnums[11].Value);}
                    case 12:
                        { return Convert.ToDecimal(this.paramSQLsysnums[12].Value);}
                    case 13:
                        { return Convert.ToDecimal(this.paramSQLsysnums[13].Value);}
                    case 14:
                        { return Convert.ToDecimal(this.paramSQLsysnums[14].Value);}
                    case 15:
                        { return Convert.ToDecimal(this.paramSQLsysnums[15].Value);}
                    case 16:
                        { return Convert.ToDecimal(this.paramSQLsysnums[16].Value);}
                    case 17:
                        { return Convert.ToDecimal(this.paramSQLsysnums[17].Value);}
                    case 18:
                        { return Convert.ToDecimal(this.paramSQLsysnums[18].Value);}
                    case 19:
                        { return Convert.ToDecimal(this.paramSQLsysnums[19].Value);}
                    case 20:
                        { return Convert.ToDecimal(this.paramSQLsysnums[20].Value);}
                    case 21:
                        { return Convert.ToDecimal(this.paramSQLsysnums[21].Value);}
                    case 22:
                        { return Convert.ToDecimal(this.paramSQLsysnums[22].Value);}
                    case 23:
                        { return Convert.ToDecimal(this.paramSQLsysnums[23].Value);}
                    case 24:
                        { return Convert.ToDecimal(this.paramSQLsysnums[24].Value);}
                    case 25:
                        { return Convert.ToDecimal(this.paramSQLsysnums[25].Value);}
                    case 26:
                        { return Convert.ToDecimal(this.paramSQLsysnums[26].Value);}
                    case 27:
                        { return Convert.ToDecimal(this.paramSQLsysnums[27].Value);}
                    case 28:
                        { return Convert.ToDecimal(this.paramSQLsysnums[28].Value);}
                    case 29:
                        { return Convert.ToDecimal(this.paramSQLsysnums[29].Value);}
                    case 30:
                        { return Convert.ToDecimal(this.paramSQLsysnums[30].Value);}
                    case 31:
                        { return Convert.ToDecimal(this.paramSQLsysnums[31].Value);}
                    case 32:
                        { return Convert.ToDecimal(this.paramSQLsysnums[32].Value);}
                    case 33:
                        { return Convert.ToDecimal(this.paramSQLsysnums[33].Value);}
                    case 34:
                        { return Convert.ToDecimal(this.paramSQLsysnums[34].Value);}
                    case 35:
                        { return Convert.ToDecimal(this.paramSQLsysnums[35].Value);}
                    case 36:
                        { return Convert.ToDecimal(this.paramSQLsysnums[36].Value);}
                    case 37:
                        { return Convert.ToDecimal(this.paramSQLsysnums[37].Value);}
                    case 38:
                        { return Convert.ToDecimal(this.paramSQLsysnums[38].Value);}
                    case 39:
                        { return Convert.ToDecimal(this.paramSQLsysnums[39].Value);}
                    case 40:
                        { return Convert.ToDecimal(this.paramSQLsysnums[40].Value);}
                    case 41:
                        { return Convert.ToDecimal(this.paramSQLsysnums[41].Value);}
                    case 42:
                        { return Convert.ToDecimal(this.paramSQLsysnums[42].Value);}
                    case 43:
                        { return Convert.ToDecimal(this.paramSQLsysnums[43].Value);}
                    case 44:
                        { return Convert.ToDecimal(this.paramSQLsysnums[44].Value);}
                    case 45:
                        { return Convert.ToDecimal(this.paramSQLsysnums[45].Value);}
                    case 46:
                        { return Convert.ToDecimal(this.paramSQLsysnums[46].Value);}
                    case 47:
                        { return Convert.ToDecimal(this.paramSQLsysnums[47].Value);}
                    case 48:
                        { return Convert.ToDecimal(this.paramSQLsysnums[48].Value);}
                    case 49:
                        { return Convert.ToDecimal(this.paramSQLsysnums[49].Value);}
                    case 50:
                        { return Convert.ToDecimal(this.paramSQLsysnums[50].Value);}
                    case 51:
                        { return Convert.ToDecimal(this.paramSQLsysnums[51].Value);}
                    case 52:
                        { return Convert.ToDecimal(this.paramSQLsysnums[52].Value);}
                    case 53:
                        { return Convert.ToDecimal(this.paramSQLsysnums[53].Value);}
                    case 54:
                        { return Convert.ToDecimal(this.paramSQLsysnums[54].Value);}
                    case 55:
                        { return Convert.ToDecimal(this.paramSQLsysnums[55].Value);}
                    case 56:
                        { return Convert.ToDecimal(this.paramSQLsysnums[56].Value);}
                    case 57:
                        { return Convert.ToDecimal(this.paramSQLsysnums[57].Value);}
                    case 58:
                        { return Convert.ToDecimal(this.paramSQLsysnums[58].Value);}
                    case 59:
                        { return Convert.ToDecimal(this.paramSQLsysnums[59].Value);}
                    case 60:
                        { return Convert.ToDecimal(this.paramSQLsysnums[60].Value);}
                    case 61:
                        { return Convert.ToDecimal(this.paramSQLsysnums[61].Value);}
                    case 62:
                        { return Convert.ToDecimal(this.paramSQLsysnums[62].Value);}
                    case 63:
                        { return Convert.ToDecimal(this.paramSQLsysnums[63].Value);}
                    case 64:
                        { return Convert.ToDecimal(this.paramSQLsysnums[64].Value);}
                    case 65:
                        { return Convert.ToDecimal(this.paramSQLsysnums[65].Value);}
                    case 66:
                        { return Convert.ToDecimal(this.paramSQLsysnums[66].Value);}
                    case 67:
                        { return Convert.ToDecimal(this.paramSQLsysnums[67].Value);}
                    case 68:
                        { return Convert.ToDecimal(this.paramSQLsysnums[68].Value);}
                    case 69:
                        { return Convert.ToDecimal(this.paramSQLsysnums[69].Value);}
                    case 70:
                        { return Convert.ToDecimal(this.paramSQLsysnums[70].Value);}
                    case 71:
                        { return Convert.ToDecimal(this.paramSQLsysnums[71].Value);}
                    case 72:
                        { return Convert.ToDecimal(this.paramSQLsysnums[72].Value);}
                    case 73:
                        { return Convert.ToDecimal(this.paramSQLsysnums[73].Value);}
                    case 74:
                        { return Convert.ToDecimal(this.paramSQLsysnums[74].Value);}
                    case 75:
                        { return Convert.ToDecimal(this.paramSQLsysnums[75].Value);}
                    case 76:
                        { return Convert.ToDecimal(this.paramSQLsysnums[76].Value);}
                    case 77:
                        { return Convert.ToDecimal(this.paramSQLsysnums[77].Value);}
                    case 78:
                        { return Convert.ToDecimal(this.paramSQLsysnums[78].Value);}
                    case 79:
                        { return Convert.ToDecimal(this.paramSQLsysnums[79].Value);}
                    case 80:
                        { return Convert.ToDecimal(this.paramSQLsysnums[80].Value);}
                    case 81:
                        { return Convert.ToDecimal(this.paramSQLsysnums[81].Value);}
                    case 82:
                        { return Convert.ToDecimal(this.paramSQLsysnums[82].Value);}
                    case 83:
                        { return Convert.ToDecimal(this.paramSQLsysnums[83].Value);}
                    case 84:
                        { return Convert.ToDecimal(this.paramSQLsysnums[84].Value);}
                    // Index 85 is the last numeric case. It mirrors the EDIT_STATUS property.
                    case 85:
                        { return Convert.ToDecimal(this.paramSQLsysnums[85].Value);}
                    // Any other index returns a string instead of a number. A caller that casts
                    // the result to decimal, for example for index 86, gets an
                    // InvalidCastException rather than an index error.
                    default:
                        {return String.Empty;}
                }
            }
        }
    }
}
