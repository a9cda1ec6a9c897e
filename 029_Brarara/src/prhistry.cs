/*
 * Holds one row of the SQL table "prhistry" in an array of 17 SqlParameter objects, which serve
 * both as the row buffer and as the parameters handed to SqlInterface for every read and write.
 * The constructor builds and clears the array, and Open obtains the table number that Find, Save,
 * Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass back to SqlInterface, so Open
 * must come first. The typed properties and the integer indexer read and write the same array
 * slots. String getters trim trailing spaces, and date setters raise any value at or before
 * 1753-01-01 to that date. The flags _found and _status record the outcome of the last operation,
 * and Reread queries the database only while _status is true.
 */
using System;

namespace Brarara
{
    public class Prhistry : AbstractTable
    {
        /// <summary>
        /// Shared database gateway taken from the constructor; every table operation and the
        /// field-name list used by Contains and Ordinal go through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it, and Clear, Close, Delete
        /// and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gate for Reread: it is true only after a successful Find, Save or Reread, and is set
        /// false by Open, Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable; it keeps the int default of 0 until Open runs, and
        /// Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
		/// <summary>
		/// FileStat reports this value: Close sets 0, Open and ZeroFile set 1, and a successful
		/// Find sets 3.
		/// </summary>
		internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot order fixes the column order used by the constructor, Clear, the properties and the
        /// indexer; Contains and Ordinal pass its length (17) as the column count.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLprhistry = new System.Data.SqlClient.SqlParameter[17];
        /// <summary>
        /// Placeholder date that Clear writes into PAY_DATE and TRAN_DATE; it lies above
        /// _sqlMinDate, so it is stored unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest value of the SQL Server datetime type; the date setters clamp to it, so earlier
        /// values never reach the database.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat returns this name and CreateDataTable uses it as the table name; Open passes
        /// its own literal rather than this field.
        /// </summary>
        internal string _fileName = "prhistry";
        /// <summary>
        /// Empty, so the column count given to Contains and Ordinal is 17 + 0 = 17.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Only the reference to SQLInt is kept. Each parameter gets its SQL type, and the VarChar
        /// ones get their length (10, 5, 5, 1, 1, 1, 100), which MaxLength later reads back.
        /// </summary>
        public Prhistry(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLprhistry[ 0] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int);
            paramSQLprhistry[ 1] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE_CODE",System.Data.SqlDbType.VarChar, 10);
            paramSQLprhistry[ 2] = new System.Data.SqlClient.SqlParameter("@PAY_DATE",System.Data.SqlDbType.DateTime);
            paramSQLprhistry[ 3] = new System.Data.SqlClient.SqlParameter("@LINE_NO",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[ 4] = new System.Data.SqlClient.SqlParameter("@BRANCH",System.Data.SqlDbType.VarChar, 5);
            paramSQLprhistry[ 5] = new System.Data.SqlClient.SqlParameter("@TRAN_CODE",System.Data.SqlDbType.VarChar, 5);
            paramSQLprhistry[ 6] = new System.Data.SqlClient.SqlParameter("@HRS_AMOUNT",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[ 7] = new System.Data.SqlClient.SqlParameter("@TRAN_DATE",System.Data.SqlDbType.DateTime);
            paramSQLprhistry[ 8] = new System.Data.SqlClient.SqlParameter("@EXTENSION",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[ 9] = new System.Data.SqlClient.SqlParameter("@PERIOD_RAISED",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[10] = new System.Data.SqlClient.SqlParameter("@YEAR_RAISED",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[11] = new System.Data.SqlClient.SqlParameter("@PERIODS_OFF",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[12] = new System.Data.SqlClient.SqlParameter("@NZ_CSP_VAR",System.Data.SqlDbType.VarChar, 1);
            paramSQLprhistry[13] = new System.Data.SqlClient.SqlParameter("@NZ_EE_FLAG",System.Data.SqlDbType.VarChar, 1);
            paramSQLprhistry[14] = new System.Data.SqlClient.SqlParameter("@STATUS",System.Data.SqlDbType.VarChar, 1);
            paramSQLprhistry[15] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
            paramSQLprhistry[16] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 100);

            // Gives every slot a non-null Value; the string getters call Value.ToString(), which
            // would throw on a freshly built parameter whose Value is still null.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to 0, empty strings and _baseDate, and clears both flags so a
        /// following Reread does not query the database.
        /// </summary>
        public override void Clear()
        {
            paramSQLprhistry[ 0].Value=0;
            paramSQLprhistry[ 1].Value=string.Empty;
            paramSQLprhistry[ 2].Value=_baseDate;
            paramSQLprhistry[ 3].Value=0;
            paramSQLprhistry[ 4].Value=string.Empty;
            paramSQLprhistry[ 5].Value=string.Empty;
            paramSQLprhistry[ 6].Value=0;
            paramSQLprhistry[ 7].Value=_baseDate;
            paramSQLprhistry[ 8].Value=0;
            paramSQLprhistry[ 9].Value=0;
            paramSQLprhistry[10].Value=0;
            paramSQLprhistry[11].Value=0;
            paramSQLprhistry[12].Value=string.Empty;
            paramSQLprhistry[13].Value=string.Empty;
            paramSQLprhistry[14].Value=string.Empty;
            paramSQLprhistry[15].Value=0;
            paramSQLprhistry[16].Value=string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Changes only local state: no SqlInterface call is made, and _tableNumber and the buffer
        /// values are left as they were.
        /// </summary>
        public override void Close() 
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
			_openStatus = 0;
		}

        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord, so a Find or assignment must have loaded the
        /// row first; the flags are cleared afterwards but the buffer keeps its values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLprhistry, _tableNumber);
            _status = false;
            _found = false;
        }
        //---------------------------------------------------------------------
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload declares locals for the outputs it does not expose and
            // forwards to the seven-argument form, discarding those extra values.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, 
            ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable );
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty; only the four
        /// counts come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, 
            ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        //---------------------------------------------------------------------
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // The file mode is read into a local and discarded; callers that need it use the
            // three-argument overload.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports cached state only, without touching the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index are forwarded unchanged to SqlGetRecord, which fills the
        /// buffer through the ref array. On a miss _openStatus keeps its previous value, and FOUND
        /// mirrors _found in both cases.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLprhistry, _tableNumber, relativeOperator, index);
            _status = _found;
            if(_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// Registers the table with SqlInterface and stores the returned handle. _found is not
        /// reset here, only _status.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("prhistry");
            _fileIsOpen = true;
            _status = false;
			_openStatus = 1;
        }
        /// <summary>
        /// Has an empty body, so calling it has no effect on this table.
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// With _status true the current buffer is refreshed through SqlReread. With _status false
        /// no query runs and _status simply takes the existing _found value.
        /// </summary>
        public override void Reread()
        {
            if(_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLprhistry, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Writes the whole buffer through SqlPutRecord. A successful write sets both flags true,
        /// so a later Reread will query the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLprhistry, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Takes no table number, so the unlock is not limited to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// The truncate result is stored in _found and then overwritten with false, so callers
        /// cannot see whether SqlTruncateTable succeeded. The final Clear empties the buffer as
        /// well.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
			_openStatus = 1;
			Clear();
        }
        /// <summary>
        /// Adds the current row to table.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprhistry);
        }
        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, so it depends
        /// on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLprhistry.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Columns are built from the parameter definitions, and the table is named after
        /// _fileName.
        /// </summary>
        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLprhistry);
        }
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale read the parameter definitions built in the constructor
        /// rather than querying the database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLprhistry);
        }
        /// <summary>
        /// Uses the same field-name list and column count as Contains, so results depend on the
        /// table having been opened.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprhistry.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLprhistry);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLprhistry);
        }
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// The getter converts with Convert.ToInt32, and the setter stores the value as given.
        /// </summary>
        public int RECNUM
        {
            set { paramSQLprhistry[0].Value = value; }
            get { return Convert.ToInt32(paramSQLprhistry[ 0].Value); }
        }

/// <summary>
/// Gets or sets the employee code.
/// </summary>
/// <value>The employee code.</value>
        public string EMPLOYEE_CODE 
        {
            get
            {
                // Trailing spaces are removed on read only; the setter stores the string exactly
                // as passed, up to the parameter's length of 10.
                return paramSQLprhistry[1].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLprhistry[ 1].Value = value;
            }
        }
        public DateTime PAY_DATE 
        { 
            get
            {
                return Convert.ToDateTime(paramSQLprhistry[ 2].Value);
            }
            set 
            { 
                // Values not greater than _sqlMinDate are replaced: setting DateTime.MinValue
                // stores 1753-01-01, and 1753-01-01 itself also ends up as _sqlMinDate.
                paramSQLprhistry[ 2].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate ;
            }
        }
        public Decimal LINE_NO 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[ 3].Value);
            }
            set 
            { 
                // Decimal setters store the value as given; no rounding is applied in this class.
                paramSQLprhistry[ 3].Value = value;
            }
        }
        public string BRANCH 
        {
            get
            {
                return paramSQLprhistry[ 4].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLprhistry[ 4].Value = value;
            }
        }
        public string TRAN_CODE 
        {
            get
            {
                return paramSQLprhistry[ 5].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLprhistry[ 5].Value = value;
            }
        }
        public Decimal HRS_AMOUNT 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[ 6].Value);
            }
            set 
            { 
                paramSQLprhistry[ 6].Value = value;
            }
        }
        public DateTime TRAN_DATE 
        { 
            get
            {
                return Convert.ToDateTime(paramSQLprhistry[ 7].Value);
            }
            set 
            { 
                // Same clamp as PAY_DATE, so TRAN_DATE never holds a date before 1753-01-01.
                paramSQLprhistry[ 7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate ;
            }
        }
        public Decimal EXTENSION 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[ 8].Value);
            }
            set 
            { 
                paramSQLprhistry[ 8].Value = value;
            }
        }
        public Decimal PERIOD_RAISED 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[ 9].Value);
            }
            set 
            { 
                paramSQLprhistry[ 9].Value = value;
            }
        }
        public Decimal YEAR_RAISED 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[10].Value);
            }
            set 
            { 
                // The getter uses Convert.ToDecimal, so a non-decimal object stored through the
                // indexer is converted on read.
                paramSQLprhistry[10].Value = value;
            }
        }
        public Decimal PERIODS_OFF 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[11].Value);
            }
            set 
            { 
                paramSQLprhistry[11].Value = value;
            }
        }
        public string NZ_CSP_VAR 
        {
            get
            {
                return paramSQLprhistry[12].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLprhistry[12].Value = value;
            }
        }
        public string NZ_EE_FLAG 
        {
            get
            {
                return paramSQLprhistry[13].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLprhistry[13].Value = value;
            }
        }
        public string STATUS 
        {
            get
            {
                return paramSQLprhistry[14].Value.ToString().TrimEnd();
            }
            set 
            {
                // Single-character columns such as STATUS, NZ_CSP_VAR and NZ_EE_FLAG are read
                // trimmed, so a stored space comes back as an empty string.
                paramSQLprhistry[14].Value = value;
            }
        }
        public Decimal EDIT_STATUS 
        { 
            get
            {
                return Convert.ToDecimal(paramSQLprhistry[15].Value);
            }
            set 
            { 
                paramSQLprhistry[15].Value = value;
            }
        }
        public string SPARE_STR 
        {
            get
            {
                return paramSQLprhistry[16].Value.ToString().TrimEnd();
            }
            set 
            {
                // The longest string column, sized 100 in the constructor.
                paramSQLprhistry[16].Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="System.Object"/> with the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public Object this[int index]
        {
            get
            {
                // Each case converts the slot the same way as the matching property. An index
                // outside 0 to 16, such as 17 or -1, returns an empty string rather than throwing.
                switch (index)
                {
                case 0: return Convert.ToInt32(paramSQLprhistry[ 0].Value);
                case 1: return paramSQLprhistry[1].Value.ToString().TrimEnd();
                case 2: return Convert.ToDateTime(paramSQLprhistry[ 2].Value);
                case 3: return Convert.ToDecimal(paramSQLprhistry[ 3].Value);
                case 4: return paramSQLprhistry[ 4].Value.ToString().TrimEnd();
                case 5: return paramSQLprhistry[ 5].Value.ToString().TrimEnd();
                case 6: return Convert.ToDecimal(paramSQLprhistry[ 6].Value);
                case 7: return Convert.ToDateTime(paramSQLprhistry[ 7].Value);
                case 8: return Convert.ToDecimal(paramSQLprhistry[ 8].Value);
                case 9: return Convert.ToDecimal(paramSQLprhistry[ 9].Value);
                case 10: return Convert.ToDecimal(paramSQLprhistry[ 10].Value);
                case 11: return Convert.ToDecimal(paramSQLprhistry[ 11].Value);
                case 12: return paramSQLprhistry[ 12].Value.ToString().TrimEnd();
                case 13: return paramSQLprhistry[ 13].Value.ToString().TrimEnd();
                case 14: return paramSQLprhistry[ 14].Value.ToString().TrimEnd();
                case 15: return Convert.ToDecimal(paramSQLprhistry[15].Value);
                case 16: return paramSQLprhistry[16].Value.ToString().TrimEnd();
				default: return string.Empty;
                }
            }
            set 
            {
                // Values are stored as raw objects without type conversion, except that cases 2
                // and 7 call Convert.ToDateTime, which throws for values it cannot convert. An
                // out-of-range index is silently ignored.
                switch (index)
                {
                case 0: paramSQLprhistry[ 0].Value = value; break;
                case 1: paramSQLprhistry[ 1].Value = value; break;
                // When the value is greater than _sqlMinDate, the original object is stored rather
                // than the converted DateTime, so for example a convertible string stays a string
                // in the parameter.
                case 2: paramSQLprhistry[ 2].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                case 3: paramSQLprhistry[ 3].Value = value; break;
                case 4: paramSQLprhistry[ 4].Value = value; break;
                case 5: paramSQLprhistry[ 5].Value = value; break;
                case 6: paramSQLprhistry[ 6].Value = value; break;
                case 7: paramSQLprhistry[ 7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                case 8: paramSQLprhistry[ 8].Value = value; break;
                case 9: paramSQLprhistry[ 9].Value = value; break;
                case 10: paramSQLprhistry[ 10].Value = value; break;
                case 11: paramSQLprhistry[ 11].Value = value; break;
                case 12: paramSQLprhistry[ 12].Value = value; break;
                case 13: paramSQLprhistry[ 13].Value = value; break;
                case 14: paramSQLprhistry[ 14].Value = value; break;
                case 15: paramSQLprhistry[15].Value = value; break;
                case 16: paramSQLprhistry[16].Value = value; break;
                }
            }
        }
    } // Class Prhistry
} // namespace
