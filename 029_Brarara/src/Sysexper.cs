/*
 * Holds one row of the "sysexper" SQL table as ten SqlParameter objects and hands that array by
 * reference to SqlInterface to find, save, reread, delete or truncate rows. Open fetches the table
 * number that every later table-level SqlInterface call uses; until Open runs, _tableNumber is 0
 * and those calls receive 0. The typed properties and the integer indexer read and write the same
 * parameter slots, converting values on read and trimming trailing spaces from strings. The _found
 * and _status flags record whether the last lookup or write succeeded, and Reread only goes to the
 * database when _status is true.
 */
using System;

namespace Brarara {
    /// <summary>
    /// Implements the AbstractTable operations for a single table by keeping all row state in
    /// paramSQLsysexper and delegating storage work to SqlInterface.
    /// </summary>
    public class Sysexper : AbstractTable {
        /// <summary>
        /// Shared SQL helper received in the constructor; Contains and Ordinal also read its
        /// NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save, Reread or truncate; Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gate for Reread, set from _found after Find, Save and Reread, and cleared by Clear,
        /// Close, Delete, Open and ZeroFile.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Table handle from SqlOpenTable, passed to every table-level SqlInterface call.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 after construction or Close, 1 after Open or ZeroFile, 3 after a Find that succeeds;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot order is the column order: the properties, the indexer and Clear all address
        /// columns by these fixed positions 0 to 9.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsysexper = new System.Data.SqlClient.SqlParameter[10];
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysexper";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a field count of 10 + 0 = 10.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Builds the ten typed parameters, then calls Clear so every Value is non-null before any
        /// getter runs ToString or Convert on it.
        /// </summary>
        public Sysexper(ref SqlInterface SQLInt) {

            this.SqlInterface = SQLInt;
            paramSQLsysexper[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysexper[1] = new System.Data.SqlClient.SqlParameter("@FROM_EXCH_CODE", System.Data.SqlDbType.VarChar, 3);
            paramSQLsysexper[2] = new System.Data.SqlClient.SqlParameter("@TO_EXCH_CODE", System.Data.SqlDbType.VarChar, 3);
            paramSQLsysexper[3] = new System.Data.SqlClient.SqlParameter("@YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsysexper[4] = new System.Data.SqlClient.SqlParameter("@PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsysexper[5] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_RATE", System.Data.SqlDbType.Decimal);
            paramSQLsysexper[6] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsysexper[7] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsysexper[8] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsysexper[9] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            Clear();
        }
        /// <summary>
        /// Appends the current buffer values to dt as a row, via Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysexper);
        }
        /// <summary>
        /// Resets every column to 0 or an empty string and clears both flags, so a Reread straight
        /// after Clear makes no database call.
        /// </summary>
        public override void Clear() {

            paramSQLsysexper[0].Value = 0;
            paramSQLsysexper[1].Value = string.Empty;
            paramSQLsysexper[2].Value = string.Empty;
            paramSQLsysexper[3].Value = 0;
            paramSQLsysexper[4].Value = 0;
            paramSQLsysexper[5].Value = 0;
            paramSQLsysexper[6].Value = 0;
            paramSQLsysexper[7].Value = 0;
            paramSQLsysexper[8].Value = 0;
            paramSQLsysexper[9].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Checks the name against SqlInterface.NexusFieldNames for this table number, using 10 as
        /// the number of fields.
        /// </summary>
        public bool Contains(string ColumnName) {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysexper.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Builds an empty DataTable named "sysexper" whose columns follow the parameter array.
        /// </summary>
        public System.Data.DataTable CreateDataTable() {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysexper);
        }
        /// <summary>
        /// Only resets local state; no SqlInterface call is made and _tableNumber keeps its value.
        /// </summary>
        public override void Close() {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Deletes using the current parameter values, then clears both flags so a later Reread
        /// makes no database call.
        /// </summary>
        public override void Delete() {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysexper, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the values it does not return with throwaway locals
        /// and forwards to the seven-argument version.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows) {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the row and
        /// column figures come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Reports the stored name and open status; the FileMode value is discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus) {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Returns _fileMode, which no shown code assigns, so it stays at its default of 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index go straight to SqlGetRecord, which receives the parameters by
        /// reference; on success _openStatus becomes 3, on failure it is left as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysexper, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// Reflects the most recent operation that set _found, not only Find.
        /// </summary>
        public bool Found() {
            return _found;
        }
        public int MaxLength(string ColumnName) {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysexper);
        }
        /// <summary>
        /// Opens by the literal table name and sets _status false, so Reread does nothing until a
        /// Find or Save succeeds.
        /// </summary>
        public override void Open() {
            _tableNumber = SqlInterface.SqlOpenTable("sysexper");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Column position looked up through NexusFieldNames with a field count of 10.
        /// </summary>
        public int Ordinal(string ColumnName) {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysexper.Length + overlapFieldNumbers.Length));
        }
        public int Precision(string ColumnName) {
            return Utilities.Precision(ColumnName, ref paramSQLsysexper);
        }
        public override void Relate() {
        }
        /// <summary>
        /// Skips the database when _status is false and then copies _found into _status; e.g. after
        /// a successful Find followed by Open, _found is true and _status false, so this call makes
        /// no query yet sets _status back to true.
        /// </summary>
        public override void Reread() {
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLsysexper, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Writes the buffer through SqlPutRecord; a failed put leaves both flags false, so Reread
        /// will not query.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysexper, _tableNumber);
            _status = _found;
        }
        public int Scale(string ColumnName) {
            return Utilities.Scale(ColumnName, ref paramSQLsysexper);
        }
        public int TableNumber() {
            return _tableNumber;
        }
        /// <summary>
        /// Delegates to SqlInterface without a table number.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// The truncate result is overwritten, so both flags end false whatever SqlTruncateTable
        /// returns; _openStatus goes back to 1 and Clear empties the buffer.
        /// </summary>
        public override void ZeroFile() {

            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Convert.ToInt32 accepts the int 0 from Clear or any convertible value stored through the
        /// indexer.
        /// </summary>
        public int RECNUM {
            get {
                return Convert.ToInt32(paramSQLsysexper[0].Value);
            }
            set {
                paramSQLsysexper[0].Value = value;
            }
        }
        /// <summary>
        /// The setter stores the value unchanged, so "AB " reads back as "AB"; setting null makes
        /// the getter throw on ToString.
        /// </summary>
        public string FROM_EXCH_CODE {
            get {
                return paramSQLsysexper[1].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysexper[1].Value = value;
            }
        }
        public string TO_EXCH_CODE {
            get {
                return paramSQLsysexper[2].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysexper[2].Value = value;
            }
        }
        /// <summary>
        /// Convert.ToDecimal turns the int 0 stored by Clear into 0m, and numeric strings set
        /// through the indexer are parsed here on each read.
        /// </summary>
        public decimal YEAR {
            get {
                return Convert.ToDecimal(paramSQLsysexper[3].Value);
            }
            set {
                paramSQLsysexper[3].Value = value;
            }
        }
        public decimal PERIOD {
            get {
                return Convert.ToDecimal(paramSQLsysexper[4].Value);
            }
            set {
                paramSQLsysexper[4].Value = value;
            }
        }
        public decimal EXCHANGE_RATE {
            get {
                return Convert.ToDecimal(paramSQLsysexper[5].Value);
            }
            set {
                paramSQLsysexper[5].Value = value;
            }
        }
        public decimal EDIT_STATUS {
            get {
                return Convert.ToDecimal(paramSQLsysexper[6].Value);
            }
            set {
                paramSQLsysexper[6].Value = value;
            }
        }
        public decimal SPARE_NUM_1 {
            get {
                return Convert.ToDecimal(paramSQLsysexper[7].Value);
            }
            set {
                paramSQLsysexper[7].Value = value;
            }
        }
        public decimal SPARE_NUM_2 {
            get {
                return Convert.ToDecimal(paramSQLsysexper[8].Value);
            }
            set {
                paramSQLsysexper[8].Value = value;
            }
        }
        public string SPARE_STR {
            get {
                return paramSQLsysexper[9].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysexper[9].Value = value;
            }
        }
        /// <summary>
        /// Reads with the same conversions as the named properties; any index outside 0 to 9 yields
        /// an empty string rather than an error.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                    case 0:
                        return Convert.ToInt32(paramSQLsysexper[0].Value);
                    case 1:
                        return paramSQLsysexper[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsysexper[2].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToDecimal(paramSQLsysexper[3].Value);
                    case 4:
                        return Convert.ToDecimal(paramSQLsysexper[4].Value);
                    case 5:
                        return Convert.ToDecimal(paramSQLsysexper[5].Value);
                    case 6:
                        return Convert.ToDecimal(paramSQLsysexper[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsysexper[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsysexper[8].Value);
                    case 9:
                        return paramSQLsysexper[9].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            // Stores the object as given with no conversion, so a value of the wrong kind only
            // fails when it is read or sent to SQL; indexes outside 0 to 9 are ignored.
            set {
                switch (index) {
                    case 0:
                        paramSQLsysexper[0].Value = value;
                        break;
                    case 1:
                        paramSQLsysexper[1].Value = value;
                        break;
                    case 2:
                        paramSQLsysexper[2].Value = value;
                        break;
                    case 3:
                        paramSQLsysexper[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysexper[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysexper[5].Value = value;
                        break;
                    case 6:
                        paramSQLsysexper[6].Value = value;
                        break;
                    case 7:
                        paramSQLsysexper[7].Value = value;
                        break;
                    case 8:
                        paramSQLsysexper[8].Value = value;
                        break;
                    case 9:
                        paramSQLsysexper[9].Value = value;
                        break;
                }
            }
        }
    }
}
