/*
 * Holds one row of the "sysaddrs" table as an array of twenty SqlParameter objects and routes
 * every record operation through a shared SqlInterface. The constructor builds and blanks the
 * parameters. Open must run before any database call, because it sets the table number that Find,
 * Save, Delete, Reread, FileDef and ZeroFile pass to SqlInterface. Find, Save and Reread record
 * their outcome in _found and _status, and Reread only goes to the database while _status is true.
 * The typed properties and the integer indexer read and write the same array slots, so a value set
 * through one is seen through the other.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara {

    /// <summary>
    /// Each instance keeps one current record in paramSQLsysaddrs plus a few flags, and that state
    /// is replaced or reset by each operation below.
    /// </summary>
    public class Sysaddrs : AbstractTable {

        /// <summary>
        /// Shared access layer supplied by the caller, and the only route this class has to the
        /// database.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// _found mirrors the result of the last Find, Save or Reread. _status gates Reread.
        /// _openStatus is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find.
        /// </summary>
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot order here is the column order used by Clear, the properties and the indexer, so
        /// all four must change together.
        /// </summary>
        internal SqlParameter[] paramSQLsysaddrs = new SqlParameter[20];
        /// <summary>
        /// Value Clear places in SPARE_DATE; it is later than _sqlMinDate, so a cleared record's
        /// date is not affected by the floor.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor applied by both SPARE_DATE setters; 1753-01-01 is the earliest value SQL Server's
        /// datetime type accepts.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "sysaddrs";
        /// <summary>
        /// Empty, so Contains and Ordinal search 20 + 0 = 20 field positions.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };

        /// <summary>
        /// Storing the caller's SqlInterface lets many table objects share one connection layer and
        /// its NexusFieldNames.
        /// </summary>
        public Sysaddrs(ref SqlInterface SQLInt) {
            SqlInterface = SQLInt;
            paramSQLsysaddrs[00] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysaddrs[01] = new SqlParameter("@MODULE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysaddrs[02] = new SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysaddrs[03] = new SqlParameter("@MASTER_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysaddrs[04] = new SqlParameter("@NUMBER", System.Data.SqlDbType.Int);
            paramSQLsysaddrs[05] = new SqlParameter("@NAME", System.Data.SqlDbType.VarChar, 35);
            paramSQLsysaddrs[06] = new SqlParameter("@ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysaddrs[07] = new SqlParameter("@ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysaddrs[08] = new SqlParameter("@ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysaddrs[09] = new SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysaddrs[10] = new SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysaddrs[11] = new SqlParameter("@STATE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsysaddrs[12] = new SqlParameter("@COUNTRY", System.Data.SqlDbType.VarChar, 20);
            paramSQLsysaddrs[13] = new SqlParameter("@DELIVERY_INST1", System.Data.SqlDbType.VarChar, 255);
            paramSQLsysaddrs[14] = new SqlParameter("@DELIVERY_INST2", System.Data.SqlDbType.VarChar, 255);
            paramSQLsysaddrs[15] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsysaddrs[16] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsysaddrs[17] = new SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsysaddrs[18] = new SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysaddrs[19] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 58);
            // New SqlParameter objects have a null Value. Clear gives every slot a value, so the
            // string getters' ToString calls have something to work on.
            Clear();
        }

        /// <summary>
        /// Resets field values and the found flags only; _tableNumber, _fileIsOpen and _openStatus
        /// keep their values, so the table stays usable after a Clear.
        /// </summary>
        public override void Clear() {
            paramSQLsysaddrs[00].Value = 00;
            paramSQLsysaddrs[01].Value = string.Empty;
            paramSQLsysaddrs[02].Value = string.Empty;
            paramSQLsysaddrs[03].Value = string.Empty;
            paramSQLsysaddrs[04].Value = 00;
            paramSQLsysaddrs[05].Value = string.Empty;
            paramSQLsysaddrs[06].Value = string.Empty;
            paramSQLsysaddrs[07].Value = string.Empty;
            paramSQLsysaddrs[08].Value = string.Empty;
            paramSQLsysaddrs[09].Value = string.Empty;
            paramSQLsysaddrs[10].Value = string.Empty;
            paramSQLsysaddrs[11].Value = string.Empty;
            paramSQLsysaddrs[12].Value = string.Empty;
            paramSQLsysaddrs[13].Value = string.Empty;
            paramSQLsysaddrs[14].Value = string.Empty;
            paramSQLsysaddrs[15].Value = 0;
            paramSQLsysaddrs[16].Value = 0;
            paramSQLsysaddrs[17].Value = 0;
            // Assigned directly rather than through the SPARE_DATE setter, so no clamping happens
            // here.
            paramSQLsysaddrs[18].Value = _baseDate;
            paramSQLsysaddrs[19].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only local flags are reset. No call reaches SqlInterface, and _tableNumber keeps its old
        /// value.
        /// </summary>
        public override void Close() {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The whole parameter array goes to SqlDeleteRecord, so which row is removed depends on
        /// the values currently held. The flags are cleared without inspecting any result.
        /// </summary>
        public override void Delete() {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysaddrs, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the outputs it lacks and
        /// forwards to the seven-argument form, so callers get only the values they passed by
        /// reference.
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
        /// Flags, FileVersion and CompressionTable are fixed values here. The four size figures
        /// come from SqlGetTableStats for _tableNumber, which is only meaningful after Open.
        /// </summary>
        public override void FileDef(
            ref int CurrentNumberOfRows,
            ref int MaximumNumberOfRows,
            ref int NumberOfColumns,
            ref int RowLength,
            ref int Flags,
            ref int FileVersion,
            ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a local FileMode so this overload returns just the name and open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus) {

            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);

        }

        /// <summary>
        /// Reports the cached name and status without asking the database. OpenStatus reads 1 after
        /// Open and 3 after a successful Find.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index pass straight to SqlGetRecord along with the parameter array
        /// by reference. A miss leaves _openStatus at its previous value, for example 1 after Open.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index) {

            // _status is made equal to _found, so a failed Find also stops a following Reread from
            // querying.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysaddrs, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Uses the same table name as _fileName. _found is not reset here, so Found() can still
        /// report the result from before Open.
        /// </summary>
        public override void Open() {
            _tableNumber = SqlInterface.SqlOpenTable("sysaddrs");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Intentionally empty; this table runs no related-record lookup.
        /// </summary>
        public override void Relate() {
        }

        /// <summary>
        /// When _status is false, no call is made and _status simply takes _found. For example,
        /// after a failed Find both flags stay false. After a successful Save or Find, _status is
        /// true and the record is fetched again.
        /// </summary>
        public override void Reread() {
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLsysaddrs, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// The put result drives both flags, so a successful Save enables a later Reread and a
        /// failed one disables it.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysaddrs, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// No table number is passed, so in this class nothing ties the unlock to sysaddrs
        /// specifically.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Found() reports false after this call whatever SqlTruncateTable returned. Clear then
        /// blanks the in-memory record to match the emptied table.
        /// </summary>
        public override void ZeroFile() {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>
        /// Copies the current parameter values into dt as a new row via Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt) {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysaddrs);
        }

        /// <summary>
        /// The field count passed is 20 + 0 = 20, which bounds the search in
        /// SqlInterface.NexusFieldNames for this table number.
        /// </summary>
        public Boolean Contains(string ColumnName) {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames,
                _tableNumber, paramSQLsysaddrs.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Uses "sysaddrs" as the table name, with columns taken from the parameter array.
        /// </summary>
        public DataTable CreateDataTable() {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysaddrs);
        }

        /// <summary>
        /// Reflects the last operation that set _found; Clear, Close, Delete and ZeroFile all leave
        /// it false.
        /// </summary>
        public Boolean Found() {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read column metadata from the parameter definitions
        /// rather than from the database.
        /// </summary>
        public int MaxLength(string ColumnName) {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysaddrs);
        }

        /// <summary>
        /// Like Contains, this looks up position among 20 field names for _tableNumber, so it
        /// depends on Open having set the table number.
        /// </summary>
        public int Ordinal(string ColumnName) {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                paramSQLsysaddrs.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName) {
            return Utilities.Precision(ColumnName, ref paramSQLsysaddrs);
        }

        public int Scale(string ColumnName) {
            return Utilities.Scale(ColumnName, ref paramSQLsysaddrs);
        }

        /// <summary>
        /// Returns 0, the int default, until Open assigns a number.
        /// </summary>
        public int TableNumber() {
            return _tableNumber;
        }

        /// <summary>
        /// The setter stores the value as given. The getter converts on each read, so a slot
        /// holding the string "12" reads back as 12.
        /// </summary>
        public int RECNUM {
            get {
                return Convert.ToInt32(paramSQLsysaddrs[00].Value);
            }
            set {
                paramSQLsysaddrs[00].Value = value;
            }
        }

        /// <summary>
        /// The getter trims trailing spaces, so a stored "AP   " reads back as "AP". The setter
        /// stores the value untrimmed, and the getter expects a non-null Value.
        /// </summary>
        public string MODULE {
            get {
                return paramSQLsysaddrs[01].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[01].Value = value;
            }
        }

        public string TYPE {
            get {
                return paramSQLsysaddrs[02].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[02].Value = value;
            }
        }

        public string MASTER_CODE {
            get {
                return paramSQLsysaddrs[03].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[03].Value = value;
            }
        }

        /// <summary>
        /// Same conversion on read as RECNUM, so Clear's stored 0 reads back as 0.
        /// </summary>
        public int NUMBER {
            get {
                return Convert.ToInt32(paramSQLsysaddrs[04].Value);
            }
            set {
                paramSQLsysaddrs[04].Value = value;
            }
        }

        public string NAME {
            get {
                return paramSQLsysaddrs[05].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[05].Value = value;
            }
        }

        public string ADDRESS1 {
            get {
                return paramSQLsysaddrs[06].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[06].Value = value;
            }
        }

        public string ADDRESS2 {
            get {
                return paramSQLsysaddrs[07].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[07].Value = value;
            }
        }

        public string ADDRESS3 {
            get {
                return paramSQLsysaddrs[08].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[08].Value = value;
            }
        }

        public string SUBURB {
            get {
                return paramSQLsysaddrs[09].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[09].Value = value;
            }
        }

        public string POST_CODE {
            get {
                return paramSQLsysaddrs[10].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[10].Value = value;
            }
        }

        public string STATE {
            get {
                return paramSQLsysaddrs[11].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[11].Value = value;
            }
        }

        public string COUNTRY {
            get {
                return paramSQLsysaddrs[12].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[12].Value = value;
            }
        }

        public string DELIVERY_INST1 {
            get {
                return paramSQLsysaddrs[13].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[13].Value = value;
            }
        }

        public string DELIVERY_INST2 {
            get {
                return paramSQLsysaddrs[14].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[14].Value = value;
            }
        }

        /// <summary>
        /// Clear stores the int 0 in this slot, and Convert.ToDecimal turns it into 0m on read.
        /// </summary>
        public decimal SPARE_NUM_1 {
            get {
                return Convert.ToDecimal(paramSQLsysaddrs[15].Value);
            }
            set {
                paramSQLsysaddrs[15].Value = value;
            }
        }

        public decimal SPARE_NUM_2 {
            get {
                return Convert.ToDecimal(paramSQLsysaddrs[16].Value);
            }
            set {
                paramSQLsysaddrs[16].Value = value;
            }
        }

        public decimal SPARE_NUM_3 {
            get {
                return Convert.ToDecimal(paramSQLsysaddrs[17].Value);
            }
            set {
                paramSQLsysaddrs[17].Value = value;
            }
        }

        /// <summary>
        /// Any date not later than 1753-01-01 is replaced by that date. For example, 1700-05-01 is
        /// stored as 1753-01-01, while 1900-01-01 is stored unchanged.
        /// </summary>
        public System.DateTime SPARE_DATE {
            get {
                return Convert.ToDateTime(paramSQLsysaddrs[18].Value);
            }
            set {
                paramSQLsysaddrs[18].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string SPARE_STR {
            get {
                return paramSQLsysaddrs[19].Value.ToString().TrimEnd();
            }
            set {
                paramSQLsysaddrs[19].Value = value;
            }
        }

        /// <summary>
        /// Indexes 0 to 19 follow the paramSQLsysaddrs order. Results are boxed with the same
        /// conversions and trimming as the named properties.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                    case 00:
                        return Convert.ToInt32(paramSQLsysaddrs[00].Value);
                    case 01:
                        return paramSQLsysaddrs[01].Value.ToString().TrimEnd();
                    case 02:
                        return paramSQLsysaddrs[02].Value.ToString().TrimEnd();
                    case 03:
                        return paramSQLsysaddrs[03].Value.ToString().TrimEnd();
                    case 04:
                        return Convert.ToInt32(paramSQLsysaddrs[04].Value);
                    case 05:
                        return paramSQLsysaddrs[05].Value.ToString().TrimEnd();
                    case 06:
                        return paramSQLsysaddrs[06].Value.ToString().TrimEnd();
                    case 07:
                        return paramSQLsysaddrs[07].Value.ToString().TrimEnd();
                    case 08:
                        return paramSQLsysaddrs[08].Value.ToString().TrimEnd();
                    case 09:
                        return paramSQLsysaddrs[09].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsysaddrs[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLsysaddrs[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLsysaddrs[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLsysaddrs[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLsysaddrs[14].Value.ToString().TrimEnd();
                    case 15:
                        return Convert.ToDecimal(paramSQLsysaddrs[15].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsysaddrs[16].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsysaddrs[17].Value);
                    case 18:
                        return Convert.ToDateTime(paramSQLsysaddrs[18].Value);
                    case 19:
                        return paramSQLsysaddrs[19].Value.ToString().TrimEnd();
                    // An index outside 0 to 19 reads as an empty string rather than throwing.
                    default:
                        return string.Empty;
                }
            }
            set {
                // Values are stored without conversion, so the slot holds whatever type the caller
                // passed; the getter converts on read. An index outside 0 to 19 is silently
                // ignored.
                switch (index) {
                    case 00:
                        paramSQLsysaddrs[00].Value = value;
                        break;
                    case 01:
                        paramSQLsysaddrs[01].Value = value;
                        break;
                    case 02:
                        paramSQLsysaddrs[02].Value = value;
                        break;
                    case 03:
                        paramSQLsysaddrs[03].Value = value;
                        break;
                    case 04:
                        paramSQLsysaddrs[04].Value = value;
                        break;
                    case 05:
                        paramSQLsysaddrs[05].Value = value;
                        break;
                    case 06:
                        paramSQLsysaddrs[06].Value = value;
                        break;
                    case 07:
                        paramSQLsysaddrs[07].Value = value;
                        break;
                    case 08:
                        paramSQLsysaddrs[08].Value = value;
                        break;
                    case 09:
                        paramSQLsysaddrs[09].Value = value;
                        break;
                    case 10:
                        paramSQLsysaddrs[10].Value = value;
                        break;
                    case 11:
                        paramSQLsysaddrs[11].Value = value;
                        break;
                    case 12:
                        paramSQLsysaddrs[12].Value = value;
                        break;
                    case 13:
                        paramSQLsysaddrs[13].Value = value;
                        break;
                    case 14:
                        paramSQLsysaddrs[14].Value = value;
                        break;
                    case 15:
                        paramSQLsysaddrs[15].Value = value;
                        break;
                    case 16:
                        paramSQLsysaddrs[16].Value = value;
                        break;
                    case 17:
                        paramSQLsysaddrs[17].Value = value;
                        break;
                    case 18:
                        // Convert.ToDateTime(null) yields DateTime.MinValue, which fails the
                        // comparison, so a null becomes 1753-01-01. A later date given as a string
                        // is stored as that original string.
                        paramSQLsysaddrs[18].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 19:
                        paramSQLsysaddrs[19].Value = value;
                        break;
                }
            }
        }
    }
}
