/*
 * Keeps one row of the "fatypes" SQL table in memory and moves it to and from the database through
 * a shared SqlInterface. The row lives in an array of 37 SqlParameter objects, one per column.
 * Typed properties and an integer indexer read and write that array. The record methods (Open,
 * Find, Save, Delete, Reread, ZeroFile) pass the whole array to SqlInterface along with the table
 * number that Open gets back. The flags _found, _status and _openStatus record what the last call
 * achieved. Because _tableNumber stays 0 until Open assigns it, Open has to run before any call
 * that reaches the database.
 */
using System;
namespace Brarara {
    public class Fatypes : AbstractTable {
        /// <summary>
        /// Connection object handed in by the constructor; every database call in the class goes
        /// through it, and Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; nothing else in the class changes it.
        /// </summary>
        internal bool         _fileIsOpen;
        /// <summary>
        /// Holds the boolean from the last Find, Save or Reread call and is what Found() returns;
        /// Clear, Close, Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool         _found     ;
        /// <summary>
        /// Follows _found after Find, Save and Reread, and decides whether Reread goes to the
        /// database at all.
        /// </summary>
        internal bool         _status    ;

        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later table call; it keeps
        /// its default of 0 until Open runs, and Close leaves it unchanged.
        /// </summary>
        internal int          _tableNumber    ;
        /// <summary>
        /// Reported by the three-argument FileStat; it is never assigned in this class, so it keeps
        /// its default of 0 unless set from elsewhere.
        /// </summary>
        internal int          _fileMode       ;
        /// <summary>
        /// Takes the value 0 after Close, 1 after Open or ZeroFile and 3 after a Find that
        /// succeeds; FileStat hands it back unchanged.
        /// </summary>
        internal int          _openStatus     ;

        /// <summary>
        /// CreateDataTable calls its helper through this name, while the other helpers are reached
        /// through the qualified Brarara.Utilities.
        /// </summary>
        internal Utilities              Utilities      = new Utilities();
        /// <summary>
        /// The row buffer: the array index is the column position used by Clear, the typed
        /// properties and the indexer, so all four must stay in step if a column is added or moved.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLfatypes = new System.Data.SqlClient.SqlParameter[37];
        /// <summary>
        /// Default written into SPARE_DATE_1 by Clear; it is later than _sqlMinDate, so it never
        /// needs the clamp the setter applies.
        /// </summary>
        internal System.DateTime        _baseDate      = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for SPARE_DATE_1; 1753-01-01 is the earliest value the SQL Server datetime
        /// type accepts, so smaller values such as DateTime.MinValue are raised to it before they
        /// reach a parameter.
        /// </summary>
        internal System.DateTime        _sqlMinDate    = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Table name sent to SqlOpenTable, returned by FileStat and used as the DataTable name in
        /// CreateDataTable.
        /// </summary>
        internal string                 _fileName      = "fatypes";
        /// <summary>
        /// Empty list whose length is added to the parameter count in Contains and Ordinal, so the
        /// count they pass is 37 + 0 = 37.
        /// </summary>
        internal int[]                  overlapFieldNumbers = new int[] {
                                                                        };

        /// <summary>
        /// The parameter is declared ref, but only the reference is copied into the field. The
        /// constructor builds all 37 parameters in column order and then calls Clear.
        /// </summary>
        public Fatypes(ref SqlInterface SQLInt) {
            SqlInterface = SQLInt;

            // RECNUM is an Int parameter with no size; later string parameters carry a VarChar
            // length, and the Decimal ones carry neither precision nor scale.
            paramSQLfatypes[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // From index 1 to 28 each string parameter has a fixed length. From index 3 on, the
            // columns come in pairs of a 5-character column followed by a 15-character column.
            paramSQLfatypes[1] = new System.Data.SqlClient.SqlParameter("@TYPE_CODE", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 20);
            paramSQLfatypes[3] = new System.Data.SqlClient.SqlParameter("@ASSET_PAY_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[4] = new System.Data.SqlClient.SqlParameter("@ASSET_PAY_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[5] = new System.Data.SqlClient.SqlParameter("@ASSET_BS_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[6] = new System.Data.SqlClient.SqlParameter("@ASSET_BS_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[7] = new System.Data.SqlClient.SqlParameter("@DEP_EXP_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[8] = new System.Data.SqlClient.SqlParameter("@DEP_EXP_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[9] = new System.Data.SqlClient.SqlParameter("@DEP_PROV_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[10] = new System.Data.SqlClient.SqlParameter("@DEP_PROV_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[11] = new System.Data.SqlClient.SqlParameter("@ASS_REV_RES_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[12] = new System.Data.SqlClient.SqlParameter("@ASS_REV_RES_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[13] = new System.Data.SqlClient.SqlParameter("@ASS_REV_LOS_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[14] = new System.Data.SqlClient.SqlParameter("@ASS_REV_LOS_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[15] = new System.Data.SqlClient.SqlParameter("@DISP_PROCDS_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[16] = new System.Data.SqlClient.SqlParameter("@DISP_PROCDS_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[17] = new System.Data.SqlClient.SqlParameter("@DISP_CARRY_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[18] = new System.Data.SqlClient.SqlParameter("@DISP_CARRY_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[19] = new System.Data.SqlClient.SqlParameter("@ASSET_RECVD_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[20] = new System.Data.SqlClient.SqlParameter("@ASSET_RECVD_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[21] = new System.Data.SqlClient.SqlParameter("@PVT_USE_CR_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[22] = new System.Data.SqlClient.SqlParameter("@PVT_USE_CR_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[23] = new System.Data.SqlClient.SqlParameter("@PVT_USE_DR_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[24] = new System.Data.SqlClient.SqlParameter("@PVT_USE_DR_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[25] = new System.Data.SqlClient.SqlParameter("@SPARE1_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[26] = new System.Data.SqlClient.SqlParameter("@SPARE1_ACC", System.Data.SqlDbType.VarChar, 15);
            paramSQLfatypes[27] = new System.Data.SqlClient.SqlParameter("@SPARE2_BR", System.Data.SqlDbType.VarChar, 5);
            paramSQLfatypes[28] = new System.Data.SqlClient.SqlParameter("@SPARE2_ACC", System.Data.SqlDbType.VarChar, 15);
            // Indexes 29 to 34 are Decimal parameters; Clear gives them a boxed int 0, which their
            // getters turn into a decimal through Convert.ToDecimal.
            paramSQLfatypes[29] = new System.Data.SqlClient.SqlParameter("@DEFAULT_RATE", System.Data.SqlDbType.Decimal);
            paramSQLfatypes[30] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLfatypes[31] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLfatypes[32] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLfatypes[33] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLfatypes[34] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_4", System.Data.SqlDbType.Decimal);
            // The only DateTime column; both its property setter and indexer case 35 clamp values
            // to _sqlMinDate.
            paramSQLfatypes[35] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            // Last column, index 36, so the array length of 37 exactly covers indexes 0 to 36.
            paramSQLfatypes[36] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 60);

            // Gives every parameter a non-null Value before any getter can run; a new SqlParameter
            // starts with a null Value, and the string getters would throw calling ToString on it.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to type defaults: 0 for the numeric columns, an empty string for the
        /// text columns and _baseDate for the date. It clears _status and _found but leaves
        /// _tableNumber, _openStatus and _fileIsOpen alone, so the table stays open and no database
        /// call is made.
        /// </summary>
        public override void Clear() {
            paramSQLfatypes[0].Value = 0;
            paramSQLfatypes[1].Value = string.Empty;
            paramSQLfatypes[2].Value = string.Empty;
            paramSQLfatypes[3].Value = string.Empty;
            paramSQLfatypes[4].Value = string.Empty;
            paramSQLfatypes[5].Value = string.Empty;
            paramSQLfatypes[6].Value = string.Empty;
            paramSQLfatypes[7].Value = string.Empty;
            paramSQLfatypes[8].Value = string.Empty;
            paramSQLfatypes[9].Value = string.Empty;
            paramSQLfatypes[10].Value = string.Empty;
            paramSQLfatypes[11].Value = string.Empty;
            paramSQLfatypes[12].Value = string.Empty;
            paramSQLfatypes[13].Value = string.Empty;
            paramSQLfatypes[14].Value = string.Empty;
            paramSQLfatypes[15].Value = string.Empty;
            paramSQLfatypes[16].Value = string.Empty;
            paramSQLfatypes[17].Value = string.Empty;
            paramSQLfatypes[18].Value = string.Empty;
            paramSQLfatypes[19].Value = string.Empty;
            paramSQLfatypes[20].Value = string.Empty;
            paramSQLfatypes[21].Value = string.Empty;
            paramSQLfatypes[22].Value = string.Empty;
            paramSQLfatypes[23].Value = string.Empty;
            paramSQLfatypes[24].Value = string.Empty;
            paramSQLfatypes[25].Value = string.Empty;
            paramSQLfatypes[26].Value = string.Empty;
            paramSQLfatypes[27].Value = string.Empty;
            paramSQLfatypes[28].Value = string.Empty;
            paramSQLfatypes[29].Value = 0;
            paramSQLfatypes[30].Value = 0;
            paramSQLfatypes[31].Value = 0;
            paramSQLfatypes[32].Value = 0;
            paramSQLfatypes[33].Value = 0;
            paramSQLfatypes[34].Value = 0;
            // Assigned directly rather than through the SPARE_DATE_1 setter, so the clamp is
            // skipped; 1900 is later than 1753, so the result is the same.
            paramSQLfatypes[35].Value = _baseDate;
            paramSQLfatypes[36].Value = string.Empty;

            // Both flags go false, so a Reread right after Clear skips the database and leaves the
            // buffer empty.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the in-memory flags and _openStatus to 0; SqlInterface is not called, and
        /// the buffer and _tableNumber keep their values.
        /// </summary>
        public override void Close() {
            _status    = false;
            _found     = false;
            _fileIsOpen  = false;

            _openStatus= 0;
        }

        /// <summary>
        /// Sends the current buffer and table number to SqlDeleteRecord and ignores any outcome.
        /// Both flags are then cleared, but the column values stay in the buffer.
        /// </summary>
        public override void Delete() {
            SqlInterface.SqlDeleteRecord(ref paramSQLfatypes, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload creates locals for the arguments it lacks and forwards to
        /// the seven-argument version, so those extra outputs are computed and then thrown away.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows) {
            int _xMaximumNumberOfRows   = 0;
            int _xNumberOfColumns       = 0;
            int _xRowLength             = 0;
            int _xFlags                 = 0;
            int _xFileVersion           = 0;
            string _xCompressionTable = string.Empty;

            // Only CurrentNumberOfRows reaches the caller; the maximum, column count, row length,
            // flags, version and compression values end in locals.
            FileDef(ref CurrentNumberOfRows
                   ,ref _xMaximumNumberOfRows
                   ,ref _xNumberOfColumns
                   ,ref _xRowLength
                   ,ref _xFlags
                   ,ref _xFileVersion
                   ,ref _xCompressionTable);
        }

        /// <summary>
        /// Same forwarding pattern; the caller gets the current and maximum row counts back.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows
                                    ,ref int MaximumNumberOfRows) {
            int _xNumberOfColumns       = 0;
            int _xRowLength             = 0;
            int _xFlags                 = 0;
            int _xFileVersion           = 0;
            string _xCompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows
                   ,ref MaximumNumberOfRows
                   ,ref _xNumberOfColumns
                   ,ref _xRowLength
                   ,ref _xFlags
                   ,ref _xFileVersion
                   ,ref _xCompressionTable);
        }

        /// <summary>
        /// Adds NumberOfColumns to the values returned to the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows
                                    ,ref int MaximumNumberOfRows
                                    ,ref int NumberOfColumns) {
            int _xRowLength             = 0;
            int _xFlags                 = 0;
            int _xFileVersion           = 0;
            string _xCompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows
                   ,ref MaximumNumberOfRows
                   ,ref NumberOfColumns
                   ,ref _xRowLength
                   ,ref _xFlags
                   ,ref _xFileVersion
                   ,ref _xCompressionTable);
        }

        /// <summary>
        /// Adds RowLength, which makes all four values from SqlGetTableStats visible to the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows
                                    ,ref int MaximumNumberOfRows
                                    ,ref int NumberOfColumns
                                    ,ref int RowLength) {
            int _xFlags                 = 0;
            int _xFileVersion           = 0;
            string _xCompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows
                   ,ref MaximumNumberOfRows
                   ,ref NumberOfColumns
                   ,ref RowLength
                   ,ref _xFlags
                   ,ref _xFileVersion
                   ,ref _xCompressionTable);
        }

        /// <summary>
        /// Adds Flags, which the full overload always sets to 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows
                                    ,ref int MaximumNumberOfRows
                                    ,ref int NumberOfColumns
                                    ,ref int RowLength
                                    ,ref int Flags) {
            int _xFileVersion           = 0;
            string _xCompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows
                   ,ref MaximumNumberOfRows
                   ,ref NumberOfColumns
                   ,ref RowLength
                   ,ref Flags
                   ,ref _xFileVersion
                   ,ref _xCompressionTable);
        }

        /// <summary>
        /// Adds FileVersion, which the full overload always sets to 1.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows
                                    ,ref int MaximumNumberOfRows
                                    ,ref int NumberOfColumns
                                    ,ref int RowLength
                                    ,ref int Flags
                                    ,ref int FileVersion) {
            string _xCompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows
                   ,ref MaximumNumberOfRows
                   ,ref NumberOfColumns
                   ,ref RowLength
                   ,ref Flags
                   ,ref FileVersion
                   ,ref _xCompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are constants set here, not read from the
        /// database. The four size values come from SqlGetTableStats for _tableNumber. For example,
        /// a caller of the two-argument overload gets back whatever current and maximum row counts
        /// SqlGetTableStats writes.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows
                                    ,ref int MaximumNumberOfRows
                                    ,ref int NumberOfColumns
                                    ,ref int RowLength
                                    ,ref int Flags
                                    ,ref int FileVersion
                                    ,ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber
                                         ,ref CurrentNumberOfRows
                                         ,ref MaximumNumberOfRows
                                         ,ref NumberOfColumns
                                         ,ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument form and drops the file mode.
        /// </summary>
        public override void FileStat(ref string Filename
                                     ,ref int OpenStatus) {
            int _xFileMode = 0;

            FileStat(ref Filename
                    ,ref OpenStatus
                    ,ref _xFileMode);
        }

        /// <summary>
        /// Reports cached fields only: the fixed table name, the _openStatus value left by the last
        /// Open, Close, Find or ZeroFile, and _fileMode. No database call is made.
        /// </summary>
        public override void FileStat(ref string Filename
                                     ,ref int OpenStatus
                                     ,ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index through to SqlGetRecord unchanged and copies its
        /// boolean result into _found, _status and the FOUND output. The buffer array goes by ref,
        /// so the call can update or replace it.
        /// </summary>
        public override void Find(ref bool FOUND
                                 ,int relativeOperator
                                 ,int index) {

            _found = SqlInterface.SqlGetRecord(ref paramSQLfatypes, _tableNumber, relativeOperator, index);
            _status = _found;

            // Only a successful lookup sets _openStatus to 3; a failed one leaves the earlier
            // value, for example 1 after Open, in place.
            if (_found) {
                _openStatus = 3;
            }

            FOUND = _found;
        }

        /// <summary>
        /// Must run before Find, Save, Delete, Reread, FileDef, ZeroFile, Contains or Ordinal,
        /// because they all pass _tableNumber. It resets _status but neither _found nor the buffer.
        /// </summary>
        public override void Open() {
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Has an empty body; calling it changes no field or buffer value.
        /// </summary>
        public override void Relate() {
        }

        /// <summary>
        /// Asks the database for the current record again only when the previous Find, Save or
        /// Reread succeeded.
        /// </summary>
        public override void Reread() {
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLfatypes, _tableNumber);
            }
            // When _status was false, _found keeps its old value and is copied back. For example,
            // Find succeeds and then Open runs: _status is false and _found is true, so no SQL
            // call is made and _status becomes true again.
            _status = _found;
        }

        /// <summary>
        /// Sends the whole buffer to SqlPutRecord by ref; its boolean result becomes both _found
        /// and _status, so a later Reread runs only if the save reported success.
        /// </summary>
        public override void Save() {
             _found = SqlInterface.SqlPutRecord(ref paramSQLfatypes, _tableNumber);
             _status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number, so it is not tied to this table's handle.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table through SqlTruncateTable, then resets both flags. It sets
        /// _openStatus back to 1, the value Open leaves, and clears the buffer, so the object stays
        /// open on an empty table.
        /// </summary>
        public override void ZeroFile() {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;
            _found = false;
            _openStatus = 1;

            Clear();
        }

        /// <summary>
        /// Appends the current buffer values as a new row of dt; the table should have the shape
        /// that CreateDataTable produces.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt) {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLfatypes);
        }

        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for this table, passing the
        /// column count 37 plus the 0 overlap fields.
        /// </summary>
        public bool Contains(string ColumnName) {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLfatypes.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Builds a DataTable named after _fileName, shaped from the parameter array rather than
        /// from the database.
        /// </summary>
        public System.Data.DataTable CreateDataTable() {
            return Utilities.CreateDataTable(_fileName, ref paramSQLfatypes);
        }

        /// <summary>
        /// Returns the flag from the last Find, Save or Reread, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public bool Found() {
            return _found;
        }
        
        /// <summary>
        /// Answers from the parameter array alone, so no open table is needed.
        /// </summary>
        public int MaxLength(string ColumnName) {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLfatypes);
        }

        /// <summary>
        /// Resolves the position from the field-name data held by SqlInterface for _tableNumber, so
        /// it depends on Open having run.
        /// </summary>
        public int Ordinal(string ColumnName) {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLfatypes.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Read from the parameter array like MaxLength; the Decimal parameters here were created
        /// without an explicit precision.
        /// </summary>
        public int Precision(string ColumnName) {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLfatypes);
        }

        /// <summary>
        /// Read from the parameter array, which sets no scale on its Decimal parameters.
        /// </summary>
        public int Scale(string ColumnName) {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLfatypes);
        }

        /// <summary>
        /// Returns 0 until Open has assigned a handle.
        /// </summary>
        public int TableNumber() {
            return _tableNumber;
        }

       /// <summary>
       /// Convert.ToInt32 accepts the boxed int set by Clear as well as any other numeric value,
       /// and turns a null Value into 0.
       /// </summary>
       public int RECNUM {
            get {
                return System.Convert.ToInt32(paramSQLfatypes[0].Value);
            }
            set {
                paramSQLfatypes[0].Value = value;
            }
        }

        /// <summary>
        /// The getter removes trailing spaces, so "AB   " reads back as "AB". A DBNull value reads
        /// as an empty string, and a null one throws. The setter stores the value as given, with no
        /// trimming and no cut to the 5-character size.
        /// </summary>
        public string TYPE_CODE {
            get {
                return paramSQLfatypes[1].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[1].Value = value;
            }
        }

        /// <summary>
        /// Same trim-on-read, raw-on-write rule as TYPE_CODE; the parameter size is 20.
        /// </summary>
        public string DESCRIPTION {
            get {
                return paramSQLfatypes[2].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[2].Value = value;
            }
        }

        /// <summary>
        /// Index 3 opens the run of 5/15 column pairs that ends at index 28; every getter in the
        /// run trims trailing spaces in the same way.
        /// </summary>
        public string ASSET_PAY_BR {
            get {
                return paramSQLfatypes[3].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[3].Value = value;
            }
        }

        /// <summary>
        /// A 15-character parameter; its value is stored untrimmed and trimmed only on read.
        /// </summary>
        public string ASSET_PAY_ACC {
            get {
                return paramSQLfatypes[4].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[4].Value = value;
            }
        }

        public string ASSET_BS_BR {
            get {
                return paramSQLfatypes[5].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[5].Value = value;
            }
        }

        public string ASSET_BS_ACC {
            get {
                return paramSQLfatypes[6].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[6].Value = value;
            }
        }

        public string DEP_EXP_BR {
            get {
                return paramSQLfatypes[7].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[7].Value = value;
            }
        }

        public string DEP_EXP_ACC {
            get {
                return paramSQLfatypes[8].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[8].Value = value;
            }
        }

        public string DEP_PROV_BR {
            get {
                return paramSQLfatypes[9].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[9].Value = value;
            }
        }

        public string DEP_PROV_ACC {
            get {
                return paramSQLfatypes[10].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[10].Value = value;
            }
        }

        /// <summary>
        /// Pair at indexes 11 and 12, with the same trim-on-read, raw-on-write rule.
        /// </summary>
        public string ASS_REV_RES_BR {
            get {
                return paramSQLfatypes[11].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[11].Value = value;
            }
        }

        public string ASS_REV_RES_ACC {
            get {
                return paramSQLfatypes[12].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[12].Value = value;
            }
        }

        public string ASS_REV_LOS_BR {
            get {
                return paramSQLfatypes[13].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[13].Value = value;
            }
        }

        public string ASS_REV_LOS_ACC {
            get {
                return paramSQLfatypes[14].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[14].Value = value;
            }
        }

        public string DISP_PROCDS_BR {
            get {
                return paramSQLfatypes[15].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[15].Value = value;
            }
        }

        public string DISP_PROCDS_ACC {
            get {
                return paramSQLfatypes[16].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[16].Value = value;
            }
        }

        public string DISP_CARRY_BR {
            get {
                return paramSQLfatypes[17].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[17].Value = value;
            }
        }

        public string DISP_CARRY_ACC {
            get {
                return paramSQLfatypes[18].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[18].Value = value;
            }
        }

        public string ASSET_RECVD_BR {
            get {
                return paramSQLfatypes[19].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[19].Value = value;
            }
        }

        public string ASSET_RECVD_ACC {
            get {
                return paramSQLfatypes[20].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[20].Value = value;
            }
        }

        /// <summary>
        /// Pair at indexes 21 and 22, with the same trim-on-read, raw-on-write rule.
        /// </summary>
        public string PVT_USE_CR_BR {
            get {
                return paramSQLfatypes[21].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[21].Value = value;
            }
        }

        public string PVT_USE_CR_ACC {
            get {
                return paramSQLfatypes[22].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[22].Value = value;
            }
        }

        public string PVT_USE_DR_BR {
            get {
                return paramSQLfatypes[23].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[23].Value = value;
            }
        }

        public string PVT_USE_DR_ACC {
            get {
                return paramSQLfatypes[24].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[24].Value = value;
            }
        }

        /// <summary>
        /// Indexes 25 to 28 follow the same 5/15 pattern and trim rule as the named pairs before
        /// them.
        /// </summary>
        public string SPARE1_BR {
            get {
                return paramSQLfatypes[25].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[25].Value = value;
            }
        }

        public string SPARE1_ACC {
            get {
                return paramSQLfatypes[26].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[26].Value = value;
            }
        }

        public string SPARE2_BR {
            get {
                return paramSQLfatypes[27].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[27].Value = value;
            }
        }

        public string SPARE2_ACC {
            get {
                return paramSQLfatypes[28].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[28].Value = value;
            }
        }

        /// <summary>
        /// Convert.ToDecimal turns the boxed int 0 left by Clear into 0m; a DBNull value would make
        /// the conversion throw.
        /// </summary>
        public decimal DEFAULT_RATE {
            get {
                return System.Convert.ToDecimal(paramSQLfatypes[29].Value);
            }
            set {
                paramSQLfatypes[29].Value = value;
            }
        }

        /// <summary>
        /// Same decimal conversion as DEFAULT_RATE, at index 30.
        /// </summary>
        public decimal EDIT_STATUS {
            get {
                return System.Convert.ToDecimal(paramSQLfatypes[30].Value);
            }
            set {
                paramSQLfatypes[30].Value = value;
            }
        }

        /// <summary>
        /// Indexes 31 to 34 share the decimal conversion used by DEFAULT_RATE.
        /// </summary>
        public decimal SPARE_NUM_1 {
            get {
                return System.Convert.ToDecimal(paramSQLfatypes[31].Value);
            }
            set {
                paramSQLfatypes[31].Value = value;
            }
        }

        public decimal SPARE_NUM_2 {
            get {
                return System.Convert.ToDecimal(paramSQLfatypes[32].Value);
            }
            set {
                paramSQLfatypes[32].Value = value;
            }
        }

        public decimal SPARE_NUM_3 {
            get {
                return System.Convert.ToDecimal(paramSQLfatypes[33].Value);
            }
            set {
                paramSQLfatypes[33].Value = value;
            }
        }

        public decimal SPARE_NUM_4 {
            get {
                return System.Convert.ToDecimal(paramSQLfatypes[34].Value);
            }
            set {
                paramSQLfatypes[34].Value = value;
            }
        }

        /// <summary>
        /// The getter converts whatever object is stored, whether a DateTime or a string, with
        /// Convert.ToDateTime.
        /// </summary>
        public DateTime SPARE_DATE_1 {
            get {
                return System.Convert.ToDateTime(paramSQLfatypes[35].Value);
            }
            set {
                // Any value not later than _sqlMinDate is replaced by it. DateTime.MinValue is
                // stored as 1753-01-01 00:00, and a value equal to the bound fails the strict
                // comparison but stores the same instant anyway.
                paramSQLfatypes[35].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// The last column, index 36, with a 60-character size and the same trim-on-read rule as
        /// the other strings.
        /// </summary>
        public string SPARE_STR {
            get {
                return paramSQLfatypes[36].Value.ToString().TrimEnd();
            }
            set {
                paramSQLfatypes[36].Value = value;
            }
        }

        /// <summary>
        /// Positional access using the same indexes as paramSQLfatypes. Reads go through the typed
        /// properties, so strings come back trimmed and numbers converted. An index outside 0 to 36
        /// returns an empty string instead of throwing.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                    case 0 :
                        return RECNUM;
                    case 1 :
                        return TYPE_CODE;
                    case 2 :
                        return DESCRIPTION;
                    case 3 :
                        return ASSET_PAY_BR;
                    case 4 :
                        return ASSET_PAY_ACC;
                    case 5 :
                        return ASSET_BS_BR;
                    case 6 :
                        return ASSET_BS_ACC;
                    case 7 :
                        return DEP_EXP_BR;
                    case 8 :
                        return DEP_EXP_ACC;
                    case 9 :
                        return DEP_PROV_BR;
                    case 10 :
                        return DEP_PROV_ACC;
                    case 11 :
                        return ASS_REV_RES_BR;
                    case 12 :
                        return ASS_REV_RES_ACC;
                    case 13 :
                        return ASS_REV_LOS_BR;
                    case 14 :
                        return ASS_REV_LOS_ACC;
                    case 15 :
                        return DISP_PROCDS_BR;
                    case 16 :
                        return DISP_PROCDS_ACC;
                    case 17 :
                        return DISP_CARRY_BR;
                    case 18 :
                        return DISP_CARRY_ACC;
                    case 19 :
                        return ASSET_RECVD_BR;
                    case 20 :
                        return ASSET_RECVD_ACC;
                    case 21 :
                        return PVT_USE_CR_BR;
                    case 22 :
                        return PVT_USE_CR_ACC;
                    case 23 :
                        return PVT_USE_DR_BR;
                    case 24 :
                        return PVT_USE_DR_ACC;
                    case 25 :
                        return SPARE1_BR;
                    case 26 :
                        return SPARE1_ACC;
                    case 27 :
                        return SPARE2_BR;
                    case 28 :
                        return SPARE2_ACC;
                    case 29 :
                        return DEFAULT_RATE;
                    case 30 :
                        return EDIT_STATUS;
                    case 31 :
                        return SPARE_NUM_1;
                    case 32 :
                        return SPARE_NUM_2;
                    case 33 :
                        return SPARE_NUM_3;
                    case 34 :
                        return SPARE_NUM_4;
                    case 35 :
                        return SPARE_DATE_1;
                    case 36 :
                        return SPARE_STR;
                    default :
                        // For example, this[37] or this[-1] yields "" rather than an error.
                        return string.Empty;
                }
            }
            // Writes go straight into the parameter without the property setters, so no type
            // conversion happens and any object is accepted. Only case 35 keeps the date clamp,
            // and an index outside 0 to 36 changes nothing.
            set {
                switch (index) {
                    case 0 :
                        paramSQLfatypes[0].Value = value;
                        break;
                    case 1 :
                        paramSQLfatypes[1].Value = value;
                        break;
                    case 2 :
                        paramSQLfatypes[2].Value = value;
                        break;
                    case 3 :
                        paramSQLfatypes[3].Value = value;
                        break;
                    case 4 :
                        paramSQLfatypes[4].Value = value;
                        break;
                    case 5 :
                        paramSQLfatypes[5].Value = value;
                        break;
                    case 6 :
                        paramSQLfatypes[6].Value = value;
                        break;
                    case 7 :
                        paramSQLfatypes[7].Value = value;
                        break;
                    case 8 :
                        paramSQLfatypes[8].Value = value;
                        break;
                    case 9 :
                        paramSQLfatypes[9].Value = value;
                        break;
                    case 10 :
                        paramSQLfatypes[10].Value = value;
                        break;
                    case 11 :
                        paramSQLfatypes[11].Value = value;
                        break;
                    case 12 :
                        paramSQLfatypes[12].Value = value;
                        break;
                    case 13 :
                        paramSQLfatypes[13].Value = value;
                        break;
                    case 14 :
                        paramSQLfatypes[14].Value = value;
                        break;
                    case 15 :
                        paramSQLfatypes[15].Value = value;
                        break;
                    case 16 :
                        paramSQLfatypes[16].Value = value;
                        break;
                    case 17 :
                        paramSQLfatypes[17].Value = value;
                        break;
                    case 18 :
                        paramSQLfatypes[18].Value = value;
                        break;
                    case 19 :
                        paramSQLfatypes[19].Value = value;
                        break;
                    case 20 :
                        paramSQLfatypes[20].Value = value;
                        break;
                    case 21 :
                        paramSQLfatypes[21].Value = value;
                        break;
                    case 22 :
                        paramSQLfatypes[22].Value = value;
                        break;
                    case 23 :
                        paramSQLfatypes[23].Value = value;
                        break;
                    case 24 :
                        paramSQLfatypes[24].Value = value;
                        break;
                    case 25 :
                        paramSQLfatypes[25].Value = value;
                        break;
                    case 26 :
                        paramSQLfatypes[26].Value = value;
                        break;
                    case 27 :
                        paramSQLfatypes[27].Value = value;
                        break;
                    case 28 :
                        paramSQLfatypes[28].Value = value;
                        break;
                    case 29 :
                        paramSQLfatypes[29].Value = value;
                        break;
                    case 30 :
                        paramSQLfatypes[30].Value = value;
                        break;
                    case 31 :
                        paramSQLfatypes[31].Value = value;
                        break;
                    case 32 :
                        paramSQLfatypes[32].Value = value;
                        break;
                    case 33 :
                        paramSQLfatypes[33].Value = value;
                        break;
                    case 34 :
                        paramSQLfatypes[34].Value = value;
                        break;
                    case 35 :
                        // The cast to object lets both branches share one type. A value that
                        // converts to a time after the bound is stored as passed, so a date string
                        // stays a string. A null converts to DateTime.MinValue and is stored as
                        // _sqlMinDate.
                        paramSQLfatypes[35].Value = System.Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
                        break;
                    case 36 :
                        paramSQLfatypes[36].Value = value;
                        break;
                }
            }
        }
    }
}
