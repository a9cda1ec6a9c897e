/*
 * Holds one row of a SQL table in eleven SqlParameter objects and exposes them through typed
 * properties and an integer indexer. Open gets a table number from the shared SqlInterface, and
 * the later Find, Save, Delete, Reread, ZeroFile and FileDef calls pass that number, so Open must
 * run first. Find, Save and Reread record their boolean result in _found and _status, and Reread
 * only queries the database while _status is true. Column metadata questions are passed to a
 * Utilities instance together with the same parameter array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara   {
    public class Sysprdrv : AbstractTable {
        /// <summary>
        /// Received from the constructor; every database call in this class goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread, returned by Found(); cleared by Clear, Close,
        /// Delete and ZeroFile.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Gates Reread: it is true only after a Find, Save or Reread that succeeded.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle assigned by Open; it stays 0 until then, and that 0 is what every database call
        /// would receive.
        /// </summary>
        internal Int32 _tableNumber;
        /// <summary>
        /// Not assigned in this class, so FileStat reports its default of 0 unless other code sets
        /// it.
        /// </summary>
        internal Int32 _fileMode;
        /// <summary>
        /// Becomes 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds;
        /// FileStat reports it.
        /// </summary>
        internal Int32 _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per column. The positions 0 to 10 are shared by the properties and the
        /// indexer, and Contains and Ordinal use the array length (11) as the column count.
        /// </summary>
        internal SqlParameter[] paramSQLsysprdrv = new SqlParameter[11];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string  _fileName = "sysprdrv";
        /// <summary>
        /// Empty, so Contains and Ordinal pass 11 + 0 = 11 as the column count.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        
        /// <summary>
        /// Sets up each parameter with its SQL type and, for text, its maximum length. It then
        /// calls Clear so that no Value is null when a getter calls ToString on it.
        /// </summary>
        public Sysprdrv(ref SqlInterface SQLInt) {
            this.SqlInterface  = SQLInt;
            paramSQLsysprdrv[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysprdrv[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);
            paramSQLsysprdrv[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            paramSQLsysprdrv[3] = new SqlParameter("@PRINT_ESC_SEQ", SqlDbType.VarChar, 10);
            paramSQLsysprdrv[4] = new SqlParameter("@DEVICE_LOC", SqlDbType.VarChar, 50);
            paramSQLsysprdrv[5] = new SqlParameter("@DEVICE_PROG", SqlDbType.VarChar, 50);
            paramSQLsysprdrv[6] = new SqlParameter("@ATTACHED", SqlDbType.VarChar, 1);
            paramSQLsysprdrv[7] = new SqlParameter("@ATT_TO_CONSOLE", SqlDbType.VarChar, 10);
            paramSQLsysprdrv[8] = new SqlParameter("@LINES_PER_PAGE", SqlDbType.Decimal);
            paramSQLsysprdrv[9] = new SqlParameter("@FORM_FEED", SqlDbType.VarChar, 1);
            paramSQLsysprdrv[10] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 7);
            
            Clear();
        }
         
        /// <summary>
        /// Resets every buffer value to 0 or an empty string and drops both result flags. The table
        /// number and open state are kept, so a cleared buffer can be filled and saved to the same
        /// table.
        /// </summary>
        public override void Clear() {
            paramSQLsysprdrv[0].Value = 0;
            paramSQLsysprdrv[1].Value = string.Empty;
            paramSQLsysprdrv[2].Value = string.Empty;
            paramSQLsysprdrv[3].Value = string.Empty;
            paramSQLsysprdrv[4].Value = string.Empty;
            paramSQLsysprdrv[5].Value = string.Empty;
            paramSQLsysprdrv[6].Value = string.Empty;
            paramSQLsysprdrv[7].Value = string.Empty;
            paramSQLsysprdrv[8].Value = 0;
            paramSQLsysprdrv[9].Value = string.Empty;
            paramSQLsysprdrv[10].Value = string.Empty;
            _status = false;
            _found = false;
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
        /// Hands the whole parameter array to SqlDeleteRecord. The buffer values are left in place,
        /// but both flags become false, so Reread does nothing afterward.
        /// </summary>
        public override void Delete() {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysprdrv, _tableNumber);
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// This overload and the others up to six arguments fill the omitted out-values with locals
        /// and forward to the seven-argument version. The caller gets back only what it passed.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows) {
            Int32 MaximumNumberOfRows = 0;
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
            Int32 FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
                
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
            // Flags, FileVersion and CompressionTable are fixed values here. The row and column
            // figures come from SqlGetTableStats for the current table number.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        
        public override void FileStat(ref string Filename, ref int OpenStatus) {
            // The file mode from the three-argument overload is discarded.
            Int32 FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        
        /// <summary>
        /// relativeOperator and index are forwarded unchanged with the parameter array by
        /// reference. The returned bool becomes _found, _status and the caller's FOUND.
        /// </summary>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysprdrv, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a hit raises _openStatus to 3; a miss leaves it as it was.
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        
        public override void Open() {
            // The number returned here is the handle that all later calls on this object use.
            _tableNumber = SqlInterface.SqlOpenTable("sysprdrv"); 
            _fileIsOpen = true;
            // Opening resets _status, so Reread stays inactive until a Find or Save succeeds.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// No related tables are loaded for this table; the override does nothing.
        /// </summary>
        public override void Relate() {
        }

        public override void Reread() {
            // When _status is false the database is not queried, and _status then takes whatever
            // _found already held.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsysprdrv, _tableNumber);
            _status = _found;
        }
        
        public override void Save() {
            // Writes the current buffer. The result sets both flags, so a failed save also
            // disables Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysprdrv, _tableNumber);
            _status = _found;
        }

        public override void Unlock() {
            // Takes no table number; the call is made on the shared SqlInterface as a whole.
            SqlInterface.SqlUnlock();
        }
                
        public override void ZeroFile() {
            // The truncate result is not kept. Both flags end false, _openStatus returns to 1 and
            // the buffer is cleared, the same state as just after Open.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        
        /// <summary>
        /// Appends the buffer's current values as a row of dt; the columns would come from
        /// CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt) {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysprdrv);
        }

        public Boolean Contains(String ColumnName) {
            // Looks the name up in SqlInterface.NexusFieldNames for this table number with 11
            // columns, so it depends on Open having set _tableNumber.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysprdrv.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable() {
            // Built from the parameter array, so the columns follow positions 0 to 10.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysprdrv);
        }

        public Boolean Found() {
            return _found;
        }

        public int MaxLength(String ColumnName) {
            // Answered from the parameter definitions, not from the database, as are Precision and
            // Scale.
            return Utilities.MaxLength(ColumnName, ref paramSQLsysprdrv);
        }

        public int Ordinal(String ColumnName) {
            // Uses the same field-name lookup and column count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysprdrv.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName) {
            return Utilities.Precision(ColumnName, ref paramSQLsysprdrv);
        }

        public int Scale(String ColumnName) {
            return Utilities.Scale(ColumnName, ref paramSQLsysprdrv);
        }

        public int TableNumber() {
            return _tableNumber;
        }

        public int RECNUM {
            // Convert.ToInt32 accepts a digit string stored through the indexer, so "12" reads
            // back as 12; a non-numeric value throws.
            get {return Convert.ToInt32(paramSQLsysprdrv[0].Value);}
            set {paramSQLsysprdrv[0].Value = value;}
        }

        public String CODE {
            // Only trailing spaces are trimmed on read, so "AB  " returns "AB" while " AB" keeps
            // its leading space. The setter stores the value as given.
            get {return paramSQLsysprdrv[1].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[1].Value = value;}
        }
        
        public String DESCRIPTION {
            get {return paramSQLsysprdrv[2].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[2].Value = value;}
        }

        public String PRINT_ESC_SEQ {
            get {return paramSQLsysprdrv[3].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[3].Value = value;}
        }

        public String DEVICE_LOC {
            get {return paramSQLsysprdrv[4].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[4].Value = value;}
        }
        
        public String DEVICE_PROG {
            get {return paramSQLsysprdrv[5].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[5].Value = value;}
        }
        
        public String ATTACHED {
            get {return paramSQLsysprdrv[6].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[6].Value = value;}
        }

        public String ATT_TO_CONSOLE {
            get {return paramSQLsysprdrv[7].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[7].Value = value;}
        }
        
        public decimal LINES_PER_PAGE {
            // Read through Convert.ToDecimal, so a numeric string set via the indexer, such as
            // "66", reads back as 66m.
            get {return Convert.ToDecimal(paramSQLsysprdrv[8].Value);}
            set {paramSQLsysprdrv[8].Value = value;}
        }
        
        public String FORM_FEED {
            get {return paramSQLsysprdrv[9].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[9].Value = value;}
        }
        
        public String SPARE_STR {
            get {return paramSQLsysprdrv[10].Value.ToString().TrimEnd();}
            set {paramSQLsysprdrv[10].Value = value;}
        }

        /// <summary>
        /// Index positions match the parameter array and apply the same conversions as the named
        /// properties. For example, index 0 goes through ToInt32 and 1 through trimmed ToString. An
        /// index outside 0 to 10 returns an empty string.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                case 0:
                    return Convert.ToInt32(paramSQLsysprdrv[0].Value);
                case 1:
                    return paramSQLsysprdrv[1].Value.ToString().TrimEnd();
                case 2:
                    return paramSQLsysprdrv[2].Value.ToString().TrimEnd();
                case 3:
                    return paramSQLsysprdrv[3].Value.ToString().TrimEnd();
                case 4:
                    return paramSQLsysprdrv[4].Value.ToString().TrimEnd();
                case 5:
                    return paramSQLsysprdrv[5].Value.ToString().TrimEnd();
                case 6:
                    return paramSQLsysprdrv[6].Value.ToString().TrimEnd();
                case 7:
                    return paramSQLsysprdrv[7].Value.ToString().TrimEnd();
                case 8:
                    return Convert.ToDecimal(paramSQLsysprdrv[8].Value);
                case 9:
                    return paramSQLsysprdrv[9].Value.ToString().TrimEnd();
                case 10:
                    return paramSQLsysprdrv[10].Value.ToString().TrimEnd();
                default:
                    return string.Empty;
                }
            }
            set {
                // Stores the object as given, with no conversion; the conversion happens only when
                // the value is read. An index outside 0 to 10 is ignored.
                switch (index) {
                case 0:
                    paramSQLsysprdrv[0].Value = value;
                    break;
                case 1:
                    paramSQLsysprdrv[1].Value = value;
                    break;
                case 2:
                    paramSQLsysprdrv[2].Value = value;
                    break;
                case 3:
                    paramSQLsysprdrv[3].Value = value;
                    break;
                case 4:
                    paramSQLsysprdrv[4].Value = value;
                    break;
                case 5:
                    paramSQLsysprdrv[5].Value = value;
                    break;
                case 6:
                    paramSQLsysprdrv[6].Value = value;
                    break;
                case 7:
                    paramSQLsysprdrv[7].Value = value;
                    break;
                case 8:
                    paramSQLsysprdrv[8].Value = value;
                    break;
                case 9:
                    paramSQLsysprdrv[9].Value = value;
                    break;
                case 10:
                    paramSQLsysprdrv[10].Value = value;
                    break;
                }
            }
        }
    }
} 
