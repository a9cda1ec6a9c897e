/*
 * Holds one row of the apdissec table in an array of 89 SqlParameter objects, which acts as a
 * reusable record buffer. Typed properties and an integer indexer read and write the parameter
 * values. The record operations hand the whole array, with a table handle, to SqlInterface. Open
 * must run first because it obtains the handle that the later table calls pass. Find, Reread and
 * Save keep _found and _status in step with the last outcome, and Reread goes to the database only
 * while _status is set. Clear resets the buffer, ZeroFile empties the table and then clears, and
 * the metadata and DataTable helpers pass the same array to a Utilities instance.
 */
using System;
using System.Data.SqlClient;
using Brarara;
namespace Brarara
{
    /// <summary>
    /// One object serves as both the key and the result of a lookup. Find takes no key values of
    /// its own, so what the buffer holds when Find is called is all that SqlGetRecord receives
    /// besides the operator and index number. Callers set key properties, call Find, and then read
    /// the properties from the same buffer.
    /// </summary>
    public class Apdissec : AbstractTable 
    {
        /// <summary>
        /// Connection wrapper supplied by the constructor. Every database operation in this class
        /// goes through it, and Contains and Ordinal also read its NexusFieldNames list.
        /// </summary>
        internal SqlInterface SqlInterface;
		/// <summary>
		/// 1900-01-01 is the value that SQL Server's datetime type yields for a stored zero.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// 1753-01-01 is the earliest value that SQL Server's datetime type accepts.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Each Apdissec gets its own helper. The helper receives the parameter array for DataTable
		/// building and for column metadata lookups.
		/// </summary>
		internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Open sets this true and Close sets it false. The methods here record it but do not
        /// consult it before calling SqlInterface.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// FileStat reports this name, and CreateDataTable uses it as the DataTable name. Open
        /// passes its own literal "apdissec" instead of this field, so changing one does not change
        /// the other.
        /// </summary>
        internal string _fileName = "apdissec";
        /// <summary>
        /// Holds the outcome of the last Find, Reread or Save, and Found() returns it. Clear,
        /// Close, Delete and ZeroFile reset it to false, but Open leaves it as it was.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// The array is empty, so the column count given to Contains and Ordinal is 89 + 0 = 89,
        /// which is the length of the parameter array.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]{
			};
        /// <summary>
        /// Row buffer with one parameter per column, in the order the constructor fills it. The
        /// constructor, Clear, the properties and both halves of the indexer all hard-code these
        /// positions, so inserting a column means renumbering every one of them.
        /// </summary>
        internal SqlParameter[] paramSQLapdissec = new SqlParameter[89];
        /// <summary>
        /// True while the buffer is taken to hold a row that Find, Reread or Save succeeded on.
        /// Reread uses it as its guard. Open, Clear, Close, Delete and ZeroFile set it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// _tableNumber holds the handle that SqlOpenTable returns in Open, and it stays at the int
        /// default 0 until then. Within this class, _fileMode is only read, by FileStat.
        /// </summary>
        internal int _tableNumber;         internal int _fileMode;
        /// <summary>
        /// Status code that FileStat reports. It is 0 after Close, 1 after Open or ZeroFile, and 3
        /// after a Find that found a row. Save, Delete, Reread, Clear and a failed Find leave it
        /// unchanged, and before any call it holds the default 0.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Although SQLInt arrives by ref, only the reference is copied into the field. If the
        /// caller's variable is reassigned later, this object keeps the wrapper it was given.
        /// </summary>
        public Apdissec(ref SqlInterface SQLInt)
        {
            // This assignment must come before any record operation, since every one of them
            // dereferences SqlInterface.
            SqlInterface = SQLInt;
            // RECNUM is the integer at index 0. String columns follow at 1 to 10. Each parameter
            // name carries the "@" prefix and matches the column that SqlInterface binds it to.
            paramSQLapdissec[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // For VarChar parameters, the third argument is the declared size. BRANCH is declared
            // at 5, as are CREDIT_BRANCH and DEBIT_BRANCH below.
            paramSQLapdissec[1] = new SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            // CODE is declared at 10 characters. Together with BRANCH it forms the leading string
            // values that a keyed Find would read from the buffer.
            paramSQLapdissec[2] = new SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
            // A single-character column. Clear gives it an empty string, not a space, so the
            // getter returns "" after a reset.
            paramSQLapdissec[3] = new SqlParameter("@EXP_ANAL_FLAG", System.Data.SqlDbType.VarChar, 1);
            // DESCRIPTION, CREDIT_DESC and DEBIT_DESC are all declared at 30 characters. The
            // account columns at 6 and 9 are declared at 15.
            paramSQLapdissec[4] = new SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
            paramSQLapdissec[5] = new SqlParameter("@CREDIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLapdissec[6] = new SqlParameter("@CREDIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
            paramSQLapdissec[7] = new SqlParameter("@CREDIT_DESC", System.Data.SqlDbType.VarChar, 30);
            paramSQLapdissec[8] = new SqlParameter("@DEBIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLapdissec[9] = new SqlParameter("@DEBIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
            paramSQLapdissec[10] = new SqlParameter("@DEBIT_DESC", System.Data.SqlDbType.VarChar, 30);
            // Indexes 11 to 87 are all Decimal parameters created without precision or scale, so
            // the Precision and Scale helpers see whatever these definitions carry.
            paramSQLapdissec[11] = new SqlParameter("@UPDATE_AMOUNT", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[12] = new SqlParameter("@MTD_SALES", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[13] = new SqlParameter("@YTD_SALES", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[14] = new SqlParameter("@LY_SALES", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[15] = new SqlParameter("@FUTURE_SALES", System.Data.SqlDbType.Decimal);
            // MONTH01 to MONTH26 sit at indexes 16 to 41, so MONTHnn is at 15 + nn. For example,
            // MONTH12 is index 27 and MONTH26 is index 41.
            paramSQLapdissec[16] = new SqlParameter("@MONTH01", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[17] = new SqlParameter("@MONTH02", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[18] = new SqlParameter("@MONTH03", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[19] = new SqlParameter("@MONTH04", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[20] = new SqlParameter("@MONTH05", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[21] = new SqlParameter("@MONTH06", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[22] = new SqlParameter("@MONTH07", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[23] = new SqlParameter("@MONTH08", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[24] = new SqlParameter("@MONTH09", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[25] = new SqlParameter("@MONTH10", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[26] = new SqlParameter("@MONTH11", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[27] = new SqlParameter("@MONTH12", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[28] = new SqlParameter("@MONTH13", System.Data.SqlDbType.Decimal);
            // The total is its own column. Nothing in this class sums the 13 period slots into it,
            // so a caller who changes a period must also set the total if the two are meant to
            // agree.
            paramSQLapdissec[29] = new SqlParameter("@MONTH14", System.Data.SqlDbType.Decimal);
            // The three budget blocks share one shape: 13 period slots, then a total slot. NY
            // starts at 42, CY at 56 and PY at 70, so CY_BUDGET05 is 55 + 5 = 60, and the totals
            // land at 55, 69 and 83.
            paramSQLapdissec[30] = new SqlParameter("@MONTH15", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[31] = new SqlParameter("@MONTH16", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[32] = new SqlParameter("@MONTH17", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[33] = new SqlParameter("@MONTH18", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[34] = new SqlParameter("@MONTH19", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[35] = new SqlParameter("@MONTH20", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[36] = new SqlParameter("@MONTH21", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[37] = new SqlParameter("@MONTH22", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[38] = new SqlParameter("@MONTH23", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[39] = new SqlParameter("@MONTH24", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[40] = new SqlParameter("@MONTH25", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[41] = new SqlParameter("@MONTH26", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[42] = new SqlParameter("@NY_BUDGET01", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[43] = new SqlParameter("@NY_BUDGET02", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[44] = new SqlParameter("@NY_BUDGET03", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[45] = new SqlParameter("@NY_BUDGET04", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[46] = new SqlParameter("@NY_BUDGET05", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[47] = new SqlParameter("@NY_BUDGET06", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[48] = new SqlParameter("@NY_BUDGET07", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[49] = new SqlParameter("@NY_BUDGET08", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[50] = new SqlParameter("@NY_BUDGET09", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[51] = new SqlParameter("@NY_BUDGET10", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[52] = new SqlParameter("@NY_BUDGET11", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[53] = new SqlParameter("@NY_BUDGET12", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[54] = new SqlParameter("@NY_BUDGET13", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[55] = new SqlParameter("@NY_BUDGET_TOT", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[56] = new SqlParameter("@CY_BUDGET01", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[57] = new SqlParameter("@CY_BUDGET02", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[58] = new SqlParameter("@CY_BUDGET03", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[59] = new SqlParameter("@CY_BUDGET04", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[60] = new SqlParameter("@CY_BUDGET05", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[61] = new SqlParameter("@CY_BUDGET06", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[62] = new SqlParameter("@CY_BUDGET07", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[63] = new SqlParameter("@CY_BUDGET08", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[64] = new SqlParameter("@CY_BUDGET09", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[65] = new SqlParameter("@CY_BUDGET10", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[66] = new SqlParameter("@CY_BUDGET11", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[67] = new SqlParameter("@CY_BUDGET12", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[68] = new SqlParameter("@CY_BUDGET13", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[69] = new SqlParameter("@CY_BUDGET_TOT", System.Data.SqlDbType.Decimal);
            // PY_BUDGETnn is at 69 + nn. For example, PY_BUDGET13 is index 82.
            paramSQLapdissec[70] = new SqlParameter("@PY_BUDGET01", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[71] = new SqlParameter("@PY_BUDGET02", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[72] = new SqlParameter("@PY_BUDGET03", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[73] = new SqlParameter("@PY_BUDGET04", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[74] = new SqlParameter("@PY_BUDGET05", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[75] = new SqlParameter("@PY_BUDGET06", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[76] = new SqlParameter("@PY_BUDGET07", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[77] = new SqlParameter("@PY_BUDGET08", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[78] = new SqlParameter("@PY_BUDGET09", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[79] = new SqlParameter("@PY_BUDGET10", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[80] = new SqlParameter("@PY_BUDGET11", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[81] = new SqlParameter("@PY_BUDGET12", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[82] = new SqlParameter("@PY_BUDGET13", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[83] = new SqlParameter("@PY_BUDGET_TOT", System.Data.SqlDbType.Decimal);
            // Indexes 84 to 87 are single decimals that follow the budget blocks.
            paramSQLapdissec[84] = new SqlParameter("@COMMITMENT", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[85] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[86] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLapdissec[87] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            // This entry fills index 88, the final slot of the 89-element array. If any slot were
            // left unfilled, it would stay null and Clear would throw when it set that slot's
            // Value.
            paramSQLapdissec[88] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 13);

            // Clear must follow the array setup. A fresh SqlParameter has a null Value, and the
            // string getters call Value.ToString(), which throws on null.
            Clear();
        }
        /// <summary>
        /// Resets every column to an empty value and drops the found state. It leaves _openStatus,
        /// _fileIsOpen and the table handle alone, so a new Find or Save can follow without another
        /// Open.
        /// </summary>
        public override void Clear()
        {
            // Numeric columns get the boxed int 0, not a decimal 0. The getters pass them through
            // Convert.ToInt32 or Convert.ToDecimal, so they still read back as 0 and 0m.
            paramSQLapdissec[0].Value = 0;
            // String columns become empty, not null, so the getters' ToString().TrimEnd() has an
            // object to work on.
            paramSQLapdissec[1].Value = String.Empty;
            paramSQLapdissec[2].Value = String.Empty;
            paramSQLapdissec[3].Value = String.Empty;
            paramSQLapdissec[4].Value = String.Empty;
            paramSQLapdissec[5].Value = String.Empty;
            paramSQLapdissec[6].Value = String.Empty;
            paramSQLapdissec[7].Value = String.Empty;
            paramSQLapdissec[8].Value = String.Empty;
            paramSQLapdissec[9].Value = String.Empty;
            paramSQLapdissec[10].Value = String.Empty;
            // This is the first decimal column. Like all of 11 to 87, it holds an int 0 after
            // Clear until a read or a setter replaces it.
            paramSQLapdissec[11].Value = 0;
            paramSQLapdissec[12].Value = 0;
            paramSQLapdissec[13].Value = 0;
            paramSQLapdissec[14].Value = 0;
            paramSQLapdissec[15].Value = 0;
            paramSQLapdissec[16].Value = 0;
            paramSQLapdissec[17].Value = 0;
            paramSQLapdissec[18].Value = 0;
            paramSQLapdissec[19].Value = 0;
            paramSQLapdissec[20].Value = 0;
            paramSQLapdissec[21].Value = 0;
            paramSQLapdissec[22].Value = 0;
            paramSQLapdissec[23].Value = 0;
            paramSQLapdissec[24].Value = 0;
            paramSQLapdissec[25].Value = 0;
            paramSQLapdissec[26].Value = 0;
            paramSQLapdissec[27].Value = 0;
            paramSQLapdissec[28].Value = 0;
            paramSQLapdissec[29].Value = 0;
            paramSQLapdissec[30].Value = 0;
            paramSQLapdissec[31].Value = 0;
            paramSQLapdissec[32].Value = 0;
            paramSQLapdissec[33].Value = 0;
            paramSQLapdissec[34].Value = 0;
            paramSQLapdissec[35].Value = 0;
            paramSQLapdissec[36].Value = 0;
            paramSQLapdissec[37].Value = 0;
            paramSQLapdissec[38].Value = 0;
            paramSQLapdissec[39].Value = 0;
            paramSQLapdissec[40].Value = 0;
            paramSQLapdissec[41].Value = 0;
            paramSQLapdissec[42].Value = 0;
            paramSQLapdissec[43].Value = 0;
            paramSQLapdissec[44].Value = 0;
            paramSQLapdissec[45].Value = 0;
            paramSQLapdissec[46].Value = 0;
            paramSQLapdissec[47].Value = 0;
            paramSQLapdissec[48].Value = 0;
            paramSQLapdissec[49].Value = 0;
            paramSQLapdissec[50].Value = 0;
            paramSQLapdissec[51].Value = 0;
            paramSQLapdissec[52].Value = 0;
            paramSQLapdissec[53].Value = 0;
            paramSQLapdissec[54].Value = 0;
            paramSQLapdissec[55].Value = 0;
            paramSQLapdissec[56].Value = 0;
            paramSQLapdissec[57].Value = 0;
            paramSQLapdissec[58].Value = 0;
            paramSQLapdissec[59].Value = 0;
            paramSQLapdissec[60].Value = 0;
            paramSQLapdissec[61].Value = 0;
            paramSQLapdissec[62].Value = 0;
            paramSQLapdissec[63].Value = 0;
            paramSQLapdissec[64].Value = 0;
            paramSQLapdissec[65].Value = 0;
            paramSQLapdissec[66].Value = 0;
            paramSQLapdissec[67].Value = 0;
            paramSQLapdissec[68].Value = 0;
            paramSQLapdissec[69].Value = 0;
            paramSQLapdissec[70].Value = 0;
            paramSQLapdissec[71].Value = 0;
            paramSQLapdissec[72].Value = 0;
            paramSQLapdissec[73].Value = 0;
            paramSQLapdissec[74].Value = 0;
            paramSQLapdissec[75].Value = 0;
            paramSQLapdissec[76].Value = 0;
            paramSQLapdissec[77].Value = 0;
            paramSQLapdissec[78].Value = 0;
            paramSQLapdissec[79].Value = 0;
            paramSQLapdissec[80].Value = 0;
            paramSQLapdissec[81].Value = 0;
            paramSQLapdissec[82].Value = 0;
            paramSQLapdissec[83].Value = 0;
            paramSQLapdissec[84].Value = 0;
            paramSQLapdissec[85].Value = 0;
            paramSQLapdissec[86].Value = 0;
            paramSQLapdissec[87].Value = 0;
            // SPARE_STR is the only string reset outside the block of 1 to 10.
            paramSQLapdissec[88].Value = String.Empty;
            // With _status false after Clear, a later Reread makes no database call until Find or
            // Save succeeds again.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Marks the table closed in local state only. No SqlInterface call is made, and the buffer
        /// keeps its last values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            // Open is the only method that sets this back to true.
            _fileIsOpen = false;
            // 0 is the code that FileStat reports for a closed table.
            _openStatus = 0;
        }
        /// <summary>
        /// Removes the row through SqlDeleteRecord, which receives the whole buffer. Which row goes
        /// is decided from the array contents, so the buffer should still hold the identifying
        /// values when this is called.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLapdissec, _tableNumber);
            // Nothing is read back from the delete call. Both flags drop to false, so a Reread
            // afterwards makes no call. The buffer values stay in place.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// The six shorter FileDef overloads fill the values the caller did not ask for with
        /// throwaway locals, then forward to the seven-argument form. Only that form does any work.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // These locals absorb outputs that this overload does not expose. Their starting zeros
            // are either overwritten by the full overload or never seen.
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Works the same way, but also returns the maximum row count to the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Also exposes the column count. RowLength, Flags, FileVersion and CompressionTable are
        /// discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Adds RowLength to the exposed outputs. The three fixed values set by the full overload
        /// are still discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Exposes Flags as well. The full overload always sets Flags to 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Here only CompressionTable is a throwaway, and the full overload sets it to an empty
        /// string.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed values assigned here, whatever the
        /// caller passed in. The four counts come from the database through SqlGetTableStats, using
        /// the handle that Open stored.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
           // Fixed answers: 0 for flags, version 1, and an empty compression table.
           Flags = 0;
           FileVersion = 1;
           CompressionTable = String.Empty;
           // Uses _tableNumber, so before Open the statistics are requested for handle 0.
           SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards with a local FileMode whose value the caller never sees.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports cached fields without touching the database. For example, after a successful
        /// Find it gives "apdissec", 3 and the current _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Reads a row chosen by relativeOperator and index, using the buffer's current values.
        /// Afterwards the FOUND output, Found() and _status all carry the same result.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // SqlGetRecord receives the array by ref and returns whether a row was found. This
            // boolean is the only success signal this class keeps.
            _found = SqlInterface.SqlGetRecord(ref paramSQLapdissec, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a successful Find changes _openStatus, to 3. A miss leaves the earlier code in
            // place, such as 1 after Open.
            if (_found) { _openStatus = 3; }
            // Copies the result into the caller's variable last, so it matches the value Found()
            // now returns.
            FOUND = _found;
        }
        /// <summary>
        /// Must precede the record operations because it sets the table handle they pass. It does
        /// not clear the buffer or _found.
        /// </summary>
        public override void Open()
        {
            // The table name is a literal here, separate from _fileName. Calling Open again
            // repeats SqlOpenTable and replaces _tableNumber with the new return value.
            _tableNumber = SqlInterface.SqlOpenTable("apdissec");
            _fileIsOpen = true;
            // Starting with _status false means Reread does not query until a Find or Save
            // succeeds.
            _status = false;
            // 1 is the code that FileStat reports for an open table with no row found yet.
            _openStatus = 1;
        }
        /// <summary>
        /// This override has an empty body, so calling it has no effect for this table.
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// Refreshes the current row from the database, but only when _status says a row is held.
        /// </summary>
        public override void Reread()
        {
            // Skipping the call while _status is false keeps Reread from querying after Clear,
            // Delete, Close, Open, ZeroFile or a failed Find.
            if (_status)
            {
            // SqlReread gets the array by ref, with whatever key values it currently holds, and
            // returns whether the row was read again.
            _found = SqlInterface.SqlReread(ref paramSQLapdissec, _tableNumber);
            }
            // When the guard skipped the read, _status takes the old _found. For example, if Open
            // is called after a successful Find, _found is still true, so _status becomes true
            // without a read.
            _status = _found;
        }
        /// <summary>
        /// Writes the buffer through SqlPutRecord. Its boolean result becomes both the found state
        /// and the status, so after a failed save Reread makes no call until another Find or Save
        /// succeeds.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLapdissec, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Passes no table number, so which lock is released is decided inside SqlInterface.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the whole table through SqlTruncateTable. It then puts this object back in the
        /// state Open leaves it in, except that the buffer is also cleared.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // 1 is the same code Open sets, so FileStat reports the same status after ZeroFile as
            // after Open.
            _openStatus = 1;
            // Clear runs last. It resets every column and sets both flags false once more.
            Clear();
        }
        /// <summary>
        /// Hands the buffer to Utilities so the current values can be added to dt as a row. Because
        /// dt is passed by ref, the helper may replace the caller's DataTable reference.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt) 
        {
         Utilities.AddCurrentRowToTable(ref dt, ref paramSQLapdissec); 
        }
	    /// <summary>
	    /// Looks up the column name in SqlInterface.NexusFieldNames for this table's handle,
	    /// bounded by a column count of 89. Before Open, the lookup uses handle 0.
	    /// </summary>
	    public bool Contains(string ColumnName) 
        {
		    // Adding overlapFieldNumbers.Length, which is 0 here, leaves the bound equal to the
		    // array length.
		    return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapdissec.Length + overlapFieldNumbers.Length);
	    }
        /// <summary>
        /// Builds an empty DataTable named after _fileName, "apdissec", whose columns are taken
        /// from the parameter array.
        /// </summary>
        public System.Data.DataTable CreateDataTable() 
        {
		 return Utilities.CreateDataTable(_fileName, ref paramSQLapdissec);
	    }
        /// <summary>
        /// Returns the result of the last Find, Reread or Save, or false after Clear, Close, Delete
        /// or ZeroFile. A Reread whose read was skipped leaves it unchanged.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
	    /// <summary>
	    /// MaxLength, Precision and Scale give Utilities only the column name and the parameter
	    /// array, with no table handle. They therefore work without Open.
	    /// </summary>
	    public int MaxLength(string ColumnName) 
        {
		    return Utilities.MaxLength(ColumnName, ref paramSQLapdissec); 
	    }
	    /// <summary>
	    /// Resolves the name through the same field-name list, handle and 89-column bound as
	    /// Contains.
	    /// </summary>
	    public int Ordinal(string ColumnName) 
        {
		    return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapdissec.Length + overlapFieldNumbers.Length);
	    }
	    /// <summary>
	    /// Decimal parameters here are built without precision or scale, which is what this helper
	    /// is given to work from.
	    /// </summary>
	    public int Precision(string ColumnName) 
        {
		    return Utilities.Precision(ColumnName, ref paramSQLapdissec); 
	    }
	    public int Scale(string ColumnName) 
        {
            return Utilities.Scale(ColumnName, ref paramSQLapdissec); 
	    }
        /// <summary>
        /// Returns the handle from the last Open, or 0 before any Open.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Index 0 holds the integer record number.
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 also accepts the int 0 that Clear stores and a numeric string set
            // through the indexer. A non-numeric string throws FormatException.
            get { return Convert.ToInt32(paramSQLapdissec[0].Value); }
            set { paramSQLapdissec[0].Value = value;}
        }
        /// <summary>
        /// The string properties all follow this pattern, differing only in the array index.
        /// </summary>
        public string BRANCH
        {
            // Only trailing spaces are removed, so "AB   " reads as "AB", and leading spaces stay.
            get { return paramSQLapdissec[1].Value.ToString().TrimEnd(); }
            // The setter stores the value as given, with no check. A null value makes the getter
            // throw on ToString, and any length limit is left to the parameter's declared size.
            set { paramSQLapdissec[1].Value = value;}
        }
        public string CODE
        {
            get { return paramSQLapdissec[2].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[2].Value = value;}
        }
        public string EXP_ANAL_FLAG
        {
            get { return paramSQLapdissec[3].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[3].Value = value;}
        }
        public string DESCRIPTION
        {
            get { return paramSQLapdissec[4].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[4].Value = value;}
        }
        public string CREDIT_BRANCH
        {
            get { return paramSQLapdissec[5].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[5].Value = value;}
        }
        public string CREDIT_ACCOUNT
        {
            get { return paramSQLapdissec[6].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[6].Value = value;}
        }
        public string CREDIT_DESC
        {
            get { return paramSQLapdissec[7].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[7].Value = value;}
        }
        public string DEBIT_BRANCH
        {
            get { return paramSQLapdissec[8].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[8].Value = value;}
        }
        public string DEBIT_ACCOUNT
        {
            get { return paramSQLapdissec[9].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[9].Value = value;}
        }
        public string DEBIT_DESC
        {
            get { return paramSQLapdissec[10].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[10].Value = value;}
        }
        /// <summary>
        /// UPDATE_AMOUNT through FUTURE_SALES are the decimals at indexes 11 to 15.
        /// </summary>
        public decimal UPDATE_AMOUNT
        {
            // Convert.ToDecimal turns a stored int, decimal or numeric string into a decimal, so
            // the int 0 from Clear reads as 0m.
            get { return Convert.ToDecimal(paramSQLapdissec[11].Value); }
            // A decimal stored here stays a decimal until a read or Clear replaces it.
            set { paramSQLapdissec[11].Value = value;}
        }
        public decimal MTD_SALES
        {
            get { return Convert.ToDecimal(paramSQLapdissec[12].Value); }
            set { paramSQLapdissec[12].Value = value;}
        }
        public decimal YTD_SALES
        {
            get { return Convert.ToDecimal(paramSQLapdissec[13].Value); }
            set { paramSQLapdissec[13].Value = value;}
        }
        public decimal LY_SALES
        {
            get { return Convert.ToDecimal(paramSQLapdissec[14].Value); }
            set { paramSQLapdissec[14].Value = value;}
        }
        public decimal FUTURE_SALES
        {
            get { return Convert.ToDecimal(paramSQLapdissec[15].Value); }
            set { paramSQLapdissec[15].Value = value;}
        }
        /// <summary>
        /// MONTH01 is index 16, and each MONTH property after it is one index further on.
        /// </summary>
        public decimal MONTH01
        {
            get { return Convert.ToDecimal(paramSQLapdissec[16].Value); }
            set { paramSQLapdissec[16].Value = value;}
        }
        public decimal MONTH02
        {
            get { return Convert.ToDecimal(paramSQLapdissec[17].Value); }
            set { paramSQLapdissec[17].Value = value;}
        }
        public decimal MONTH03
        {
            get { return Convert.ToDecimal(paramSQLapdissec[18].Value); }
            set { paramSQLapdissec[18].Value = value;}
        }
        public decimal MONTH04
        {
            get { return Convert.ToDecimal(paramSQLapdissec[19].Value); }
            set { paramSQLapdissec[19].Value = value;}
        }
        public decimal MONTH05
        {
            get { return Convert.ToDecimal(paramSQLapdissec[20].Value); }
            set { paramSQLapdissec[20].Value = value;}
        }
        public decimal MONTH06
        {
            get { return Convert.ToDecimal(paramSQLapdissec[21].Value); }
            set { paramSQLapdissec[21].Value = value;}
        }
        public decimal MONTH07
        {
            get { return Convert.ToDecimal(paramSQLapdissec[22].Value); }
            set { paramSQLapdissec[22].Value = value;}
        }
        public decimal MONTH08
        {
            get { return Convert.ToDecimal(paramSQLapdissec[23].Value); }
            set { paramSQLapdissec[23].Value = value;}
        }
        public decimal MONTH09
        {
            get { return Convert.ToDecimal(paramSQLapdissec[24].Value); }
            set { paramSQLapdissec[24].Value = value;}
        }
        public decimal MONTH10
        {
            get { return Convert.ToDecimal(paramSQLapdissec[25].Value); }
            set { paramSQLapdissec[25].Value = value;}
        }
        public decimal MONTH11
        {
            get { return Convert.ToDecimal(paramSQLapdissec[26].Value); }
            set { paramSQLapdissec[26].Value = value;}
        }
        public decimal MONTH12
        {
            get { return Convert.ToDecimal(paramSQLapdissec[27].Value); }
            set { paramSQLapdissec[27].Value = value;}
        }
        public decimal MONTH13
        {
            get { return Convert.ToDecimal(paramSQLapdissec[28].Value); }
            set { paramSQLapdissec[28].Value = value;}
        }
        public decimal MONTH14
        {
            get { return Convert.ToDecimal(paramSQLapdissec[29].Value); }
            set { paramSQLapdissec[29].Value = value;}
        }
        public decimal MONTH15
        {
            get { return Convert.ToDecimal(paramSQLapdissec[30].Value); }
            set { paramSQLapdissec[30].Value = value;}
        }
        public decimal MONTH16
        {
            get { return Convert.ToDecimal(paramSQLapdissec[31].Value); }
            set { paramSQLapdissec[31].Value = value;}
        }
        public decimal MONTH17
        {
            get { return Convert.ToDecimal(paramSQLapdissec[32].Value); }
            set { paramSQLapdissec[32].Value = value;}
        }
        public decimal MONTH18
        {
            get { return Convert.ToDecimal(paramSQLapdissec[33].Value); }
            set { paramSQLapdissec[33].Value = value;}
        }
        public decimal MONTH19
        {
            get { return Convert.ToDecimal(paramSQLapdissec[34].Value); }
            set { paramSQLapdissec[34].Value = value;}
        }
        public decimal MONTH20
        {
            get { return Convert.ToDecimal(paramSQLapdissec[35].Value); }
            set { paramSQLapdissec[35].Value = value;}
        }
        public decimal MONTH21
        {
            get { return Convert.ToDecimal(paramSQLapdissec[36].Value); }
            set { paramSQLapdissec[36].Value = value;}
        }
        public decimal MONTH22
        {
            get { return Convert.ToDecimal(paramSQLapdissec[37].Value); }
            set { paramSQLapdissec[37].Value = value;}
        }
        public decimal MONTH23
        {
            get { return Convert.ToDecimal(paramSQLapdissec[38].Value); }
            set { paramSQLapdissec[38].Value = value;}
        }
        public decimal MONTH24
        {
            get { return Convert.ToDecimal(paramSQLapdissec[39].Value); }
            set { paramSQLapdissec[39].Value = value;}
        }
        public decimal MONTH25
        {
            get { return Convert.ToDecimal(paramSQLapdissec[40].Value); }
            set { paramSQLapdissec[40].Value = value;}
        }
        /// <summary>
        /// MONTH26 at index 41 ends the monthly block. Index 42 starts NY_BUDGET01.
        /// </summary>
        public decimal MONTH26
        {
            get { return Convert.ToDecimal(paramSQLapdissec[41].Value); }
            set { paramSQLapdissec[41].Value = value;}
        }
        /// <summary>
        /// NY_BUDGET01 is index 42, and NY_BUDGETnn sits at 41 + nn.
        /// </summary>
        public decimal NY_BUDGET01
        {
            get { return Convert.ToDecimal(paramSQLapdissec[42].Value); }
            set { paramSQLapdissec[42].Value = value;}
        }
        public decimal NY_BUDGET02
        {
            get { return Convert.ToDecimal(paramSQLapdissec[43].Value); }
            set { paramSQLapdissec[43].Value = value;}
        }
        public decimal NY_BUDGET03
        {
            get { return Convert.ToDecimal(paramSQLapdissec[44].Value); }
            set { paramSQLapdissec[44].Value = value;}
        }
        public decimal NY_BUDGET04
        {
            get { return Convert.ToDecimal(paramSQLapdissec[45].Value); }
            set { paramSQLapdissec[45].Value = value;}
        }
        public decimal NY_BUDGET05
        {
            get { return Convert.ToDecimal(paramSQLapdissec[46].Value); }
            set { paramSQLapdissec[46].Value = value;}
        }
        public decimal NY_BUDGET06
        {
            get { return Convert.ToDecimal(paramSQLapdissec[47].Value); }
            set { paramSQLapdissec[47].Value = value;}
        }
        public decimal NY_BUDGET07
        {
            get { return Convert.ToDecimal(paramSQLapdissec[48].Value); }
            set { paramSQLapdissec[48].Value = value;}
        }
        public decimal NY_BUDGET08
        {
            get { return Convert.ToDecimal(paramSQLapdissec[49].Value); }
            set { paramSQLapdissec[49].Value = value;}
        }
        public decimal NY_BUDGET09
        {
            get { return Convert.ToDecimal(paramSQLapdissec[50].Value); }
            set { paramSQLapdissec[50].Value = value;}
        }
        public decimal NY_BUDGET10
        {
            get { return Convert.ToDecimal(paramSQLapdissec[51].Value); }
            set { paramSQLapdissec[51].Value = value;}
        }
        public decimal NY_BUDGET11
        {
            get { return Convert.ToDecimal(paramSQLapdissec[52].Value); }
            set { paramSQLapdissec[52].Value = value;}
        }
        public decimal NY_BUDGET12
        {
            get { return Convert.ToDecimal(paramSQLapdissec[53].Value); }
            set { paramSQLapdissec[53].Value = value;}
        }
        public decimal NY_BUDGET13
        {
            get { return Convert.ToDecimal(paramSQLapdissec[54].Value); }
            set { paramSQLapdissec[54].Value = value;}
        }
        /// <summary>
        /// Reads and writes index 55 alone. Setting a period slot does not update this total.
        /// </summary>
        public decimal NY_BUDGET_TOT
        {
            get { return Convert.ToDecimal(paramSQLapdissec[55].Value); }
            set { paramSQLapdissec[55].Value = value;}
        }
        /// <summary>
        /// CY_BUDGETnn sits at 55 + nn, so CY_BUDGET13 is index 68.
        /// </summary>
        public decimal CY_BUDGET01
        {
            get { return Convert.ToDecimal(paramSQLapdissec[56].Value); }
            set { paramSQLapdissec[56].Value = value;}
        }
        public decimal CY_BUDGET02
        {
            get { return Convert.ToDecimal(paramSQLapdissec[57].Value); }
            set { paramSQLapdissec[57].Value = value;}
        }
        public decimal CY_BUDGET03
        {
            get { return Convert.ToDecimal(paramSQLapdissec[58].Value); }
            set { paramSQLapdissec[58].Value = value;}
        }
        public decimal CY_BUDGET04
        {
            get { return Convert.ToDecimal(paramSQLapdissec[59].Value); }
            set { paramSQLapdissec[59].Value = value;}
        }
        public decimal CY_BUDGET05
        {
            get { return Convert.ToDecimal(paramSQLapdissec[60].Value); }
            set { paramSQLapdissec[60].Value = value;}
        }
        public decimal CY_BUDGET06
        {
            get { return Convert.ToDecimal(paramSQLapdissec[61].Value); }
            set { paramSQLapdissec[61].Value = value;}
        }
        public decimal CY_BUDGET07
        {
            get { return Convert.ToDecimal(paramSQLapdissec[62].Value); }
            set { paramSQLapdissec[62].Value = value;}
        }
        public decimal CY_BUDGET08
        {
            get { return Convert.ToDecimal(paramSQLapdissec[63].Value); }
            set { paramSQLapdissec[63].Value = value;}
        }
        public decimal CY_BUDGET09
        {
            get { return Convert.ToDecimal(paramSQLapdissec[64].Value); }
            set { paramSQLapdissec[64].Value = value;}
        }
        public decimal CY_BUDGET10
        {
            get { return Convert.ToDecimal(paramSQLapdissec[65].Value); }
            set { paramSQLapdissec[65].Value = value;}
        }
        public decimal CY_BUDGET11
        {
            get { return Convert.ToDecimal(paramSQLapdissec[66].Value); }
            set { paramSQLapdissec[66].Value = value;}
        }
        public decimal CY_BUDGET12
        {
            get { return Convert.ToDecimal(paramSQLapdissec[67].Value); }
            set { paramSQLapdissec[67].Value = value;}
        }
        public decimal CY_BUDGET13
        {
            get { return Convert.ToDecimal(paramSQLapdissec[68].Value); }
            set { paramSQLapdissec[68].Value = value;}
        }
        /// <summary>
        /// Index 69 holds the CY total, which is separate from slots 56 to 68.
        /// </summary>
        public decimal CY_BUDGET_TOT
        {
            get { return Convert.ToDecimal(paramSQLapdissec[69].Value); }
            set { paramSQLapdissec[69].Value = value;}
        }
        /// <summary>
        /// PY_BUDGETnn sits at 69 + nn, so PY_BUDGET01 is index 70.
        /// </summary>
        public decimal PY_BUDGET01
        {
            get { return Convert.ToDecimal(paramSQLapdissec[70].Value); }
            set { paramSQLapdissec[70].Value = value;}
        }
        public decimal PY_BUDGET02
        {
            get { return Convert.ToDecimal(paramSQLapdissec[71].Value); }
            set { paramSQLapdissec[71].Value = value;}
        }
        public decimal PY_BUDGET03
        {
            get { return Convert.ToDecimal(paramSQLapdissec[72].Value); }
            set { paramSQLapdissec[72].Value = value;}
        }
        public decimal PY_BUDGET04
        {
            get { return Convert.ToDecimal(paramSQLapdissec[73].Value); }
            set { paramSQLapdissec[73].Value = value;}
        }
        public decimal PY_BUDGET05
        {
            get { return Convert.ToDecimal(paramSQLapdissec[74].Value); }
            set { paramSQLapdissec[74].Value = value;}
        }
        public decimal PY_BUDGET06
        {
            get { return Convert.ToDecimal(paramSQLapdissec[75].Value); }
            set { paramSQLapdissec[75].Value = value;}
        }
        public decimal PY_BUDGET07
        {
            get { return Convert.ToDecimal(paramSQLapdissec[76].Value); }
            set { paramSQLapdissec[76].Value = value;}
        }
        public decimal PY_BUDGET08
        {
            get { return Convert.ToDecimal(paramSQLapdissec[77].Value); }
            set { paramSQLapdissec[77].Value = value;}
        }
        public decimal PY_BUDGET09
        {
            get { return Convert.ToDecimal(paramSQLapdissec[78].Value); }
            set { paramSQLapdissec[78].Value = value;}
        }
        public decimal PY_BUDGET10
        {
            get { return Convert.ToDecimal(paramSQLapdissec[79].Value); }
            set { paramSQLapdissec[79].Value = value;}
        }
        public decimal PY_BUDGET11
        {
            get { return Convert.ToDecimal(paramSQLapdissec[80].Value); }
            set { paramSQLapdissec[80].Value = value;}
        }
        public decimal PY_BUDGET12
        {
            get { return Convert.ToDecimal(paramSQLapdissec[81].Value); }
            set { paramSQLapdissec[81].Value = value;}
        }
        public decimal PY_BUDGET13
        {
            get { return Convert.ToDecimal(paramSQLapdissec[82].Value); }
            set { paramSQLapdissec[82].Value = value;}
        }
        /// <summary>
        /// Index 83 holds the PY total, which is separate from slots 70 to 82.
        /// </summary>
        public decimal PY_BUDGET_TOT
        {
            get { return Convert.ToDecimal(paramSQLapdissec[83].Value); }
            set { paramSQLapdissec[83].Value = value;}
        }
        /// <summary>
        /// COMMITMENT, EDIT_STATUS and the two SPARE_NUM columns are the decimals at indexes 84 to
        /// 87. EDIT_STATUS is handled as a decimal here, like the amounts.
        /// </summary>
        public decimal COMMITMENT
        {
            get { return Convert.ToDecimal(paramSQLapdissec[84].Value); }
            set { paramSQLapdissec[84].Value = value;}
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLapdissec[85].Value); }
            set { paramSQLapdissec[85].Value = value;}
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLapdissec[86].Value); }
            set { paramSQLapdissec[86].Value = value;}
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLapdissec[87].Value); }
            set { paramSQLapdissec[87].Value = value;}
        }
        /// <summary>
        /// SPARE_STR at index 88 is the last column and the only string column after index 10.
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLapdissec[88].Value.ToString().TrimEnd(); }
            set { paramSQLapdissec[88].Value = value;}
        }
         /// <summary>
         /// Gives positional access to the same buffer. Index n maps to paramSQLapdissec[n] for 0
         /// to 88, with the same conversions as the named properties.
         /// </summary>
         public object this[int index] 
		{
            get
			{            
				// The getter boxes its result. Callers get an int for 0, a trimmed string for 1 to
				// 10 and 88, and a decimal for 11 to 87.
				switch (index)
				{
                    // Matches the RECNUM property, so a numeric string stored here reads back as
                    // an int.
                    case 0: return Convert.ToInt32(paramSQLapdissec[0].Value);
                    // Trimming matches the named string properties, so this[1] equals BRANCH.
                    case 1: return paramSQLapdissec[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLapdissec[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLapdissec[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLapdissec[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLapdissec[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLapdissec[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLapdissec[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLapdissec[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLapdissec[9].Value.ToString().TrimEnd();
                    case 10: return paramSQLapdissec[10].Value.ToString().TrimEnd();
                    // Indexes 11 to 87 all convert through Convert.ToDecimal, exactly as their
                    // properties do.
                    case 11: return Convert.ToDecimal(paramSQLapdissec[11].Value);
                    case 12: return Convert.ToDecimal(paramSQLapdissec[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLapdissec[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLapdissec[14].Value);
                    case 15: return Convert.ToDecimal(paramSQLapdissec[15].Value);
                    case 16: return Convert.ToDecimal(paramSQLapdissec[16].Value);
                    case 17: return Convert.ToDecimal(paramSQLapdissec[17].Value);
                    case 18: return Convert.ToDecimal(paramSQLapdissec[18].Value);
                    case 19: return Convert.ToDecimal(paramSQLapdissec[19].Value);
                    case 20: return Convert.ToDecimal(paramSQLapdissec[20].Value);
                    case 21: return Convert.ToDecimal(paramSQLapdissec[21].Value);
                    case 22: return Convert.ToDecimal(paramSQLapdissec[22].Value);
                    case 23: return Convert.ToDecimal(paramSQLapdissec[23].Value);
                    case 24: return Convert.ToDecimal(paramSQLapdissec[24].Value);
                    case 25: return Convert.ToDecimal(paramSQLapdissec[25].Value);
                    case 26: return Convert.ToDecimal(paramSQLapdissec[26].Value);
                    case 27: return Convert.ToDecimal(paramSQLapdissec[27].Value);
                    case 28: return Convert.ToDecimal(paramSQLapdissec[28].Value);
                    case 29: return Convert.ToDecimal(paramSQLapdissec[29].Value);
                    case 30: return Convert.ToDecimal(paramSQLapdissec[30].Value);
                    case 31: return Convert.ToDecimal(paramSQLapdissec[31].Value);
                    case 32: return Convert.ToDecimal(paramSQLapdissec[32].Value);
                    case 33: return Convert.ToDecimal(paramSQLapdissec[33].Value);
                    case 34: return Convert.ToDecimal(paramSQLapdissec[34].Value);
                    case 35: return Convert.ToDecimal(paramSQLapdissec[35].Value);
                    case 36: return Convert.ToDecimal(paramSQLapdissec[36].Value);
                    case 37: return Convert.ToDecimal(paramSQLapdissec[37].Value);
                    case 38: return Convert.ToDecimal(paramSQLapdissec[38].Value);
                    case 39: return Convert.ToDecimal(paramSQLapdissec[39].Value);
                    case 40: return Convert.ToDecimal(paramSQLapdissec[40].Value);
                    case 41: return Convert.ToDecimal(paramSQLapdissec[41].Value);
                    case 42: return Convert.ToDecimal(paramSQLapdissec[42].Value);
                    case 43: return Convert.ToDecimal(paramSQLapdissec[43].Value);
                    case 44: return Convert.ToDecimal(paramSQLapdissec[44].Value);
                    case 45: return Convert.ToDecimal(paramSQLapdissec[45].Value);
                    case 46: return Convert.ToDecimal(paramSQLapdissec[46].Value);
                    case 47: return Convert.ToDecimal(paramSQLapdissec[47].Value);
                    case 48: return Convert.ToDecimal(paramSQLapdissec[48].Value);
                    case 49: return Convert.ToDecimal(paramSQLapdissec[49].Value);
                    case 50: return Convert.ToDecimal(paramSQLapdissec[50].Value);
                    case 51: return Convert.ToDecimal(paramSQLapdissec[51].Value);
                    case 52: return Convert.ToDecimal(paramSQLapdissec[52].Value);
                    case 53: return Convert.ToDecimal(paramSQLapdissec[53].Value);
                    case 54: return Convert.ToDecimal(paramSQLapdissec[54].Value);
                    case 55: return Convert.ToDecimal(paramSQLapdissec[55].Value);
                    case 56: return Convert.ToDecimal(paramSQLapdissec[56].Value);
                    case 57: return Convert.ToDecimal(paramSQLapdissec[57].Value);
                    case 58: return Convert.ToDecimal(paramSQLapdissec[58].Value);
                    case 59: return Convert.ToDecimal(paramSQLapdissec[59].Value);
                    case 60: return Convert.ToDecimal(paramSQLapdissec[60].Value);
                    case 61: return Convert.ToDecimal(paramSQLapdissec[61].Value);
                    case 62: return Convert.ToDecimal(paramSQLapdissec[62].Value);
                    case 63: return Convert.ToDecimal(paramSQLapdissec[63].Value);
                    case 64: return Convert.ToDecimal(paramSQLapdissec[64].Value);
                    case 65: return Convert.ToDecimal(paramSQLapdissec[65].Value);
                    case 66: return Convert.ToDecimal(paramSQLapdissec[66].Value);
                    case 67: return Convert.ToDecimal(paramSQLapdissec[67].Value);
                    case 68: return Convert.ToDecimal(paramSQLapdissec[68].Value);
                    case 69: return Convert.ToDecimal(paramSQLapdissec[69].Value);
                    case 70: return Convert.ToDecimal(paramSQLapdissec[70].Value);
                    case 71: return Convert.ToDecimal(paramSQLapdissec[71].Value);
                    case 72: return Convert.ToDecimal(paramSQLapdissec[72].Value);
                    case 73: return Convert.ToDecimal(paramSQLapdissec[73].Value);
                    case 74: return Convert.ToDecimal(paramSQLapdissec[74].Value);
                    case 75: return Convert.ToDecimal(paramSQLapdissec[75].Value);
                    case 76: return Convert.ToDecimal(paramSQLapdissec[76].Value);
                    case 77: return Convert.ToDecimal(paramSQLapdissec[77].Value);
                    case 78: return Convert.ToDecimal(paramSQLapdissec[78].Value);
                    case 79: return Convert.ToDecimal(paramSQLapdissec[79].Value);
                    case 80: return Convert.ToDecimal(paramSQLapdissec[80].Value);
                    case 81: return Convert.ToDecimal(paramSQLapdissec[81].Value);
                    case 82: return Convert.ToDecimal(paramSQLapdissec[82].Value);
                    case 83: return Convert.ToDecimal(paramSQLapdissec[83].Value);
                    case 84: return Convert.ToDecimal(paramSQLapdissec[84].Value);
                    case 85: return Convert.ToDecimal(paramSQLapdissec[85].Value);
                    case 86: return Convert.ToDecimal(paramSQLapdissec[86].Value);
                    case 87: return Convert.ToDecimal(paramSQLapdissec[87].Value);
                    // The final column is trimmed like the other strings.
                    case 88: return paramSQLapdissec[88].Value.ToString().TrimEnd();
					// Any index outside 0 to 88, such as -1 or 89, returns an empty string instead
					// of throwing.
					default: return String.Empty;
				}        
			}   
			// The setter stores the object as given, with no conversion, so what reads back
			// depends on the getter's conversion. Setting "12.5" at index 11 reads back as 12.5m
			// under a culture that uses a period as the decimal separator, and a non-numeric
			// string throws FormatException on the next read.
			set           
			{
				// There is no default branch, so an index outside 0 to 88 is ignored without
				// error.
				switch (index)
				{
                    // Storing a decimal at index 0 is allowed here. The getter then rounds it
                    // through Convert.ToInt32.
                    case 0: paramSQLapdissec[0].Value = value; break;
                    case 1: paramSQLapdissec[1].Value = value; break;
                    case 2: paramSQLapdissec[2].Value = value; break;
                    case 3: paramSQLapdissec[3].Value = value; break;
                    case 4: paramSQLapdissec[4].Value = value; break;
                    case 5: paramSQLapdissec[5].Value = value; break;
                    case 6: paramSQLapdissec[6].Value = value; break;
                    case 7: paramSQLapdissec[7].Value = value; break;
                    case 8: paramSQLapdissec[8].Value = value; break;
                    case 9: paramSQLapdissec[9].Value = value; break;
                    case 10: paramSQLapdissec[10].Value = value; break;
                    case 11: paramSQLapdissec[11].Value = value; break;
                    case 12: paramSQLapdissec[12].Value = value; break;
                    case 13: paramSQLapdissec[13].Value = value; break;
                    case 14: paramSQLapdissec[14].Value = value; break;
                    case 15: paramSQLapdissec[15].Value = value; break;
                    case 16: paramSQLapdissec[16].Value = value; break;
                    case 17: paramSQLapdissec[17].Value = value; break;
                    case 18: paramSQLapdissec[18].Value = value; break;
                    case 19: paramSQLapdissec[19].Value = value; break;
                    case 20: paramSQLapdissec[20].Value = value; break;
                    case 21: paramSQLapdissec[21].Value = value; break;
                    case 22: paramSQLapdissec[22].Value = value; break;
                    case 23: paramSQLapdissec[23].Value = value; break;
                    case 24: paramSQLapdissec[24].Value = value; break;
                    case 25: paramSQLapdissec[25].Value = value; break;
                    case 26: paramSQLapdissec[26].Value = value; break;
                    case 27: paramSQLapdissec[27].Value = value; break;
                    case 28: paramSQLapdissec[28].Value = value; break;
                    case 29: paramSQLapdissec[29].Value = value; break;
                    case 30: paramSQLapdissec[30].Value = value; break;
                    case 31: paramSQLapdissec[31].Value = value; break;
                    case 32: paramSQLapdissec[32].Value = value; break;
                    case 33: paramSQLapdissec[33].Value = value; break;
                    case 34: paramSQLapdissec[34].Value = value; break;
                    case 35: paramSQLapdissec[35].Value = value; break;
                    case 36: paramSQLapdissec[36].Value = value; break;
                    case 37: paramSQLapdissec[37].Value = value; break;
                    case 38: paramSQLapdissec[38].Value = value; break;
                    case 39: paramSQLapdissec[39].Value = value; break;
                    case 40: paramSQLapdissec[40].Value = value; break;
                    case 41: paramSQLapdissec[41].Value = value; break;
                    case 42: paramSQLapdissec[42].Value = value; break;
                    case 43: paramSQLapdissec[43].Value = value; break;
                    case 44: paramSQLapdissec[44].Value = value; break;
                    case 45: paramSQLapdissec[45].Value = value; break;
                    case 46: paramSQLapdissec[46].Value = value; break;
                    case 47: paramSQLapdissec[47].Value = value; break;
                    case 48: paramSQLapdissec[48].Value = value; break;
                    case 49: paramSQLapdissec[49].Value = value; break;
                    case 50: paramSQLapdissec[50].Value = value; break;
                    case 51: paramSQLapdissec[51].Value = value; break;
                    case 52: paramSQLapdissec[52].Value = value; break;
                    case 53: paramSQLapdissec[53].Value = value; break;
                    case 54: paramSQLapdissec[54].Value = value; break;
                    case 55: paramSQLapdissec[55].Value = value; break;
                    case 56: paramSQLapdissec[56].Value = value; break;
                    case 57: paramSQLapdissec[57].Value = value; break;
                    case 58: paramSQLapdissec[58].Value = value; break;
                    case 59: paramSQLapdissec[59].Value = value; break;
                    case 60: paramSQLapdissec[60].Value = value; break;
                    case 61: paramSQLapdissec[61].Value = value; break;
                    case 62: paramSQLapdissec[62].Value = value; break;
                    case 63: paramSQLapdissec[63].Value = value; break;
                    case 64: paramSQLapdissec[64].Value = value; break;
                    case 65: paramSQLapdissec[65].Value = value; break;
                    case 66: paramSQLapdissec[66].Value = value; break;
                    case 67: paramSQLapdissec[67].Value = value; break;
                    case 68: paramSQLapdissec[68].Value = value; break;
                    case 69: paramSQLapdissec[69].Value = value; break;
                    case 70: paramSQLapdissec[70].Value = value; break;
                    case 71: paramSQLapdissec[71].Value = value; break;
                    case 72: paramSQLapdissec[72].Value = value; break;
                    case 73: paramSQLapdissec[73].Value = value; break;
                    case 74: paramSQLapdissec[74].Value = value; break;
                    case 75: paramSQLapdissec[75].Value = value; break;
                    case 76: paramSQLapdissec[76].Value = value; break;
                    case 77: paramSQLapdissec[77].Value = value; break;
                    case 78: paramSQLapdissec[78].Value = value; break;
                    case 79: paramSQLapdissec[79].Value = value; break;
                    case 80: paramSQLapdissec[80].Value = value; break;
                    case 81: paramSQLapdissec[81].Value = value; break;
                    case 82: paramSQLapdissec[82].Value = value; break;
                    case 83: paramSQLapdissec[83].Value = value; break;
                    case 84: paramSQLapdissec[84].Value = value; break;
                    case 85: paramSQLapdissec[85].Value = value; break;
                    case 86: paramSQLapdissec[86].Value = value; break;
                    case 87: paramSQLapdissec[87].Value = value; break;
                    // Index 88 is the last case. Adding a column needs a new case here, in the
                    // getter, in Clear and in the constructor.
                    case 88: paramSQLapdissec[88].Value = value; break;
				}
            }
        }
    }
}
