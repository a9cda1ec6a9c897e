/*
 * Holds one row of the sysregn table in nine SQL parameters and moves it to and from the database
 * through a shared SqlInterface. Open gets the table number that Find, Save, Delete, Reread,
 * ZeroFile and FileDef then pass along with the parameter array, so Open has to run before any of
 * them. The typed properties and the integer indexer read and write the same parameter slots.
 * Strings come back with trailing blanks trimmed, and early dates are raised to a SQL minimum. The
 * _found, _status and _openStatus fields record the outcome of the last call, and Reread queries
 * the database only when _status is still true.
 */
using System;

namespace Brarara {
    public class Sysregn : AbstractTable {
        /// <summary>
        /// This is the instance given to the constructor. Every database call goes through it, and
        /// Contains and Ordinal read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Set from the result of the last Find, Save or Reread, and forced to false by Clear,
        /// Close, Delete and ZeroFile. Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Reread consults this flag before querying, so after Clear, Delete, Close or ZeroFile a
        /// Reread makes no database call.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays 0 until Open assigns it. Every SqlInterface call that takes a table number uses
        /// this field.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Becomes 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that hits. A miss
        /// leaves it unchanged. FileStat reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slots 0 to 8 are the columns in order. The constructor, Clear, the typed properties and
        /// both halves of the indexer all address these positions, so a new column needs an entry
        /// in each of them.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsysregn = new System.Data.SqlClient.SqlParameter[9];
        /// <summary>
        /// Clear stores this directly as the empty date, without going through the setters' floor
        /// check.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// This is the lowest date the setters will store. Any value at or before it, such as
        /// DateTime.MinValue, is replaced by this date.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysregn";
        /// <summary>
        /// Holds no entries, so the column count given to Contains and Ordinal is 9 + 0 = 9.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Creates each parameter with its SQL type and, for VarChar columns, its size. It then
        /// calls Clear so that no Value is left null, because the string getters call ToString on
        /// Value.
        /// </summary>
        public Sysregn(ref SqlInterface SQLInt) {
            this.SqlInterface = SQLInt;
            paramSQLsysregn[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysregn[1] = new System.Data.SqlClient.SqlParameter("@CULTURENAME", System.Data.SqlDbType.VarChar, 16);
            paramSQLsysregn[2] = new System.Data.SqlClient.SqlParameter("@CULTUREINT", System.Data.SqlDbType.Int);
            paramSQLsysregn[3] = new System.Data.SqlClient.SqlParameter("@CULTUREID", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysregn[4] = new System.Data.SqlClient.SqlParameter("@REGION", System.Data.SqlDbType.VarChar, 64);
            paramSQLsysregn[5] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            paramSQLsysregn[6] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysregn[7] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM", System.Data.SqlDbType.Decimal);
            paramSQLsysregn[8] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            Clear();
        }
        /// <summary>
        /// Resets every column to 0, an empty string or _baseDate according to its type. It also
        /// drops both flags, so a following Reread does not query.
        /// </summary>
        public override void Clear() {
            paramSQLsysregn[0].Value = 0;
            paramSQLsysregn[1].Value = string.Empty;
            paramSQLsysregn[2].Value = 0;
            paramSQLsysregn[3].Value = string.Empty;
            paramSQLsysregn[4].Value = string.Empty;
            paramSQLsysregn[5].Value = string.Empty;
            paramSQLsysregn[6].Value = _baseDate;
            paramSQLsysregn[7].Value = 0;
            paramSQLsysregn[8].Value = 0;
            _status = false;
            _found = false;
        }
        public override void Close() {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        public override void Delete() {
            // Sends the whole parameter array to the delete call. The column values stay in the
            // buffer, but the cleared flags stop Reread until a later Find or Save succeeds.
            SqlInterface.SqlDeleteRecord(ref paramSQLsysregn, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the missing arguments with locals and calls the
        /// seven-argument version, so callers get only the counts they asked for.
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
        /// Flags, FileVersion and CompressionTable are always set to 0, 1 and empty here. Only the
        /// four counts come from SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus) {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports the stored name, open status and mode without calling the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Passes relativeOperator and index through unchanged. The boolean result is copied to
        /// _found, _status and the caller's FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysregn, _tableNumber, relativeOperator, index);
            _status = _found;
            if( _found == true) {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// The returned number becomes _tableNumber. _status stays false, so Reread does nothing
        /// until a record is found or saved.
        /// </summary>
        public override void Open() {
            _tableNumber = SqlInterface.SqlOpenTable("sysregn");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate() {

        }
        /// <summary>
        /// When _status is false, no query runs and _status simply takes the current _found.
        /// </summary>
        public override void Reread() {
            if( _status == true) {
                _found = SqlInterface.SqlReread(ref paramSQLsysregn, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// The save call's result becomes both flags, so a failed save also blocks a later Reread.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysregn, _tableNumber);
            _status = _found;
        }
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// The truncate result is overwritten at once. The flags end false, _openStatus returns to
        /// 1, and the buffer is emptied by Clear.
        /// </summary>
        public override void ZeroFile() {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysregn);
        }
        public bool Contains(string ColumnName) {
            // The fourth argument is the column count, here 9 plus the overlap fields.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysregn.Length + overlapFieldNumbers.Length);
        }
        public System.Data.DataTable CreateDataTable() {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysregn);
        }
        public bool Found() {
            return _found;
        }
        public int MaxLength(string ColumnName) {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysregn);
        }
        public int Ordinal(string ColumnName) {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysregn.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName) {
            return Utilities.Precision(ColumnName, ref paramSQLsysregn);
        }
        public int Scale(string ColumnName) {
            return Utilities.Scale(ColumnName, ref paramSQLsysregn);
        }
        public int TableNumber() {
            return _tableNumber;
        }
        public int RECNUM {
            get { return Convert.ToInt32(paramSQLsysregn[0].Value); }
            set { paramSQLsysregn[0].Value = value; }
        }
        public string CULTURENAME {
            // Trailing blanks are trimmed on read. For example, a stored "AB   " comes back as
            // "AB".
            get { return paramSQLsysregn[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysregn[1].Value = value; }
        }
        public int CULTUREINT {
            get { return Convert.ToInt32(paramSQLsysregn[2].Value); }
            set { paramSQLsysregn[2].Value = value; }
        }
        public string CULTUREID {
            get { return paramSQLsysregn[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysregn[3].Value = value; }
        }
        public string REGION {
            get { return paramSQLsysregn[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysregn[4].Value = value; }
        }
        public string SPARE_STR {
            get { return paramSQLsysregn[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysregn[5].Value = value; }
        }
        public DateTime SPARE_DATE {
            get { return Convert.ToDateTime(paramSQLsysregn[6].Value); }
            // Values at or before _sqlMinDate are stored as _sqlMinDate. Later values are stored
            // as given.
            set { paramSQLsysregn[6].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; }
        }
        public decimal SPARE_NUM {
            get { return Convert.ToDecimal(paramSQLsysregn[7].Value); }
            set { paramSQLsysregn[7].Value = value; }
        }
        public decimal EDIT_STATUS {
            get { return Convert.ToDecimal(paramSQLsysregn[8].Value); }
            set { paramSQLsysregn[8].Value = value; }
        }
        /// <summary>
        /// Index n maps to slot n in the same order as the properties. Reads convert the value to
        /// the column's type.
        /// </summary>
        public object this [int index] {
            get {
                int i = index;
                switch( i) {
                    case 0: return Convert.ToInt32(paramSQLsysregn[0].Value);
                    case 1: return paramSQLsysregn[1].Value.ToString().TrimEnd();
                    case 2: return Convert.ToInt32(paramSQLsysregn[2].Value);
                    case 3: return paramSQLsysregn[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLsysregn[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLsysregn[5].Value.ToString().TrimEnd();
                    case 6: return Convert.ToDateTime(paramSQLsysregn[6].Value);
                    case 7: return Convert.ToDecimal(paramSQLsysregn[7].Value);
                    case 8: return Convert.ToDecimal(paramSQLsysregn[8].Value);
                    // Any index outside 0 to 8 reads as an empty string. Writes to such an index
                    // are ignored.
                    default: return string.Empty;
                }
            }
            set {
                int i = index;
                switch( i) {
                    case 0: paramSQLsysregn[0].Value = value; break;
                    case 1: paramSQLsysregn[1].Value = value; break;
                    case 2: paramSQLsysregn[2].Value = value; break;
                    case 3: paramSQLsysregn[3].Value = value; break;
                    case 4: paramSQLsysregn[4].Value = value; break;
                    case 5: paramSQLsysregn[5].Value = value; break;
                    // Convert.ToDateTime runs only for the floor comparison. When the value is
                    // above the floor, the object is stored as passed rather than the converted
                    // DateTime, and a null value compares as DateTime.MinValue and so becomes
                    // _sqlMinDate.
                    case 6: paramSQLsysregn[6].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; break;
                    case 7: paramSQLsysregn[7].Value = value; break;
                    case 8: paramSQLsysregn[8].Value = value; break;
                    default: break;
                }
            }
        }
    }
}
