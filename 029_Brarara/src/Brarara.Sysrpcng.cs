/*
 * Holds one row of the sysrpcng table in thirteen SQL parameters and moves it between memory and
 * the database through a shared SqlInterface. Open fixes the table number, and Find, Save, Delete,
 * Reread, ZeroFile and FileDef then send that number with the parameter array. Named properties
 * and an integer indexer both work on the same parameter slots. Reads trim trailing blanks from
 * strings, and writes to the three date columns are floored at a SQL minimum date. Flags left by
 * each call decide whether Reread goes to the database and what FileStat reports.
 */
using System;

namespace Brarara {
    public class Sysrpcng : AbstractTable {
        /// <summary>
        /// Supplied by the constructor and shared with any other holder of the same instance.
        /// Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the most recent Find, Save or Reread. Clear, Close, Delete and
        /// ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Reread checks only this flag. It is true only after a successful Find, Save or Reread.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Holds 0 before Open runs, and FileDef, Find and the other table calls then pass that 0
        /// along.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Takes the value 0 on Close, 1 on Open or ZeroFile, and 3 when Find hits. A failed Find
        /// keeps whatever value was there before.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Thirteen slots, one per column in declaration order. The constructor, Clear, the
        /// properties and the indexer cases all use these positions, so they must change together.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsysrpcng = new System.Data.SqlClient.SqlParameter[13];
        /// <summary>
        /// This is the date Clear writes into the three date slots. It is assigned directly,
        /// without the floor applied by the setters.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Serves as the floor for CREATEDDATE, LASTMODIFIED and SPARE_DATE. A write of
        /// DateTime.MinValue, or of any date not later than this one, stores this date instead.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysrpcng";
        /// <summary>
        /// Holds nothing, so Contains and Ordinal receive a column count of 13 + 0 = 13.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Builds the thirteen typed parameters, with sizes on the VarChar ones. It then calls
        /// Clear, which gives every slot a non-null Value before any string getter calls ToString
        /// on it.
        /// </summary>
        public Sysrpcng(ref SqlInterface SQLInt) {
            this.SqlInterface = SQLInt;
            paramSQLsysrpcng[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysrpcng[1] = new System.Data.SqlClient.SqlParameter("@MODULE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsysrpcng[2] = new System.Data.SqlClient.SqlParameter("@REPORTNAME", System.Data.SqlDbType.VarChar, 25);
            paramSQLsysrpcng[3] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 35);
            paramSQLsysrpcng[4] = new System.Data.SqlClient.SqlParameter("@TEMPLATENAME", System.Data.SqlDbType.VarChar, 25);
            paramSQLsysrpcng[5] = new System.Data.SqlClient.SqlParameter("@CREATEDBY", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysrpcng[6] = new System.Data.SqlClient.SqlParameter("@CREATEDDATE", System.Data.SqlDbType.DateTime);
            paramSQLsysrpcng[7] = new System.Data.SqlClient.SqlParameter("@LASTMODIFIED", System.Data.SqlDbType.DateTime);
            paramSQLsysrpcng[8] = new System.Data.SqlClient.SqlParameter("@LASTMODBY", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysrpcng[9] = new System.Data.SqlClient.SqlParameter("@INUSE", System.Data.SqlDbType.VarChar, 30);
            paramSQLsysrpcng[10] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysrpcng[11] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM", System.Data.SqlDbType.Decimal);
            paramSQLsysrpcng[12] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            Clear();
        }
        /// <summary>
        /// Strings become empty, the three dates become _baseDate, and RECNUM and SPARE_NUM become
        /// 0. Both flags are dropped.
        /// </summary>
        public override void Clear() {
            paramSQLsysrpcng[0].Value = 0;
            paramSQLsysrpcng[1].Value = string.Empty;
            paramSQLsysrpcng[2].Value = string.Empty;
            paramSQLsysrpcng[3].Value = string.Empty;
            paramSQLsysrpcng[4].Value = string.Empty;
            paramSQLsysrpcng[5].Value = string.Empty;
            paramSQLsysrpcng[6].Value = _baseDate;
            paramSQLsysrpcng[7].Value = _baseDate;
            paramSQLsysrpcng[8].Value = string.Empty;
            paramSQLsysrpcng[9].Value = string.Empty;
            paramSQLsysrpcng[10].Value = _baseDate;
            paramSQLsysrpcng[11].Value = 0;
            paramSQLsysrpcng[12].Value = string.Empty;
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
            // The whole buffer goes to the delete call and remains filled afterwards. Only the
            // flags are reset, which keeps Reread from querying.
            SqlInterface.SqlDeleteRecord(ref paramSQLsysrpcng, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// This and the next five overloads declare locals for the arguments they omit and delegate
        /// to the seven-argument FileDef.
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
        /// Flags is always 0, FileVersion always 1 and CompressionTable always empty. The row and
        /// column figures come from SqlGetTableStats using _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Uses a throwaway FileMode local and delegates to the three-argument form.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus) {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Copies the stored fields out. No database call is involved.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// The relative operator and index are forwarded unchanged. One boolean result updates
        /// _found, _status and FOUND together, and sets _openStatus to 3 only on success.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysrpcng, _tableNumber, relativeOperator, index);
            _status = _found;
            if( _found == true) {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// The name passed to SqlOpenTable matches _fileName. _status is set false here, so a
        /// Reread straight after Open does not query.
        /// </summary>
        public override void Open() {
            _tableNumber = SqlInterface.SqlOpenTable("sysrpcng");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate() {

        }
        /// <summary>
        /// With _status false the database is skipped and _status is set to the current _found.
        /// With it true, the reread result sets both flags.
        /// </summary>
        public override void Reread() {
            if( _status == true) {
                _found = SqlInterface.SqlReread(ref paramSQLsysrpcng, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Both flags follow the put result. If the save fails, Reread stays disabled until a later
        /// Find or Save succeeds.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysrpcng, _tableNumber);
            _status = _found;
        }
        public override void Unlock() {
            // Passes no table number to SqlInterface.
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// The flags end false whatever the truncate returned. _openStatus goes back to 1, and
        /// Clear empties the in-memory row.
        /// </summary>
        public override void ZeroFile() {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysrpcng);
        }
        public bool Contains(string ColumnName) {
            // The count passed is 13 columns plus the overlap fields.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysrpcng.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// The table is named from _fileName and built from this object's parameters.
        /// </summary>
        public System.Data.DataTable CreateDataTable() {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysrpcng);
        }
        public bool Found() {
            return _found;
        }
        public int MaxLength(string ColumnName) {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysrpcng);
        }
        public int Ordinal(string ColumnName) {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysrpcng.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName) {
            return Utilities.Precision(ColumnName, ref paramSQLsysrpcng);
        }
        public int Scale(string ColumnName) {
            return Utilities.Scale(ColumnName, ref paramSQLsysrpcng);
        }
        public int TableNumber() {
            return _tableNumber;
        }
        public int RECNUM {
            get { return Convert.ToInt32(paramSQLsysrpcng[0].Value); }
            set { paramSQLsysrpcng[0].Value = value; }
        }
        public string MODULE {
            // Reads trim trailing blanks, so a stored "AB   " is returned as "AB". Writes store
            // the string unchanged.
            get { return paramSQLsysrpcng[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[1].Value = value; }
        }
        public string REPORTNAME {
            get { return paramSQLsysrpcng[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[2].Value = value; }
        }
        public string DESCRIPTION {
            get { return paramSQLsysrpcng[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[3].Value = value; }
        }
        public string TEMPLATENAME {
            get { return paramSQLsysrpcng[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[4].Value = value; }
        }
        public string CREATEDBY {
            get { return paramSQLsysrpcng[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[5].Value = value; }
        }
        public DateTime CREATEDDATE {
            get { return Convert.ToDateTime(paramSQLsysrpcng[6].Value); }
            // For example, setting DateTime.MinValue stores _sqlMinDate, while any later date is
            // stored as it is.
            set { paramSQLsysrpcng[6].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; }
        }
        public DateTime LASTMODIFIED {
            get { return Convert.ToDateTime(paramSQLsysrpcng[7].Value); }
            set { paramSQLsysrpcng[7].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; }
        }
        public string LASTMODBY {
            get { return paramSQLsysrpcng[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[8].Value = value; }
        }
        public string INUSE {
            get { return paramSQLsysrpcng[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[9].Value = value; }
        }
        public DateTime SPARE_DATE {
            get { return Convert.ToDateTime(paramSQLsysrpcng[10].Value); }
            set { paramSQLsysrpcng[10].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; }
        }
        public decimal SPARE_NUM {
            get { return Convert.ToDecimal(paramSQLsysrpcng[11].Value); }
            set { paramSQLsysrpcng[11].Value = value; }
        }
        public string SPARE_STR {
            get { return paramSQLsysrpcng[12].Value.ToString().TrimEnd(); }
            set { paramSQLsysrpcng[12].Value = value; }
        }
        /// <summary>
        /// Index n reads or writes slot n, in the same order and with the same conversions as the
        /// named properties.
        /// </summary>
        public object this [int index] {
            get {
                int i = index;
                switch( i) {
                    case 0: return Convert.ToInt32(paramSQLsysrpcng[0].Value);
                    case 1: return paramSQLsysrpcng[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLsysrpcng[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsysrpcng[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLsysrpcng[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLsysrpcng[5].Value.ToString().TrimEnd();
                    case 6: return Convert.ToDateTime(paramSQLsysrpcng[6].Value);
                    case 7: return Convert.ToDateTime(paramSQLsysrpcng[7].Value);
                    case 8: return paramSQLsysrpcng[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLsysrpcng[9].Value.ToString().TrimEnd();
                    case 10: return Convert.ToDateTime(paramSQLsysrpcng[10].Value);
                    case 11: return Convert.ToDecimal(paramSQLsysrpcng[11].Value);
                    case 12: return paramSQLsysrpcng[12].Value.ToString().TrimEnd();
                    // An index outside 0 to 12 reads as an empty string. A write to such an index
                    // does nothing.
                    default: return string.Empty;
                }
            }
            set {
                int i = index;
                switch( i) {
                    case 0: paramSQLsysrpcng[0].Value = value; break;
                    case 1: paramSQLsysrpcng[1].Value = value; break;
                    case 2: paramSQLsysrpcng[2].Value = value; break;
                    case 3: paramSQLsysrpcng[3].Value = value; break;
                    case 4: paramSQLsysrpcng[4].Value = value; break;
                    case 5: paramSQLsysrpcng[5].Value = value; break;
                    // The date cases convert value only to compare it with the floor. When it
                    // passes, the original object is stored, and a null value converts to
                    // DateTime.MinValue and is stored as _sqlMinDate.
                    case 6: paramSQLsysrpcng[6].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; break;
                    case 7: paramSQLsysrpcng[7].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; break;
                    case 8: paramSQLsysrpcng[8].Value = value; break;
                    case 9: paramSQLsysrpcng[9].Value = value; break;
                    case 10: paramSQLsysrpcng[10].Value = (Convert.ToDateTime(value)>_sqlMinDate) ? value : _sqlMinDate; break;
                    case 11: paramSQLsysrpcng[11].Value = value; break;
                    case 12: paramSQLsysrpcng[12].Value = value; break;
                    default: break;
                }
            }
        }
    }
}
